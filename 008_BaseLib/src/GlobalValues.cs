/*
 * Holds the client's process-wide state as static members of one class. This covers ini and
 * column-layout file paths and the dictionaries filled from them, logged-in account names,
 * contract and quote caches, per-market order, fill, position and fund lists, colors, fonts,
 * images and many feature flags. Field initializers run in textual order the first time the type
 * is touched, and then the static constructor decides whether update checking is on and sets
 * screen values. Some properties act on write: account setters raise LoginStateChanged, selection
 * and layout setters raise their own events, and key flags edit the trade-form key list. No member
 * here takes a lock itself; callers coordinate threads through the lock objects declared beside
 * the counters and logs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClassLib;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using System.Resources;
using BaseLib.Bean;
using BaseLib.bean;
using TelnoRio.Common;
using BaseLib.TelnoRio.Controls;
using System.Threading;
using BaseLib.TelnoRio.Forms;
using BaseLib.Properties;
using BaseLib.TelnoRio;
using System.Globalization;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// Every member that carries data is static, so all forms and threads in the process share one
    /// copy of each value. The public instance constructor at the end builds an object that holds
    /// no state of its own.
    /// </summary>
    public class GlobalValues
    {
        #region 操作融合
        /// <summary>
        /// Both layout-form references start null, because they have no initializer. They stay null
        /// until layout code assigns them.
        /// </summary>
        public static FormLayoutBase DefaultLayoutForm;
        public static FormLayoutBase CurrentLayoutForm;
        public static bool IsDefaultLayoutForm
        {
            // Compares references, not contents: it is true when both fields point to the same
            // form. It is also true while both are still null, so a caller that checks it before
            // either field is assigned is told the default layout is current.
            get { return CurrentLayoutForm == DefaultLayoutForm; }
        }
        #endregion
        #region 快捷操作键
        /// <summary>
        /// Values are written with the full System.Windows.Forms.Keys path because the byte array
        /// field named Keys near the end of this class hides the enum for simple names used as
        /// values. In a type position, such as the declared type here, Keys still means the enum.
        /// Being const, these values are copied into calling code at compile time, so changing one
        /// needs those callers rebuilt.
        /// </summary>
        public const Keys HotKey_TimeChart = System.Windows.Forms.Keys.F6;
        public const Keys HotKey_Market_Optional = System.Windows.Forms.Keys.F5;
        public const Keys HotKey_Search_Order = System.Windows.Forms.Keys.F8;
        /// <summary>
        /// F8 through F12 map in order to the order, pending, filled, position and account
        /// searches. F5 and F6 above serve the optional market list and the time chart.
        /// </summary>
        public const Keys HotKey_Search_Pending = System.Windows.Forms.Keys.F9;
        public const Keys HotKey_Search_Filled = System.Windows.Forms.Keys.F10;
        public const Keys HotKey_Search_Position = System.Windows.Forms.Keys.F11;
        public const Keys HotKey_Search_Account = System.Windows.Forms.Keys.F12;
        #endregion

        /// <summary>
        /// The global:: prefix is needed because a BaseLib.TelnoRio namespace exists. Inside
        /// namespace BaseLib, the name TelnoRio would otherwise resolve to BaseLib.TelnoRio first.
        /// Language is written only by the currentLanguage setter. The initial zh-CN string below
        /// does not set it, so Language holds its default value until that setter first runs.
        /// </summary>
        public static global::TelnoRio.Common.CultureLanguage Language { get; set; }

        static String CurrentLanguage = "zh-CN";
        /// <summary>
        /// The lower-case property wraps the upper-case backing field, the reverse of the usual
        /// pairing. The setter stores the code and also derives Language from it. Assigning
        /// CurrentLanguage directly inside this class would therefore leave Language out of step
        /// with it.
        /// </summary>
        public static String currentLanguage
        {
            get { return GlobalValues.CurrentLanguage; }
            set
            {
                GlobalValues.CurrentLanguage = value;

                // The comparisons are ordinal and case-sensitive, so only the exact strings zh-TW
                // and en-US choose their languages. Every other value, including zh-CN, a
                // lower-case zh-tw or null, falls to SimpleChinese. Example: assigning en-GB
                // stores en-GB, so the getter returns en-GB, but Language becomes SimpleChinese.
                if (CurrentLanguage == "zh-TW")
                    Language = CultureLanguage.TraditionalChinese;
                else if (CurrentLanguage == "en-US")
                {
                    Language = CultureLanguage.English;
                    // Only the English branch touches the UI culture, and only for the thread that
                    // runs the setter; other threads keep their own. Switching back to zh-TW or
                    // zh-CN later does not reset it, so this thread's UI culture stays en-US.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(CurrentLanguage);
                }
                else
                    Language = CultureLanguage.SimpleChinese;
            }
        }

        #region 动态可配置的功能菜单项
        private static System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_GridViewBorderStyleSet;
        /// <summary>
        /// The item is built on the first read and cached, and every later read returns that same
        /// object. Its caption is therefore translated once, in whatever language is active at the
        /// first read. A later change of currentLanguage does not retranslate it.
        /// </summary>
        public static System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_GridViewBorderStyleSet
        {
            get
            {//20170715 获取多语言
                if (toolStripMenuItem_GridViewBorderStyleSet == null)
                {
                    toolStripMenuItem_GridViewBorderStyleSet = new ToolStripMenuItem();
                    toolStripMenuItem_GridViewBorderStyleSet.Name = "toolStripMenuItem_GridViewBorderStyleSet";
                    toolStripMenuItem_GridViewBorderStyleSet.Size = new System.Drawing.Size(120, 22);
                    toolStripMenuItem_GridViewBorderStyleSet.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_GridViewBorderStyleSet_Hide_1", null); ;
                    // The Click handler is attached only inside the null branch, so it is wired
                    // once for the life of the process however often the property is read.
                    toolStripMenuItem_GridViewBorderStyleSet.Click += new System.EventHandler(GlobalFunctions.ToolStripMenuItem_GridViewBorderStyleSet2);
                }
                // Returns the one shared instance. A ToolStripItem can sit in only one owner's
                // item collection at a time, so adding it to a second menu takes it out of the
                // first.
                return toolStripMenuItem_GridViewBorderStyleSet;
            }
        }
        private static System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetAlarm;
        public static System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetAlarm
        {
            get
            {
                // The translation key differs from the Name assigned below. Code that looks the
                // item up by name must use the Name; the key only chooses the caption text.
                var tmpCfgName = "toolStripMenuItem_alarmManage";
                if (toolStripMenuItem_SetAlarm == null)
                {
                    toolStripMenuItem_SetAlarm = new ToolStripMenuItem();
                    toolStripMenuItem_SetAlarm.Name = "toolStripMenuItem_SetAlarm";
                    toolStripMenuItem_SetAlarm.Size = new System.Drawing.Size(120, 22);
                    toolStripMenuItem_SetAlarm.Text = GlobalFunctions.getTxtByKey(tmpCfgName, null); 
                    // Visibility is copied from CanUseStockHKAMFlag once, when the item is first
                    // built. Changing that flag afterwards does not show or hide an item that
                    // already exists.
                    toolStripMenuItem_SetAlarm.Visible = CanUseStockHKAMFlag;
                }
                return toolStripMenuItem_SetAlarm;
            }
        }
        #endregion
        #region 语言翻译
        /// <summary>
        /// Keyed by multi-language id. ConcurrentDictionary lets lookups run while another thread
        /// adds or replaces entries without corrupting the map.
        /// </summary>
        public static ConcurrentDictionary<string /*mulLanId*/, MultiLanTxt> multiLanDic = new ConcurrentDictionary<string, MultiLanTxt>();
        /// <summary>
        /// Two levels: the outer key is a group flag, and the inner Dictionary maps ids to texts.
        /// Only the outer map is concurrent. An inner map taken from it is a plain Dictionary, so
        /// writing to one while another thread reads it needs coordination by the caller.
        /// </summary>
        public static ConcurrentDictionary<string/*multiLanFlag*/, Dictionary<string /*mulLanId*/, MultiLanTxt>> multiLanDicCommon =
            new ConcurrentDictionary<string, Dictionary<string, MultiLanTxt>>();//20170718,存储应用通用的名称对应的mulLanId
        #endregion

        /// <summary>
        /// Computed once at type initialization and ending in a backslash, so a file name can be
        /// appended directly. Paths throughout this class are joined with literal backslashes
        /// rather than Path.Combine, so they assume Windows separators.
        /// </summary>
        public static string resourceFilePath = GlobalFunctions.getCurrentDirectory() + "\\Resources\\";

        #region  写日志相关（决定哪些行情需要输出日志，从而判断每种功能的延迟大小）
        /// <summary>
        /// Each WriteLog field here starts null and is assigned elsewhere. Calling a method through
        /// one before it is assigned throws NullReferenceException.
        /// </summary>
        public static WriteLog exceptionLog = null;
        public static WriteLog operationLog = null;
        // The operation log is replaced at its turnover, so its size check, turnover and write lock this.
        public static object lockOperationLog = new object();
        public static WriteLog receivedLog = null;
        public static WriteLog receivedLogAll = null;
        public static WriteLog receivedLogMsg = null;
        public static WriteLog requestLog = null;
        public static WriteLog tradeLog = null;
        public static WriteLog strategyRunLog = null;
        public static WriteLog marketMakerRunLog = null;//20180420 做市商日志
        #endregion

        #region 前置配置文件相关
        /// <summary>
        /// Each outer entry holds one section from the matching ini file, keyed as the inline
        /// comment shows, and the inner Dictionary holds that section's key/value pairs. The same
        /// two-level, outer-only-concurrent shape repeats for every server config map in the
        /// regions below.
        /// </summary>
        public static ConcurrentDictionary<string /*id*/, Dictionary<string, string>> FrontServerConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// All ini paths in these regions are strings computed once at type initialization from the
        /// program directory. Anything getCurrentDirectory would report later does not update them.
        /// </summary>
        public static string FrontServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\FrontServer.ini";

        //增加的这部分是针对CTP的前置内盘的配置 v3.0 20150824
        public static ConcurrentDictionary<string /*id*/, Dictionary<string, string>> FrontServerInnerConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string, Dictionary<string, string>> frontCTPkey = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string FrontServerInnerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\FrontServerInner.ini";
        public static string frontServerSetInnerKey = GlobalFunctions.getCurrentDirectory() + "\\config\\CTPKey.ini";
        #endregion

        #region 行情配置文件相关
        public static ConcurrentDictionary<string /*host*/, Dictionary<string, string>> MarketServerConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string MarketServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\MarketServer.ini";
        #endregion

        #region 现货前置配置文件相关
        public static ConcurrentDictionary<string /*id*/, Dictionary<string, string>> FrontServerSpotConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string FrontServerSpotFile = GlobalFunctions.getCurrentDirectory() + "\\config\\FrontServerSpot.ini";
        #endregion

        #region  内盘行情配置文件相关
        public static ConcurrentDictionary<string /*port*/, Dictionary<string, string>> MarketServerFuturesConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string MarketServerFuturesFile = GlobalFunctions.getCurrentDirectory() + "\\config\\MarketServerFutures.ini";
        #endregion

        #region  历史后台配置文件相关
        public static ConcurrentDictionary<string /*id*/, Dictionary<string, string>> HistoryServerConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string HistoryServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\HistoryServer.ini";
        #endregion

        #region 消息服务文件相关
        public static ConcurrentDictionary<string /*host*/, Dictionary<string, string>> msgConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string MsgServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\msgserver.ini";
        #endregion

        #region  策略交易服务文件相关
        public static ConcurrentDictionary<string /*host*/, Dictionary<string, string>> strategyConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string StrategyServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\StrategyServer.ini";
        #endregion

        #region 整合服务文件相关
        public static ConcurrentDictionary<string /*id*/, Dictionary<string, string>> allConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string AllServerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\AllServer.ini";
        #endregion

        #region 服务器相关
        /// <summary>
        /// These server lists are plain Lists, unlike the concurrent config maps above. Adding to
        /// one on one thread while another thread enumerates it makes the enumerating side throw
        /// InvalidOperationException.
        /// </summary>
        public static List<ServerResponseInfo> frontTradeServerList = new List<ServerResponseInfo>();
        public static List<ServerResponseInfo> marketStockServerList = new List<ServerResponseInfo>();
        public static List<ServerResponseInfo> marketFuturesServerList = new List<ServerResponseInfo>();
        #endregion

        #region 股票配置文件

        public static ConcurrentDictionary<string, Dictionary<string, string>> FrontServerStockCNConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string, Dictionary<string, string>> MarketServerStockCNConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();

        public static string FrontServerStockCNFile = GlobalFunctions.getCurrentDirectory() + "\\config\\FrontServerStockCN.ini";
        public static string MarketServerStockCNFile = GlobalFunctions.getCurrentDirectory() + "\\config\\MarketServerStockCN.ini";
        #endregion

        #region 港股通资讯服务器相关

        public static ConcurrentDictionary<string, Dictionary<string, string>> FrontServerNewsStockHKConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string FrontServerNewsStockHKFile = GlobalFunctions.getCurrentDirectory() + "\\config\\FrontServerNewsStockHK.ini";
        #endregion

        #region 系统设置文件相关
        public static ConcurrentDictionary<string /*name*/, Dictionary<string, string>> SystemSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string /*name*/, Dictionary<string, string>> SystemSetDefaultConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();

        public static string DefaultSkinType = "1";

        public static ConcurrentDictionary<string, Dictionary<string, string>> CompanyConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string, Dictionary<string, string>> LocalDataSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string, Dictionary<string, string>> LoginedUserConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static List<CommonClassLib.LoginInfo> LoginedUserList = new List<CommonClassLib.LoginInfo>();


        public static string SystemSetFile = GlobalFunctions.getCurrentDirectory() + "\\config\\SystemSet.ini";

        public static string LocalDataSetFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalDataSet.ini";
        public static string SetInfoFilePath = GlobalFunctions.getCurrentDirectory() + "\\config\\SetInfo.ini";
        public static string configStyleFilePath = GlobalFunctions.getCurrentDirectory() + "\\config\\style.ini";
        public static ConcurrentDictionary<string /*name*/, Dictionary<string, string>> SelfSystemSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();

        private static ConcurrentDictionary<string /*rowType*/, Dictionary<string, string>> selfParamSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Replacing the dictionary through this setter keeps ParameterConfig reading the same
        /// object the property returns. Writing the private field directly would leave
        /// ParameterConfig pointed at the old dictionary.
        /// </summary>
        public static ConcurrentDictionary<string /*rowType*/, Dictionary<string, string>> SelfParamSetConfig
        {
            get { return GlobalValues.selfParamSetConfig; }
            set
            {
                // Order matters here. The field is stored first, then handed to ParameterConfig,
                // and only then are the quick-order key defaults rebuilt, so the rebuild reads the
                // new dictionary. There is no equality check, so assigning the current dictionary
                // again still reruns the rebuild.
                GlobalValues.selfParamSetConfig = value;
                ParameterConfig.ConfigDic = GlobalValues.selfParamSetConfig;
                ParameterConfig.QuickOrder.InitDefaultNumQuickKeyList();
            }
        }

        /// <summary>
        /// Initialized after selfParamSetConfig, which is declared above it. The getter therefore
        /// already returns a dictionary, not null, when this constructor receives it. The setter
        /// above dereferences this object and its QuickOrder member, so it depends on this field
        /// being set.
        /// </summary>
        public static ParameterConfig ParameterConfig = new ParameterConfig(SelfParamSetConfig);//20180816 参数封装
        public static ConcurrentDictionary<string /*rowType*/, Dictionary<string, string>> UserSelfParamSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static ConcurrentDictionary<string, Dictionary<string, string>> SetInfoParamSetDIC = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static Bean.ParamSetInfo paramSetInfo = new Bean.ParamSetInfo();//20180216 参数设置
        public static string LoginedUserFile = "";

        /// <summary>
        /// Every initializer below that concatenates SelfConfigPath reads it during type
        /// initialization, when it still holds the value assigned here. Assigning SelfConfigPath
        /// later does not rebuild any string already computed from it. That covers
        /// SelfParamSetFile, UserSelfParamSetFile, the ColumnDisplayFile_ paths, the alarm and
        /// option list files and the others.
        /// </summary>
        public static string SelfConfigPath = "";
        public static string SystemPath = GlobalFunctions.getCurrentDirectory();
        public static string SystemConfigPath = GlobalFunctions.getCurrentDirectory() + "\\config\\";
        /// <summary>
        /// Reads SystemPath, which is already set because it is declared on an earlier line. If the
        /// two declarations swapped places, SystemPath would still be null here. String
        /// concatenation treats null as nothing, so the result would start with \companyConfig\.
        /// </summary>
        public static string CompanyConfigPath = SystemPath + "\\companyConfig\\";

        public static string SelfSystemSetFile = "";
        public static string SelfParamSetFile = SelfConfigPath + "\\ParamSet.ini";//20180216 参数设置
        public static string UserSelfParamSetFile = SelfConfigPath + "\\UserParamSet.ini";//20180816 新参数设置
        /// <summary>
        /// Shares its file name with SelfParamSetFile but is built from SystemConfigPath instead of
        /// SelfConfigPath. The two fields can therefore name different files holding different
        /// parameter sets.
        /// </summary>
        public static string ParamSetFile = SystemConfigPath + "\\ParamSet.ini";//20180216 参数设置
        public static string SelfDrabetorGeFile = "";
        public static ConcurrentDictionary<string /*rowType*/, Dictionary<string, string>> SelfStyleSetConfig = new ConcurrentDictionary<string, Dictionary<string, string>>();
        public static string SelfStyleSetFile = "";
        public static string SystemDrabetorGeFile = SystemConfigPath + "\\fengge.ini";
        public static DrabetorGeInfo DrabetorGe = null;

        #endregion

        #region 报警声音配置文件相关
        /// <summary>
        /// Sound paths are only strings built from SystemPath. Nothing here checks that the files
        /// exist.
        /// </summary>
        public static string alarmSoundFile = SystemPath + "\\sound\\alarm.wav";
        public static string orderedSoundFile = SystemPath + "\\sound\\ordered.wav";
        public static string filledSoundFile = SystemPath + "\\sound\\filled.wav";
        public static string canceledSoundFile = SystemPath + "\\sound\\canceled.wav";
        /// <summary>
        /// The players start null. A missing .wav surfaces only when a player built from one of the
        /// paths above loads or plays it; SoundPlayer throws FileNotFoundException then.
        /// </summary>
        public static System.Media.SoundPlayer alarmSoundPlayer = null;
        public static System.Media.SoundPlayer orderedSoundPlayer = null;
        public static System.Media.SoundPlayer filledSoundPlayer = null;
        public static System.Media.SoundPlayer canceledSoundPlayer = null;
        #endregion

        #region 系统配置相关的文件
        /// <summary>
        /// The four dealer column files differ only in their market suffix. Nothing here maps a
        /// market value to a path, so code that chooses a file by market must pick the matching
        /// field itself.
        /// </summary>
        public static string ColumnDisplayFile_DealerOrder_Futures = SelfConfigPath + "\\columns_dealerorder_futures.cfg";//风控员报单列
        public static string ColumnDisplayFile_DealerOrder_StockHK = SelfConfigPath + "\\columns_dealerorder_stockhk.cfg";//风控员港股通报单列
        public static string ColumnDisplayFile_DealerOrder_StockCN = SelfConfigPath + "\\columns_dealerorder_stockcn.cfg";//风控员A股报单列
        public static string ColumnDisplayFile_DealerOrder_StockAM = SelfConfigPath + "\\columns_dealerorder_stockam.cfg";//风控员美股报单列

        public static string ColumnDisplayFile_Order_Strategy = SelfConfigPath + "\\columns_order_strategy.cfg";
        public static string ColumnDisplayFile_Order_StrategyDetail = SelfConfigPath + "\\columns_order_strategydetail.cfg";
        public static string ColumnDisplayFile_Order_Futures = SelfConfigPath + "\\columns_order_futures.cfg";
        public static string ColumnDisplayFile_Condition_Futures = SelfConfigPath + "\\columns_conditionset_futures.cfg";//委托界面条件单列（期货）
        public static string ColumnDisplayFile_Order_FuturesCN = SelfConfigPath + "\\columns_order_futurescn.cfg";
        public static string ColumnDisplayFile_Order_INE = SelfConfigPath + "\\columns_order_ine.cfg";
        public static string ColumnDisplayFile_Order_StockHK = SelfConfigPath + "\\columns_order_stockhk.cfg";
        public static string ColumnDisplayFile_Order_StrategyOrder = SelfConfigPath + "\\columns_order_strategyOrder.cfg";
        public static string ColumnDisplayFile_Order_StrategyDetailOrder = SelfConfigPath + "\\columns_order_strategyDetailOrder.cfg";
        public static string ColumnDisplayFile_Order_StockCN = SelfConfigPath + "\\columns_order_stockcn.cfg";
        public static string ColumnDisplayFile_Order_SpotGold = SelfConfigPath + "\\columns_order_spotgold.cfg";
        public static string ColumnDisplayFile_Order_StockAM = SelfConfigPath + "\\columns_order_stockam.cfg";
        public static string ColumnDisplayFile_Order_StockKRX = SelfConfigPath + "\\columns_order_stockkrx.cfg";
        public static string ColumnDisplayFile_Order_StockSGQ = SelfConfigPath + "\\columns_order_stocksgq.cfg";//星光期权

        /// <summary>
        /// Futures fills keep separate detail and total layouts, such as Futures versus
        /// FuturesTotal and FuturesCN versus FuturesCNTotal. Column choices for totals and details
        /// are therefore saved to different files.
        /// </summary>
        public static string ColumnDisplayFile_Fill_Futures = SelfConfigPath + "\\columns_fill_futures.cfg";
        public static string ColumnDisplayFile_Fill_Futures_TiaoQi = SelfConfigPath + "\\columns_fill_futures_tiaoqi.cfg";
        public static string ColumnDisplayFile_Fill_FuturesTotal = SelfConfigPath + "\\columns_fill_futurestotal.cfg";
        public static string ColumnDisplayFile_Fill_FuturesCN = SelfConfigPath + "\\columns_fill_futurescn.cfg";
        public static string ColumnDisplayFile_Fill_INE = SelfConfigPath + "\\columns_fill_ine.cfg";
        public static string ColumnDisplayFile_Fill_FuturesCNTotal = SelfConfigPath + "\\columns_fill_futurescntotal.cfg";
        public static string ColumnDisplayFile_Fill_StockHK = SelfConfigPath + "\\columns_fill_stockhk.cfg";
        public static string ColumnDisplayFile_Fill_StrategyFill = SelfConfigPath + "\\columns_fill_strategyFill.cfg";
        public static string ColumnDisplayFile_Fill_StrategyFillNew = SelfConfigPath + "\\columns_fill_strategyFillNew.cfg";//20180418 策略成交 新UI
        public static string ColumnDisplayFile_Fill_StockCN = SelfConfigPath + "\\columns_fill_stockcn.cfg";
        public static string ColumnDisplayFile_Fill_SpotGold = SelfConfigPath + "\\columns_fill_spotgold.cfg";
        public static string ColumnDisplayFile_Fill_StockAM = SelfConfigPath + "\\columns_fill_stockam.cfg";
        public static string ColumnDisplayFile_Fill_StockKRX = SelfConfigPath + "\\columns_fill_stockkrx.cfg";
        public static string ColumnDisplayFile_Fill_StockSGQ = SelfConfigPath + "\\columns_fill_stocksgq.cfg";//星光期权


        /// <summary>
        /// The GuaDan files cover the same markets as the order group above, except the strategy
        /// and condition variants, which have no GuaDan file.
        /// </summary>
        public static string ColumnDisplayFile_GuaDan_Futures = SelfConfigPath + "\\columns_guadan_futures.cfg";
        public static string ColumnDisplayFile_GuaDan_FuturesCN = SelfConfigPath + "\\columns_guadan_futurescn.cfg";
        public static string ColumnDisplayFile_GuaDan_INE = SelfConfigPath + "\\columns_guadan_ine.cfg";
        public static string ColumnDisplayFile_GuaDan_StockHK = SelfConfigPath + "\\columns_guadan_stockhk.cfg";
        public static string ColumnDisplayFile_GuaDan_StockCN = SelfConfigPath + "\\columns_guadan_stockcn.cfg";
        public static string ColumnDisplayFile_GuaDan_SpotGold = SelfConfigPath + "\\columns_guadan_spotgold.cfg";
        public static string ColumnDisplayFile_GuaDan_StockAM = SelfConfigPath + "\\columns_guadan_stockam.cfg";
        public static string ColumnDisplayFile_GuaDan_StockKRX = SelfConfigPath + "\\columns_guadan_stockkrx.cfg";
        public static string ColumnDisplayFile_GuaDan_StockSGQ = SelfConfigPath + "\\columns_guadan_stocksgq.cfg"; //星光期权


        public static string ColumnDisplayFile_Hold_FuturesCN = SelfConfigPath + "\\columns_hold_futurescn.cfg";
        public static string ColumnDisplayFile_Hold_INE = SelfConfigPath + "\\columns_hold_ine.cfg";
        public static string ColumnDisplayFile_Hold_SpotGold = SelfConfigPath + "\\columns_hold_spotgold.cfg";

        public static string ColumnDisplayFile_Hold_Futures = SelfConfigPath + "\\columns_hold_futures.cfg";
        public static string ColumnDisplayFile_HoldDetail_Futures = SelfConfigPath + "\\columns_holddetail_futures.cfg";
        public static string ColumnDisplayFile_YingSunSet_Futures = SelfConfigPath + "\\columns_yingsunset_futures.cfg";
        public static string ColumnDisplayFile_NewTarget = SelfConfigPath + "\\columns_Target.cfg"; //统计windows

        public static string ColumnDisplayFile_Hold_StockHK = SelfConfigPath + "\\columns_hold_stockhk.cfg";
        public static string ColumnDisplayFile_Hold_StrategyHold = SelfConfigPath + "\\columns_hold_strategyHold.cfg";
        public static string ColumnDisplayFile_Hold_StrategyHoldNew = SelfConfigPath + "\\columns_hold_strategyHoldNew.cfg";//20180418 策略持仓 新UI

        public static string ColumnDisplayFile_Hold_StockHK2 = SelfConfigPath + "\\columns_hold_stockhk2.cfg";
        public static string ColumnDisplayFile_Hold_StockCN = SelfConfigPath + "\\columns_hold_stockcn.cfg";
        public static string ColumnDisplayFile_Hold_StockAM = SelfConfigPath + "\\columns_hold_stockam.cfg";
        public static string ColumnDisplayFile_Hold_StockKRX = SelfConfigPath + "\\columns_hold_stockkrx.cfg";
        public static string ColumnDisplayFile_Hold_StockSGQ = SelfConfigPath + "\\columns_hold_stocksgq.cfg"; //星光期权

        public static string ColumnDisplayFile_Hold_All = SelfConfigPath + "\\columns_hold_all.cfg";

        public static string ColumnDisplayFile_Account_Futures = SelfConfigPath + "\\columns_account_futures.cfg";
        public static string ColumnDisplayFile_Account_FuturesINE = SelfConfigPath + "\\columns_account_futuresINE.cfg";
        public static string ColumnDisplayFile_Account_FuturesCN = SelfConfigPath + "\\columns_account_futurescn.cfg";
        public static string ColumnDisplayFile_Account_FuturesInner = SelfConfigPath + "\\columns_account_futuresinner.cfg";
        public static string ColumnDisplayFile_Account_StockCN = SelfConfigPath + "\\columns_account_stockcn.cfg";
        public static string ColumnDisplayFile_Account_SpotGold = SelfConfigPath + "\\columns_account_spotgold.cfg";
        public static string ColumnDisplayFile_Account_StockHK = SelfConfigPath + "\\columns_account_stockhk.cfg";
        public static string ColumnDisplayFile_Account_StockHK2 = SelfConfigPath + "\\columns_account_stockhk2.cfg";
        public static string ColumnDisplayFile_Account_StockAM = SelfConfigPath + "\\columns_account_stockam.cfg";

        public static string ListSelfDefineTab = SelfConfigPath + "\\List_SelfDefine_Tab.cfg";
        public static string ColumnDisplayFile_SelfDefine = SelfConfigPath + "\\columns_selfdefine.cfg";
        /// <summary>
        /// These two option-head layouts are built from SystemConfigPath, not SelfConfigPath,
        /// unlike the option year-month file beside them.
        /// </summary>
        public static string ColumnDisplayFile_SelectOptionHead = SystemConfigPath + "\\columns_selectoptionhead.cfg";
        public static string ColumnDisplayFile_SelectOption = SystemConfigPath + "\\columns_selectoption.cfg";
        public static string ColumnDisplayFile_SelectOptionYearMonth = SelfConfigPath + "\\columns_selectoption_yearmonth.cfg";
        public static List<StockInfo> optionSelectList = new List<StockInfo>();
        public static bool needAddOptionSelectList = false;
        public static string ColumnDisplayFile_HangQing_Index = SelfConfigPath + "\\columns_hangqing_index.cfg";

        public static string ColumnDisplayFile_HangQing_StockKR = SelfConfigPath + "\\columns_hangqing_stockKR.cfg";
        public static string ColumnDisplayFile_HangQing_StrategyList = SelfConfigPath + "\\columns_hangqing_strategyList.cfg";
        public static string StrategySelfDefine_FileName = SelfConfigPath + "\\List_CustomStrategy_SelfDefine.cfg";
        public static string ColumnDisplayFile_Strategy_Runlog = SelfConfigPath + "\\columns_strategy_runlog.cfg";
        public static string ColumnDisplayFile_HangQing_SelfDefine = SelfConfigPath + "\\columns_hangqing_selfdefine.cfg";

        public static string ColumnDisplayFile_HangQing_SelfFutures = SelfConfigPath + "\\columns_hangqing_selfFutures.cfg";
        public static string ColumnDisplayFile_HangQing_SelfStock = SelfConfigPath + "\\columns_hangqing_selfStock.cfg";
        public static string ColumnDisplayFile_HangQing_StockHK = SelfConfigPath + "\\columns_hangqing_stockHK.cfg";
        public static string ColumnDisplayFile_HangQing_StockAM = SelfConfigPath + "\\columns_hangqing_stockAM.cfg";
        public static string ColumnDisplayFile_HangQing_Futures = SelfConfigPath + "\\columns_hangqing_futures.cfg";
        public static string ColumnDisplayFile_HangQing_Strategy = SelfConfigPath + "\\columns_hangqing_strategy.cfg";
        public static string ColumnDisplayFile_HangQing_FuturesINE = SelfConfigPath + "\\columns_hangqing_futuresINE.cfg";//20170720上期能源行情
        /// <summary>
        /// These entries hold only a leading backslash and the config folder, with no directory in
        /// front. A caller must prepend a base directory itself, unlike the neighbours that already
        /// start from SelfConfigPath or SystemConfigPath.
        /// </summary>
        public static string ColumnDisplayFile_TradeServer = "\\config\\columns_tradeserver.cfg";
        public static string ColumnDisplayFile_MarketServer = "\\config\\columns_server_market.cfg";
        public static string ColumnDisplayFile_FuturesServer = "\\config\\columns_server_futures.cfg";

        public static string ColumnDisplayFile_Strategy_Detail = "\\config\\columns_strategy_detail.cfg";
        public static string ColumnDisplayFile_Strategy_Selected = "\\config\\columns_strategy_selected.cfg";
        /// <summary>
        /// Only a bare file name with a leading backslash. It becomes a usable path only after a
        /// caller joins it onto a folder.
        /// </summary>
        public static string ListStrategySelected = "\\List_Strategy_Selected.cfg"; //锁定策略文件

        public static string ColumnDisplayFile_MoneyApply = "\\config\\columns_moneyApply.cfg";  //出入金申请
        public static string ColumnDisplayFile_AccessMoney = "\\config\\columns_AccessMoney.cfg";  //出入金查询
        public static string ColumnDisplayFile_DepositGoods = "\\config\\columns_DepositGoods.cfg";//股票的担保物处理

        public static string ColumnDisplayFile_Alarm_Seting = "\\config\\columns_alarm_seting.cfg";  //预警设置
        public static string ColumnDisplayFile_Alarm_History = "\\config\\columns_alarm_history.cfg";  //预警履历

        /// <summary>
        /// The alarm record files are built from SelfConfigPath. The alarm column layout files
        /// above are relative config paths, so the two groups resolve against different bases.
        /// </summary>
        public static string ListAlarmSettingFile = SelfConfigPath + "\\alarmSettingFile.cfg";//预警设置记录文件
        public static string ListAlarmHistoryFile = SelfConfigPath + "\\alarmHistoryFile.cfg"; //预警履历记录文件

        public static string ColumnDisplayFile_Hangqing_setstyle = SelfConfigPath + "\\columns_setstyle_hangqing.cfg"; //个性换肤设置
        public static string ColumnDisplayFile_Otherfutures_setstyle = SelfConfigPath + "\\columns_setstyle_otherfutures.cfg"; //个性换肤设置
        public static string ColumnDisplayFile_Otherstock_setstyle = SelfConfigPath + "\\columns_setstyle_otherstock.cfg"; //个性换肤设置

        /// <summary>
        /// A different list from StartegyDetailList further down, whose name differs only by the
        /// case of its first letter. Both start empty, and nothing here keeps them in step.
        /// </summary>
        public static List<StartegyDetailInfo> startegyDetailList = new List<StartegyDetailInfo>();//缓存策略信息


        public static string ColumnDisplayFile_HangQing_StockHKNXZ = SelfConfigPath + "\\columns_hangqing_stockHKNXZ.cfg";
        public static string ColumnDisplayFile_NewsInfo_ViewList = SystemConfigPath + "\\columns_news_viewlist.cfg";//新闻 设置显示类型列
        public static string ColumnDisplayFile_IpoInfo_ViewList = SystemConfigPath + "\\columns_IPO_viewlist.cfg";//IPO
        public static string ListSelfToolSettingFile = SelfConfigPath + "\\SelfToolSetFile.cfg";
        public static string ColumnDisplayFile_SelectOptionContracts = SelfConfigPath + "\\columns_selectoption_Contracts.cfg";//选择合约列显示

        /// <summary>
        /// BindingList raises ListChanged on each add, remove or reset. When a control is bound to
        /// it, those changes should be made on the thread that owns the control.
        /// </summary>
        public static BindingList<SelfToolInfo> SelfToolSetList = new BindingList<SelfToolInfo>();
        public static List<ZDUserToolItem> SelfToolMenilist = new List<ZDUserToolItem>();
        public static ConcurrentDictionary<string /*name*/, ZDUserToolItem> SetListDicSelfTool = new ConcurrentDictionary<string, ZDUserToolItem>();



        #endregion

        #region  交易服务器相关
        /// <summary>
        /// Differs from LoginedUserList above only by the case of its first letter, and holds plain
        /// strings rather than LoginInfo objects. The two lists are separate and are not
        /// synchronized.
        /// </summary>
        public static List<string> loginedUserList = new List<string>();
        #endregion

        #region 缓存策略信息
        public static List<StrategyCombination> strategySelfDefineList = new List<StrategyCombination>();
        public static BindingList<StockInfo> StrategyMarketDataList = new BindingList<StockInfo>();
        public static List<StockInfo> StrategyMarketDataListAll = new List<StockInfo>();//20170905 临时，用于标记页面订阅的策略行情
        public static List<StrategyOptional> StrategySelfDefineMarketDataListAll = new List<StrategyOptional>();//20170904 缓存自定义策略列表中的所有可能使用的订阅请求
        public static ConcurrentDictionary<string, StockInfo> StockDataDicStrategy = new ConcurrentDictionary<string, StockInfo>();

        public static ConcurrentDictionary<string, StockInfo> StockDataDicStrategyDetail = new ConcurrentDictionary<string, StockInfo>();
        public static BindingList<StrategyRunLogInfo> StrategyRunLogList = new BindingList<StrategyRunLogInfo>();
        public static BindingList<StrategyRunLogInfo> MarketMakerRunLogList = new BindingList<StrategyRunLogInfo>();
        public static BindingList<ChengJiaoInfo> StrategyFillDataList = new BindingList<ChengJiaoInfo>();//20180419 策略成交、持仓 新UI
        public static BindingList<ChiCangInfo> StrategyHoldDataList = new BindingList<ChiCangInfo>();
        public static BindingList<ChiCangInfoEx> StrategyHoldDataListEx = new BindingList<ChiCangInfoEx>();

        /// <summary>
        /// 用于深度查询响应数据筛选的策略组合缓存
        /// </summary>
        public static List<StrategyDetailDef> strategySelfDetailList = new List<StrategyDetailDef>();

        #endregion
        #region  相关模块文件
        #region 策略交易相关
        /// <summary>
        /// Starts at 1, not 0, so the first id taken from it before any increment is 1.
        /// </summary>
        public static int strategyMaxKeyId = 1;
        public static string SelfDefineStrategyFile = "\\Strategy.xml";
        public static string SelfDefineStrategyOrderFile = "\\StrategyOrder.xml";
        #endregion
        public static string ColumnDisplayFile_HangQing_FuturesCN = SelfConfigPath + "\\columns_hangqing_futurescn.cfg";
        public static string ColumnDisplayFile_HangQing_StockCN = SelfConfigPath + "\\columns_hangqing_stockCN.cfg";
        public static string ColumnDisplayFile_HangQing_SpotGold = SelfConfigPath + "\\columns_hangqing_spotgold.cfg";
        public static string ColumnDisplayFile_Set_ColumnHead = SelfConfigPath + "\\columns_set_columnhead.cfg";
        public static string ColumnDisplayFile_DragOrder = SelfConfigPath + "\\columns_dragorder.cfg";//用于设置拖拽下单默认勾选的产品
        public static string ColumnDisplayFile_xiaDanNumSet = SelfConfigPath + "\\columns_xiaDanNumSet.cfg";
        public static string ListXiaDanNumSet = SelfConfigPath + "\\List_XiaDanNumSet.cfg";
        public static string ColumnDisplayFile_ProductInfo_ViewList = SelfConfigPath + "\\columns_ProductViewLst.cfg";//产品对应中文名与品种代码对应关系缓存
        #endregion
        #region 行情刷新相关
        /// <summary>
        /// 行情刷新间距
        /// </summary>
        public static int MarketListRowHeight = 26;

        public static bool startReceiveMarketDataFlag = false;
        /// <summary>
        /// 股债行情服务器
        /// </summary>
        public static List<ServerInfo> marketServerList = new List<ServerInfo>();
        /// <summary>
        /// 讯期货行情服务器
        /// </summary>
        public static List<ServerInfo> marketServerFuturesList = new List<ServerInfo>();//股指、国内期货行情服务器

        /// <summary>
        /// 讯期货交易服务器
        /// </summary>
        public static List<ServerInfo> frontServerList = new List<ServerInfo>();

        /// <summary>
        /// 股指、期货内盘，主要是上期通知行情相关的
        /// </summary>
        public static List<ServerInfo> upperServerListFuturesInner = new List<ServerInfo>();

        public static List<ServerInfo> upperServerListSpot = new List<ServerInfo>();

        public static List<ServerInfo> skinList = new List<ServerInfo>();
        #endregion
        #region 模拟成交和浮盈浮亏刷新
        public static bool IsMoNiFlag = true;
        public static bool IsFreshFuYingFlag = true;

        /// <summary>
        /// The backing field starts true, so readers see loading in progress until some code sets
        /// it false.
        /// </summary>
        private static bool isLoadingDataFlag = true;
        public static bool IsLoadingDataFlag
        {
            get { return GlobalValues.isLoadingDataFlag; }
            set
            {
                // Only a differing value is written. No event is raised either way, so code that
                // needs to know when loading ends must read the property again.
                if (GlobalValues.isLoadingDataFlag != value)
                {
                    GlobalValues.isLoadingDataFlag = value;
                }
            }
        }

        #endregion

        #region 行情相关标记
        /// <summary>
        /// 自选行情按钮选中标记
        /// </summary>
        public static bool IsSelfMarketSelectedFlag = false;

        /// <summary>
        /// 是否连接国际期货行情服务器
        /// </summary>
        public static bool IsFuturesCNLoginFlag = false;

        /// <summary>
        /// option操作标记
        /// </summary>
        public static bool canTradeOptionFlag = false;

        //期权是否可行权
        public static bool canSellOptionFlag = false;

        public static bool OptionMarketFlag = false;
        public static bool IsSelfMarketMouseClickFlag = false;


        public static bool IsStrategyLoginFlag = false;
        #endregion

        /// <summary>
        /// 第一次获取客户端信息
        /// </summary>
        public static CommonClassLib.NetInfo LoginData = null;

        /// <summary>
        /// 登录上的行情服务器的名称
        /// </summary>
        public static String currMarketServer = "";
        public static String currMarketServerFutures = "";
        public static String currMarketServerFuturesOption = "";
        /// <summary>
        /// 登录上的交易服务器
        /// </summary>
        public static string currFrontServer = "";

        /// <summary>
        /// 登录上的国际期货交易服务器
        /// </summary>
        public static string currTradeServerSpot = "";

        /// <summary>
        /// 皮肤文件
        /// </summary>
        public static string CurrentSkinFile = GlobalFunctions.getCurrentDirectory() + "\\Skins\\DiamondRed.ssk";


        /// <summary>
        /// 服务器时间信息
        /// </summary>
        public static CommonClassLib.TradeTimeInfo TradeDateTime = new CommonClassLib.TradeTimeInfo();

        //上期合约数据是否加载完成
        public static bool ContractDataFutureLoaded = false;
        public static bool ContractDataStockLoaded = false;
        public static string LastContractUpdateDay = "";
        public static string CurrentLoginDay = "";
        #region  本地配置合约文件
        public static string LocalContractFileOption = GlobalFunctions.getCurrentDirectory() + "\\config\\ContractListOptions.ini";//20180813 本地期权合约文件

        public static string LocalFutureExchangeFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalFutureExchangeDataList.ini";
        public static string LocalStockExchangeFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalStockExchangeDataList.ini";
        public static string LocalStockUptickFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalStockUptickDataList.ini";
        public static string LocalStockBrokerFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalStockBrokerDataList.ini";
        public static string LocalStockPlateFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalStockPlateDataList.ini";
        public static string LocalFuturePlateFile = GlobalFunctions.getCurrentDirectory() + "\\config\\LocalFuturePlateDataList.ini";
        #endregion

        /// <summary>
        /// 记录交易窗体名称
        /// </summary>
        public static FormInterface FormTradeStockHK = null;
        /// <summary>
        /// Each FormTrade field starts null and holds one form reference per market. A caller must
        /// check for null before using one.
        /// </summary>
        public static FormInterface FormTradeStockAM = null;
        public static FormInterface FormTradeStockCN = null;
        public static FormInterface FormTradeFutures = null;
        public static FormInterface FormTradeFuturesCN = null;
        public static FormInterface FormTradeStrategy = null;
        public static FormInterface FormTradeSpotGold = null;
        public static FormInterface FormTradeClassic = null;
        public static FormInterface FormTradeModern = null;


        #region  用户相关

        /// <summary>
        /// 是否登录了所有服务器
        /// </summary>
        public static bool hasLogin = false;


        /// <summary>
        /// 是否连接到了老交易服务端
        /// </summary>
        public static bool isOldFrontServer = false;

        //风控员使用的密码
        public static string DealerLoginPassword = "-99999";




        /// <summary>
        /// 交易服务器登录账号类型
        /// </summary>
        public static string CurrentUserType = "";

        /// <summary>
        /// 当前用户
        /// </summary>
        public static string CurrentUser = "";

        /// <summary>
        /// 当前密码
        /// </summary>
        public static string CurrentUserPwd = "";

        #region  当前登录港股用户账号及其及密码
        /// <summary>
        /// This backing field is public, so assigning it directly stores the account without
        /// raising LoginStateChanged; only the CurrentUserStockHK setter raises it. The other
        /// account properties below keep their backing fields private.
        /// </summary>
        public static string currentUserStockHK = "";
        /// <summary>
        /// 当前登录港股用户账号
        /// </summary>
        public static string CurrentUserStockHK
        {
            get { return GlobalValues.currentUserStockHK; }
            set
            {
                // Uses ordinal string inequality. Setting the same account again raises nothing,
                // and a real change raises the event exactly once.
                if (GlobalValues.currentUserStockHK != value)
                {
                    GlobalValues.currentUserStockHK = value;

                    // The field is updated before handlers run, so a handler that reads
                    // CurrentUserStockHK sees the new account. If a handler throws, the exception
                    // leaves the setter with the new value already stored. The enum is written as
                    // BaseLib.TradeType because, inside this class, the bare name TradeType in an
                    // expression binds to the string field of that name declared further down.
                    if (LoginStateChanged != null)
                        LoginStateChanged(BaseLib.TradeType.StockHA);
                }
            }
        }

        /// <summary>
        /// 当前登录港股用户账号密码
        /// </summary>
        public static string CurrentUserPwdStockHK = "";

        /// <summary>
        /// 当前登录港股用户账号用户名
        /// </summary>
        public static string CurrentUserNameStockHK = "";

        /// <summary>
        /// 当前登录美股用户账号
        /// </summary>
        public static string CurrentUserStockAM = "";
        /// <summary>
        /// 当前登录美股用户账号密码
        /// </summary>
        public static string CurrentUserPwdStockAM = "";
        /// <summary>
        /// 当前登录美股用户账号用户名
        /// </summary>
        public static string CurrentUserNameStockAM = "";

        /// <summary>
        /// 当前登录A股用户账号
        /// </summary>
        public static string CurrentUserStockCN = "";

        /// <summary>
        /// 当前登录A股用户账号用户名
        /// </summary>
        public static string CurrentUserNameStockCN = "";
        #endregion

        #region 当前登录现货账号及其密码
        private static string currentUserSpot = "";
        /// <summary>
        /// 当前登录现货账号
        /// </summary>
        public static string CurrentUserSpot
        {
            get { return GlobalValues.currentUserSpot; }
            set
            {
                // Follows the same pattern as the Hong Kong account. The value is stored first,
                // and then LoginStateChanged is raised with TradeType.Spot, but only when the
                // value actually differs.
                if (GlobalValues.currentUserSpot != value)
                {
                    GlobalValues.currentUserSpot = value;

                    if (LoginStateChanged != null)
                        LoginStateChanged(BaseLib.TradeType.Spot);
                }
            }
        }

        /// <summary>
        /// 当前登录现货用户账号用户名
        /// </summary>
        public static string CurrentUserNameSpot = "";

        /// <summary>
        /// 当前登录现货账号密码
        /// </summary>
        public static string CurrentUserPwdSpot = "";
        /// <summary>
        /// 当前登录现货用户的BrokerID
        /// </summary>
        public static string CurrentUserBrokerIdSpot = "";
        #endregion
        /// <summary>
        /// 当前登录A股用户账号密码
        /// </summary>
        public static string CurrentUserPwdStockCN = "";

        #region 当前登录国内期货账号及其密码
        private static string currentUserFutures = "";
        /// <summary>
        /// 当前登录国内期货账号
        /// </summary>
        public static string CurrentUserFutures
        {
            get { return GlobalValues.currentUserFutures; }
            set
            {
                // Same store-then-notify order, raising TradeType.Futures. Setting the current
                // value again raises nothing.
                if (GlobalValues.currentUserFutures != value)
                {
                    GlobalValues.currentUserFutures = value;

                    if (LoginStateChanged != null)
                        LoginStateChanged(BaseLib.TradeType.Futures);
                }
            }
        }

        /// <summary>
        /// 当前登录国内期货账号密码
        /// </summary>
        public static string CurrentUserPwdFutures = "";
        /// <summary>
        /// 当前登录账号密的用户名
        /// </summary>
        public static string CurrentUserName = "";

        /// <summary>
        /// 国内期货用户登录名
        /// </summary>
        public static string CurrentFuturesUserName = "";

        public static string CurrentStockUserName = "";
        public static string CurrentSpotUserName = "";

        //增加的对应CTP前置内盘的参数 v3.0
        #region 当前登录内盘交易账号及其密码
        private static string currentUserFuturesInner = ""; //当前登录国内内盘账号
        public static string CurrentUserFuturesInner
        {
            get { return GlobalValues.currentUserFuturesInner; }
            set
            {
                // Same pattern, raising TradeType.FuturesInner. The password, broker id and server
                // address fields below have no setter logic, so changing them raises nothing.
                if (GlobalValues.currentUserFuturesInner != value)
                {
                    GlobalValues.currentUserFuturesInner = value;

                    if (LoginStateChanged != null)
                        LoginStateChanged(BaseLib.TradeType.FuturesInner);
                }
            }
        }

        public static string CurrentUserPwdFuturesInner = "";//当前登录国内期货账号密码
        public static string CurrentUserBrokerIdFuturesInner = "";//当前登录国内期货账号BrokerID
        public static string CurrentUserTradeServerFuturesInner = "";//当前登录国内期货账号应对的交易地址
        #endregion
        #endregion

        /// <summary>
        /// 服务器传来的交易数据条数
        /// </summary>
        public static int MaxLoadOrderDataQuantity = 50;

        /// <summary>
        /// Has no initializer, unlike most lists here, so it stays null until login code assigns
        /// it. Enumerating it before that throws NullReferenceException.
        /// </summary>
        public static List<LoginResponseInfo> loginInfoList;//登陆取到多条交易服务器地址信息

        /// <summary>
        /// A static event: subscribers stay referenced for the life of the process unless they
        /// unsubscribe. A closed form that never unsubscribed stays reachable and keeps receiving
        /// calls.
        /// </summary>
        public static event Action<TradeType> LoginStateChanged;//用以监听对应交易账号的登录状态
        #endregion



        #region 公共数据
        //交易所数据
        public static List<JiaoYiSuoInfo> ExchangeList = new List<JiaoYiSuoInfo>();
        /// <summary>
        /// The exchange lists are plain Lists that start empty. Nothing here fills them or keeps
        /// the futures, stock and spot lists consistent with one another.
        /// </summary>
        public static List<JiaoYiSuoInfo> ExchangeStockList = new List<JiaoYiSuoInfo>();
        public static List<JiaoYiSuoInfo> ExchangeSpotList = new List<JiaoYiSuoInfo>();

        //合约数据
        public static List<UseContract> ContractListFutures = new List<UseContract>();
        public static List<UseContract> ContractListFuturesInner = new List<UseContract>();
        public static List<UseContract> ContractListStrategy = new List<UseContract>();//策略相关

        //品种数据
        public static List<UseContract> CommondityListFutures = new List<UseContract>();
        public static List<UseContract> CommondityListFuturesInner = new List<UseContract>();

        public static ConcurrentDictionary<string /* 品种代码+交易所代码 */, UseContract> CommondityDataDicFutures = new ConcurrentDictionary<string, UseContract>();
        public static ConcurrentDictionary<string /* 品种代码+交易所代码 */, UseContract> CommondityDataDicFuturesInner = new ConcurrentDictionary<string, UseContract>();

        public static ConcurrentDictionary<string /* 合约代码 */, UseContract> ContractDataDicFutures = new ConcurrentDictionary<string, UseContract>();
        public static ConcurrentDictionary<string /* 合约代码 */, UseContract> ContractDataDicFuturesInner = new ConcurrentDictionary<string, UseContract>();
        public static ConcurrentDictionary<string /* 合约代码 */, UseContract> ContractDataDicStrategy = new ConcurrentDictionary<string, UseContract>();//策略相关


        /// <summary>
        /// ContractStockHK is the element type for every stock market here, including US, KRX, SGXQ
        /// and Shanghai. The list a record sits in, not its type, tells which market it belongs to.
        /// </summary>
        public static List<ContractStockHK> ContractListStockHK = new List<ContractStockHK>();
        public static List<ContractStockHK> CommondityListStock = new List<ContractStockHK>();
        public static List<ContractStockHK> CommondityListStockAM = new List<ContractStockHK>();
        public static List<ContractStockHK> CommondityListStockKRX = new List<ContractStockHK>();
        public static List<ContractStockHK> CommondityListStockSGXQ = new List<ContractStockHK>();
        public static List<ContractStockHK> CommondityListStockSH = new List<ContractStockHK>();
        /// <summary>
        /// A股市场深交所股票时ContractStockHK中的存储位置（soruce不是SH,bizType是）
        /// </summary>
        public static List<ContractStockHK> CommondityListStockSZ = new List<ContractStockHK>();

        public static ConcurrentDictionary<string /* 品种代码+交易所代码 */, ContractStockHK> CommondityDataDicStock = new ConcurrentDictionary<string, ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockHK = new ConcurrentDictionary<string, ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockAM = new ConcurrentDictionary<string, ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockKRX = new ConcurrentDictionary<string, ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockSGXQ = new ConcurrentDictionary<string, ContractStockHK>();
        /// <summary>
        /// ContractDataDicStockCN sits beside separate Shanghai and Shenzhen maps. An entry added
        /// to one map is not added to the others by anything in this class.
        /// </summary>
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockCN = new ConcurrentDictionary<string, ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockSH = new ConcurrentDictionary<string, ContractStockHK>();
        /// <summary>
        /// 深交所合约列表
        /// </summary>
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicStockSZ = new ConcurrentDictionary<string, ContractStockHK>();

        public static List<ContractStockHK> ContractListSpotGold = new List<ContractStockHK>();
        public static ConcurrentDictionary<string /* 合约代码 */, ContractStockHK> ContractDataDicSpotGold = new ConcurrentDictionary<string, ContractStockHK>();
        #endregion

        #region 下拉列表控件数据缓存
        /// <summary>
        /// Each market has a keyword List here and a separate keyword dictionary below. Code that
        /// adds to one must also add to the other itself to keep list-based searches and key
        /// lookups giving the same results.
        /// </summary>
        public static List<string> glstKeyWords = new List<string>();
        public static List<string> glstKeyWordsFutures = new List<string>();
        public static List<string> glstKeyWordsFuturesInner = new List<string>();
        public static List<string> glstKeyWordsStockAM = new List<string>();
        public static List<string> glstKeyWordsStockKRX = new List<string>();
        public static List<string> glstKeyWordsStockSGXQ = new List<string>();
        public static List<string> glstKeyWordsStockSH = new List<string>();
        public static List<string> glstKeyWordsStockSZ = new List<string>();
        public static List<string> glstKeyWordsStockCN = new List<string>();
        public static List<string> glstKeyWordsSpot = new List<string>();

        public static ConcurrentDictionary<string, string> glstKeyWordsDic = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicFutues = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicFutuesInner = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockAM = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockKRX = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockSGXQ = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockSH = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockSZ = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicStockCN = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> glstKeyWordsDicSpot = new ConcurrentDictionary<string, string>();


        /// <summary>
        /// Code-to-int maps, kept as separate objects per market, with index and list variants. The
        /// CN maps sit beside the SH and SZ ones and are not derived from them here.
        /// </summary>
        public static ConcurrentDictionary<string, int> stockHKCodeIndexDic = new ConcurrentDictionary<string, int>();
        public static ConcurrentDictionary<string, int> stockHKCodeListDic = new ConcurrentDictionary<string, int>();
        public static ConcurrentDictionary<string, int> stockSHCodeIndexDic = new ConcurrentDictionary<string, int>();
        public static ConcurrentDictionary<string, int> stockSZCodeIndexDic = new ConcurrentDictionary<string, int>();
        public static ConcurrentDictionary<string, int> stockCNCodeIndexDic = new ConcurrentDictionary<string, int>();
        public static ConcurrentDictionary<string, int> stockSHCodeListDic = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// A股市场深交所股票代码合约缓存
        /// </summary>
        public static ConcurrentDictionary<string, int> stockSZCodeListDic = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// stockSHCodeListDic,stockSZCodeListDic合成
        /// </summary>
        public static ConcurrentDictionary<string, int> stockCNCodeListDic = new ConcurrentDictionary<string, int>();
        #endregion
        //策略信息处理
        public static List<StartegyDetailInfo> StartegyDetailList = new List<StartegyDetailInfo>();

        //全部货币信息
        public static List<CurrencyInfo> CurrencyList = new List<CurrencyInfo>();
        public static List<CurrencyInfo> CurrencyListStockHK = new List<CurrencyInfo>();//港股通记币单位

        #region 快捷键
        /// <summary>
        /// 字母键盘映射
        /// </summary>
        public static Dictionary<string, Keys> keybordMap = new Dictionary<string, Keys>();
        public static Dictionary<Keys, string> KeyboardMap = new Dictionary<Keys, string>();//用于过滤快捷键


        /// <summary>
        /// Key lookups run in two directions. keybordMap and littleKeybordMap map text to Keys,
        /// while KeyboardMap and KeypadMap map Keys to text. All four start empty and are plain
        /// Dictionaries.
        /// </summary>
        public static Dictionary<string, Keys> littleKeybordMap = new Dictionary<string, Keys>();

        /// <summary>
        /// 大键盘映射表
        /// </summary>
        public static Dictionary<Keys, string> KeypadMap = new Dictionary<Keys, string>();
        #endregion

        #region 重连交易服务器
        /// <summary>
        /// 是否重连
        /// </summary>
        public static bool isReconnectedFrontServer = false;
        /// <summary>
        /// 需要重登录用户数量
        /// </summary>
        public static int needReloginUserCount = 0;

        /// <summary>
        /// 已重登录用户数
        /// </summary>
        public static int hasReloginUserCount = 0;

        /// <summary>
        /// 保存交易服务器返回信息
        /// </summary>
        public static List<NetInfo> reloginNetInfoList = new List<NetInfo>();
        #endregion

        #region 委托更新缓存的报单列表
        /// <summary>
        /// 更新缓存资金、持仓数据列表
        /// </summary>
        public static bool isFrushAccountDataList = false;
        public static bool isFrushHoldDataList = false;//20180131 控制持仓双盈双亏
        /// <summary>
        /// 点击全部持仓行重换行情右侧品种持仓数据
        /// </summary>
        public static bool ChiCangDetailOrderFlag = false;


        /// <summary>
        /// 更新缓存数据中的条件单列表
        /// </summary>
        public static bool isFrushConditionDataList = false;

        /// <summary>
        /// 更新缓存数据中的成交列表
        /// </summary>
        public static bool isFrushFilledDataList = false;

        /// <summary>
        /// 更新缓存数据中的委托列表
        /// </summary>
        public static bool isFrushOrderDataList = false;

        /// <summary>
        /// 更新缓存数据中的国内期货委托
        /// </summary>
        public static bool isFrushFutures = false;

        /// <summary>
        /// 更新缓存数据中的国内期货委托
        /// </summary>
        public static bool isFrushFuturesCN = false;

        /// <summary>
        /// 更新缓存数据中的止损止盈
        /// </summary>
        public static bool isFrushYingSunSet = false;

        #endregion

        /// <summary>
        /// 止损止盈最大本地单号
        /// </summary>
        public static long maxYingSunLocalNo = long.Parse(GlobalFunctions.getCurrentDate("yyyyMMdd") + "0001");

        /// <summary>
        /// 条件单最大本地单号
        /// </summary>
        public static long maxConditionLocalNo = long.Parse(GlobalFunctions.getCurrentDate("yyyyMMdd") + "0001");


        #region 委托更新相关
        /// <summary>
        /// 资金处理保留的小数点位
        /// </summary>
        public static int moneyDotLen = 4;

        /// <summary>
        /// 本地报单记录最小请求编号（后续更新该缓存数据的本地编号只能比该值大）
        /// </summary>
        public static string minOrderRequestId = "";

        /// <summary>
        /// 产生国内期货本地编号的对象
        /// </summary>
        public static object lockLocanNoFutures = new object();

        /// <summary>
        /// 风控员本地编号
        /// </summary>
        public static long localCurrentNumberDealer = 0;

        /// <summary>
        /// 国内期货本地编号
        /// </summary>
        public static long localCurrentNumberFutures = 0;

        /// <summary>
        /// 国内期货本地编号长度
        /// </summary>
        public static int localNoLenFutures = 6;
        /// <summary>
        /// 港股本地编号
        /// </summary>
        public static Int64 localCurrentNumberStockHK = 0;
        /// <summary>
        /// 产生港股本地编号的对象
        /// </summary>
        public static object lockStockHKLocalNo = new object();

        /// <summary>
        /// Each market's counter has its own lock object, but the two are unrelated fields.
        /// Increments are serialized only if every writer of a counter takes that market's lock. On
        /// a 32-bit process the runtime does not read or write these Int64 values atomically, which
        /// is another reason to touch them only under the lock.
        /// </summary>
        public static Int64 localCurrentNumberStockAM = 0;
        public static object lockStockAMLocalNo = new object();

        public static Int64 localCurrentNumberStockCN = 0;
        public static object lockStockCNLocalNo = new object();

        /// <summary>
        /// The strategy and market-maker counters are int rather than Int64, so their range tops
        /// out at int.MaxValue.
        /// </summary>
        public static int localCurrentNumberStrategy = 0;
        public static object lockStrategyLocanNo = new object();

        public static int localCurrentNumberMarketMaker = 0;
        public static object lockMarketMakerLocanNo = new object();

        public static object lockInnerLocanNo = new object();
        /// <summary>
        /// Starts at 100000 while the other counters start at 0, so inner numbers begin with six
        /// digits. As an int it wraps to a negative value past int.MaxValue, about 2.1 billion,
        /// unless the increment runs in checked code.
        /// </summary>
        public static int localCurrentNumber_Inner = 100000;

        public static Int64 localCurrentNumberSpotGold = 0;
        public static object lockSpotGoldLocalNo = new object();

        public static Int64 localCurrentNumberStockKRX = 0;
        public static object lockStockKRXLocalNo = new object();

        public static Int64 localCurrentNumberStockSGQ = 0;
        public static object lockStockSGQLocalNo = new object();

        /// <summary>
        /// 委托本地
        /// </summary>
        public static ConcurrentDictionary<string, WeiTuoInfo> weituoDataDicSystemNo = new ConcurrentDictionary<string, WeiTuoInfo>();

        /// <summary>
        /// 委托本地
        /// </summary>
        public static ConcurrentDictionary<string, WeiTuoInfo> weituoDataDicLocal = new ConcurrentDictionary<string, WeiTuoInfo>();


        /// <summary>
        /// 内盘委托单（提交）
        /// </summary>
        public static ConcurrentDictionary<string, WeiTuoInfo> weituoDataDicInner = new ConcurrentDictionary<string, WeiTuoInfo>();

        /// <summary>
        /// 内盘委托单品种代码+OrderRef
        /// </summary>
        public static ConcurrentDictionary<string, WeiTuoInfo> weituoDataDicOrderNo = new ConcurrentDictionary<string, WeiTuoInfo>();
        #endregion

        #region 交易窗体编号
        /// <summary>
        /// Both form maps are keyed by an int form number. CurrentFormMaxIndex below starts at 1,
        /// and nothing here assigns numbers, so the code that adds a form chooses its key.
        /// </summary>
        public static ConcurrentDictionary<int, FormInterface> LoadFormList = new ConcurrentDictionary<int, FormInterface>();
        public static ConcurrentDictionary<int, FormInterface> NeedMarketFormList = new ConcurrentDictionary<int, FormInterface>();
        // 20180831 窗口去掉所有的行情
        public static FormInterface FormStockHKMarketList = null;
        public static FormInterface FormStockCNMarketList = null;
        public static FormInterface FormStockAMMarketList = null;
        public static FormInterface FormFuturesMarketList = null;
        public static FormInterface FormStrategyMarketList = null;
        public static FormInterface FormFuturesCNMarketList = null;
        public static FormInterface FormMarketSelfList = null;
        public static FormInterface FormSpotGoldMarketList = null;

        public static int CurrentFormMaxIndex = 1;
        #endregion

        #region 委托成交、撤销所有委托
        public static List<WeiTuoInfo> WeiTuoDataList_chaodan_all = new List<WeiTuoInfo>();//备兑数据
        /// <summary>
        /// 止损止盈缓存
        /// </summary>
        public static List<YingSunSetInfo> yingsunsetDataList_chaodan = new List<YingSunSetInfo>();//止盈止损列表
        private static BindingList<WeiTuoInfo> weiTuoDataList_chaodan;  // 主要用于保证金超单等非手动操作导致的委托和止损止盈。
        /// <summary>
        /// A plain Dictionary, not concurrent, unlike most keyed caches in this class. It needs
        /// outside coordination if it is written from more than one thread.
        /// </summary>
        public static Dictionary<string /* 品种代码+lOCALNO */, WeiTuoInfo> WeiTuoDataListStrategyDetailAllDic = new Dictionary<string, WeiTuoInfo>();
        public static List<WeiTuoInfo> WeiTuoDataListStrategyAll = new List<WeiTuoInfo>();
        public static BindingList<WeiTuoInfo> WeiTuoDataListStrategyShow = new BindingList<WeiTuoInfo>();
        //自定义筛选委托列表的条件对应的方法
        public static Func<WeiTuoInfo, bool> StrategyOrderFilterHandle;
        //自定义筛选止损止盈列表的条件对应的方法
        public static Func<YingSunSetInfo, bool> StopLossProfitFilterHandle;

        /// <summary>
        /// All these backing fields start null, so their public properties return null until
        /// something assigns a list.
        /// </summary>
        private static BindingList<WeiTuoInfo> weiTuoDataListStrategy;
        private static BindingList<WeiTuoInfo> weiTuoDataListMarketMaker;//做市商
        /// <summary>
        /// The per-market fields mix BindingCollection and BindingList. For example, the StockCN
        /// order list is a BindingList while the futures ones are BindingCollections, so code that
        /// switches markets cannot assume one collection type.
        /// </summary>
        private static BindingCollection<WeiTuoInfo> weiTuoDataList;
        private static BindingCollection<WeiTuoInfo> weiTuoDataListIne;
        private static BindingCollection<WeiTuoInfo> weiTuoDataListFuturesCN;
        private static BindingList<WeiTuoInfo> weiTuoDataListStockCN;
        private static BindingCollection<WeiTuoInfo> weiTuoDataListSpot;

        private static BindingCollection<GuaDanInfo> guaDanDataList;
        private static BindingCollection<GuaDanInfo> guaDanDataListIne;
        private static BindingCollection<GuaDanInfo> guaDanDataListFuturesCN;
        private static BindingList<GuaDanInfo> guaDanDataListStockCN;
        private static BindingCollection<GuaDanInfo> guaDanDataListSpot;
        //持仓明细列表
        public static List<HoldDetailResponseInfo> holdDetailList = new List<HoldDetailResponseInfo>();

        //成交记录
        private static BindingCollection<ChengJiaoDetailInfo> chengJiaoDetailDataList;//成交明细
        private static BindingCollection<ChengJiaoDetailInfo> tiaoqiDetailDataList;//成交明细
        private static BindingCollection<ChengJiaoInfo> chengJiaoDataList;

        //20170705上期能源成交记录
        private static BindingCollection<ChengJiaoDetailInfo> chengJiaoDataListDetailIne;//上期能源成交明细
        private static BindingList<ChengJiaoInfo> chengJiaoDataListTotalIne;//成交汇总，上期能源

        //20170120国内期货直接下单成交记录
        private static BindingCollection<ChengJiaoDetailInfo> chengJiaoDetailDataListFuturesCN;
        private static BindingCollection<ChengJiaoInfo> chengJiaoDataListFuturesCN;

        //20170126成交记录
        public static List<FilledResponseInfo> filledDataListStock = new List<FilledResponseInfo>();//股票成交列表
        //20170922添加港股通的成交记录缓存
        private static BindingList<ChengJiaoDetailInfo> chengJiaoDetailDataListStockCN;

        //20170409现货合约
        private static BindingCollection<ChengJiaoDetailInfo> chengJiaoDetailDataListSpot;

        //持仓记录
        private static BindingList<ChiCangDetailInfo> chiCangDetailDataList;

        //20171219上期能源持仓
        public static List<ChiCangInfo> chicangTotalList = new List<ChiCangInfo>();
        private static BindingList<ChiCangInfo> chiCangDataList;
        private static BindingCollection<HoldInfoInner> chiCangDataCNList;//20170120国内期货先报单的持仓信息

        //20180226 国内期货直接下单
        private static BindingCollection<HoldInfoInner> chiCangDataListIne;

        //20170922添加港股通的持仓记录缓存
        private static BindingList<HoldInfoDispStockHK> chiCangDetailDataListStockCN;

        //20170409现货合约
        private static BindingList<HoldInfoDispStockHK> chiCangDetailDataListSpot;

        //资金账户
        private static BindingList<ZiJinInfo> ziJinDataList;
        /// <summary>
        /// The only funds list created at type initialization. The other ZiJin fields start null,
        /// so ZiJinDataINEList is the only one that can be added to before anything assigns it.
        /// </summary>
        private static BindingList<ZiJinInfo> ziJinDataINEList = new BindingList<ZiJinInfo>();
        private static BindingList<ZiJinInfo> ziJinDataListFuturesCN;
        private static BindingList<AccountInfoInner> ziJinDataListFuturesCNInner;
        private static BindingList<ZiJinInfo> ziJinDataListStockHK;
        private static BindingList<ZiJinInfo> ziJinDataListStockCN;
        private static BindingList<ZiJinInfo> ziJinDataListSpot;

        private static BindingList<ZiJinInfo> ziJinDataListStockAM;

        //止损止盈最终触发委托单集合
        public static List<WeiTuoInfo> yingsunWeiTuoInfoList = new List<WeiTuoInfo>();

        //止损止盈设置
        private static BindingList<YingSunSetInfo> YingsunsetDataList;
        public static BindingList<YingSunSetInfo> StopLossProfitSetDataList = new BindingList<YingSunSetInfo>();

        //条件单
        private static BindingCollection<ConditionOrderInfo> ConditionDataList;

        //正在添加数据
        private static BindingList<StockInfo> StockAddNumList;

        public static ConcurrentDictionary<string /*合约代码*/, string /*品种代码+最新价*/> dicFiveTenLabelValueData = new ConcurrentDictionary<string, string>();

        //交易报单窗口行情数据缓存，包括委托价格、报单数量等
        public static ConcurrentDictionary<string /*合约代码*/, ContractTradeDataInfo> dicContractTradeData = new ConcurrentDictionary<string, ContractTradeDataInfo>();//20170423行情获取的价格更新

        public static ConcurrentDictionary<string /*Key:本地编号 */, FilledData> dicFilledData = new ConcurrentDictionary<string, FilledData>();//20170704成交数据临时缓存，用于生成成交窗口实时刷新的成交记录

        /// <summary>
        /// 自动撤单委托列表
        /// </summary>
        public static List<WeiTuoInfo> autoCancelList = new List<WeiTuoInfo>();//自动撤单委托列表（当交易页面没有打开的时候缓存成交数据）

        /// <summary>
        /// 未撤销的委托单(收盘前不能有未撤销的委托单)
        /// </summary>
        public static List<NetInfo> waitEndCancelOrderList = new List<NetInfo>();

        /// <summary>
        /// 收盘前不能有未撤销的委托单
        /// </summary>
        public static bool waitEndCancelFlag = false;

        /// <summary>
        /// 尾盘自动平仓标识
        /// </summary>
        public static bool MoneyApplyFlag = false;
        #endregion

        #region 数据列表属性
        /// <summary>
        /// Every property in this region follows one pattern: get returns the backing field, and
        /// set stores a new list only when it is a different reference. No event is raised, so
        /// anything that kept the earlier list, such as a grid bound to it, keeps showing that list
        /// until it reads the property again.
        /// </summary>
        public static BindingList<WeiTuoInfo> WeiTuoDataList_chaodan
        {
            get { return weiTuoDataList_chaodan; }
            set
            {
                // The comparison is reference inequality on the list object. Assigning the same
                // list again does nothing, and assigning null is accepted and clears the field.
                if (weiTuoDataList_chaodan != value)
                    weiTuoDataList_chaodan = value;
            }
        }

        public static BindingList<WeiTuoInfo> WeiTuoDataListStrategy
        {
            get { return weiTuoDataListStrategy; }
            set
            {
                if (weiTuoDataListStrategy != value)
                    weiTuoDataListStrategy = value;
            }
        }

        public static BindingList<WeiTuoInfo> WeiTuoDataListMarketMaker
        {
            get { return weiTuoDataListMarketMaker; }
            set
            {
                if (weiTuoDataListMarketMaker != value)
                    weiTuoDataListMarketMaker = value;
            }
        }

        public static BindingCollection<WeiTuoInfo> WeiTuoDataList
        {
            get { return weiTuoDataList; }
            set
            {
                if (weiTuoDataList != value)
                    weiTuoDataList = value;
            }
        }

        public static BindingCollection<WeiTuoInfo> WeiTuoDataListIne
        {
            get { return weiTuoDataListIne; }
            set
            {
                if (weiTuoDataListIne != value)
                    weiTuoDataListIne = value;
            }
        }

        public static BindingCollection<WeiTuoInfo> WeiTuoDataListFuturesCN
        {
            get { return weiTuoDataListFuturesCN; }
            set
            {
                if (weiTuoDataListFuturesCN != value)
                    weiTuoDataListFuturesCN = value;
            }
        }

        public static BindingList<WeiTuoInfo> WeiTuoDataListStockCN
        {
            get { return weiTuoDataListStockCN; }
            set
            {
                if (weiTuoDataListStockCN != value)
                    weiTuoDataListStockCN = value;
            }
        }

        public static BindingCollection<WeiTuoInfo> WeiTuoDataListSpot
        {
            get { return weiTuoDataListSpot; }
            set
            {
                if (weiTuoDataListSpot != value)
                    weiTuoDataListSpot = value;
            }
        }

        public static BindingCollection<GuaDanInfo> GuaDanDataList
        {
            get { return guaDanDataList; }
            set
            {
                if (guaDanDataList != value)
                    guaDanDataList = value;
            }
        }

        public static BindingCollection<GuaDanInfo> GuaDanDataListIne
        {
            get { return guaDanDataListIne; }
            set
            {
                if (guaDanDataListIne != value)
                    guaDanDataListIne = value;
            }
        }

        public static BindingCollection<GuaDanInfo> GuaDanDataListFuturesCN
        {
            get { return guaDanDataListFuturesCN; }
            set
            {
                if (guaDanDataListFuturesCN != value)
                    guaDanDataListFuturesCN = value;
            }
        }

        public static BindingList<GuaDanInfo> GuaDanDataListStockCN
        {
            get { return guaDanDataListStockCN; }
            set
            {
                if (guaDanDataListStockCN != value)
                    guaDanDataListStockCN = value;
            }
        }

        public static BindingCollection<GuaDanInfo> GuaDanDataListSpot
        {
            get { return guaDanDataListSpot; }
            set
            {
                if (guaDanDataListSpot != value)
                    guaDanDataListSpot = value;
            }
        }

        public static BindingCollection<ChengJiaoDetailInfo> ChengJiaoDetailDataList
        {
            get { return chengJiaoDetailDataList; }
            set
            {
                if (chengJiaoDetailDataList != value)
                    chengJiaoDetailDataList = value;
            }
        }

        public static BindingCollection<ChengJiaoDetailInfo> TiaoqiDetailDataList
        {
            get { return tiaoqiDetailDataList; }
            set
            {
                if (tiaoqiDetailDataList != value)
                    tiaoqiDetailDataList = value;
            }
        }

        public static BindingCollection<ChengJiaoInfo> ChengJiaoDataList
        {
            get { return chengJiaoDataList; }
            set
            {
                if (chengJiaoDataList != value)
                    chengJiaoDataList = value;
            }
        }

        public static BindingCollection<ChengJiaoDetailInfo> ChengJiaoDataListDetailIne
        {
            get { return chengJiaoDataListDetailIne; }
            set
            {
                if (chengJiaoDataListDetailIne != value)
                    chengJiaoDataListDetailIne = value;
            }
        }

        public static BindingList<ChengJiaoInfo> ChengJiaoDataListTotalIne
        {
            get { return chengJiaoDataListTotalIne; }
            set
            {
                if (chengJiaoDataListTotalIne != value)
                    chengJiaoDataListTotalIne = value;
            }
        }

        public static BindingCollection<ChengJiaoDetailInfo> ChengJiaoDetailDataListFuturesCN
        {
            get { return chengJiaoDetailDataListFuturesCN; }
            set
            {
                if (chengJiaoDetailDataListFuturesCN != value)
                    chengJiaoDetailDataListFuturesCN = value;
            }
        }

        public static BindingCollection<ChengJiaoInfo> ChengJiaoDataListFuturesCN
        {
            get { return chengJiaoDataListFuturesCN; }
            set
            {
                if (chengJiaoDataListFuturesCN != value)
                    chengJiaoDataListFuturesCN = value;
            }
        }

        public static BindingList<ChengJiaoDetailInfo> ChengJiaoDetailDataListStockCN
        {
            get { return chengJiaoDetailDataListStockCN; }
            set
            {
                if (chengJiaoDetailDataListStockCN != value)
                    chengJiaoDetailDataListStockCN = value;
            }
        }

        public static BindingCollection<ChengJiaoDetailInfo> ChengJiaoDetailDataListSpot
        {
            get { return chengJiaoDetailDataListSpot; }
            set
            {
                if (chengJiaoDetailDataListSpot != value)
                    chengJiaoDetailDataListSpot = value;
            }
        }

        /// <summary>
        /// The position detail list is a BindingList of ChiCangDetailInfo, while the position
        /// totals and inner holdings below use different element types. Code moving rows between
        /// them must convert each record.
        /// </summary>
        public static BindingList<ChiCangDetailInfo> ChiCangDetailDataList
        {
            get { return chiCangDetailDataList; }
            set
            {
                if (chiCangDetailDataList != value)
                    chiCangDetailDataList = value;
            }
        }

        public static BindingList<ChiCangInfo> ChiCangDataList
        {
            get { return chiCangDataList; }
            set
            {
                if (chiCangDataList != value)
                    chiCangDataList = value;
            }
        }

        public static BindingCollection<HoldInfoInner> ChiCangDataCNList
        {
            get { return chiCangDataCNList; }
            set
            {
                if (chiCangDataCNList != value)
                    chiCangDataCNList = value;
            }
        }

        public static BindingCollection<HoldInfoInner> ChiCangDataListIne
        {
            get { return chiCangDataListIne; }
            set
            {
                if (chiCangDataListIne != value)
                    chiCangDataListIne = value;
            }
        }

        public static BindingList<HoldInfoDispStockHK> ChiCangDetailDataListStockCN
        {
            get { return chiCangDetailDataListStockCN; }
            set
            {
                if (chiCangDetailDataListStockCN != value)
                    chiCangDetailDataListStockCN = value;
            }
        }

        public static BindingList<HoldInfoDispStockHK> ChiCangDetailDataListSpot
        {
            get { return chiCangDetailDataListSpot; }
            set
            {
                if (chiCangDetailDataListSpot != value)
                    chiCangDetailDataListSpot = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataList
        {
            get { return ziJinDataList; }
            set
            {
                if (ziJinDataList != value)
                    ziJinDataList = value;
            }
        }

        /// <summary>
        /// Its backing field already holds an empty list from type initialization. Unlike its
        /// neighbours, this getter never returns null unless someone assigns null.
        /// </summary>
        public static BindingList<ZiJinInfo> ZiJinDataINEList
        {
            get { return ziJinDataINEList; }
            set
            {
                if (ziJinDataINEList != value)
                    ziJinDataINEList = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataListFuturesCN
        {
            get { return ziJinDataListFuturesCN; }
            set
            {
                if (ziJinDataListFuturesCN != value)
                    ziJinDataListFuturesCN = value;
            }
        }

        public static BindingList<AccountInfoInner> ZiJinDataListFuturesCNInner
        {
            get { return ziJinDataListFuturesCNInner; }
            set
            {
                if (ziJinDataListFuturesCNInner != value)
                    ziJinDataListFuturesCNInner = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataListStockHK
        {
            get { return ziJinDataListStockHK; }
            set
            {
                if (ziJinDataListStockHK != value)
                    ziJinDataListStockHK = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataListStockCN
        {
            get { return ziJinDataListStockCN; }
            set
            {
                if (ziJinDataListStockCN != value)
                    ziJinDataListStockCN = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataListSpot
        {
            get { return ziJinDataListSpot; }
            set
            {
                if (ziJinDataListSpot != value)
                    ziJinDataListSpot = value;
            }
        }

        public static BindingList<ZiJinInfo> ZiJinDataListStockAM
        {
            get { return ziJinDataListStockAM; }
            set
            {
                if (ziJinDataListStockAM != value)
                    ziJinDataListStockAM = value;
            }
        }

        /// <summary>
        /// The lower-case property wraps the capitalized private field YingsunsetDataList, the
        /// reverse of the other properties. Inside this class the two names differ only in case, so
        /// a typo silently selects the other member.
        /// </summary>
        public static BindingList<YingSunSetInfo> yingsunsetDataList
        {
            get { return YingsunsetDataList; }
            set
            {
                if (YingsunsetDataList != value)
                    YingsunsetDataList = value;
            }
        }

        /// <summary>
        /// Same swapped casing: the lower-case property conditionDataList wraps the capitalized
        /// private field ConditionDataList.
        /// </summary>
        public static BindingCollection<ConditionOrderInfo> conditionDataList
        {
            get { return ConditionDataList; }
            set
            {
                if (ConditionDataList != value)
                    ConditionDataList = value;
            }
        }

        public static BindingList<StockInfo> stockAddNumList
        {
            get { return StockAddNumList; }
            set
            {
                if (StockAddNumList != value)
                    StockAddNumList = value;
            }
        }

        /// <summary>
        /// Backed by private fields declared further down, in the money-apply region. C# lets a
        /// property use a static field declared after it, and those fields start null.
        /// </summary>
        public static BindingList<MoneyApplyDisplayInfo> moneyApplyDataList
        {
            get { return MoneyApplyDataList; }
            set
            {
                if (MoneyApplyDataList != value)
                    MoneyApplyDataList = value;
            }
        }

        public static BindingList<MoneyApplyDisplayInfo> moneyApplyDataListStockHK
        {
            get { return MoneyApplyDataListStockHK; }
            set
            {
                if (MoneyApplyDataListStockHK != value)
                    MoneyApplyDataListStockHK = value;
            }
        }

        public static BindingList<DepositGoodsDisplayInfo> depositGoodsDataListStockHK
        {
            get { return DepositGoodsDataListStockHK; }
            set
            {
                if (DepositGoodsDataListStockHK != value)
                    DepositGoodsDataListStockHK = value;
            }
        }

        /// <summary>
        /// IPOInfoList and the news properties below wrap private bound lists. listIPOInfo and the
        /// listNews fields are separate plain Lists, so assigning or filling one kind does not fill
        /// the other.
        /// </summary>
        public static BindingList<IPOInfo> IPOInfoList
        {
            get { return iPOInfoList; }
            set
            {
                if (iPOInfoList != value)
                    iPOInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsNOWInfoList
        {
            get { return newsNOWInfoList; }
            set
            {
                if (newsNOWInfoList != value)
                    newsNOWInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsRUMInfoList
        {
            get { return newsRUMInfoList; }
            set
            {
                if (newsRUMInfoList != value)
                    newsRUMInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsStockInfoList
        {
            get { return newsStockInfoList; }
            set
            {
                if (newsStockInfoList != value)
                    newsStockInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsTAInfoList
        {
            get { return newsTAInfoList; }
            set
            {
                if (newsTAInfoList != value)
                    newsTAInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsHKInfoList
        {
            get { return newsHKInfoList; }
            set
            {
                if (newsHKInfoList != value)
                    newsHKInfoList = value;
            }
        }

        public static BindingList<NewsInfo> NewsRECInfoList
        {
            get { return newsRECInfoList; }
            set
            {
                if (newsRECInfoList != value)
                    newsRECInfoList = value;
            }
        }
        #endregion

        #region 自动更新标记
        public static bool CanUpdateVersionFlag = false;
        public static bool hasNewVersion = false;
        public static string updateMsg = "";
        public static string lastVersion = "";

        //获取MainForm实例标记
        public static bool exitNoNoticeFlag = false;

        public static string mainExeName = "IxviVel";

        public static bool useNewTradeFlag = false;
        public static bool useNewTradeFlagChanged = false;

        public static bool InnerTradeFlag = false;//判断当前是否是交易时段
        /// <summary>
        /// Both start at DateTime.MinValue, which compares earlier than any real time. A comparison
        /// against either before it is set treats that moment as long past.
        /// </summary>
        public static DateTime InnerTradeDateTime = DateTime.MinValue;
        public static DateTime InnerTradeBeginDateTime = DateTime.MinValue;//交易时段开始时间，设置为10:00。用以处理交易员手动点击开始交易但判断时段有问题的情况下的正常交易

        #region 设置键对应，客户端和更新服务器交互的数据字典
        public static ConcurrentDictionary<string, string> Up2ZDData = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> ZD2UpData = new ConcurrentDictionary<string, string>();
        #endregion
        #endregion

        #region 显示五档行情或者十档行情标记
        /// <summary>
        /// A string flag holding 0, separate from the bool fields showTenMarket and
        /// UseTenMarketLevel further down. None of the three is derived from another in this class.
        /// </summary>
        public static string ViewFiveMarketFlag = "0";//显示行情五档标记
        /// <summary>
        ///  页面风格要求添加风格配置文件，20170522
        /// </summary>
        public static bool isStyleFlag = false;//配置文件皮肤修改时使用
        public static bool isSearchStyleFlag = false;//配置文件查询页面皮肤修改时使用

        /// <summary>
        /// 背景图片
        /// </summary>
        public static Image background = null;
        public static string backgroundFileName = null;
        #endregion

        #region 出入金申请信息
        private static BindingList<MoneyApplyDisplayInfo> MoneyApplyDataList;
        private static BindingList<MoneyApplyDisplayInfo> MoneyApplyDataListStockHK;
        private static BindingList<DepositGoodsDisplayInfo> DepositGoodsDataListStockHK;
        #endregion

        #region 网站官网新闻IPO信息相关
        /// <summary>
        /// 网站IPO新闻
        /// </summary>
        private static BindingList<IPOInfo> iPOInfoList;
        private static BindingList<NewsInfo> newsNOWInfoList;
        private static BindingList<NewsInfo> newsRUMInfoList;
        private static BindingList<NewsInfo> newsStockInfoList;
        private static BindingList<NewsInfo> newsTAInfoList;
        private static BindingList<NewsInfo> newsHKInfoList;
        private static BindingList<NewsInfo> newsRECInfoList;

        /// <summary>
        /// These plain Lists are separate from the bound news lists above. Filling them does not
        /// change what a grid bound through NewsNOWInfoList and its neighbours shows.
        /// </summary>
        public static List<IPOInfo> listIPOInfo = new List<IPOInfo>();
        public static List<NewsInfo> listNewsNOWInfo = new List<NewsInfo>();
        public static List<NewsInfo> listNewsRUMInfo = new List<NewsInfo>();
        public static List<NewsInfo> listNewsTAInfo = new List<NewsInfo>();
        public static List<NewsInfo> listNewsHKInfo = new List<NewsInfo>();
        public static List<NewsInfo> listNewsRECInfo = new List<NewsInfo>();

        /// <summary>
        /// No initializer, so each trade-day field holds default(DateTime) until assigned.
        /// </summary>
        public static DateTime tradeDay;
        public static DateTime tradeDayStockAM;
        public static DateTime tradeDayStockHK;
        public static string selectedStyle = "hei";
        #endregion

        // 顺时针方向保存格式、编码颜色等设置，用于关于界面UI
        public static ConcurrentDictionary<string /*key:SETTING_TYP_PIC等*/, List<string[]>> gDIcSetting = new ConcurrentDictionary<string, List<string[]>>();

        #region 日夏令时信息
        public static List<DstInfo> lstDstInfo = new List<DstInfo>();

        //20180514 分开港股行情刷新时间和夏令时时间
        public static List<DstInfo> lstDstInfoStockHK = new List<DstInfo>();
        public static List<DstInfo> lstDstInfoStockKRX = new List<DstInfo>();
        public static List<DstInfo> lstDstInfoStockSGXQ = new List<DstInfo>();
        public static List<DstInfo> lstDstInfoStockAM = new List<DstInfo>();
        public static List<DstInfo> lstDstInfoStockCN = new List<DstInfo>();
        #endregion

        #region 市场交易时间
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfo = new List<CommodityTradeTimeInfo>();
        //20180514 分开港股行情刷新时间和夏令时时间
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfoStockHK = new List<CommodityTradeTimeInfo>();
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfoStockKRX = new List<CommodityTradeTimeInfo>();
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfoStockSGXQ = new List<CommodityTradeTimeInfo>();
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfoStockAM = new List<CommodityTradeTimeInfo>();
        public static List<CommodityTradeTimeInfo> lstTradeTimeInfoStockCN = new List<CommodityTradeTimeInfo>();
        #endregion

        #region 市场的主力合约

        /// <summary>
        /// A plain Dictionary keyed by market code. Unlike the quote caches, it is not safe for
        /// concurrent writes.
        /// </summary>
        public static Dictionary<string /* 市场编码 */, MainContract> lstMainContract = new Dictionary<string, MainContract>();
        #endregion

        #region 行情缓存区(行情唯一键生成规则)
        //20170430港股数据50万数据量要60M
        public static ConcurrentDictionary<string, StockInfo> allMarketInfoDicFutures = new ConcurrentDictionary<string, StockInfo>();
        public static ConcurrentDictionary<string, StockInfo> allMarketInfoDicFuturesInner = new ConcurrentDictionary<string, StockInfo>();
        /// <summary>
        /// Each market keeps a concurrent map and a separate plain List of StockInfo. Adding to the
        /// map does not add to the list, and the List is not safe to change while another thread
        /// enumerates it.
        /// </summary>
        public static List<StockInfo> AllMarketInfoListFutures = new List<StockInfo>();
        public static List<StockInfo> AllMarketInfoListFuturesInner = new List<StockInfo>();


        public static ConcurrentDictionary<string, StockInfo> allMarketInfoDicStockHK = new ConcurrentDictionary<string, StockInfo>();
        public static List<StockInfo> AllMarketInfoListStockHK = new List<StockInfo>();
        public static List<StockInfo> AllMarketInfoListStockAM = new List<StockInfo>();
        public static List<StockInfo> AllMarketInfoListSpotGold = new List<StockInfo>();

        public static ConcurrentDictionary<string, StockInfo> allMarketInfoDicSpotGold = new ConcurrentDictionary<string, StockInfo>();


        public static List<UpperTick> UpperTickListStockHK = new List<UpperTick>();//20180320 港股tick数据
        /// <summary>
        /// The map is concurrent, but each value is a plain List of ticks. Appending to one List
        /// from several threads needs the caller's own coordination.
        /// </summary>
        public static ConcurrentDictionary<string, List<UpperTick>> UpperTickListStockHKDic = new ConcurrentDictionary<string, List<UpperTick>>();
        #endregion

        #region 行情请求及界面状态
        public static ConcurrentDictionary<string, CommonClassLib.MarketInfo> gDIcMarketInfo = new ConcurrentDictionary<string, CommonClassLib.MarketInfo>();
        public static bool exitNeedSaveDataFlag = false;
        public static bool isInnerHoldTwoRecordFlag = false;
        public static bool needReloadInnerHoldFlag = false;
        public static bool isUserFrozenFlagFutures = false;
        public static bool isUserFrozenFlagStock = false;
        public static bool canTradeInnerFlag = false;
        public static bool canUseStrategyFlag = false;
        public static bool CanUseNetCashInFlag = false;
        public static bool CanUseServerVersionStrategy = false;
        public static bool canUseYingSunFlag = false;
        public static bool canUseChaoDanFlag = false;
        public static bool CanUseStockSGXQMarketPrompt = false;
        /// <summary>
        /// From canUseStockHKMarketFlag through canUseXEurexMarketFlag every market flag starts
        /// true. The feature flags above them all start false, so a market counts as usable until
        /// something turns it off.
        /// </summary>
        public static bool canUseStockHKMarketFlag = true;
        public static bool CanUseStockHKMarketPrompt = true;
        public static bool canUseStockAMMarketFlag = true;
        public static bool canUseStockCNMarketFlag = true;
        public static bool canUseStockKRXMarketFlag = true;
        public static bool canUseCMEMarketFlag = true;
        public static bool canUseCMECBTMarketFlag = true;
        public static bool canUseCMECOMEXMarketFlag = true;
        public static bool canUseCMENYMEXMarketFlag = true;
        public static bool canUseICEUSMarketFlag = true;
        public static bool canUseICEECMarketFlag = true;
        public static bool canUseICEEFMarketFlag = true;
        public static bool canUseXEurexMarketFlag = true;
        public static string EurexMarketRight;
        public static bool CanUseHKEXMarketFlag = true;
        public static bool CanUseHKEXMarketPrompt = false;
        public static bool canUseSpotMarketFlag = true;
        public static bool noticeModifyPasswordFlag = false;
        public static string userTypeStockHK = "C";
        public static string currMarketStockRequestStr = "";
        public static string currMarketFuturesRequestStr = "";
        public static string currMarketFuturesOptionRequestStr = "";
        public static string currMarketClickOrderRequestStr = "";
        public static string currMarketClickOrderOptionRequestStr = "";
        /// <summary>
        /// No initializer, so the list is null until assigned.
        /// </summary>
        public static List<string> TradeTimeStringList;

        private static StockInfo CurrSelectedStockInfo;
        /// <summary>
        /// 当前选中的行情
        /// </summary>
        public static StockInfo currSelectedStockInfo
        {
            get { return CurrSelectedStockInfo; }
            set
            {
                // Uses reference comparison. A new StockInfo object with identical contents still
                // counts as a change and raises the event, while editing fields of the current
                // object raises nothing.
                if (CurrSelectedStockInfo != value)
                {
                    CurrSelectedStockInfo = value;

                    if (SelectedStockInfoChanged != null)
                        SelectedStockInfoChanged();
                }
            }
        }
        /// <summary>
        /// Handlers receive no arguments and must read currSelectedStockInfo, which already holds
        /// the new value when they run. Like the other static events here, it keeps its subscribers
        /// alive until they unsubscribe.
        /// </summary>
        public static event Action SelectedStockInfoChanged;

        public static StrategyCombination StrategyInfo { get; set; }

        public static bool StrategyTriggerFlag = true;
        public static string oldRequestMarketFilledInfoContractCode = "";
        public static string currSelectedTabName = "";
        public static List<StockInfo> currRequestedMarketStockList = new List<StockInfo>();
        public static List<StockInfo> currRequestedMarketSpotList = new List<StockInfo>();
        public static List<StockInfo> currRequestedMarketFuturesList = new List<StockInfo>();
        public static List<StockInfo> currRequestedMarketFuturesInnerStockList = new List<StockInfo>();
        public static List<string> currRequestedMarketFuturesInnerStrList = new List<string>();
        public static List<string> oldRequestedMarketFuturesInnerStrList = new List<string>();
        public static ConcurrentDictionary<string, List<StockInfo>> marketRequestStrategyDic = new ConcurrentDictionary<string, List<StockInfo>>();
        public static List<StockInfo> currRequestedMarketSelfStrategyList = new List<StockInfo>();
        public static List<DataGridInfo> hangqingInfoList = new List<DataGridInfo>();
        public static List<DataGridInfo> hangqingSelfInfoList = new List<DataGridInfo>();
        public static List<DataGridInfo> hangqingInfoListStockHK = new List<DataGridInfo>();
        public static List<DataGridInfo> hangqingInfoListStockWL = new List<DataGridInfo>();
        public static List<DataGridInfo> hangqingInfoListSpotGold = new List<DataGridInfo>();
        public static string ContractListFileFutures = SystemConfigPath + "\\List_Contract_All_Futures.cfg";
        public static string ContractListFileFuturesInner = SystemConfigPath + "\\List_Contract_All_FuturesInner.cfg";
        public static string ContractListFileStockHK = SystemConfigPath + "\\List_Contract_All_StockHK.cfg";
        public static string ContractListFileSpotGold = SystemConfigPath + "\\List_Contract_All_SpotGold.cfg";
        public static string ContractListFileCTPFuturesCN = SystemConfigPath + "\\CITContracts.cfg";
        public static int currMouseClickBuySale = 0;
        public static bool currMouseDoubleClickFlag = false;
        /// <summary>
        /// A plain field with no change event, unlike activedMarketFormKey below. Code that needs
        /// to react to the active trade form changing cannot subscribe to anything here.
        /// </summary>
        public static int activedTradeFormKey = -1;

        private static int ActivedMarketFormKey = -1;
        public static event Action SelectedMarketFormChanged;
        public static int activedMarketFormKey
        {
            get { return ActivedMarketFormKey; }
            set
            {
                // Starts at -1, so the first assignment of any other key raises
                // SelectedMarketFormChanged. Assigning the current key again raises nothing. The
                // field is stored before handlers run.
                if (ActivedMarketFormKey != value)
                {
                    ActivedMarketFormKey = value;

                    if (SelectedMarketFormChanged != null)
                        SelectedMarketFormChanged();
                }
            }
        }

        public static int activedSearchFormKey = -1;
        public static BindingCollection<StockInfo> activedMarketList = null;
        public static DataGridInfo activedMarketDataGridInfo = null;
        public static FormInterface marketSelfForm = null;

        /// <summary>
        /// No initializers, so each color starts as default(Color), which equals Color.Empty with
        /// alpha zero. Drawing with one before a theme assigns it gives transparent black.
        /// </summary>
        public static Color brush_font_data_market;
        public static Color brush_back_data_market;
        public static Color brush_font_header_market;
        public static Color brush_back_header_market;
        public static Color upColor_market;
        public static Color downColor_market;
        public static Color changeColor_market;
        public static Color sameColor_market;
        public static Color rowBorderColor_market;
        public static Color rowBackColor_market;

        public static string gCurrentTime = null;
        /// <summary>
        /// messageIDobj sits beside messageID as its lock object. Increments are serialized only if
        /// every writer takes the lock, and past int.MaxValue the int wraps negative in unchecked
        /// code.
        /// </summary>
        public static object messageIDobj = new object();
        public static int messageID;
        public static string messageReq = "REQ-C";
        public static string gHidenPrice = "0";
        public static string SelfDefineMarketListNameStart = "List_SelfDefine_";
        public static string StrategyMarketListName = "List_Strategy.cfg";
        public static string SelfXiaDanNumSet = "List_XiaDanNumSet";
        public static int LoadWindowsSequence = 0;
        /// <summary>
        /// These are mutable strings, not const. SETTING_TYP_PIC and SETTING_TYP_FONT both hold 0,
        /// and SETTING_TYP_GRID and SETTING_TYP_COLOR both hold 1, so each pair can be told apart
        /// only by the context in which it is used.
        /// </summary>
        public static string SETTING_TYP_PIC = "0";
        public static string SETTING_TYP_GRID = "1";
        public static string SETTING_TYP_COMM = "2";
        public static string SETTING_TYP_OTHERGRID = "3";
        public static string SETTING_TYP_FONT = "0";
        public static string SETTING_TYP_COLOR = "1";
        public static StockInfo dragData;
        #endregion

        #region 历史K线市场合约缓存
        /// <summary>
        /// The map is concurrent, but each value is a plain List of bars. Replacing a whole entry
        /// is atomic for the map, while appending to a List in place is not.
        /// </summary>
        public static ConcurrentDictionary<string /* 市场+合约 */, List<MarketDataForAly>> glstKLineData = new ConcurrentDictionary<string, List<MarketDataForAly>>();
        #endregion

        #region 当日K线行情缓存
        public static ConcurrentDictionary<string /* 市场+合约 */, List<MarketDataForAly>> glstMinuteDataToday = new ConcurrentDictionary<string, List<MarketDataForAly>>();
        /// <summary>
        /// 8日10分钟缓存
        /// </summary>
        public static List<string> lstDataFile = new List<string>();
        #endregion


        #region 意义不明
        public static Object lockCache = new Object();//通道窗口序列化和保存文件
        public static string anyDays;
        public static string anyMins;
        public static string anySecs;
        public static string useLayout;//字典的key太长，本来不用保留调用增加的临时变量
        public static string autoSaveLayout;//保持布局自动保存字典的值

        #endregion

        #region 账户登录信息
        /// <summary>
        /// 客户端本机的已登录用户账号
        /// </summary>
        public static string HistoryLoginedUser = "";

        /// <summary>
        /// 客户端本机的已登录用户信息缓存
        /// </summary>
        public static ConcurrentDictionary<string /*用户账号*/, BindingList<HistoryLoginInfo>> HistoryLoginedDIcInfo = new ConcurrentDictionary<string, BindingList<HistoryLoginInfo>>();
        #endregion

        /// <summary>
        /// 需要重新连接的交易服务器交易品种列表
        /// </summary>
        public static List<object> needReconnectServerObjList = new List<object>();

        public static List<object> needReconnectServerObjRightNowList = new List<object>();

        /// <summary>
        /// 标记交易方式 0为保证金 1为Totrader
        /// </summary>
        public static string TradeType = "0";
        /// <summary>
        /// 标记港股账户包装类型 0为传统 1为新创建账户客户组
        /// </summary>
        public static string PackageTypeStockHK = "1";
        public static Boolean CanOnlyUseDealerUserFlag = false;

        #region 新的系统公告
        /// <summary>
        /// /个人信息
        /// </summary>
        public static BindingList<ZDMessage> personMsgList = new BindingList<ZDMessage>();

        /// <summary>
        /// 系统信息
        /// </summary>
        public static List<ZDMessage> systemMsgList = new List<ZDMessage>();
        /// <summary>
        /// /公共信息
        /// </summary>
        public static ObservableCollection<ZDMessage> publicMsgList = new ObservableCollection<ZDMessage>();

        /// <summary>
        /// The message collections use three different types. personMsgList and msgList are
        /// BindingLists raising ListChanged, publicMsgList is an ObservableCollection raising
        /// CollectionChanged, and systemMsgList is a plain List that raises nothing.
        /// </summary>
        public static BindingList<ZDMessage> msgList = new BindingList<ZDMessage>();
        #endregion
        #region 申请标记
        public static bool MoneyApplyMailFlag = false;
        public static string MoneyApplyMailAddress = "";
        public static int OptionLogSize = 100000;//日志文件大小上限
        public static int Loglevel = 11;//日志打印级别
        public static string writeLog = "1";//日志打印开关
        #endregion
        #region 显示最近登录记录
        /// <summary>
        /// 最近登录记录
        /// </summary>
        public static string LastLoginInfo = "";
        /// <summary>
        ///登录账户前5ip
        /// </summary>
        public static List<LoginHistoryIpInfo> LoginSameIpList = new List<LoginHistoryIpInfo>();
        #endregion
        /// <summary>
        /// 行情档数标记
        /// </summary>
        public static bool showTenMarket = false;

        #region 新预警功能相关
        /// <summary>
        /// 新预警 预警设置列表
        /// </summary>
        public static BindingList<AlarmInfo> AlarmSetList = new BindingList<AlarmInfo>();
        /// <summary>
        /// 新预警 预警履历列表
        /// </summary>
        public static BindingList<AlarmInfo> AlarmHistoryList = new BindingList<AlarmInfo>();
        /// <summary>
        /// 新预警 ALL Cache 预警设置列表
        /// </summary>
        public static BindingList<AlarmInfo> AlarmSetListALL = new BindingList<AlarmInfo>();
        /// <summary>
        /// 新预警 ALL Cache预警履历列表
        /// </summary>
        public static BindingList<AlarmInfo> AlarmHistoryListALL = new BindingList<AlarmInfo>();
        #endregion

        /// <summary>
        /// 国内期货名称
        /// </summary>
        public static string codeNameFutures = "";
        /// <summary>
        /// 港股名称
        /// </summary>
        public static string codeNameStockHK = "";

        #region 快速交易
        //快速交易相关  --20170323
        /// <summary>
        /// 多日期报单
        /// </summary>
        public static bool ClickOrderMultiFlag = false;

        /// <summary>
        /// 打开报单窗体的快速报单
        /// </summary>
        public static bool QuickOrderOpenFlag = false;

        /// <summary>
        /// 快速报单窗口打开后点击其他窗口就关闭
        /// </summary>
        public static bool isLeaveFlag = true;
        #endregion

        /// <summary>
        /// 用与保存下单止损止盈设置信息的list
        /// </summary>
        public static List<YingSunSetInfo> yingsunsetDataList_QuickHand = new List<YingSunSetInfo>();//止盈止损列表

        /// <summary>
        /// 港股是否可以修改委托单
        /// </summary>
        public static bool CanModifyOrderStockHKFlag = false;

        /// <summary>
        /// 交易中查询是否显示
        /// </summary>
        public static bool tradeSearchShowFlag = false;
        #region  系统页面风格设置

        #region 主界面颜色偏好
        /// <summary>
        /// 菜单背景色
        /// </summary>
        public static Color MainMenuBackColor = Color.Black;//风格一致No2

        /// <summary>
        /// 主界面背景色
        /// </summary>
        public static Color MainBackColor = Color.Black;//风格一致No3
        /// <summary>
        /// 多选框背景色
        /// </summary>
        public static Color MultiBackColor = Color.Black;//风格一致No3
        /// <summary>
        /// 主界面背景色2
        /// </summary>
        public static Color MainBackColor2 = Color.Black;//风格一致No4
        /// <summary>
        /// 主界面背景色3
        /// </summary>
        public static Color MainBackColor3 = Color.Black; //风格一致No33
        /// <summary>
        /// 选中状态背景色
        /// </summary>
        public static Color MainSelectBackColor = Color.Black; //风格一致No5
        /// <summary>
        /// 选中状态前景色
        /// </summary>

        public static Color MainSelectForeColor = Color.Yellow;//风格一致No6
        /// <summary>
        /// 鼠标悬停状态背景色
        /// </summary>
        public static Color MainMouseEnterBackColor = Color.Black; //风格一致No5

        //20170110 增加的根据风格设置菜单的BackColor
        public static Color ControlBackColor = Color.Transparent;
        /// <summary>
        /// 主界面文字颜色
        /// </summary>
        public static Color MainFontColor = Color.White;//风格一致No8

        /// <summary>
        /// 主界面菜单文字颜色
        /// </summary>
        public static Color MainMenuFontColor = Color.White;//风格一致No4
        /// <summary>
        /// 数据表格网格线颜色
        /// </summary>
        public static Color DataGridGridColor = Color.DarkGray; //风格一致 No7
        /// <summary>
        /// 图片网格线颜色
        /// </summary>
        public static Color PicGridColor = Color.DarkGray; //风格一致 No7
        /// <summary>
        /// 主界面边框颜色
        /// </summary>
        public static Color MainBorderColor = MainFontColor;
        /// <summary>
        /// 图例中选中前景颜色
        /// </summary>
        public static Color SelectSWMenuFontColor = Color.Yellow;

        public static Color SelectSWMenuBackColor = Color.Gray;
        #endregion


        #region 行情列表偏好
        /// <summary>
        /// 行情列表内容文字前景色
        /// </summary>
        public static Color MarketDataForeColor = Color.White;
        /// <summary>
        /// 行情列表内容文字背景色
        /// </summary>
        public static Color MarketBackColor = Color.Black;
        /// <summary>
        /// 图例中选中文字背景颜色
        /// </summary>
        public static Color MainIOCSelectForeColor = Color.Yellow;

        /// <summary>
        /// 行情列表标题文字颜色
        /// </summary>
        public static Color MarketHeaderForeColor = Color.BlueViolet; //风格一致 No 22
        /// <summary>
        /// 行情列表标题文字背景颜色
        /// </summary>
        public static Color MarketHeaderBackColor = Color.Black;
        /// <summary>
        /// 行情列表选中行的文字颜色
        /// </summary>
        public static Color MarketDataSelectedForeColor = Color.Yellow;//风格一致No23
        /// <summary>
        /// 行情列表选中行的文字颜色
        /// </summary>
        public static Color MarketDataSelectedBackColor = Color.Black;
        /// <summary>
        /// 买价颜色
        /// </summary>
        public static Color buyForeColor = Color.Red;
        /// <summary>
        /// 卖出颜色
        /// </summary>
        public static Color saleForeColor = Color.Green;
        /// <summary>
        /// 成交窗口成交记录颜色
        /// </summary>
        public static Color filledForeColor = Color.Orange;
        #endregion


        #region 主要内容字体偏好
        /// <summary>
        /// 主界面前景颜色
        /// </summary>
        public static System.Drawing.Font MainFont = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular); //No24 宋体 25

        /// <summary>
        /// 主界面宋体
        /// </summary>
        public static System.Drawing.Font MainFontSongTi = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular); //No24 宋体 25

        /// <summary>
        /// 主界面前景颜色
        /// </summary>
        public static System.Drawing.Font MainFontYaHei = new System.Drawing.Font("tahoma", 9f, System.Drawing.FontStyle.Regular); //风格一致 No27

        /// <summary>
        /// 主界面微软雅黑
        /// </summary>
        public static System.Drawing.Font MainFontYaHeiNomal = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular); //风格一致 No27

        /// <summary>
        /// 主界面微软雅黑
        /// </summary>
        public static System.Drawing.Font MainFontYaHeiNomalEN = new System.Drawing.Font("Microsoft YaHei", 9f, FontStyle.Regular); //风格一致 No27

        /// <summary>
        /// 主界面微软雅黑
        /// </summary>
        public static System.Drawing.Font MainFontYaHeiMiddle = new System.Drawing.Font("微软雅黑", 10f, FontStyle.Regular); //风格一致 No27

        /// <summary>
        /// 主界面微软雅黑
        /// </summary>
        public static System.Drawing.Font MainFontYaHeiBig = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular); //风格一致 No27

        /// <summary>
        /// 主界面微软雅黑
        /// </summary>
        public static System.Drawing.Font MainFontYaHeiSmall = new System.Drawing.Font("微软雅黑", 8f, FontStyle.Bold); //风格一致 No27

        /// <summary>
        /// 报价类表格用MSYH字号9B
        /// </summary>
        public static System.Drawing.Font MainFontTabcontrol = new System.Drawing.Font("微软雅黑", 10f, FontStyle.Regular);
        /// <summary>
        /// The fonts here are created once at type initialization and shared by reference. Font
        /// objects are immutable, so changing a font means assigning a new instance, and disposing
        /// one anywhere breaks drawing everywhere it is used. A family name not installed on the
        /// machine makes the Font constructor fall back to a default family rather than throw.
        /// </summary>
        public static System.Drawing.Font MainFontBold = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Bold);
        #endregion

        #region 标题栏设置
        /// <summary>
        /// 标题栏背景色 系统风格一致 No25
        /// </summary>
        public static Color TitlebarColor = Color.Silver;

        /// <summary>
        ///  废弃的商品背景色
        /// </summary>
        public static Color DisableColor = Color.Silver;
        #endregion

        #region 图片设置【将图片调出成为全局行为】，随后会切换背景【现有默认全部为透明背景】
        #region 窗口订单按钮中的图标
        /// <summary>
        /// Image fields copy what GlobalResources returns at type initialization. Reassigning one
        /// later affects only code that reads the field again.
        /// </summary>
        public static Image orderBuy = GlobalResources.buy;
        public static Image orderSale = GlobalResources.sale;
        #endregion

        #region 主界面登录按钮图标
        public static Image Login = GlobalResources.login;
        public static Image Exit = GlobalResources.exit;
        #endregion


        /// <summary>
        /// 登录订票和重新登录的背景，【必要性待定】
        /// </summary>
        public static Image buttonBackImage = GlobalResources.background3;
        #endregion


        #endregion

        #region 板块信息
        public static List<PlateCommodityInfo> plateListFutures = new List<PlateCommodityInfo>();
        public static List<PlateCommodityInfo> plateListStock = new List<PlateCommodityInfo>();

        /// <summary>
        /// A plain Dictionary keyed as the inline comment shows. It is not concurrent, unlike the
        /// contract caches.
        /// </summary>
        public static Dictionary<string /* 品种代码+交易所+品种类型 */, PlateCommodityInfo> PlateStockDic = new Dictionary<string, PlateCommodityInfo>();

        ///主窗口位置
        public static Point plateMainLocation = new Point(0, 0);

        /// <summary>
        /// 板块的TABPage
        /// </summary>
        public static Rectangle palteTabRect = new Rectangle();
        /// <summary>
        /// 使用带板块的Dictionary
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicFutures = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();//第一个string是交易所第二个是品种代码
        /// <summary>
        /// Nested plain Dictionaries per market, following the same exchange-then-code shape noted
        /// on the futures map. None of the levels is concurrent.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStockHK = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStockAM = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStockKRX = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStockSGXQ = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();
        public static Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStockCN = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();
        #endregion

        /// <summary>
        /// 输入模式标记
        /// </summary>
        public static bool isInputMode = false;

        /// <summary>
        /// 联动按钮
        /// </summary>
        public static bool linkageFlag = false;
        /// <summary>
        /// 使用老界面页面的下单
        /// </summary>
        public static bool canTradeStockHK = true;


        public static bool canTradeStockAM = true;

        public static bool canTradeStockKRX = true;
        #region 切换皮肤
        //当前的皮肤
        /// <summary>
        /// 当前皮肤
        /// </summary>
        public static int currentSkinNo = 1;
        #endregion
        #region loginMode标记
        /// <summary>
        /// 快速登陆模式
        /// </summary>    
        public static bool isQuickLogin = false;

        /// <summary>
        /// 普通登陆
        /// </summary>
        public static bool isClickLogion = false;
        /// <summary>
        /// 新版股票登录
        /// </summary>
        public static bool isStockNewLogion = false;
        /// <summary>
        /// 新版期货登录
        /// </summary>
        public static bool isFuturesNewLogion = false;
        /// <summary>
        /// 旧版股票登录
        /// </summary>
        public static bool isStockOldLogion = false;
        #endregion

        /// <summary>
        /// 报单后更新列表中的数据
        /// </summary>
        public static bool clickorderNeedUpdateData = false;

        #region 最大化与正常化布局标记
        /// <summary>
        /// 布局标记，
        /// </summary>
        private static int layoutType = -1;

        public static event Action BeforeChangeLayoutType;
        public static event Action AfterChangeLayoutType;
        public static int currType
        {
            get
            {
                return layoutType;
            }
            set
            {
                if (layoutType != value)
                {
                    // Before-handlers run while currType still returns the old value; the field
                    // changes only after they return, and After-handlers then see the new one.
                    // Equal values raise neither event. layoutType starts at -1, so the first
                    // assignment of any other value raises both. If a Before-handler throws, the
                    // value is not changed.
                    if (BeforeChangeLayoutType != null)
                        BeforeChangeLayoutType();
                    layoutType = value;
                    if (AfterChangeLayoutType != null)
                        AfterChangeLayoutType();
                }
            }
        }
        #endregion


        #region 行情同步标记
        public static bool NeedSynMarketInfo = true;//是否同步标记
        public static DateTime SynMarketInfoBeginTime = DateTime.MinValue;

        public static bool needSynMarketInfo
        {
            get
            {
                return GlobalValues.NeedSynMarketInfo;
            }
            set
            {
                // There is no equality check, so every assignment of false restamps
                // SynMarketInfoBeginTime with the local clock, even when the flag was already
                // false. Assigning true leaves the last stamp in place. Until the first false, the
                // stamp stays DateTime.MinValue.
                GlobalValues.NeedSynMarketInfo = value;

                if (!GlobalValues.NeedSynMarketInfo)
                    GlobalValues.SynMarketInfoBeginTime = DateTime.Now;
            }
        }
        public static bool needSynForm = true;//window切换后是否同步标记
        public static bool needSynSearchWin = true;
        #endregion

        #region 指定市场相关
        /// <summary>
        /// 显示港股通新闻标记
        /// </summary>
        public static bool isShowNewsStockHK = false;
        public static bool isSearchStockHK = false;//添加这个全局变量是因为查询新闻只能两个页面使用
        public static bool isSearchStockAM = false;
        public static bool isSearchFutures = false;

        public static bool isSearchFuturesCN = false;

        public static bool isAllSearchStockCN = false;
        public static bool isSearchSpot = false;
        public static bool isSearchKRX = false;
        public static bool isSearchOK = true;//20170922

        #region 预警
        //预警记录标记类型
        public static Color StopStockNameColor = Color.Red;//风格一致 No37
        #endregion

        public static String plateTabPageTagValue = "BanKuai";//设置板块Table的TAG值，方便对其处理
        public static String StockHKWLNXZCode = "WLNXZ";//南向资金合约
        public static String StockHKIndexCode = "Index";//板块合约
        public static String islastNOWID = "1";
        public static String islastRUMID = "1";
        public static String islastTAID = "1";
        public static String islastHKID = "1";
        public static String islastRECID = "1";
        #endregion

        #region A股
        public static bool isSearchStockCN = true;
        public static bool isTradeStockCN = false;
        #endregion
        #region APP参数设置------------------------------------------------------------
        /// <summary>
        /// 当前软件版本号
        /// </summary>
        public static string VersionNo = "";

        /// <summary>
        /// 登陆时的弹出窗口
        /// </summary>
        public static CommonClassLib.VersionInfo VersionInfo = null;

        /// <summary>
        /// 登陆时的弹出窗口内容
        /// </summary>
        public static String VersionContent;

        /// <summary>
        /// 交易窗体登录标识
        /// </summary>
        public static bool isTradeFormLogin = true;
        #endregion

        #region 查询窗体刷新
        /// <summary>
        /// 查询窗体刷新点击次数
        /// </summary>
        public static DateTime SearchFormClickFreshDt;
        public static int ClickFreshFormKey = 0;
        /// <summary>
        /// 查询窗体刷新时忽略
        /// </summary>
        public static bool SearchFormIsFreshing = false;
        #endregion

        #region 下单模式和股票交易模式
        /// <summary>
        /// 交易界面提示（如交易时段说明）共用的提示控制器
        /// </summary>
        public static DevExpress.Utils.ToolTipController ZDToolTipController = new DevExpress.Utils.ToolTipController();
        /// <summary>
        /// 当前交易模式（下单模式时点软件右角X号是退出，板块客户端时为隐藏。）
        /// </summary>
        public static int CurrentTradeModel = 1;//1:下单模式（全功能）2:板块客户端（行情和板块，交易账号登录。
        /// <summary>
        /// 股票交易模型
        /// </summary>
        public static int CurrentStockTradeType = 0;
        #region 期货新版交易模式
        /// <summary>
        /// 新版交易中点击开仓
        /// </summary>
        public static bool isTradeFuturesNewClickOpen = false;
        #endregion
        #endregion
        #region 账户记录信息
        /// <summary>
        /// 是否记住账户
        /// </summary>
        public static bool isSaveUser = false;

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public static bool isSavePwd = false;
        /// <summary>
        /// 是否记录本地快捷登录账户
        /// </summary>
        public static bool IsDefaultUser = false;

        //当前登录账号信息
        public static string currentLoginUserName = "";
        public static string currentLoginUserPwd = "";
        public static string currentLoginBrokerId = "";
        /// <summary>
        /// Starts null, so reading its members before a login assigns it throws.
        /// </summary>
        public static ServerInfo currentLoginServerInfo = null;
        public static string currentLoginType = "";
        public static int currentLoginFormAddKey = -1;
        #endregion
        #region 字体大小记录信息
        /// <summary>
        /// GRID字体大小
        /// </summary>
        public static int GridFontSize = 12;//20170310 字体大小

        #endregion
        #region 委托下单的响应
        /// <summary>
        /// 是否点击了所有撤销按钮
        /// </summary>
        public static bool CancelAllFlag = false;

        /// <summary>
        /// 点击过的所有撤销委托
        /// </summary>
        public static Dictionary<WeiTuoInfo, bool> CancelOrderDic = new Dictionary<WeiTuoInfo, bool>();
        public static bool isInitColumns = false;
        #endregion
        #region 查询窗体
        /// <summary>
        /// 用于调整自选行情自动变宽的指
        /// </summary>
        public static System.Windows.Forms.DataGridView MarketGridView = null;
        /// <summary>
        /// 用于记录每个DataGridView的数据变更总次数
        /// </summary>
        public static Dictionary<DataGridView, int> GridViewProTriColWidChangeCntDic = new Dictionary<DataGridView, Int32>();
        /// <summary>
        /// 记录是否有GridView需要自动改列宽
        /// </summary>
        public static Dictionary<DataGridView, bool> GridViewIsNeedAutoChangeColWidDic = new Dictionary<DataGridView, bool>();
        /// <summary>
        /// Both events start unsignaled, so the first WaitOne on either blocks until some thread
        /// calls Set. Each Set releases one waiting thread and then resets automatically. A Set
        /// with no thread waiting is kept until the next WaitOne, but two Sets do not add up to two
        /// releases.
        /// </summary>
        public static AutoResetEvent autoEventStart = new AutoResetEvent(false);//行情加载独立线程
        public static AutoResetEvent autoEventStopSleep = new AutoResetEvent(false);//行情加载独立线程

        /// <summary>
        /// 该队列中每个GridView对象Grid宽度应自动调整，主要用于优化界面响应速度
        /// 已经替换列表中现有对象的延迟调整改列宽方式【现有方式实际上偶尔会有问题，待定】
        /// </summary>
        public static ConcurrentQueue<ZDMarketGridView> NeedAutoChangeColWidQueen = new ConcurrentQueue<ZDMarketGridView>();
        #endregion
        #region 标记交易品种主力合约的期权
        public static List<ActiveOptionInfo> activeOptionList = new List<ActiveOptionInfo>();
        #endregion
        public static DockPanel MainPanel;
        #region 连接标记
        public static bool isConnectStockCNserverFlag = false;
        public static bool isConnectStockCNMarketFlag = false;
        public static bool isStockAMMarketOrderNoticeFlag = true;//美股交易委托通知，不自动弹出，要自选打开

        public static bool StockServerConnectFlag = true;
        public static bool FuturesServerConnectFlag = true;
        public static bool TradeServerConnectFlag = true;

        public static bool StockServerDicNetFlag = false;
        public static bool FuturesServerDicNetFlag = false;
        public static bool TradeServerDicNetFlag = false;
        #endregion
        #region 止损止盈的标识
        public static bool StopLossFuturesFlag = true;//止损止盈默认为选中状态
        public static bool StopLossStockFlag = false;//止损止盈默认为未选中状态
        #endregion
        #region 是否弹出风险提示书
        public static bool IsOpenWarningFlag = false;
        #endregion
        #region 上期相关的标识准备注释
        public static bool IsFuturesInnerRequestMarketNeedChangeCodeFlag = true;
        #endregion
        #region 上期通知和外盘通知相关
        public static bool IsUseUpperFuturesInnerMarketFlag = false;
        public static bool IsUseUpperSpotMarketFlag = true;

        #endregion
        #region 策略缓存和服务器
        public static bool isStrategyOnLocalFlag = true;

        #region 服务器切换后台
        /// <summary>
        /// josn格式链条单服务器地址和Id分别用一个List进行管理 
        /// </summary>
        public static bool CanUseStrategyFlag = false;//可以使用的功能权限：Josn链条单，策略相关的功能
        #endregion

        #endregion
        #region 主作弹窗大小
        /// <summary>
        /// Assigned by the static constructor through ZDFontConfig.IsSmallScreen. If that
        /// constructor throws before reaching the assignment, the property keeps its default of
        /// false.
        /// </summary>
        public static bool IsSmallScreen { get; set; }
        #endregion

        public static bool CanUseFuturesOutFlag = false;////可以使用的功能权限
        public static bool CanUseFuturesInnerFlag = false;

        public static bool CanUseStockCNFlag = false;
        /// <summary>
        /// Besides its own meaning, CanUseStockHKAMFlag decides the alarm menu item's visibility,
        /// but only at the moment that item is first created.
        /// </summary>
        public static bool CanUseStockHKAMFlag = false;
        public static bool CanUseStockKRXFlag = false;
        public static bool CanUseSpotFlag = false;


        public static bool CanUseLineOrderFlag = false;
        public static bool CanUseINEFlag = true;//开启上期能源：直接下单功能

        public static bool CanUseFuncRecommendFlag = true;//开启点金呼


        public static bool isFuturesInnerNoticeFlag = false;
        public static bool IsEnterSystemDirectFlag = true;

        //配置控制服务器信息加载完成后才可加载服务器合约，标识
        public static bool IsServerInfoLoadedFlag = false;
        public static bool IsStartLoadServerContractFlag = false;


        /// <summary>
        /// 当前登录窗口，只有登录窗口设置后，才能改变当前交易窗口
        /// 20180831
        /// </summary>
        public static FormInterface CurrentLoginingForm;

        /// <summary>
        /// 用于记录下单交易窗口和使用交易窗口组件的窗口；是当前交易窗口或其组件所属窗口
        /// 20180831
        /// </summary>
        public static FormInterface CurrentTradeForm;

        /// <summary>
        /// These are public delegate fields, not events. Any code can replace or clear the whole
        /// invocation list with a plain assignment, and callers must null-check before invoking.
        /// </summary>
        public static Action<TradeType> ZiJinDataChanged;
        public static Action<TradeType> OnFundListReceived;
        /// <summary>
        ///  常用页分类
        /// </summary>
        public static int FormSelectTab = 1;
        /// <summary>
        /// 开平仓选项list
        /// </summary>
        public static List<ComboboxInfo> kaipinglist = new List<ComboboxInfo>();

        public static List<ComboboxInfo> kaipinglistAll = new List<ComboboxInfo>();//20180827

        /// <summary>
        /// 用于监听Action = MultiLangXML时 多语言刷新
        /// </summary>
        public static string ActionCode = "";
        /// <summary>
        /// 用于保存功能菜单历史操作记录以记录退回当前功能菜单
        /// </summary>
        public static List<string> historyList = new List<string>();//用于记录操作历史
        /// <summary>
        /// 退后功能 记录操作步骤
        /// </summary>
        public static int currstep = 0;
        /// <summary>
        /// 标识是否退后操作
        /// </summary>
        public static bool isBackHistory = false;
        /// <summary>
        /// 应用功能菜单编号
        /// </summary>
        public static string MenuCode = "";



        public static DoubleBufferDataGridView StrategyOrderView;
        public static DoubleBufferDataGridView StrategyOrderDetailView;
        public static DoubleBufferDataGridView StrategyListView;

        /// <summary>
        /// Also public delegate fields rather than events. Assigning with = instead of += drops
        /// every handler added earlier.
        /// </summary>
        public static Action<TradeType, string> FuturesLoginOut;
        public static Action<TradeType> OpenLoginForm;
        #region 老服务器登陆需要相关标识
        public static bool ShowLoginControl = false;
        public static string MarketServerType = "";
        public static bool MultiLoginFutures = false;//用于根据登录的Server不同标识在获取行情时是否区分行情服务器。期货和股票后打开的市场不会采用登录的服务器分开处理
        public static bool MultiLoginStock = false;
        public static bool SellStockHK = false;

        public static bool SellStockAM = false;
        #region 期权自选
        public static string OptionFilePath = SelfConfigPath + "\\List_option_optional.cfg";
        #endregion

        #region 集团消息滚动
        public static bool IsShowScollNewsFlag = true;//滚动文本是否显示
        public static String ShowScollNewsTitle = "";
        #endregion
        #endregion
        #region DPI自动调整
        /// <summary>
        /// Both start at 1. The static constructor calls GlobalFunctions.setSystemScaleRate after
        /// all field initializers have run, so any value that call stores replaces these.
        /// </summary>
        public static float SystemScaleRate = 1;
        public static float SystemDpi = 1;//电脑实际但非分辨率的自动调整，包括色彩颜色和设备
        public static bool isResizeByDPI = false;//是否重新处理DPI信息，主要用以解决锁屏后分辨率更改问题
        #endregion


        /// <summary>
        /// 国际期货持仓最大可卖量
        /// </summary>
        //不适用，仅用于国内期货行情
        public static List<StockInfo> StockSellMax = new List<StockInfo>();

        /// <summary>
        /// 用于窗口风格UI显示的ToolTips
        /// </summary>
        public static ZDToolTip ZDToolTip = new ZDToolTip();

        //加密的配置文件在这里添加
        #region 设置密码
        public static string[] encryptFileLst = { AllServerFile, FrontServerInnerFile, MarketServerFuturesFile, FrontServerFile, HistoryServerFile, FrontServerSpotFile, MsgServerFile, MarketServerFile, StrategyServerFile, MarketServerStockCNFile, FrontServerNewsStockHKFile, FrontServerStockCNFile,HistoryLoginedUser, LoginedUserFile, SelfSystemSetFile };
        /// <summary>
        /// Array initializers copy the string references current at type initialization, so both
        /// arrays are fixed then. Assigning HistoryLoginedUser, LoginedUserFile or
        /// SelfSystemSetFile later does not change what either array holds. The full list has
        /// fifteen entries, and the necessary list repeats its last three.
        /// </summary>
        public static string[] encryptNecessaryFileLst = { HistoryLoginedUser, LoginedUserFile, SelfSystemSetFile };//客户端登录时需要解密的配置文件

        /// <summary>
        /// 根据是否已解密返回需要处理的配置文件
        /// </summary>
        public static string[] EncryptFileLst
        {
            get
            {
                // Until IsDescrypted is set true, callers get the three-entry list, and afterwards
                // the fifteen-entry one. The same array object is returned each time, so a caller
                // that writes into it changes what every later caller sees.
                if (isDescrypted)
                    return encryptFileLst;
                return encryptNecessaryFileLst;
            }
        }

        //如果设置上了密码
        /// <summary>
        /// 标识是否设置密码
        /// </summary>
        private static bool isDescrypted = false;
        /// <summary>
        /// A plain wrapper with no side effects. Setting it changes which array EncryptFileLst
        /// returns, from the next read on.
        /// </summary>
        public static bool IsDescrypted { get { return GlobalValues.isDescrypted; } set { GlobalValues.isDescrypted = value; } }
        #endregion
        public static string TradeDeptPhone = "400-000-0000";//用于控制出入金弹出电话和邮箱
        public static string CustomerServiceContact = "QQ:4000000000";//用于控制账户信息界面客户服务专线，与邮箱
        public static List<string> ServerDisconnectedFlag = new List<string>();

        /// <summary>
        /// 产品代码中文名称
        /// </summary>
        public static SortableBindingList<ProductInfo> ProductInfoLst = new SortableBindingList<ProductInfo>();

        #region 亏损一次性平仓相关
        public static bool needKuiSunAutoCloseFlag = false;
        public static bool canTradeAgainFlag = true;
        public static decimal needKuiSunMoney = 0;//记录没有足够现金买入的数目
        #endregion
        #region 保证金走势
        //保证金走势
        public static List<SettleClientBaseInfo> MoneyTrendInfoList = new List<SettleClientBaseInfo>();
        #endregion
        #region 主菜单是否显示的标识
        /// <summary>
        /// 如果是市场点击进入交易状态，不判断二次登录
        /// </summary>
        public static string MarketActionCode = "";
        #endregion
        #region 登录状态控制父窗体
        public static LoginStateInfo lastLoginStateInfo = null;
        #endregion
        #region 主菜单界面
        /// <summary>
        /// 初始化行情和交易窗口控制标识
        /// </summary>
        public static bool canInitFormDataFlag = true;
        #endregion

        /// <summary>
        /// 委托价格自动选择至小数点后几位，默认不处理，仅用于行情窗口和Dou和Order窗口
        /// </summary>
        public static int WeiTuoPriceAutoSelectDigit = 0;

        /// <summary>
        /// 期货国内期货等交易界面是否可选做空的控制标识，默认不可操作
        /// </summary>
        public static bool CanUseShortSell = false;

        #region 页面风格单例模式
        /// <summary>
        /// 历史单例，是否停用主按钮的三级菜单，默认不停用，改变存储记录后需要重启客户端
        /// </summary>
        public static bool isUseFormSearchOrderAll = true;

        /// <summary>
        /// 默认开启行情窗口显示所有行情品种，仅适用于合并行情操作界面，独立的行情品种窗口不受控制
        /// </summary>
        public static bool isUseFormMarketAll = false;


        //默认开启查询窗口查看所有功能，【主功能可以通过主按钮次级菜单访问，主要不可以操作主按钮三级菜单】
        public static bool isUseFormTradeAll = true;


        /// <summary>
        /// 默认不停用买入卖出下单按钮的样式修改样式，正常情况一打开就停用了
        /// </summary>
        public static bool isUseSingleTradeBtn = false;
        /// <summary>
        /// Color is a struct, so these initializers copy the values MainMenuFontColor,
        /// MainMenuBackColor, DataGridGridColor, MainBackColor and MainMouseEnterBackColor hold at
        /// type initialization. Changing those fields later does not change these copies.
        /// </summary>
        public static Color BtnForeColor = MainMenuFontColor;//主菜单和次菜单文字鼠标悬停前景色
        public static Color BtnBackColor = MainMenuBackColor;//菜单鼠标背景色
        public static Color BtnBorderkColor = DataGridGridColor;//鼠标悬停边框色
        public static Color BtnDragColor = MainBackColor;//用于菜单拖拽时背景色
        public static Color BtnDragEnterColor = MainMouseEnterBackColor;//菜单拖拽时 鼠标悬停在新位置时显示颜色
        public static Color BtnMouseEnterForeColor = Color.White;//鼠标悬停选中状态前景色
        public static Color BtnMouseEnterBackColor = Color.Black;//鼠标悬停选中状态背景色
        public static Color TabMouseEnterForeColor = Color.White;
        public static Color TabMouseEnterBackColor = Color.Black;
        public static Color ChkForeColor = Color.White;//监控页面使用的控制栏选中状态前景色
        public static Color ChkBackColor = Color.Black;//监控页面使用的控制栏选中状态背景色

        public static Color DisabledBackColor = Color.Black;//主界面菜单禁用时背景色
        public static Color DisabledSignBackColor = Color.Black;//市场交易服务器连接情况背景色 ok
        public static Color DisabledTitleBackColor = Color.Black;//美股期权锁住时，背景色
        #endregion
        /// <summary>
        /// 每个服务器都对应着接收数据的队列（如果采用发送出去的reqId，当切换账户时应该影响不大）
        /// </summary>
        public static int ServerObjBufferSize = 2;

        //重启类变量参数-20150709
        public static String RestartFileNm = "";//变量文件存储路径
        public static String SettlePriceStrFuture = "";//缓存本交易日结算价
        public static string ColumnDisplayFile_RequestProcess = SelfConfigPath + "\\columns_RequestProcess.cfg";//正在提交的窗体
        /// <summary>
        /// Several pairs use the same resource for the normal and _Select field; for example, Lock,
        /// Lock_Select, Alarm and Alarm_Select all use menualarm_dark. Those buttons show no change
        /// on selection until something assigns different images.
        /// </summary>
        public static Image Lock = GlobalResources.menualarm_dark;
        public static Image Lock_Select = GlobalResources.menualarm_dark;
        public static Image Alarm = GlobalResources.menualarm_dark;
        public static Image Alarm_Select = GlobalResources.menualarm_dark;
        public static Image News = GlobalResources.menumews_dark;
        public static Image News_Select = GlobalResources.menumews_dark;
        public static Image HistoryLeft = GlobalResources.historyleft;
        public static Image HistoryLeft_Select = GlobalResources.historyleft;
        public static Image MenuMore = GlobalResources.menumore_dark;
        public static Image MenuMore_Select = GlobalResources.menumore_dark;
        public static Image HistoryRight = GlobalResources.historyright;
        public static Image HistoryRight_Select = GlobalResources.historyright;
        public static Image Trade = GlobalResources.trade;
        public static Image Trade_Select = GlobalResources.trade_select;
        public static Image Market = GlobalResources.market;
        public static Image Market_Select = GlobalResources.market_select;
        public static Image Information = GlobalResources.information;
        public static Image Information_Select = GlobalResources.information_select;
        public static Image Menu = GlobalResources.menu;
        public static Image Menu_Select = GlobalResources.menu_select;
        public static Image ToolBox = GlobalResources.toolBox;
        public static Image ToolBox_Select = GlobalResources.toolBox_select;
        public static Image QuickOrder = GlobalResources.quickorder;
        public static Image QuickOrder_Select = GlobalResources.quickorder_select;
        public static Image Help = GlobalResources.help;
        public static Image Help_Select = GlobalResources.help_select;
        public static Image ToolTrade = GlobalResources.tooltrade;
        public static Image ToolTrade_Select = GlobalResources.tooltrade;
        public static Image Account = GlobalResources.account;
        public static Image Account_Select = GlobalResources.account_select;
        public static Image Tool = GlobalResources.tool;
        public static Image Tool_Select = GlobalResources.tool_select;
        public static Image MinLogin = GlobalResources.minLogin;
        public static Image MinLogin_Select = GlobalResources.minLogin;
        public static Image CloseLogin = GlobalResources.closeLogin;
        public static Image CloseLogin_Select = GlobalResources.closeLogin;
        public static Image WinReturnStatus = GlobalResources.rtnLogin;
        public static Image WinReturnStatus_Select = GlobalResources.rtnLogin;
        public static Image WinMaxStatus = GlobalResources.maxLogin;
        public static Image WinMaxStatus_Select = GlobalResources.maxLogin;
        public static Image Search = GlobalResources.search;

        public static Image Skin = GlobalResources.skin;
        public static Image Skin_Select = GlobalResources.skin_select;
        public static Image Set = GlobalResources.set;
        public static Image Set_Select = GlobalResources.set_select;
        public static Image Update = GlobalResources.update;
        public static Image Update_Select = GlobalResources.update_select;
        public static Image Net = GlobalResources.net;
        public static Image Net_Select = GlobalResources.net_select;

        public static Image SubMenuClose = GlobalResources.exit;
        public static Image SubMenuClose_Select = GlobalResources.exit;
        public static Image SubMenuRelogin = GlobalResources.relogin;
        public static Image SubMenuRelogin_Select = GlobalResources.relogin;

        public static Image Arrow = GlobalResources.arrow;
        public static Image Arrow_Select = GlobalResources.arrow;

        public static Image Time = GlobalResources.time;
        public static Image Time_Select = GlobalResources.time_select;

        public static Image Export = GlobalResources.export;
        public static Image Export_Select = GlobalResources.export_select;
        public static Image Import = GlobalResources.import;
        public static Image Import_Select = GlobalResources.import_select;
        public static Image Tip = GlobalResources.tip;
        public static Image Tip_Select = GlobalResources.tip_select;

        public static Image Fold_On = GlobalResources.foldon_blue;
        public static Image Fold_Off = GlobalResources.foldoff_blue;
        /// <summary>
        /// These start null, unlike the resource-backed images above. Drawing code must check them
        /// for null or run only after they are assigned.
        /// </summary>
        public static Image Check_On = null;
        public static Image Check_Off = null;
        public static Image Smart_On = null;
        public static Image Smart_Off = null;
        public static Image HoldInfoIco = null;
        public static Image ImageClose = null;
        #region 参数设置用途
        public static ConcurrentDictionary<string /* name */, Dictionary<string, string>> RestartParametersDic = new ConcurrentDictionary<string, Dictionary<string, string>>();
        #endregion
        #region 港股通账户信息用途[主要提供给综合查询界面中的账户信息（有对值的直接显示，无对应值的去记录在账户信息界面中显示）]
        /// <summary>
        /// 港股通账户的证件类型
        /// </summary>
        public static string UserIDCardTypeStock = "";
        /// <summary>
        /// 港股通账户的设置证件好吗
        /// </summary>
        public static string UserIdCardNo = "";
        /// <summary>
        /// 港股通行情费率
        /// </summary>
        public static decimal FHKEXMarketFee = 0;
        /// <summary>
        /// 港股通账户的行情权限类型
        /// </summary>
        public static string StockHKRightType = "";
        #endregion
        #region 期货账户信息【主要提供给综合查询界面中的账户信息（有对值的直接显示，无对应值的去记录在账户信息界面中显示）】
        //港交所行情权限
        public static string HKEXFuturesRightType = "";
        #endregion

        #region  用户客户交易账户的相关信息
        #region 特定经纪公司
        /// <summary>
        /// 是否海外客户标志
        /// </summary>
        public static bool ISOverSeaFlag = false;
        public static bool IsProfessionalCMEMarket = false;//是否专业投资者
        /// <summary>
        /// 是否显示在线业务
        /// </summary>
        public static bool CanUseOnlineBusiness = false;
        #endregion
        #region 共同使用属性
        /// <summary>
        /// 是否显示出入金
        /// </summary>
        public static bool CanUseMoneyInOut = false;
        /// <summary>
        /// 是否显示持仓统计
        /// </summary>
        public static bool CanUseHoldTotal = false;//持仓统计(综合查询显示统计窗口没有实现)

        /// <summary>
        /// 是否支持拖拽下单
        /// </summary>
        public static bool CanUseDragOrderLine = false;
        #endregion
        #endregion
        #region 强制显示第一行
        public static bool NeedShowFirstRow = true;
        public static bool InitialFormWithOutConfig = true;//初始化窗体的标识，用于判断是否读取设置的列顺序和是否选中
        #endregion

        #region 窗体移动
        /// <summary>
        /// 标识Main窗体位置是否发生变化
        /// </summary>
        public static bool isMovingMainForm = false;
        #endregion

        #region 键盘操作
        /// <summary>
        /// Starts with Enter and Tab. The two flag setters below add or remove the arrow keys, so
        /// the list's contents depend on which flags were set last.
        /// </summary>
        public static List<Keys> FormTradeReceiveKeysList = new List<Keys>() { System.Windows.Forms.Keys.Enter, System.Windows.Forms.Keys.Tab };//缺省Enter,tab键勾选过滤键
        private static bool normal_UpDown_Equal_Tab_Flag = false;

        public static bool Normal_UpDown_Equal_Tab_Flag
        {
            get { return normal_UpDown_Equal_Tab_Flag; }
            set
            {
                // There is no equality check, but the Contains guards make repeated calls harmless
                // and prevent duplicates. Example: setting this true gives Enter, Tab, Up, Down.
                // Then setting the left-right flag true adds Left and Right, and setting this
                // false again leaves Enter, Tab, Left, Right.
                normal_UpDown_Equal_Tab_Flag = value;
                if (value)
                {
                    if (!FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Up))
                        FormTradeReceiveKeysList.Add(System.Windows.Forms.Keys.Up);
                    if (!FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Down))
                        FormTradeReceiveKeysList.Add(System.Windows.Forms.Keys.Down);
                }
                else
                {
                    if (FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Up))
                        FormTradeReceiveKeysList.Remove(System.Windows.Forms.Keys.Up);
                    if (FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Down))
                        FormTradeReceiveKeysList.Remove(System.Windows.Forms.Keys.Down);
                }
            }
        }

        private static bool normal_LeftRight_Equal_Tab_Flag = false;

        public static bool Normal_LeftRight_Equal_Tab_Flag
        {
            get { return normal_LeftRight_Equal_Tab_Flag; }
            set
            {
                // Works the same as the up-down flag, but for Left and Right. The two flags edit
                // disjoint keys, so neither undoes the other, and Enter and Tab are never removed
                // by either.
                normal_LeftRight_Equal_Tab_Flag = value;
                if (value)
                {
                    if (!FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Left))
                        FormTradeReceiveKeysList.Add(System.Windows.Forms.Keys.Left);
                    if (!FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Right))
                        FormTradeReceiveKeysList.Add(System.Windows.Forms.Keys.Right);
                }
                else
                {
                    if (FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Left))
                        FormTradeReceiveKeysList.Remove(System.Windows.Forms.Keys.Left);
                    if (FormTradeReceiveKeysList.Contains(System.Windows.Forms.Keys.Right))
                        FormTradeReceiveKeysList.Remove(System.Windows.Forms.Keys.Right);
                }
            }
        }
        #endregion

        #region 历史记录
        /// <summary>
        /// 记录历史操作
        /// </summary>
        public static List<MenuOption> historyOperationList = new List<MenuOption>();//用于记录操作历史
        #endregion

        #region 主菜单风格设置
        /// <summary>
        /// 是否操作导航菜单
        /// </summary>
        public static bool isUseSwitchMenu = false;//一开始需要显示显示下级菜单

        /// <summary>
        /// 历史交易操作--场景
        /// </summary>
        public static MenuOption historyTradeOperation = MenuOption.MenuButton_Market;
        #endregion

        #region 锚文本颜色设置
        public static Color linkColor = System.Drawing.Color.Blue;
        public static Color activeColor = System.Drawing.Color.Red;
        public static Color visitedColor = System.Drawing.Color.Violet;
        #endregion

        /// <summary>
        /// 标志问卷调查模式
        /// </summary>
        public static int infoFrmMode = 1;//已经调查过了

        /// <summary>
        /// 标识使用的商家名称
        /// </summary>
        public static List<QuestionInfo> questionInfoLst = null;

        //20180810 最小化时的主菜单调整为始终显示
        public static bool isTopMost = false;

        #region【星光期权】
        public static bool CanUseStockSGQFlag = false;
        public static bool canUseStockSGQMarketFlag = false;
        public static bool canTradeStockSGQ = false;
        public static string ColumnDisplayFile_HangQing_StockSGQ = SelfConfigPath + "\\columns_hangqing_stockSGQ.cfg";
        #endregion

        #region【20180420 港股期权做市商功能】
        public static bool CanUseMarketMakerFlag = false;//可以使用做市商功能
        /// <summary>
        /// A public Func field rather than an event. If several delegates are combined into it,
        /// invoking it runs them all, but only the last one's bool is returned.
        /// </summary>
        public static Func<WeiTuoInfo, bool> OnMakerOrderCanChange;//做市商用
        public static BindingList<StockInfo> MakerStockInfoDispalyList = new BindingList<StockInfo>();
        #endregion

        #region 未查看的成交列表
        /// <summary>
        /// 返回有效的所有交易所在港的中交所，美的股交所除外
        /// </summary>
        public static List<Exchange> noChkSelfFilledStockExchangeLst = new List<Exchange>();
        #endregion
        #region 已读消息记录
        /// <summary>
        /// 已读消息记录
        /// </summary>
        
        public static string ReadedMsgRecordFile = SelfConfigPath + "\\ReadedMsgRecordFile";//已读消息记录文件
        /// <summary>
        /// No initializer, so it is null until the read-message file is loaded into it.
        /// </summary>
        public static List<string> ReadedMsgRecordLst = null;
        #endregion
        #region 港股期权
        public static StockInfo MakerMarketFuture;
        public static StockInfo MakerMarketStock;
        #endregion

        /// <summary>
        /// 成交记录显示（相同的、源头成交记录）
        /// </summary>
        public static BindingList<FilledDataFutureStock> listFilledFutureStock = new BindingList<FilledDataFutureStock>();//港股对于相同的划分一种类型
        public static List<FilledDataFutureStock> listWaitFilledFuture = new List<FilledDataFutureStock>();//待计算的OrderRef成交数据

        public static bool isNewHistorySearch = true;//当前为新的数据比服务器端传过来的状态数据延迟

        #region 成交轨迹查询
        /// <summary>
        /// 成交轨迹查询
        /// </summary>
        public static decimal INECashRatio = 1;
        #endregion

        /// <summary>
        /// 国内期货内盘刷新是否为直接行情更新（如果选择是，则在行情页面显示时服务器持续推送）
        /// </summary>
        public static bool isFreshFuturesInnerMarketDirectly = true;

        #region 撤销全部报单
        /// <summary>
        /// 待返回模改响应的委托单
        /// </summary>
        public static List<WeiTuoInfo> listWaitModifyResponseFutureOrder = new List<WeiTuoInfo>();
        #endregion

        /// <summary>
        /// 策略止损单
        /// </summary>
        public static List<String> StrategyKeyIdtList = new List<String>();//前台策略20170921

        /// <summary>
        /// 跨多市场合市场打开时需要所有服务器都为短连接标识（包括国内期货、股票等行情，国内期货、股票等交易）
        /// </summary>
        public static bool isAllServerUseShortConnect = true;

        /// <summary>
        /// 后台可配置控制主菜单显示内容（以免异常）
        /// </summary>
        #region 显示控制
        public static MainDisplayInfo MainDisplayInfo = new MainDisplayInfo();
        public static bool CanUseNewStockMenu = false;//20170803 增加主菜单的使用配置项
        public static int SearchDataFreshRequestNo = 0;//20170804 查询界面中的数据刷新请求编号
        public static int SearchAccountDataFreshRequestNo = 0;//20170804
        public static bool MarketLevelVisible = false;
        public static bool IsClickOrder = false;//20170808用于区分单击行情自动复制价格给下单窗口与键盘上下左右键选择行情时自动复制行情（目前前者不复制）

        public static String all = "全部";
        #endregion
        #region 面板右键菜单
        /// <summary>
        /// 右键菜单
        /// </summary>
        public static System.Windows.Forms.ContextMenuStrip PanelPopMenu = null;//20170816
        #endregion
        #region 环境标记

        public static bool DefaultMarketRightIce = false;
        #endregion

        /// <summary>
        /// 是否显示十档行情
        /// </summary>
        public static bool UseTenMarketLevel = false;

        /// <summary>
        ///是否可使用多屏显示功能，设定默认值为True
        /// </summary>
        public static bool CanUseMultiScreen = true;

        /// <summary>
        /// 自选行情同步信息开关
        /// </summary>
        public static bool IsSmartSearchSynchroStockInfo = false;

        #region 用于智能证券同步
        public static string currentLoginAuthCode = "";
        /// <summary>
        /// 叩诊登录的businessCode
        /// </summary>
        public static string currentLoginAppID = "";
        #endregion

        #region 用于控制历史相关窗口的重复打开
        /// <summary>
        /// 缓存显示期权数据的特定标识
        /// </summary>
        public static List<string> displayOptionList = new List<string>();
        #endregion
        /// <summary>
        /// The value assigned here survives only if the static constructor throws before the
        /// update-file check. Every other path through that constructor sets the flag explicitly.
        /// </summary>
        public static bool IsNeedUpdateCheckFlag = true;//是否需要检查更新服务器是否可用

        #region 市场树菜单记录，用于判断主菜单市场显示效果
        /// <summary>
        /// 左键点击记录
        /// </summary>
        public static bool leftClickFlag = false;
        /// <summary>
        /// 右键点击记录
        /// </summary>
        public static bool rightClickFlag = false;
        #endregion


        public static bool IsOptionAutoFlag = false;//是否交易期权
        public static bool IsShowButtonFlag = true;//上期控制，该变量的意义非常不明，暂时停用
        #region 策略组合行情处理
        public static ConcurrentDictionary<string, StrategyCumtums> strategyAllDic = new ConcurrentDictionary<string, StrategyCumtums>();
        /// <summary>
        /// 选中的指标(SelFlag 为 "0" 或 "2"), K线的指标菜单和主图叠加读取
        /// </summary>
        public static ConcurrentDictionary<string, StrategyCumtums> strategySelfDic = new ConcurrentDictionary<string, StrategyCumtums>();
        /// <summary>
        /// 指标叠加方式 ([Strategy] OverFlag): "1" 时主图指标替换而不叠加
        /// </summary>
        public static string StrategyOverFlg = "1";
        #endregion

        /// <summary>
        /// The system strategy path comes from the program directory. The path beside it is built
        /// from SelfConfigPath at type initialization and so does not follow later changes to
        /// SelfConfigPath.
        /// </summary>
        public static string strategySystemFile = GlobalFunctions.getCurrentDirectory() + "\\picSet\\StrategyKinds";//系统默认策略路径
        public static string strategySelfFile = SelfConfigPath + "\\StrategyKinds";//自定义策略路径
        #region 行情Grid单例模式（包含自选）
        /// <summary>
        /// A plain List of grids, shared process-wide. It holds each grid until the grid is
        /// removed, so closed grids left in it stay reachable.
        /// </summary>
        public static List<ZDGridBase> MarketGridViewList = new List<ZDGridBase>();
        #endregion
        #region 手续费是否用一张卡开仓平仓，还是分开
        private static bool isOpenQuickOrder = false;
        public static bool IsOpenQuickOrder
        {
            get { return isOpenQuickOrder; }
            set
            {
                // An unchanged value returns early, so OnQuickOrderChanged fires only on a real
                // change. The field is written before the event, so handlers see the new value,
                // and the null-conditional call means no subscriber is required.
                if (isOpenQuickOrder == value)
                    return;
                isOpenQuickOrder = value;
                GlobalEvents.ZDCommonEvent.OnQuickOrderChanged?.Invoke();
            }
        }
        #endregion

        public static bool IsAvailableNetwork = true;//是否有可用网络

        /// <summary>
        /// Created during type initialization and connected in the static constructor, where the
        /// label is placed in the panel and both are set to auto-size.
        /// </summary>
        public static System.Windows.Forms.Panel PanelTest = new System.Windows.Forms.Panel();
        public static System.Windows.Forms.Label LabelTest = new System.Windows.Forms.Label();

        #region 经纪商信息
        /// <summary>
        /// The broker dictionary and the broker list are separate objects that start empty. Nothing
        /// here fills one from the other.
        /// </summary>
        public static Dictionary<string, string> BrokerDataDic = new Dictionary<string, string>();
        public static List<CommonClassLib.BrokerInfo> BrokerDataList = new List<CommonClassLib.BrokerInfo>();
        #endregion
        public static bool AllowShowMainContract = false;

        #region 加密参数
        public static string ICrypto = "KEY_HERE";
        /// <summary>
        /// Because this field is named Keys, a bare Keys in any expression inside this class binds
        /// to this array rather than the WinForms enum. That is why key values throughout the class
        /// are written as System.Windows.Forms.Keys.
        /// </summary>
        public static byte[] Keys = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        #endregion

        public static SystemColorConfig SystemColorConfig = new SystemColorConfig();

        #region 执行期第一步的相关参数初始化
        /// <summary>
        /// Runs once, after every static field initializer above and before the first use of any
        /// static member. The whole body sits in one try, so a failure here is logged and swallowed
        /// instead of becoming a TypeInitializationException. A failure partway leaves the later
        /// steps undone.
        /// </summary>
        static GlobalValues()
        {
            #region 解决第一次运行时，界面在某些分辨率下或多显示器情况下Label宽度计算不正确的问题
            try
            {
                PanelTest.AutoSize = true;
                LabelTest.AutoSize = true;
                PanelTest.Controls.Add(LabelTest);
                //根据更新服务器是否可用判断是否升级，放在这里是因为要在登录窗口前检查是否能升级
                //解决老机器无法更新和新机器无法修改历史Version的问题
                String infoPath = GlobalFunctions.getCurrentDirectory() + "\\config\\UpdateServer.ini";
                // File.Exists returns false both for a missing file and for a path that cannot be
                // accessed, so either case turns update checking off.
                if (File.Exists(infoPath))
                //20150323 进行一次同长度判断，防止读取时出现找不到配置文件错误
                {
                    try
                    {
                        String[] strArr = CommonFunction.getFileContent(infoPath);
                        // A file read as null or with no lines turns the check off, and any
                        // content turns it on. Example: a one-line file gives Length 1 and sets
                        // the flag true.
                        if (strArr == null || strArr.Length == 0)
                        {
                            IsNeedUpdateCheckFlag = false;
                        }
                        else
                        {
                            IsNeedUpdateCheckFlag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read failure is logged and then treated like an empty file, so startup
                        // continues with update checking off.
                        GlobalFunctions.logException(ex);
                        IsNeedUpdateCheckFlag = false;
                    }
                }
                else
                {
                    IsNeedUpdateCheckFlag = false;
                }
                #region 设置分辨率

                // Runs after the update decision and inside the same outer try. If it throws, the
                // IsSmallScreen assignment below is skipped.
                GlobalFunctions.setSystemScaleRate();
                #endregion
                #region 设置登录页面的的宽度
                IsSmallScreen = ZDFontConfig.IsSmallScreen();
                #endregion
            }
            catch (Exception e)
            {
                // Catches anything the steps above throw, so the type still finishes initializing.
                // The flags those steps would have set keep their initializer values.
                GlobalFunctions.logException(e);
            }
            #endregion
        }

        /// <summary>
        /// Empty. Every field is static, so an instance carries no state; constructing one only
        /// triggers type initialization if it has not already run.
        /// </summary>
        public GlobalValues()
        {
        }
        #endregion
    }
}
