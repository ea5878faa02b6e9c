/*
 * Runs the setup that follows a successful login and converts between inner codes and ZD codes.
 * doLoginSuccess builds every per-user config path under the directory from getSelfConfigDirectory
 * and reads the parameter and style ini files into GlobalValues. It then loads strategy style
 * tables and strategy definitions from XML, merges the user's selection file, and writes the
 * current server choices back to the system settings file. Last, it hands the column-layout paths
 * to the TradeDataManager instances. The two lookup methods read the Up2ZDData and ZD2UpData maps
 * in GlobalValues and return an empty string when no mapping is found.
 */
using DevExpress.XtraEditors;
using TelnoRio.Browser;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using BaseLib.Bean;
using BaseLib.Output;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 登录成功初始化
        /// <summary>
        /// 逻辑，登录成功后处理，避免底层到界面层的引用
        /// </summary>
        public static void doLoginSuccess()
        {
            // One try block covers the whole sequence, so the first exception skips every step
            // after it. GlobalValues is then left partly set: paths assigned before the failure
            // stay, and later ones keep whatever they held before.
            try
            {
                //获取配置文件目录
                GlobalValues.SelfConfigPath = getSelfConfigDirectory();
                //参数设置
                GlobalValues.SelfParamSetFile = GlobalValues.SelfConfigPath + @"\ParamSet.ini";
                // Both parameter paths are set before they are read further down. The user file is
                // a separate ini from ParamSet.ini, and each gets its own dictionary.
                GlobalValues.UserSelfParamSetFile = GlobalValues.SelfConfigPath + @"\UserParamSet.ini";

                #region 列的OrderId文件

                // Each path here is SelfConfigPath plus a fixed file name. With SelfConfigPath
                // "C:\cfg" this gives "C:\cfg\columns_order_futures.cfg". Only strings are built;
                // no file is opened, checked or created at this point.
                GlobalValues.ColumnDisplayFile_Order_Futures = GlobalValues.SelfConfigPath + @"\columns_order_futures.cfg";
                GlobalValues.ColumnDisplayFile_Order_Strategy = GlobalValues.SelfConfigPath + @"\columns_order_strategy.cfg";
                GlobalValues.ColumnDisplayFile_Order_StrategyDetail = GlobalValues.SelfConfigPath + @"\columns_order_strategydetail.cfg";
                GlobalValues.ColumnDisplayFile_Order_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_order_futurescn.cfg";
                GlobalValues.ColumnDisplayFile_Order_INE = GlobalValues.SelfConfigPath + @"\columns_order_ine.cfg";
                GlobalValues.ColumnDisplayFile_Order_StockHK = GlobalValues.SelfConfigPath + @"\columns_order_stockhk.cfg";
                GlobalValues.ColumnDisplayFile_Order_StockCN = GlobalValues.SelfConfigPath + @"\columns_order_stockcn.cfg";
                GlobalValues.ColumnDisplayFile_Order_SpotGold = GlobalValues.SelfConfigPath + @"\columns_order_spotgold.cfg";
                GlobalValues.ColumnDisplayFile_Order_StockAM = GlobalValues.SelfConfigPath + @"\columns_order_stockam.cfg";
                GlobalValues.ColumnDisplayFile_Order_StockKRX = GlobalValues.SelfConfigPath + @"\columns_order_stockkrx.cfg";
                GlobalValues.ColumnDisplayFile_Order_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_order_stocksgq.cfg";

                #endregion

                #region 列的成交Id文件

                // Fill layouts have separate detail and total files for futures and domestic
                // futures. Further down, the Futures and FuturesCN managers get both, and
                // FuturesCNOut gets only the detail file, columns_fill_ine.cfg.
                GlobalValues.ColumnDisplayFile_Fill_Futures = GlobalValues.SelfConfigPath + @"\columns_fill_futures.cfg";
                GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi = GlobalValues.SelfConfigPath + @"\columns_fill_futures_tiaoqi.cfg";
                GlobalValues.ColumnDisplayFile_Fill_FuturesTotal = GlobalValues.SelfConfigPath + @"\columns_fill_futurestotal.cfg";
                GlobalValues.ColumnDisplayFile_Fill_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_fill_futurescn.cfg";
                GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal = GlobalValues.SelfConfigPath + @"\columns_fill_futurescntotal.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StockHK = GlobalValues.SelfConfigPath + @"\columns_fill_stockhk.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StockCN = GlobalValues.SelfConfigPath + @"\columns_fill_stockcn.cfg";
                GlobalValues.ColumnDisplayFile_Fill_SpotGold = GlobalValues.SelfConfigPath + @"\columns_fill_spotgold.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StockAM = GlobalValues.SelfConfigPath + @"\columns_fill_stockam.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StockKRX = GlobalValues.SelfConfigPath + @"\columns_fill_stockkrx.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_fill_stocksgq.cfg";

                #endregion

                #region 列的挂单Id文件

                // Pending-order (GuaDan) layout paths, one per market, built the same way as the
                // order paths above.
                GlobalValues.ColumnDisplayFile_GuaDan_Futures = GlobalValues.SelfConfigPath + @"\columns_guadan_futures.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_guadan_futurescn.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_INE = GlobalValues.SelfConfigPath + @"\columns_guadan_ine.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_StockHK = GlobalValues.SelfConfigPath + @"\columns_guadan_stockhk.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_StockCN = GlobalValues.SelfConfigPath + @"\columns_guadan_stockcn.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_SpotGold = GlobalValues.SelfConfigPath + @"\columns_guadan_spotgold.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_StockAM = GlobalValues.SelfConfigPath + @"\columns_guadan_stockam.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_StockKRX = GlobalValues.SelfConfigPath + @"\columns_guadan_stockkrx.cfg";
                GlobalValues.ColumnDisplayFile_GuaDan_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_guadan_stocksgq.cfg";

                #endregion

                #region 列的持仓Id文件

                // Holding layouts plus three related futures grids: hold detail,
                // take-profit/stop-loss settings and condition settings. Hong Kong stock and the
                // account block below each have a second variant file with suffix 2.
                GlobalValues.ColumnDisplayFile_Hold_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_hold_futurescn.cfg";
                GlobalValues.ColumnDisplayFile_Hold_INE = GlobalValues.SelfConfigPath + @"\columns_hold_ine.cfg";
                GlobalValues.ColumnDisplayFile_Hold_SpotGold = GlobalValues.SelfConfigPath + @"\columns_hold_spotgold.cfg";
                GlobalValues.ColumnDisplayFile_Hold_Futures = GlobalValues.SelfConfigPath + @"\columns_hold_futures.cfg";
                GlobalValues.ColumnDisplayFile_HoldDetail_Futures = GlobalValues.SelfConfigPath + @"\columns_holddetail_futures.cfg";
                GlobalValues.ColumnDisplayFile_YingSunSet_Futures = GlobalValues.SelfConfigPath + @"\columns_yingsunset_futures.cfg";
                GlobalValues.ColumnDisplayFile_Condition_Futures = GlobalValues.SelfConfigPath + @"\columns_conditionset_futures.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockHK = GlobalValues.SelfConfigPath + @"\columns_hold_stockhk.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockHK2 = GlobalValues.SelfConfigPath + @"\columns_hold_stockhk2.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockCN = GlobalValues.SelfConfigPath + @"\columns_hold_stockcn.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockAM = GlobalValues.SelfConfigPath + @"\columns_hold_stockam.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockKRX = GlobalValues.SelfConfigPath + @"\columns_hold_stockkrx.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_hold_stocksgq.cfg";
                GlobalValues.ColumnDisplayFile_Hold_All = GlobalValues.SelfConfigPath + @"\columns_hold_all.cfg";

                #endregion

                #region 列的账户Id文件

                //资金
                GlobalValues.ColumnDisplayFile_Account_Futures = GlobalValues.SelfConfigPath + @"\columns_account_futures.cfg";
                // The INE account file keeps the upper-case "INE" in its name, so the exact case
                // of this string must match any file already on disk.
                GlobalValues.ColumnDisplayFile_Account_FuturesINE = GlobalValues.SelfConfigPath + @"\columns_account_futuresINE.cfg";
                GlobalValues.ColumnDisplayFile_Account_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_account_futurescn.cfg";
                // FuturesInner, not FuturesCN, is the account layout that is later given to
                // TradeDataManager.FuturesCN as its ZiJin file.
                GlobalValues.ColumnDisplayFile_Account_FuturesInner = GlobalValues.SelfConfigPath + @"\columns_account_futuresinner.cfg";
                GlobalValues.ColumnDisplayFile_Account_StockCN = GlobalValues.SelfConfigPath + @"\columns_account_stockcn.cfg";
                GlobalValues.ColumnDisplayFile_Account_SpotGold = GlobalValues.SelfConfigPath + @"\columns_account_spotgold.cfg";
                GlobalValues.ColumnDisplayFile_Account_StockHK = GlobalValues.SelfConfigPath + @"\columns_account_stockhk.cfg";
                GlobalValues.ColumnDisplayFile_Account_StockHK2 = GlobalValues.SelfConfigPath + @"\columns_account_stockhk2.cfg";
                GlobalValues.ColumnDisplayFile_Account_StockAM = GlobalValues.SelfConfigPath + @"\columns_account_stockam.cfg";
                //策略账户信息
                GlobalValues.ListSelfDefineTab = GlobalValues.SelfConfigPath + @"\List_SelfDefine_Tab.cfg";


                #endregion

                #region 列的分析Id文件

                // Layout paths for the analysis and quote (HangQing) grids. Casing in these file
                // names is mixed, for example stockHK and futurescn, and is kept as written.
                GlobalValues.ColumnDisplayFile_SelfDefine = GlobalValues.SelfConfigPath + @"\columns_selfdefine.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_SelfDefine = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfdefine.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_SelfFutures = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfFutures.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_SelfStock = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfStock.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockHK = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockHK.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockAM = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockAM.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_Index = GlobalValues.SelfConfigPath + @"\columns_hangqing_index.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockKR = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockKR.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockSGQ.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_Futures = GlobalValues.SelfConfigPath + @"\columns_hangqing_futures.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_FuturesINE = GlobalValues.SelfConfigPath + @"\columns_hangqing_futuresINE.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_hangqing_futurescn.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockCN = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockCN.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_SpotGold = GlobalValues.SelfConfigPath + @"\columns_hangqing_spotgold.cfg";

                #endregion

                GlobalValues.ColumnDisplayFile_Set_ColumnHead =
                    GlobalValues.SelfConfigPath + @"\columns_set_columnhead.cfg";

                // Drag-order grid layout. The order-quantity file below uses "\\" in a regular
                // string, which gives the same single backslash as the verbatim @"\" form.
                GlobalValues.ColumnDisplayFile_DragOrder = GlobalValues.SelfConfigPath + @"\columns_dragorder.cfg";
                //下单数量配置文件

                GlobalValues.ColumnDisplayFile_xiaDanNumSet = GlobalValues.SelfConfigPath + "\\columns_xiaDanNumSet1.cfg";

                // Despite its ColumnDisplayFile-style neighbours, this List_ file and the List_
                // files below are stored in separately named GlobalValues fields.
                GlobalValues.ListXiaDanNumSet = GlobalValues.SelfConfigPath + "\\List_XiaDanNumSet.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_Strategy = GlobalValues.SelfConfigPath +@"\columns_hangqing_strategy.cfg";
                GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockHKNXZ.cfg";
                //警报设置文件
                GlobalValues.ListAlarmSettingFile = GlobalValues.SelfConfigPath + @"\alarmSettingFile.cfg";
                //警报记录文件
                GlobalValues.ListAlarmHistoryFile = GlobalValues.SelfConfigPath + @"\alarmHistoryFile.cfg";
                //行情界面设置
                GlobalValues.ColumnDisplayFile_Hangqing_setstyle =
                    GlobalValues.SelfConfigPath + @"\columns_setstyle_hangqing.cfg";
                // The other-futures and other-stock quote screens keep style files separate from
                // the main quote style file above.
                GlobalValues.ColumnDisplayFile_Otherfutures_setstyle =
                    GlobalValues.SelfConfigPath + @"\columns_setstyle_otherfutures.cfg";
                GlobalValues.ColumnDisplayFile_Otherstock_setstyle =
                    GlobalValues.SelfConfigPath + @"\columns_setstyle_otherstock.cfg";
                //历史查询产品列表
                GlobalValues.ColumnDisplayFile_ProductInfo_ViewList =
                    GlobalValues.SelfConfigPath + @"\columns_ProductViewLst.cfg";

                //请求结果文件
                GlobalValues.ColumnDisplayFile_RequestProcess =
                    GlobalValues.SelfConfigPath + @"\columns_RequestProcess.cfg";


                //字体设置文件
                GlobalValues.SelfStyleSetFile = GlobalValues.SelfConfigPath + @"\selfStyle.ini";

                //策略模块委托记录的记录ID文件
                GlobalValues.ColumnDisplayFile_Order_StrategyOrder =
                    GlobalValues.SelfConfigPath + @"\columns_order_strategyOrder.cfg";
                // The strategy order, detail order, fill and hold layouts form one set of grid
                // files for the strategy module.
                GlobalValues.ColumnDisplayFile_Order_StrategyDetailOrder =
                    GlobalValues.SelfConfigPath + @"\columns_order_strategyDetailOrder.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StrategyFill =
                    GlobalValues.SelfConfigPath + @"\columns_fill_strategyFill.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StrategyHold =
                    GlobalValues.SelfConfigPath + @"\columns_hold_strategyHold.cfg";
                   //策略界面
                GlobalValues.ColumnDisplayFile_Hold_StrategyHoldNew = GlobalValues.SelfConfigPath + @"\columns_hold_strategyHoldNew.cfg";
                // Layout for the strategy list shown in the quote area. The self-defined strategy
                // list file follows it.
                GlobalValues.ColumnDisplayFile_HangQing_StrategyList =
                    GlobalValues.SelfConfigPath + @"\columns_hangqing_strategyList.cfg";
                    //砝码自定义策略文件
                GlobalValues.StrategySelfDefine_FileName =
                    GlobalValues.SelfConfigPath + @"\List_CustomStrategy_SelfDefine.cfg";
                //策略日志的展示ID设置文件
                GlobalValues.ColumnDisplayFile_Strategy_Runlog =
                    GlobalValues.SelfConfigPath + @"\columns_strategy_runlog.cfg";
                //上海金所历史查询条件中月份设置列显示文件
                GlobalValues.ColumnDisplayFile_SelectOptionYearMonth =
                    GlobalValues.SelfConfigPath + @"\columns_selectoption_yearmonth.cfg";
                //中期成交明细显示设置列展示文件
                GlobalValues.ColumnDisplayFile_Fill_INE = GlobalValues.SelfConfigPath + @"\columns_fill_ine.cfg";

                //工具菜单自定义文件
                GlobalValues.ListSelfToolSettingFile = GlobalValues.SelfConfigPath + @"\SelfToolSetFile.cfg";

                // Path of the option watch-list file, kept beside the other per-user files.
                GlobalValues.OptionFilePath =GlobalValues.SelfConfigPath + @"\List_option_optional.cfg";


                //策略文件保存路径
                GlobalValues.strategySelfFile = GlobalValues.SelfConfigPath + "\\StrategyKinds";
                // This directory and ini path are used further down. If SelfConfigPath turns out
                // empty, strategySelectedFile is rebuilt with the config directory prepended.
                GlobalValues.strategySelectedFile = GlobalValues.SelfConfigPath + "\\StrategySelected.ini";
                // Both ini dictionaries must be built before any getIniValueFromDic lookup on
                // SelfParamSetConfig below. The path passed to getIniFileContent is whatever
                // GetConfigFileOrDefaultFile returns for the user file path.
                GlobalValues.SelfParamSetConfig =getIniFileContent(GetConfigFileOrDefaultFile(GlobalValues.SelfParamSetFile), false);
                GlobalValues.UserSelfParamSetConfig = getIniFileContent(GetConfigFileOrDefaultFile(GlobalValues.UserSelfParamSetFile), false);
                //下单框自动定位最优的配置设置
                GlobalValues.WeiTuoPriceAutoSelectDigit = PaseInt(getIniValueFromDic("common","common_AutoSelectDigit", GlobalValues.SelfParamSetConfig));
                //初始化参数配置文件的静态信息，用于显示参数设置界面
              GlobalValues.SetInfoParamSetDIC =getIniFileContent(GlobalValues.SetInfoFilePath, false);

                
                //获取自定义的配置信息
                GlobalValues.SelfStyleSetConfig = getIniFileContent(GlobalValues.SelfStyleSetFile, false);

                // These paths call getSelfConfigDirectory again instead of using SelfConfigPath.
                // SelfSystemSetFile and HistoryLoginedUser must be set here because the encryption
                // lists below read them.
                GlobalValues.SelfSystemSetFile = getSelfConfigDirectory() + @"\SelfSystemSet.ini";
                GlobalValues.HistoryLoginedUser = getSelfConfigDirectory() + @"\HistoryLoginedUser.ini";
                GlobalValues.SelfDrabetorGeFile = getSelfConfigDirectory() + @"\fengge.ini";

                // SelfStyleSetFile is assigned again here after SelfStyleSetConfig has already
                // been read from it above. Only the path assigned here stays in GlobalValues.
                GlobalValues.SelfStyleSetFile = getSelfConfigDirectory() + @"\selfStyle.ini";
                // TrimEnd removes any trailing backslash from the directory first, so the joined
                // path has exactly one separator. The file name has no extension.
                GlobalValues.ReadedMsgRecordFile = getSelfConfigDirectory().TrimEnd('\\') + @"\ReadedMsgRecordFile";
                //上海金所形式查询界面产品列表显示配置
                GlobalValues.ColumnDisplayFile_SelectOptionContracts =
                    GlobalValues.SelfConfigPath + @"\columns_selectoption_Contracts.cfg";
                //行情界面ipo列表
                GlobalValues.ColumnDisplayFile_HangQing_IPO =
                    GlobalValues.SelfConfigPath + @"\columns_hangqing_ipo.cfg";
                //未成交界面
                GlobalValues.ColumnDisplayFile_HangQing_IPOUnlisted = GlobalValues.SelfConfigPath + @"\columns_hangqing_ipoUnlisted.cfg";

                // The array copies each GlobalValues path as it stands when this line runs. The
                // server-file entries come from GlobalValues as they already are, while the last
                // two were assigned just above. The array holds 14 entries.
                GlobalValues.encryptFileLst =
                    new string[]
                    {
                        GlobalValues.AllServerFile,            
                        GlobalValues.FrontServerInnerFile,     
                        GlobalValues.MarketServerFuturesFile,  
                        GlobalValues.FrontServerFile,          
                        GlobalValues.HistoryServerFile,        
                        GlobalValues.FrontServerSpotFile,      
                        GlobalValues.MsgServerFile,            
                        GlobalValues.MarketServerFile,         
                        GlobalValues.StrategyServerFile,       
                        GlobalValues.MarketServerStockCNFile,  
                        GlobalValues.FrontServerNewsStockHKFile,
                        GlobalValues.FrontServerStockCNFile, 
                        GlobalValues.HistoryLoginedUser,       
                        GlobalValues.SelfSystemSetFile
                    }; //用作startCipher.ini的加密文件列表
                
                //必须参与加解密的文件列表
                GlobalValues.encryptNecessaryFileLst = new string[] {
                                                                        GlobalValues.HistoryLoginedUser, 
                                                                        GlobalValues.SelfSystemSetFile
                                                                    };

                //保留一个按钮，确认下单和验证交易码
                GlobalValues.isUseSingleTradeBtn = getIniValueFromDic("common", "Common_Order_DoOrderOneButton", GlobalValues.SelfParamSetConfig) == "1"
                                                 ? true
                                                 : false;
                //正常计算模式相等条件包含标签对应数据项
                GlobalValues.Normal_UpDown_Equal_Tab_Flag =
                    getIniValueFromDic("common", "Normal_UpDown_Equal_Tab_Flag",
                                       GlobalValues.SelfParamSetConfig) == "1"
                    ? true : false;
                //正常计算模式相等条件包含标签对应数据项
                GlobalValues.Normal_LeftRight_Equal_Tab_Flag =
                    getIniValueFromDic("common", "Normal_LeftRight_Equal_Tab_Flag",
                                       GlobalValues.SelfParamSetConfig) == "1"
                    ? true : false;
                
                //点击下单的合约自动委托开关
                GlobalValues.ClickOrderMultiFlag = GlobalValues.ParameterConfig.Common.ClickOrderMultiOpen;

                //开启背靠背时，对内持仓记录为两条数据
                if (getIniValueFromDic("common", "common_order_InnerHold_TwoRecord_flag", GlobalValues.SelfParamSetConfig) =="1")
                {
                    // This flag is only ever set to true here. If the ini value is not "1", the
                    // field keeps whatever value it already held.
                    GlobalValues.isInnerHoldTwoRecordFlag = true;
                }
                #region 行情五档显示标志

                // The five-level quote flag is a string, not a bool.
                GlobalValues.ViewFiveMarketFlag = getIniValueFromDic("ViewFiveMarket", "ViewFiveMarketChecked", GlobalValues.SelfParamSetConfig);
                if (string.IsNullOrEmpty(GlobalValues.ViewFiveMarketFlag))
                {
                    // A missing or empty ini entry falls back to "0". Code reading
                    // ViewFiveMarketFlag therefore never sees an empty value after a successful
                    // run.
                    GlobalValues.ViewFiveMarketFlag = "0";
                }
                #endregion

               //更新服务器环境  前置 
                updateDictionaryValue("ServerSet", "FrontServer",
                                      GlobalValues.currFrontServer, GlobalValues.SelfSystemSetConfig, true);

                #region 初始化自定义风格信息
                //加载风格信息
                if (File.Exists(GlobalValues.selfStrategyStyle))
                {
                    // Each non-empty line has the form key@ZH@TW@EN. For example, "12@A@B@C" gives
                    // StrategyGroupKey 12 and StrategyType "12". Lines that split into anything
                    // other than four parts are skipped.
                    foreach (var str in getFileContent(GlobalValues.selfStrategyStyle))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            StrategyStyle def = new StrategyStyle();
                            string[] arraylist = str.Split('@');
                            if (arraylist.Length == 4)
                            {
                                // Convert.ToInt32 throws on a non-numeric first field. That
                                // exception is not caught locally, so it ends the whole method
                                // through the outer catch.
                                def.StrategyGroupKey = Convert.ToInt32(arraylist[0].Trim());
                                def.StrategyType = arraylist[0].Trim();
                                def.StrategyGroupZH = arraylist[1].Trim();
                                def.StrategyGroupTW = arraylist[2].Trim();
                                def.StrategyGroupEN = arraylist[3].Trim();
                                // TryAdd leaves an existing key untouched, so when two lines share
                                // a key the first one read wins.
                                GlobalValues.selfStrategyStyleList.TryAdd(def.StrategyGroupKey, def);
                            }
                        }
                    }
                }
                #endregion
                #region 初始化系统风格信息
                //加载风格信息
                if (File.Exists(GlobalValues.strategyStyle))
                {
                    // The same four-field format as the custom style file, except that
                    // StrategyType is not set from the key here. Entries go into strategyStyleList
                    // instead.
                    foreach (var str in getFileContent(GlobalValues.strategyStyle))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            StrategyStyle def = new StrategyStyle();
                            string[] arraylist = str.Split('@');
                            if (arraylist.Length == 4)
                            {
                                def.StrategyGroupKey = Convert.ToInt32(arraylist[0].Trim());
                                def.StrategyGroupZH = arraylist[1].Trim();
                                def.StrategyGroupTW = arraylist[2].Trim();
                                def.StrategyGroupEN = arraylist[3].Trim();
                                GlobalValues.strategyStyleList.TryAdd(def.StrategyGroupKey, def);
                            }
                        }
                    }
                }
                #endregion
                #region  初始化砝码DLL
                // Every file in the system strategy directory is deserialized as StrategyCumtums
                // into strategySysSetDic, keyed by its Name. There is no per-file try here, so an
                // unreadable file ends the whole method.
                if (Directory.Exists(GlobalValues.strategySystemFile))
                {
                    DirectoryInfo di = new DirectoryInfo(GlobalValues.strategySystemFile);
                    FileInfo[] fi = di.GetFiles();
                    StrategyCumtums oper = null;
                    foreach (FileInfo fil in fi)
                    {
                        StrategyCumtums SD = new StrategyCumtums();
                        oper = (StrategyCumtums)LoadFromXml(fil.FullName, SD.GetType());
                        GlobalValues.strategySysSetDic.TryAdd(oper.Name, oper);
                    }
                }
                #endregion

                #region 初始化自定义砝码Dll
                // The user's own strategy definitions are loaded first, so they occupy
                // strategyAllDic before the system pass below can add anything.
                if (Directory.Exists(GlobalValues.strategySelfFile))
                {
                    DirectoryInfo di = new DirectoryInfo(GlobalValues.strategySelfFile);
                    FileInfo[] fi = di.GetFiles();
                    StrategyCumtums oper = null;
                    foreach (FileInfo fil in fi)
                    {
                        StrategyCumtums SD = new StrategyCumtums();
                        try
                        {
                            // A file that fails to parse is logged and skipped, and the loop moves
                            // on to the next file.
                            oper = (StrategyCumtums)LoadFromXml(fil.FullName, SD.GetType());
                        }
                        catch (Exception ex)
                        {
                            logException(ex);
                            continue;
                        }
                        // A null result is skipped before any member is read.
                        if (oper == null)
                            continue;
                        //如果是主图指标，则自动更改为覆盖主图缠标记
                        oper.IsMainFlag = oper.UpName == "主图指标" ? "0" : oper.DrawPos=="1" ? "0" : oper.DrawPos=="2" ? "0" : "1";//用来标记画图顺序（主图还是附图）
                        // When two user files share a Name, the one GetFiles returns first is
                        // kept.
                        if (!GlobalValues.strategyAllDic.ContainsKey(oper.Name))
                        {
                            GlobalValues.strategyAllDic.TryAdd(oper.Name, oper);
                        }
                    }
                }

                //遍历我们默认需要加载的dll包括所有系统级的砝码和扩展级砝码 （先整合了本地下载好的系统砝码DLL，然后如果还有没在客户端下载好的砝码，这里就会自动补充）
                if (Directory.Exists(GlobalValues.strategySystemFile))
                {
                    // Second pass over the system directory, this time filling strategyAllDic with
                    // anything not supplied by the user directory.
                    DirectoryInfo di = new DirectoryInfo(GlobalValues.strategySystemFile);
                    FileInfo[] fi = di.GetFiles();
                    StrategyCumtums oper = null;
                    foreach (FileInfo fil in fi)
                    {
                        // A file is skipped without parsing when its name without extension is
                        // already a key. For example, "MA.xml" is skipped if "MA" was loaded from
                        // the user directory.
                        string DllName =Path.GetFileNameWithoutExtension(fil.FullName);

                        if (!GlobalValues.strategyAllDic.ContainsKey(DllName))
                        {
                            StrategyCumtums SD = new StrategyCumtums();
                            oper = (StrategyCumtums)LoadFromXml(fil.FullName, SD.GetType());
                            //如果是主图指标，则自动更改为覆盖主图缠标记
                            oper.IsMainFlag = oper.UpName == "主图指标" ? "0" : oper.DrawPos == "1" ? "0" : oper.DrawPos == "2" ? "0" : "1";//用来标记画图顺序（主图还是附图）
                            // The deserialized Name is checked again, because it may differ from
                            // the file name tested above.
                            if (!GlobalValues.strategyAllDic.ContainsKey(oper.Name))
                            {
                                GlobalValues.strategyAllDic.TryAdd(oper.Name, oper);

                            }
                        }
                    }
                }
                #region 初始化自定义砝码Dll


                // Clearing first means a repeated call rebuilds the list instead of appending
                // duplicate entries.
                GlobalValues.StrategySelList .Clear();
                //加载文件中砝码列表
                if (File.Exists(GlobalValues.defultSelfStrategyFile))
                {
                    // Default list lines have the form type@code@name. Each accepted line gets
                    // DefaultFlag "0", and SelFlag is filled in by the selection step below.
                    foreach (var str in getFileContent(GlobalValues.defultSelfStrategyFile))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            SelfStrategylist def = new SelfStrategylist();
                            string[] arraylist = str.Split('@');
                            if (arraylist.Length == 3)
                            {
                                def.StrategyType = arraylist[0].Trim();
                                def.Code = arraylist[1].Trim();
                                def.StrategyName = arraylist[2].Trim();
                                def.DefaultFlag = "0";
                                GlobalValues.StrategySelList.Add(def);
                            }
                        }
                    }
                }                       


                // When SelfConfigPath is empty, strategySelectedFile is only
                // "\StrategySelected.ini". Prepending the directory, for example "C:\cfg", gives
                // "C:\cfg\StrategySelected.ini".
                if (String.IsNullOrEmpty(GlobalValues.SelfConfigPath))
                {
                    GlobalValues.strategySelectedFile = getSelfConfigDirectory() + GlobalValues.strategySelectedFile;
                }
                #region 初始化用户设置砝码选中状态

                //初始化用户选中项
                if (File.Exists(GlobalValues.strategySelectedFile))
                {
                    // Selection lines have the form type@code@selflag@name and are matched to the
                    // default list by code.
                    string[] listData = getFileContent(GlobalValues.strategySelectedFile);

                    if (listData != null)
                    {
                        for (int h = 0; h < listData.Length; h++)
                        {
                            string str = listData[h];
                            if (!string.IsNullOrEmpty(str))
                            {
                                string[] arraylist = str.Split('@');
                                if (arraylist.Length == 4)
                                {
                                    // FirstOrDefault updates only the first default entry whose
                                    // Code equals the trimmed second field.
                                    SelfStrategylist defSel =
                                        GlobalValues.StrategySelList.FirstOrDefault(
                                            x => x.Code == arraylist[1].Trim());
                                    if (defSel != null)
                                    {
                                        defSel.SelFlag = arraylist[2].Trim();

                                    }
                                    else
                                    {
                                        // A selected code missing from the default list is
                                        // appended as a new entry with no DefaultFlag set.
                                        defSel = new SelfStrategylist();
                                        defSel.StrategyType = arraylist[0].Trim();
                                        defSel.Code = arraylist[1].Trim();
                                        defSel.SelFlag = arraylist[2].Trim();
                                        defSel.StrategyName = arraylist[3].Trim();
                                        GlobalValues.StrategySelList.Add(defSel);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // A null read result is handled like a missing file: every default entry
                        // gets SelFlag "0".
                        foreach (var item in GlobalValues.StrategySelList)
                        {
                            item.SelFlag = "0";
                        }
                    }

                }
                else  //如果用户没有选中，就全部默认为启用。
                {
                    // SelFlag "0" counts as enabled in the loop below, so with no selection file
                    // every default strategy that can be resolved becomes active.
                    foreach (var item in GlobalValues.StrategySelList)
                    {
                        item.SelFlag = "0";
                    }
                }
                #endregion



                // Each list entry is resolved to a loaded definition, first by Name key and then
                // by DrawName. Its DefaultFlag and SelFlag are then copied onto that shared
                // StrategyCumtums object.
                foreach (var item in GlobalValues.StrategySelList)
                {
                    StrategyCumtums cumtums = null;
                    if (GlobalValues.strategyAllDic.ContainsKey(item.Code))
                    {
                        cumtums = GlobalValues.strategyAllDic[item.Code];
                    }
                    else
                    {
                        cumtums = GlobalValues.strategyAllDic.Values.FirstOrDefault(x => x.DrawName == item.Code);
                    }
                    // Entries that match no loaded definition are ignored and stay only in
                    // StrategySelList.
                    if (cumtums !=null)
                    {
                        cumtums.DefaultFlag = item.DefaultFlag;
                        cumtums.SelFlag = item.SelFlag;
                        if (!string.IsNullOrEmpty(cumtums.SelFlag))
                        {
                            // Only SelFlag "0" or "2" puts the strategy into strategySelfDic. Any
                            // other value, such as "1", leaves it out, and an empty flag is
                            // skipped.
                            if (cumtums.SelFlag == "0" || cumtums.SelFlag == "2")
                            {
                                GlobalValues.strategySelfDic.TryAdd(cumtums.Name, cumtums);
                            }
                        }
                    }
                }

                #endregion

                #endregion

                #region 其他需要初始化的内容
                // OverFlag comes from the system settings dictionary, not from ParamSet, and
                // defaults to "1" when it is absent or empty.
                GlobalValues.StrategyOverFlg = getIniValueFromDic("Strategy", "OverFlag",GlobalValues.SelfSystemSetConfig);
                if (string.IsNullOrEmpty(GlobalValues.StrategyOverFlg))
                {
                    GlobalValues.StrategyOverFlg = "1";
                }
                // The FrontServer update made earlier and these two market-server updates change
                // only the in-memory dictionary. They reach disk through the single save that
                // follows.
                updateDictionaryValue("ServerSet", "MarketServer",
                                     GlobalValues.currMarketServer, GlobalValues.SelfSystemSetConfig, true);
                updateDictionaryValue("ServerSet", "MarketServerFutures",
                                     GlobalValues.currMarketServerFutures, GlobalValues.SelfSystemSetConfig, true);
                // The whole SelfSystemSetConfig dictionary is turned into lines and written as
                // UTF-8, replacing the earlier content of SelfSystemSetFile.
                saveFileContent_UTF8(GlobalValues.SelfSystemSetFile,
                    changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                // 初始化表格显示的Id文件
                TradeDataManager.TELNORIO.InitColumnDisplayFile();
                // The Stock manager only has its defaults initialised. No market-specific paths
                // are assigned to it here.
                TradeDataManager.Stock.InitColumnDisplayFile();

                // Each override is assigned after InitColumnDisplayFile, so the paths set here are
                // the ones in place when this method returns.
                TradeDataManager.Futures.InitColumnDisplayFile();
                TradeDataManager.Futures.ColumnDisplayFile_Order = GlobalValues.ColumnDisplayFile_Order_Futures;
                TradeDataManager.Futures.ColumnDisplayFile_GuaDan =
                    GlobalValues.ColumnDisplayFile_GuaDan_Futures;
                TradeDataManager.Futures.ColumnDisplayFile_Fill_Total =
                    GlobalValues.ColumnDisplayFile_Fill_FuturesTotal;
                TradeDataManager.Futures.ColumnDisplayFile_Fill_Detail =
                    GlobalValues.ColumnDisplayFile_Fill_Futures;
                TradeDataManager.Futures.ColumnDisplayFile_Hold_Total =
                    GlobalValues.ColumnDisplayFile_Hold_Futures;
                TradeDataManager.Futures.ColumnDisplayFile_ZiJin =
                    GlobalValues.ColumnDisplayFile_Account_Futures;

                // Domestic futures get the FuturesCN order, pending, fill and hold files, with the
                // FuturesInner account layout as ZiJin.
                TradeDataManager.FuturesCN.InitColumnDisplayFile();
                TradeDataManager.FuturesCN.ColumnDisplayFile_Order =
                    GlobalValues.ColumnDisplayFile_Order_FuturesCN;
                TradeDataManager.FuturesCN.ColumnDisplayFile_GuaDan =
                    GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN;
                TradeDataManager.FuturesCN.ColumnDisplayFile_Fill_Total =
                    GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal;
                TradeDataManager.FuturesCN.ColumnDisplayFile_Fill_Detail =
                    GlobalValues.ColumnDisplayFile_Fill_FuturesCN;
                TradeDataManager.FuturesCN.ColumnDisplayFile_Hold_Total =
                    GlobalValues.ColumnDisplayFile_Hold_FuturesCN;
                TradeDataManager.FuturesCN.ColumnDisplayFile_ZiJin =
                    GlobalValues.ColumnDisplayFile_Account_FuturesInner;

                // FuturesCNOut is wired to the INE layouts. It gets no Fill_Total assignment here,
                // so that property keeps whatever InitColumnDisplayFile left.
                TradeDataManager.FuturesCNOut.InitColumnDisplayFile();
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Order =
                    GlobalValues.ColumnDisplayFile_Order_INE;
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_GuaDan =
                    GlobalValues.ColumnDisplayFile_GuaDan_INE;
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Fill_Detail =
                    GlobalValues.ColumnDisplayFile_Fill_INE;
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Hold_Total =
                    GlobalValues.ColumnDisplayFile_Hold_INE;
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_ZiJin =
                    GlobalValues.ColumnDisplayFile_Account_FuturesINE;

                // Runs only when every step above completed without an exception.
                ServerInfo.LoadFrontServerCNList();
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets no signal that
                // setup stopped partway.
                logException(ex);
            }
        }
        #endregion

        #region 内码和zd码转换
        /// <summary>
        /// 通过内码取得ZD码
        /// </summary>
        /// <param name="upCode"></param>
        /// <returns></returns>
        public static string getZdCodeByUpCode(string upCode)
        {
            // The try also covers a lookup that throws. In that case the exception is logged and
            // the result is an empty string as well.
            try
            {
                if (GlobalValues.Up2ZDData.ContainsKey(upCode))
                {
                    return GlobalValues.Up2ZDData[upCode];
                }
                else
                {
                    // An empty string means "no mapping", and callers cannot tell this apart from
                    // a failed lookup.
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 通过ZD码取得内码
        /// </summary>
        /// <param name="zdCode"></param>
        /// <returns></returns>
        public static string getUpCodeByZdCode(string zdCode)
        {
            // Reverse of getZdCodeByUpCode, reading ZD2UpData. Nothing here keeps the two maps
            // consistent with each other.
            try
            {
                if (GlobalValues.ZD2UpData.ContainsKey(zdCode))
                {
                    return GlobalValues.ZD2UpData[zdCode];
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // As in the forward lookup, a failure is logged and reported to the caller as an
                // empty string.
                logException(ex);
                return "";
            }
        }

        #endregion
    }
}
