/*
 * Declares a static dictionary shared across the form and a nested class that holds one picture
 * box, label, combo box and two text boxes as a group.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BaseLib;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static, so every form instance reads and writes this one dictionary, and each
        /// StrategyCombination key maps to a single bool.
        /// </summary>
        public static Dictionary<StrategyCombination, bool> StrategyDataList = new Dictionary<StrategyCombination, bool>();        

        #region 类
        protected class ControlGroup
        {
            public int model { get; set; }
            public PictureBox PictureBox { get; set; }
            public Label Direction { get; set; }
            public ZDComboBox OrderType { get; set; }
            public ZDTextBoxBack PriceTolerance { get; set; }
            public ZDTextBoxBack Quantity { get; set; }
        }
        #endregion
    }
}
