/*
 * Holds one fill report record as a set of public string fields, next to a part of the day
 * settlement query form class that adds no members.
 */
using System.Windows.Forms;

using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio;
using BaseLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Net.Sockets;
using DevExpress.XtraGrid;

namespace VelnoVik.search
{
    /// <summary>
    /// 查询交易日结算表
    /// </summary>
    public partial class FormSearchDaySettleRpt : ZDBaseForm, FormInterface
    {
    }

    /// <summary>
    /// Every field starts as an empty string, so any field that is never set reads as "" instead of
    /// null.
    /// </summary>
    public class FilledDetailInfo//成交回报的数据
    {
        public string FClientNo = "";      // 客户号
        public string FExchangeNo = ""; // 交易所编号
 
        public string FCommodityNo = "";   	// 商品代码
        public string FContractNo = "";	// 合约代码
        public string FDeliveryPeriod = "";		// 交割期
        public string FCommodityType = "";//交割方式

        public string FDirect = ""; // 买卖方向
    }
}
