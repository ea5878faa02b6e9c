/*
 * Holds static state for the market form, shared by every instance of the partial class.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenneLio
{
    public partial class FormAllMarket : FormMarket.FormMarketBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Starts unsignaled, so a WaitOne call blocks until a Set; each Set releases one waiter.
        /// </summary>
        private static AutoResetEvent autoEventStart = new AutoResetEvent(false);

        /// <summary>
        /// Maps each market type to one string, shared across all form instances.
        /// </summary>
        public static Dictionary<BaseLib.DraraVio.ZDEnumCls.MarketType, String> curDgvConfigDic = new Dictionary<BaseLib.DraraVio.ZDEnumCls.MarketType, String>();
    }
}
