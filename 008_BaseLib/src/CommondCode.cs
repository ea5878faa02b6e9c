/*
 * Holds string identifiers for trade query types: filled orders, orders and account. The stock
 * variants differ from the futures ones only by a STOCK_ prefix. The fields are public, static and
 * not readonly, so any code can reassign them.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

namespace BaseLib
{
    public class CommondCode
    {
        public CommondCode()
        {

        }
        //交易功能类型标识变量
        //成交查询TradeType.Stock
        public static string STOCK_FILLEDSEARCH = "STOCK_FILLLIST";
        //委托查询
        public static string STOCK_ORDERSEARCH = "STOCK_ORDERLST";
        //账户
        public static string STOCK_ACCOUNTSEARCH = "STOCK_DEPOSTAT";

        //成交查询TradeType.Futures
        public static string FILLEDSEARCH = "FILLLIST";
        //委托查询
        public static string ORDERSEARCH = "ORDERLST";
        //账户
        public static string ACCOUNTSEARCH = "DEPOSTAT";
    }
}
