/*
 * Declares a nested holder that groups one set of order-entry controls, plus a static dictionary
 * from strategy combination to a flag.
 */
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using GroupTradeLib;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Groups the picture box, direction button, order type box, price tolerance and quantity
        /// fields so they can be handled as one unit.
        /// </summary>
        protected class ControlGroup
        {
            public int model { get; set; }
            public PictureBox PictureBox { get; set; }
            public ZDButton Direction { get; set; }
            public ZDComboBox OrderType { get; set; }
            public ZDTextBoxBack PriceTolerance { get; set; }
            public ZDTextBoxBack Quantity { get; set; }
        }

        /// <summary>
        /// Static, so every instance of this form shares this one dictionary.
        /// </summary>
        public static Dictionary<StrategyCombination, bool> StrategyDataList = new Dictionary<StrategyCombination, bool>();
    }
}
