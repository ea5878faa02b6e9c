/*
 * Static state shared by the market-maker code: fixed display names and codes for maker contracts,
 * file and folder paths under GlobalValues.SelfConfigPath, and the collections of makers, their
 * contracts and quotes, the incoming order-status and holding queues, and the maker watchlist.
 * CommonFunction reads and writes these members directly. Its add-or-update methods fill the
 * contract and quote dictionaries together, both keyed by maker Code.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;

using BaseLib;
using CommonClassLib;
using BaseLib.Bean;

namespace ValneNia
{
    /// <summary>
    /// Every path field is computed once, when the class is first used, from the value
    /// GlobalValues.SelfConfigPath has at that moment; a later change to that path is not seen
    /// here. Folder paths end in a backslash because callers append file names without a separator.
    /// MakerSetList and the watchlist are plain lists, while the contract and quote maps and the
    /// receive queues are concurrent collections; MakerContractListDic maps each maker code to a
    /// single UseContract.
    /// </summary>
    public class CommonValues
    {
        #region  做市商私有变量

        /// <summary>
        /// Instances carry no state, since every member is static.
        /// </summary>
        public CommonValues() { }
        /// <summary>
        /// 做市商组合名称
        /// </summary>
        public static string MAKER_NAME = "做市商组合";
        /// <summary>
        /// 做市商组合Code
        /// </summary>
        public static string MAKER_CODE = "MAKER";
        /// <summary>
        /// 做市商组合自定义代码
        /// </summary>
        public static string MAKER_SELF_DEFINE = "自定义做市商";

        /// <summary>
        /// 做市商组合参数文件目录
        /// </summary>
        public static string SelfDefineMakerPath = GlobalValues.SelfConfigPath + "\\data\\maker\\";

        /// <summary>
        /// 做市商组合-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_HangQing_MakerList = GlobalValues.SelfConfigPath + "\\columns_hangqing_maker.cfg";
        /// <summary>
        /// 做市商组合的品种-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_HangQing_MakerDetailList = GlobalValues.SelfConfigPath + "\\columns_hangqing_makerDetail.cfg";
        /// <summary>
        /// 做市商组合的报价情况-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_Order_MakerDetailOrder = GlobalValues.SelfConfigPath + "\\columns_order_maker.cfg";
        /// <summary>
        /// 做市商组合的持仓情况-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_Hold_MakerHold = GlobalValues.SelfConfigPath + "\\columns_hold_maker.cfg";
        /// <summary>
        /// 做市商组合的已成交订单情况-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_Fill_MakerFill = GlobalValues.SelfConfigPath + "\\columns_fill_maker.cfg";
        /// <summary>
        /// 做市商组合的运行日志-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_Runlog_Maker = GlobalValues.SelfConfigPath + "\\columns_runlog_maker.cfg";
        /// <summary>
        /// 做市商组合的内部成交订单行情-列配置文件
        /// </summary>
        public static string ColumnDisplayFile_FillView_Maker = GlobalValues.SelfConfigPath + "\\columns_fillview_maker.cfg";

        /// <summary>
        /// 行情自选列表文件名
        /// </summary>
        public static string StrategySelfDefine_FileName = GlobalValues.SelfConfigPath + "\\List_MarketOptional_Maker.cfg";

        /// <summary>
        /// 做市商组合已成交的期指股指对冲信息存储文件路径
        /// </summary>
        public static string MakerFilledFutureStock_FilePath = GlobalValues.SelfConfigPath + "\\data\\maker_filledfuturestock\\";

        /// <summary>
        /// 做市商组合详细品种行情列表
        /// </summary>
        public static BindingList<BaseLib.StockInfo> MakerDetailStockInfoList = new BindingList<BaseLib.StockInfo>();
        /// <summary>
        /// 做市商组合列表
        /// </summary>
        public static List<MakerSet> MakerSetList = new List<MakerSet>();

        /// <summary>
        /// 做市商组合code与合约信息对应关系（key：策略组合code；value：策略组合合约列表）
        /// </summary>
        public static ConcurrentDictionary<string, UseContract> MakerContractListDic = new ConcurrentDictionary<string, UseContract>();
        /// <summary>
        /// 做市商组合code与行情信息对应关系（key：策略组合code；value：策略组合行情）
        /// </summary>
        public static ConcurrentDictionary<string, BaseLib.StockInfo> MakerStockInfoListDic = new ConcurrentDictionary<string, StockInfo>();

        /// <summary>
        /// 期指委托状态接收队列
        /// </summary>
        public static ConcurrentQueue<OrderStatusInfo> receiveOrderStatusDataQueueFuture = new ConcurrentQueue<OrderStatusInfo>();
        /// <summary>
        /// 港股持仓接收队列
        /// </summary>
        public static ConcurrentQueue<HoldResponseInfoStock> receiveHoldStatusDataQueueStock = new ConcurrentQueue<HoldResponseInfoStock>();
        /// <summary>
        /// 做市商组合的行情自选列表
        /// </summary>
        public static List<MarketOptional> MakerMarketOptionalDataList = new List<MarketOptional>();
        #endregion
    }
}
