/*
 * Adds to the partial form a private two-value enum distinguishing a quick-key choice from a
 * button choice.
 */
using System.Windows.Forms;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    { 
        /// <summary>
        /// 清仓方式
        /// </summary>
        private enum ClearPositionMode
        {
            QuickKey,
            Button
        }
    }
}
