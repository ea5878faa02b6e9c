using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using BaseLib.DraraVio;
using BaseLib.bean;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// Members the trading, query and money windows of 005 call that stood nowhere, written from
    /// their callers.
    /// </summary>
    public partial class GlobalFunctions
    {
        /// <summary>
        /// The colour of a profit or loss cell by its sign: the market's up colour above zero, its
        /// down colour below, its unchanged colour at zero or for text that is no number.
        /// </summary>
        public static Color GetColor(object value)
        {
            decimal number = PaseDecimal(Convert.ToString(value));
            if (number > 0) return GlobalValues.upColor_market;
            if (number < 0) return GlobalValues.downColor_market;
            return GlobalValues.sameColor_market;
        }

        /// <summary>
        /// Rebuilds the stop-loss/take-profit list the query grids show (StopLossProfitSetDataList)
        /// from all settings, keeping those every filter the open windows registered lets through.
        /// </summary>
        public static void LoadStopLossProfitDataList()
        {
            Func<YingSunSetInfo, bool> filter = GlobalValues.StopLossProfitFilterHandle;
            var filters = filter == null ? new Func<YingSunSetInfo, bool>[0] : filter.GetInvocationList().Cast<Func<YingSunSetInfo, bool>>().ToArray();
            var rows = GlobalValues.yingsunsetDataList.ToList().Where(x => filters.All(f => f(x))).ToList();
            GlobalValues.StopLossProfitSetDataList.RaiseListChangedEvents = false;
            GlobalValues.StopLossProfitSetDataList.Clear();
            rows.ForEach(GlobalValues.StopLossProfitSetDataList.Add);
            GlobalValues.StopLossProfitSetDataList.RaiseListChangedEvents = true;
            GlobalValues.StopLossProfitSetDataList.ResetBindings();
        }

        /// <summary>
        /// Sets on each futures holding how much of it waiting stop-loss, take-profit and trailing
        /// orders still cover (ordered less filled), blank where none does.
        /// </summary>
        public static void UpdatePLOrderCount()
        {
            var counts = GlobalValues.yingsunsetDataList.ToList()
                .Where(x => x.status == GlobalConstants.TRADE_STATUS_WEICHUFA || x.status == GlobalConstants.TRADE_STATUS_CLOSINGORDERSUCCESS || x.status == GlobalConstants.TRADE_STATUS_BUFEN)
                .Select(x => new { x.contractNo, x.buySale, x.traceFlag, loss = PaseDecimal(x.stopLossPrice) > 0, profit = PaseDecimal(x.stopProfitPrice) > 0, open = PaseInt(x.orderQuantity) - PaseInt(x.filledQuantity) })
                .ToList();
            foreach (var hold in GlobalValues.ChiCangDataList)
            {
                var mine = counts.Where(x => x.contractNo == hold.code && x.buySale == hold.buySale).ToList();
                bool any = mine.Count > 0;
                hold.LOrderCnt = any ? mine.Where(x => x.traceFlag == "0" && x.loss).Sum(x => x.open).ToString() : "";
                hold.POrderCnt = any ? mine.Where(x => x.traceFlag == "0" && x.profit).Sum(x => x.open).ToString() : "";
                hold.TLOrderCnt = any ? mine.Where(x => x.traceFlag == "1").Sum(x => x.open).ToString() : "";
            }
        }
        /// <summary>
        /// Whether the PDF reader the settlement statement shows its PDF in (the AcroPDF ActiveX of
        /// Adobe Reader) is registered on this machine.
        /// </summary>
        public static bool checkAdobeReader()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("AcroPDF.PDF"))
                {
                    return key != null;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// Shows a trading window inside a panel (the order query's own ticket): borderless, filling
        /// the panel and registered like any open window, so the program finds it by its key
        /// (formKey, the window's FORM_KEY).
        /// </summary>
        public static T SetForm<T>(int formKey, Control parent) where T : Form, new()
        {
            T form = new T();
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            parent.Controls.Add(form);
            form.Show();
            FormInterface window = form as FormInterface;
            if (window != null && window.GetFromKey() == formKey)
            {
                AddForm(window);
            }
            return form;
        }

        /// <summary>Whether a context menu already holds the item.</summary>
        public static bool IsMenuContainsItem(ContextMenuStrip menu, ToolStripItem item)
        {
            return menu != null && item != null && menu.Items.Contains(item);
        }

        /// <summary>
        /// The query type of the selected stock's market, for the stock ticket that is active (Hong
        /// Kong when the selection is no stock).
        /// </summary>
        public static ZDEnumCls.StockType getStockTradeType()
        {
            ZDEnumCls.StockType type = getTradeTypeBySelectedStockInfo();
            return BusinessFunction.IsStock(type) ? type : ZDEnumCls.StockType.STOCK_HK;
        }

        /// <summary>The query type of the selected contract's or stock's market (futures when none is selected).</summary>
        public static ZDEnumCls.StockType getTradeTypeBySelectedStockInfo()
        {
            StockInfo stock = GlobalValues.currSelectedStockInfo;
            switch (stock == null ? TradeType.Futures : stock.TradeType)
            {
                case TradeType.FuturesInner: return ZDEnumCls.StockType.FUTURE_CN;
                case TradeType.FuturesCNOut: return ZDEnumCls.StockType.FUTURE_INE;
                case TradeType.Spot: return ZDEnumCls.StockType.SPOTGOLD;
                case TradeType.StockHK: return ZDEnumCls.StockType.STOCK_HK;
                case TradeType.StockAM: return ZDEnumCls.StockType.STOCK_AM;
                case TradeType.StockKR: return ZDEnumCls.StockType.STOCK_KR;
                case TradeType.StockSGQ: return ZDEnumCls.StockType.STOCK_SGQ;
                case TradeType.StockASX: return ZDEnumCls.StockType.STOCK_ASX;
                case TradeType.StockCN:
                case TradeType.StockChinaSH:
                case TradeType.StockChinaSZ: return ZDEnumCls.StockType.STOCK_CN;
                default: return ZDEnumCls.StockType.FUTURE;
            }
        }
    }
}
