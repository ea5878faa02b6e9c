/*
 * Adds a static list of market-type constants to the partial trading form class, shared by all
 * instances of the form.
 */
using BaseLib;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormTradeClassic : FormLayoutContentBase,FormInterface
    {
        /// <summary>
        /// Holds exactly four market-type values from GlobalConstants, in this order; a new market
        /// type is recognised only if it is added here.
        /// </summary>
        static string[] STOCK_TYPE = new string[] { GlobalConstants.MarketType_StockHK, GlobalConstants.MarketType_StockAM,GlobalConstants.MarketType_KRX,GlobalConstants.MarketType_SGQ };
    }
}
