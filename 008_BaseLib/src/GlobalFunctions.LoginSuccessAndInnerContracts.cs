/*
 * Runs the client's setup after a successful login and loads contract data into shared
 * GlobalValues collections. doLoginSuccess builds the per-user config and column-layout file paths
 * from the self config directory and reads the ini settings into dictionaries and flags. It then
 * merges custom and system strategy definitions into strategyAllDic, saves the chosen servers, and
 * hands column files to the TradeDataManager groups. The two loaders read contract files line by
 * line. Inner contracts are built from fixed-position comma fields, and spot gold lines are parsed
 * by ContractStockHK and then filtered and merged by
 * addOrUpdateContractAndStockInfoByContractSpotGold. The code lookups and getaddReduceTypeByCd are
 * small mappers that return a fallback value rather than throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonClassLib;
using StockCNLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Everything runs inside a single try, so the first exception skips every later step and
        /// is only logged. The skipped steps include strategy loading, the settings save, the
        /// TradeDataManager wiring and the server list reload, while fields already assigned keep
        /// their new values. Paths must be set before the ini reads below, and the ini dictionaries
        /// must be loaded before the flags parsed from them.
        /// </summary>
        public static void doLoginSuccess()
        {
            try
            {
                // The directory is read once into SelfConfigPath, and each path below is that
                // directory plus a backslash and a fixed file name, e.g. a directory cfg gives
                // cfg\ParamSet.ini.
                GlobalValues.SelfConfigPath = getSelfConfigDirectory();
                GlobalValues.SelfParamSetFile = GlobalValues.SelfConfigPath + @"\ParamSet.ini";
                GlobalValues.UserSelfParamSetFile = GlobalValues.SelfConfigPath + @"\UserParamSet.ini";

                // This method only stores these path strings and opens none of the .cfg files
                // named here.
                GlobalValues.ColumnDisplayFile_Order_Futures = GlobalValues.SelfConfigPath + @"\columns_order_futures.cfg"; //期货急速下单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_Strategy = GlobalValues.SelfConfigPath + @"\columns_order_strategy.cfg"; //市场策略列表列设置
                GlobalValues.ColumnDisplayFile_Order_StrategyDetail = GlobalValues.SelfConfigPath + @"\columns_order_strategydetail.cfg"; //市场策略列表列设置
                GlobalValues.ColumnDisplayFile_Order_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_order_futurescn.cfg"; //外盘期货急速下单列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_INE = GlobalValues.SelfConfigPath + @"\columns_order_ine.cfg"; //内盘期货急速下单列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_StockHK = GlobalValues.SelfConfigPath + @"\columns_order_stockhk.cfg"; //港股期货急速下单列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_StockCN = GlobalValues.SelfConfigPath + @"\columns_order_stockcn.cfg"; //A股转债急速下单列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_SpotGold = GlobalValues.SelfConfigPath + @"\columns_order_spotgold.cfg"; //贵金属期货急速下单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_StockAM = GlobalValues.SelfConfigPath + @"\columns_order_stockam.cfg"; //美股急速下单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_StockKRX = GlobalValues.SelfConfigPath + @"\columns_order_stockkrx.cfg"; //韩股急速下单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Order_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_order_stocksgq.cfg"; //新期权急速下单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_Futures = GlobalValues.SelfConfigPath + @"\columns_fill_futures.cfg"; //期货成交列表-客户端自己保存-明细
                GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi = GlobalValues.SelfConfigPath + @"\columns_fill_futures_tiaoqi.cfg"; //期货成交列表-客户端自己保存-条期
                GlobalValues.ColumnDisplayFile_Fill_FuturesTotal = GlobalValues.SelfConfigPath + @"\columns_fill_futurestotal.cfg"; //期货成交列表-客户端自己保存-汇总
                GlobalValues.ColumnDisplayFile_Fill_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_fill_futurescn.cfg"; //期货成交列表-客户端自己保存-外盘-明细
                GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal = GlobalValues.SelfConfigPath + @"\columns_fill_futurescntotal.cfg"; //期货成交列表-客户端自己保存-外盘-汇总
                GlobalValues.ColumnDisplayFile_Fill_StockHK = GlobalValues.SelfConfigPath + @"\columns_fill_stockhk.cfg"; //港股期货成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_StockCN = GlobalValues.SelfConfigPath + @"\columns_fill_stockcn.cfg"; //A股转债成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_SpotGold = GlobalValues.SelfConfigPath + @"\columns_fill_spotgold.cfg"; //贵金属成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_StockAM = GlobalValues.SelfConfigPath + @"\columns_fill_stockam.cfg"; //美股成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_StockKRX = GlobalValues.SelfConfigPath + @"\columns_fill_stockkrx.cfg"; //韩股成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Fill_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_fill_stocksgq.cfg"; //新期权成交列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_GuaDan_Futures = GlobalValues.SelfConfigPath + @"\columns_guadan_futures.cfg"; //期货挂单列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_guadan_futurescn.cfg"; //外盘期货挂单列表
                GlobalValues.ColumnDisplayFile_GuaDan_INE = GlobalValues.SelfConfigPath + @"\columns_guadan_ine.cfg"; //内盘期货挂单列列表设置
                GlobalValues.ColumnDisplayFile_GuaDan_StockHK = GlobalValues.SelfConfigPath + @"\columns_guadan_stockhk.cfg"; //港股期货挂单列列表设置
                GlobalValues.ColumnDisplayFile_GuaDan_StockCN = GlobalValues.SelfConfigPath + @"\columns_guadan_stockcn.cfg"; //A股转债挂单列列表设置
                GlobalValues.ColumnDisplayFile_GuaDan_SpotGold = GlobalValues.SelfConfigPath + @"\columns_guadan_spotgold.cfg"; //贵金属挂单列表
                GlobalValues.ColumnDisplayFile_GuaDan_StockAM = GlobalValues.SelfConfigPath + @"\columns_guadan_stockam.cfg"; //美股挂单列表
                GlobalValues.ColumnDisplayFile_GuaDan_StockKRX = GlobalValues.SelfConfigPath + @"\columns_guadan_stockkrx.cfg"; //韩股挂单列表
                GlobalValues.ColumnDisplayFile_GuaDan_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_guadan_stocksgq.cfg"; //新期权挂单列表
                GlobalValues.ColumnDisplayFile_Hold_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_hold_futurescn.cfg"; //外盘期货最初持仓列列表设置
                GlobalValues.ColumnDisplayFile_Hold_INE = GlobalValues.SelfConfigPath + @"\columns_hold_ine.cfg"; //内盘期货持仓列表
                GlobalValues.ColumnDisplayFile_Hold_SpotGold = GlobalValues.SelfConfigPath + @"\columns_hold_spotgold.cfg"; //贵金属持仓列表
                GlobalValues.ColumnDisplayFile_Hold_Futures = GlobalValues.SelfConfigPath + @"\columns_hold_futures.cfg"; //期货持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HoldDetail_Futures = GlobalValues.SelfConfigPath + @"\columns_holddetail_futures.cfg"; //期货详情持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_YingSunSet_Futures = GlobalValues.SelfConfigPath + @"\columns_yingsunset_futures.cfg"; //期货盈损设置列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Condition_Futures = GlobalValues.SelfConfigPath + @"\columns_conditionset_futures.cfg"; //期货条件单设置列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockHK = GlobalValues.SelfConfigPath + @"\columns_hold_stockhk.cfg"; //港股期货持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockHK2 = GlobalValues.SelfConfigPath + @"\columns_hold_stockhk2.cfg"; //港股期货持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockCN = GlobalValues.SelfConfigPath + @"\columns_hold_stockcn.cfg"; //A股转债持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockAM = GlobalValues.SelfConfigPath + @"\columns_hold_stockam.cfg"; //美股持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockKRX = GlobalValues.SelfConfigPath + @"\columns_hold_stockkrx.cfg"; //韩股持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_hold_stocksgq.cfg"; //新期权持仓列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Hold_All = GlobalValues.SelfConfigPath + @"\columns_hold_all.cfg"; //期货持仓列表-客户端自己保存-到期币种

                GlobalValues.ColumnDisplayFile_Account_Futures = GlobalValues.SelfConfigPath + @"\columns_account_futures.cfg"; //期货账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_FuturesINE = GlobalValues.SelfConfigPath + @"\columns_account_futuresINE.cfg"; //内盘期货账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_account_futurescn.cfg"; //外盘期货账户列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_FuturesInner = GlobalValues.SelfConfigPath + @"\columns_account_futuresinner.cfg"; //内盘期货账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_StockCN = GlobalValues.SelfConfigPath + @"\columns_account_stockcn.cfg"; //A股转债账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_SpotGold = GlobalValues.SelfConfigPath + @"\columns_account_spotgold.cfg"; //贵金属账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_StockHK = GlobalValues.SelfConfigPath + @"\columns_account_stockhk.cfg"; //港股账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_StockHK2 = GlobalValues.SelfConfigPath + @"\columns_account_stockhk2.cfg"; //港股账户列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_Account_StockAM = GlobalValues.SelfConfigPath + @"\columns_account_stockam.cfg"; //美股账户列表-客户端自己保存

                GlobalValues.ListSelfDefineTab = GlobalValues.SelfConfigPath + @"\List_SelfDefine_Tab.cfg"; //自定义标签信息
                GlobalValues.ColumnDisplayFile_SelfDefine = GlobalValues.SelfConfigPath + @"\columns_selfdefine.cfg"; //客户端自定义列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_SelfDefine = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfdefine.cfg"; //客户端自选列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_SelfFutures = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfFutures.cfg"; //客户端自选期货列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_SelfStock = GlobalValues.SelfConfigPath + @"\columns_hangqing_selfStock.cfg"; //客户端自选股列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockHK = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockHK.cfg"; //港股行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockAM = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockAM.cfg"; //美股行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_Index = GlobalValues.SelfConfigPath + @"\columns_hangqing_index.cfg"; //指数行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockKR = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockKR.cfg"; //韩股行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockSGQ = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockSGQ.cfg"; //新期权行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_Futures = GlobalValues.SelfConfigPath + @"\columns_hangqing_futures.cfg"; //期货行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_FuturesINE = GlobalValues.SelfConfigPath + @"\columns_hangqing_futuresINE.cfg"; //内盘期货行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_FuturesCN = GlobalValues.SelfConfigPath + @"\columns_hangqing_futurescn.cfg"; //外盘期货行情列列表设置-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockCN = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockCN.cfg"; //A股转债行情列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_SpotGold = GlobalValues.SelfConfigPath + @"\columns_hangqing_spotgold.cfg"; //贵金属行情列表-客户端自己保存

                GlobalValues.ColumnDisplayFile_Set_ColumnHead = GlobalValues.SelfConfigPath + @"\columns_set_columnhead.cfg"; //设置列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_DragOrder = GlobalValues.SelfConfigPath + @"\columns_dragorder.cfg"; //拖拽价格方
                GlobalValues.ColumnDisplayFile_xiaDanNumSet = GlobalValues.SelfConfigPath + @"\columns_xiaDanNumSet1.cfg";//下单手数设置设置
                GlobalValues.ListXiaDanNumSet = GlobalValues.SelfConfigPath + @"\List_XiaDanNumSet.cfg";//所以合约的下单手数
                GlobalValues.ColumnDisplayFile_HangQing_Strategy = GlobalValues.SelfConfigPath + @"\columns_hangqing_strategy.cfg"; //客户端自定义列表-客户端自己保存
                GlobalValues.ColumnDisplayFile_HangQing_StockHKNXZ = GlobalValues.SelfConfigPath + @"\columns_hangqing_stockHKNXZ.cfg"; //港股牛熊证行情列表-客户端自己保存

                //声音和弹框提醒文件存储
                GlobalValues.ListAlarmSettingFile = GlobalValues.SelfConfigPath + @"\alarmSettingFile.cfg";
                GlobalValues.ListAlarmHistoryFile = GlobalValues.SelfConfigPath + @"\alarmHistoryFile.cfg";

                //界面风格设置栏目列表设置文件
                GlobalValues.ColumnDisplayFile_Hangqing_setstyle = GlobalValues.SelfConfigPath + @"\columns_setstyle_hangqing.cfg";
                GlobalValues.ColumnDisplayFile_Otherfutures_setstyle = GlobalValues.SelfConfigPath + @"\columns_setstyle_otherfutures.cfg";
                GlobalValues.ColumnDisplayFile_Otherstock_setstyle = GlobalValues.SelfConfigPath + @"\columns_setstyle_otherstock.cfg";

                //商品资讯
                GlobalValues.ColumnDisplayFile_ProductInfo_ViewList = GlobalValues.SelfConfigPath + @"\columns_ProductViewLst.cfg";

                //查询进程列表
                GlobalValues.ColumnDisplayFile_RequestProcess = GlobalValues.SelfConfigPath + @"\columns_RequestProcess.cfg";

                GlobalValues.SelfStyleSetFile = GlobalValues.SelfConfigPath + @"\selfStyle.ini";

                GlobalValues.ColumnDisplayFile_Order_StrategyOrder = GlobalValues.SelfConfigPath + @"\columns_order_strategyOrder.cfg";
                GlobalValues.ColumnDisplayFile_Order_StrategyDetailOrder = GlobalValues.SelfConfigPath + @"\columns_order_strategyDetailOrder.cfg";
                GlobalValues.ColumnDisplayFile_Fill_StrategyFill = GlobalValues.SelfConfigPath + @"\columns_fill_strategyFill.cfg";

                GlobalValues.ColumnDisplayFile_Hold_StrategyHold = GlobalValues.SelfConfigPath + @"\columns_hold_strategyHold.cfg";
                GlobalValues.ColumnDisplayFile_Hold_StrategyHoldNew = GlobalValues.SelfConfigPath + @"\columns_hold_strategyHoldNew.cfg";

                GlobalValues.ColumnDisplayFile_HangQing_StrategyList = GlobalValues.SelfConfigPath + @"\columns_hangqing_strategyList.cfg";
                // StrategySelfDefine_FileName is a single .cfg file, separate from the
                // StrategyKinds directory that is loaded below.
                GlobalValues.StrategySelfDefine_FileName = GlobalValues.SelfConfigPath + @"\List_CustomStrategy_SelfDefine.cfg"; //客户端自定义列表-客户端自己保存

                GlobalValues.ColumnDisplayFile_Strategy_Runlog = GlobalValues.SelfConfigPath + @"\columns_strategy_runlog.cfg";

                GlobalValues.ColumnDisplayFile_SelectOptionYearMonth = GlobalValues.SelfConfigPath + @"\columns_selectoption_yearmonth.cfg"; //选择期权的到期月份
                GlobalValues.ColumnDisplayFile_Fill_INE = GlobalValues.SelfConfigPath + @"\columns_fill_ine.cfg"; //内盘期货成交列表
                //客户端配置文件
                GlobalValues.ListSelfToolSettingFile = GlobalValues.SelfConfigPath + @"\SelfToolSetFile.cfg";
                GlobalValues.OptionFilePath = GlobalValues.SelfConfigPath + @"\List_option_optional.cfg"; // 期权文件路径

                // strategySelfFile names a directory, not a file: the custom-strategy loop below
                // lists every file inside it.
                GlobalValues.strategySelfFile = GlobalValues.SelfConfigPath + @"\StrategyKinds";//策略自定义列表

                // GetConfigFileOrDefaultFile chooses which file is actually read for this path.
                // The resulting dictionary is the source of the common_* flags read below, so it
                // must be loaded before them.
                GlobalValues.SelfParamSetConfig = getIniFileContent(GetConfigFileOrDefaultFile(GlobalValues.SelfParamSetFile), false);

                // 用户参数设置文件
                GlobalValues.UserSelfParamSetConfig = getIniFileContent(GetConfigFileOrDefaultFile(GlobalValues.UserSelfParamSetFile), false);

                //委托价格自动找点位数
                GlobalValues.WeiTuoPriceAutoSelectDigit = PaseInt(getIniValueFromDic("common", "common_AutoSelectDigit", GlobalValues.SelfParamSetConfig));

                // SetInfoFilePath is not built from SelfConfigPath in this method, so it keeps
                // whatever value it held before this call.
                GlobalValues.SetInfoParamSetDIC = getIniFileContent(GlobalValues.SetInfoFilePath, false);
                //界面风格设置读取
                GlobalValues.SelfStyleSetConfig = getIniFileContent(GlobalValues.SelfStyleSetFile, false);
                //已登陆用户名称文件保存
                GlobalValues.LoginedUserFile = getSelfConfigDirectory() + @"\LoginedUser.ini";
                // These paths call getSelfConfigDirectory again rather than using SelfConfigPath.
                // The login and system-setting files must be assigned here, before the encryption
                // lists below copy them.
                GlobalValues.SelfSystemSetFile = getSelfConfigDirectory() + @"\SelfSystemSet.ini";
                GlobalValues.HistoryLoginedUser = getSelfConfigDirectory() + @"\HistoryLoginedUser.ini";
                GlobalValues.SelfDrabetorGeFile = getSelfConfigDirectory() + @"\fengge.ini";
                GlobalValues.SelfStyleSetFile = getSelfConfigDirectory() + @"\selfStyle.ini";
                // 消息中心已读消息记录文件保存路径
                GlobalValues.ReadedMsgRecordFile = getSelfConfigDirectory().TrimEnd(new char[] { '\\' }) + @"\ReadedMsgRecordFile";
                //选择期权
                GlobalValues.ColumnDisplayFile_SelectOptionContracts = GlobalValues.SelfConfigPath + @"\columns_selectoption_Contracts.cfg"; //选择期权的期权合约

                // The array copies the current string values of these fields, so a path assigned
                // after this point is not reflected in it. The server-file fields are not set in
                // this method and carry their earlier values.
                GlobalValues.encryptFileLst = new string[]{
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
                    GlobalValues.LoginedUserFile,
                    GlobalValues.SelfSystemSetFile
                };

                // Holds the same three user and system-setting files that end encryptFileLst.
                GlobalValues.encryptNecessaryFileLst = new string[]{
                    GlobalValues.HistoryLoginedUser,
                    GlobalValues.LoginedUserFile,
                    GlobalValues.SelfSystemSetFile
                };

                // Reset to false first so a value left from an earlier call does not survive. Only
                // the exact text "1" turns it on, and any other value, such as "true" or "0",
                // leaves it off.
                GlobalValues.isUseSingleTradeBtn = false;
                string isUseSingleTradeBtnStr = getIniValueFromDic("common", "Common_Order_DoOrderOneButton", GlobalValues.SelfParamSetConfig);
                if (isUseSingleTradeBtnStr == "1")
                    GlobalValues.isUseSingleTradeBtn = true;

                //上下窗体是否平分的标记
                GlobalValues.Normal_UpDown_Equal_Tab_Flag = getIniValueFromDic("common", "Normal_UpDown_Equal_Tab_Flag", GlobalValues.SelfParamSetConfig) == "1";
                // Same rule as the line above: the flag is true only when the stored text equals
                // "1".
                GlobalValues.Normal_LeftRight_Equal_Tab_Flag = getIniValueFromDic("common", "Normal_LeftRight_Equal_Tab_Flag", GlobalValues.SelfParamSetConfig) == "1";

                // Copied from ParameterConfig rather than from the ParamSet dictionary, so it
                // depends on that object already being loaded.
                GlobalValues.ClickOrderMultiFlag = GlobalValues.ParameterConfig.Common.ClickOrderMultiOpen;


                // This branch only ever sets the flag to true; when the value is not "1", the
                // field keeps whatever it held before the call.
                if (getIniValueFromDic("common", "common_order_InnerHold_TwoRecord_flag", GlobalValues.SelfParamSetConfig) == "1")
                    GlobalValues.isInnerHoldTwoRecordFlag = true;

                // 交易面板五档行情的操作状态，默认0关闭 1为开启改变
                GlobalValues.ViewFiveMarketFlag = getIniValueFromDic("ViewFiveMarket", "ViewFiveMarketChecked", GlobalValues.SelfParamSetConfig);
                // A missing or empty entry falls back to "0", so from this line on the flag is
                // never null or empty.
                if (string.IsNullOrEmpty(GlobalValues.ViewFiveMarketFlag))
                    GlobalValues.ViewFiveMarketFlag = "0";

                // Writes the current front server into the ServerSet section of the in-memory
                // SelfSystemSetConfig. It is written to disk with the rest of that dictionary at
                // the save after the strategy loading.
                updateDictionaryValue("ServerSet", "FrontServer", GlobalValues.currFrontServer, GlobalValues.SelfSystemSetConfig, true);

                //加载自定义的策略列表
                if (Directory.Exists(GlobalValues.strategySelfFile))
                {
                    // Custom strategies load before the system ones, so when both define the same
                    // Name, the custom definition is the one kept in strategyAllDic.
                    DirectoryInfo dInfo = new DirectoryInfo(GlobalValues.strategySelfFile);
                    FileInfo[] fInfo = dInfo.GetFiles();
                    StrategyCumtums tmpStrategyCumtums = null;
                    foreach (FileInfo file in fInfo)
                    {
                        // The fresh instance exists only to supply its Type to LoadFromXml; the
                        // deserialized object is what gets stored.
                        StrategyCumtums tmpStrategyCumtums1 = new StrategyCumtums();
                        // Each file has its own try, so an unreadable or malformed file is logged
                        // and skipped without stopping the loop.
                        try
                        {
                            tmpStrategyCumtums = (StrategyCumtums)LoadFromXml(file.FullName, tmpStrategyCumtums1.GetType()); //反序列化
                        }
                        catch (Exception ex)
                        {
                            GlobalFunctions.logException(ex);
                            continue;
                        }
                        // A null result is skipped too, which keeps null values out of the
                        // dictionary on this path.
                        if (tmpStrategyCumtums == null)
                            continue;

                        // The first file seen for a Name wins, and later files with the same Name
                        // are ignored. The key is the deserialized Name, not the file name.
                        if (!GlobalValues.strategyAllDic.ContainsKey(tmpStrategyCumtums.Name))
                        {
                            GlobalValues.strategyAllDic.TryAdd(tmpStrategyCumtums.Name, tmpStrategyCumtums);
                        }
                    }
                }

                //加载系统自带的策略列表
                if (Directory.Exists(GlobalValues.strategySystemFile))
                {
                    DirectoryInfo dInfo = new DirectoryInfo(GlobalValues.strategySystemFile);
                    FileInfo[] fInfo = dInfo.GetFiles();
                    StrategyCumtums tmpStrategyCumtums = null;
                    foreach (FileInfo file in fInfo)
                    {
                        // System files are first screened by file name without extension, e.g.
                        // Grid.xml is skipped when a strategy named Grid is already present. A
                        // file whose name differs from its Name is still deserialized and then
                        // checked again by Name.
                        string tmpStr = Path.GetFileNameWithoutExtension(file.FullName);
                        if (!GlobalValues.strategyAllDic.ContainsKey(tmpStr))//如果没有，则加载
                        {
                            StrategyCumtums tmpStrategyCumtums1 = new StrategyCumtums(); //创建新的实例并获取其类类型的新实例
                            // Unlike the custom loop, there is no per-file try here. An exception
                            // while loading a system file ends the whole method at the outer
                            // catch, so the settings save and TradeDataManager setup below do not
                            // run.
                            tmpStrategyCumtums = (StrategyCumtums)LoadFromXml(file.FullName, tmpStrategyCumtums1.GetType()); //反序列化

                            if (!GlobalValues.strategyAllDic.ContainsKey(tmpStrategyCumtums.Name))
                            {
                                GlobalValues.strategyAllDic.TryAdd(tmpStrategyCumtums.Name, tmpStrategyCumtums);
                            }
                        }
                    }
                }

                // Both market servers are written after the strategy loading and before the save,
                // so the file saved next holds all three ServerSet entries.
                updateDictionaryValue("ServerSet", "MarketServer", GlobalValues.currMarketServer, GlobalValues.SelfSystemSetConfig, true);
                updateDictionaryValue("ServerSet", "MarketServerFutures", GlobalValues.currMarketServerFutures, GlobalValues.SelfSystemSetConfig, true);

                // Turns the whole SelfSystemSetConfig into a list of lines and writes it as UTF-8
                // to SelfSystemSetFile, the path assigned earlier in this method.
                saveFileContent_UTF8(GlobalValues.SelfSystemSetFile, changeDictionaryToListString(GlobalValues.SelfSystemSetConfig));

                // Each group runs InitColumnDisplayFile before its column-file properties are
                // assigned, so the paths set afterwards are the ones left in place.
                TradeDataManager.Stock.InitColumnDisplayFile();
                TradeDataManager.Futures.InitColumnDisplayFile();
                TradeDataManager.Futures.ColumnDisplayFile_Order = GlobalValues.ColumnDisplayFile_Order_Futures; //客户端期货下单列表文件
                TradeDataManager.Futures.ColumnDisplayFile_GuaDan = GlobalValues.ColumnDisplayFile_GuaDan_Futures; //客户端期货挂单列表文件
                TradeDataManager.Futures.ColumnDisplayFile_Fill_Total = GlobalValues.ColumnDisplayFile_Fill_FuturesTotal; //客户端期货成交列表-汇总-文件
                TradeDataManager.Futures.ColumnDisplayFile_Fill_Detail = GlobalValues.ColumnDisplayFile_Fill_Futures; //客户端期货成交列表-明细-文件
                TradeDataManager.Futures.ColumnDisplayFile_Hold_Total = GlobalValues.ColumnDisplayFile_Hold_Futures; //客户端期货持仓汇总列表文件
                TradeDataManager.Futures.ColumnDisplayFile_ZiJin = GlobalValues.ColumnDisplayFile_Account_Futures; //客户端期货资金列表文件

                //初始化内盘IB期货外出设置显示
                TradeDataManager.FuturesCN.InitColumnDisplayFile();
                // FuturesCN takes the FuturesCN order, pending, fill and hold files, but its fund
                // list uses the Account_FuturesInner file, not Account_FuturesCN.
                TradeDataManager.FuturesCN.ColumnDisplayFile_Order = GlobalValues.ColumnDisplayFile_Order_FuturesCN;  //客户端内盘IB期货下单列表文件
                TradeDataManager.FuturesCN.ColumnDisplayFile_GuaDan = GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN; //客户端内盘期货挂单列表文件
                TradeDataManager.FuturesCN.ColumnDisplayFile_Fill_Total = GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal; //客户端内盘IB期货成交列表-汇总-文件
                TradeDataManager.FuturesCN.ColumnDisplayFile_Fill_Detail = GlobalValues.ColumnDisplayFile_Fill_FuturesCN; //客户端内盘IB期货成交列表-明细-文件
                TradeDataManager.FuturesCN.ColumnDisplayFile_Hold_Total = GlobalValues.ColumnDisplayFile_Hold_FuturesCN; //客户端内盘IB期货持仓汇总列表文件
                TradeDataManager.FuturesCN.ColumnDisplayFile_ZiJin = GlobalValues.ColumnDisplayFile_Account_FuturesInner; //客户端内盘期货资金列表文件

                //初始化内盘CN期货外出设置显示
                TradeDataManager.FuturesCNOut.InitColumnDisplayFile();
                // FuturesCNOut takes the INE files; only a Fill_Detail file is assigned to it
                // here, with no Fill_Total.
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Order = GlobalValues.ColumnDisplayFile_Order_INE;  //客户端内盘CN期货下单列表文件
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_GuaDan = GlobalValues.ColumnDisplayFile_GuaDan_INE; //客户端内盘期货挂单列表文件
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Fill_Detail = GlobalValues.ColumnDisplayFile_Fill_INE; //客户端内盘CN期货成交列表-明细-文件
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_Hold_Total = GlobalValues.ColumnDisplayFile_Hold_INE; //客户端内盘CN期货持仓汇总列表文件
                TradeDataManager.FuturesCNOut.ColumnDisplayFile_ZiJin = GlobalValues.ColumnDisplayFile_Account_FuturesINE; //客户端内盘期货资金列表文件

                //重置前置服务器信息
                ServerInfo.LoadFrontServerCNList();
            }
            catch (Exception ex)
            {
                // Only logged; callers get no signal that setup stopped part way.
                GlobalFunctions.logException(ex);
            }
        }

        //根据上市代码获取内部行情代码
        public static string getZdCodeByUpCode(string upCode)
        {
            // Returns the mapped code from Up2ZDData, or an empty string when the key is absent.
            // Any exception from the lookup is logged and also gives an empty string, so callers
            // cannot tell a missing code from an error and should test for "" rather than null.
            try
            {
                if (GlobalValues.Up2ZDData.ContainsKey(upCode))
                {
                    return GlobalValues.Up2ZDData[upCode];
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        //  根据内部行情代码获取上市公司行情代码
        public static string getUpCodeByZdCode(string zdCode)
        {
            // Reverse direction of getZdCodeByUpCode, reading ZD2UpData with the same empty-string
            // fallback on a missing key or an exception. The two maps are separate dictionaries,
            // so a code found in one is not guaranteed a match in the other.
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
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        public static void loadInnerContractData(string fileName)
        {
            // Loads inner contracts from a comma-separated file, one contract per line. Each line
            // becomes a UseContract built from fixed field positions and is passed to
            // addOrUpdateContractAndStockInfoByUseContractInner. A missing file or a null read
            // returns quietly without logging.
            try
            {
                if (!File.Exists(fileName))
                {
                    return;
                }

                string[] strings = getFileContent(fileName);

                if (strings == null)
                {
                    return;
                }

                // total counts lines that reached the add call, and it is logged only when the
                // whole file was processed.
                int total = 0;

                //解析字段文件，分析并加载'
                for (int i = 0; i < strings.Length; i++)
                {
                    UseContract tmp = new UseContract();

                    // Fields are read strictly by position through index++, so every line needs at
                    // least 24 fields. A shorter line, including a blank one that splits into a
                    // single field, throws IndexOutOfRangeException and ends the loop at the outer
                    // catch. Contracts from earlier lines stay loaded, but the total is not
                    // logged. Any extra trailing fields are ignored.
                    string[] strParts = strings[i].Trim().Split(new char[] { ',' });

                    int index = 0;
                    tmp.FExchangeNo = strParts[index++];
                    tmp.code = strParts[index++];
                    tmp.FUpperTick = PaseDecimal(strParts[index++]);
                    tmp.ContractFName = strParts[index++];
                    // The code field appears twice; this fifth field overwrites the second, so the
                    // second is effectively skipped.
                    tmp.code = strParts[index++];
                    tmp.FCommodityNo = strParts[index++];
                    tmp.FCommodityType = strParts[index++];
                    tmp.FTradeMonth = strParts[index++];
                    string tmpDay = nvl(strParts[index++]);
                    // A one-character day is zero-padded before being appended, e.g. month 202405
                    // with day 7 gives 20240507.
                    tmp.FTradeMonth = tmp.FTradeMonth + (tmpDay.Length == 1 ? "0" + tmpDay : tmpDay);

                    // These locals only advance index past fields this loader does not keep.
                    string FLastUpdateTime = strParts[index++];
                    string FFinalTradeTime = strParts[index++];
                    string FStopBeginTime = strParts[index++];
                    string FStopEndTime = strParts[index++];
                    string FProductDot = strParts[index++];
                    // The stored product dot is the file's value times the tick, e.g. 10 with a
                    // tick of 0.2 gives 2.
                    tmp.FProductDot = PaseDecimal(FProductDot) * tmp.FUpperTick;
                    tmp.FLastUpdateDay = strParts[index++];

                    string FLastUpdateOperID = strParts[index++];
                    tmp.FLastTradeDay = strParts[index++];
                    // This assignment replaces the month-plus-day value built above, so the stored
                    // FTradeMonth is this field's raw text.
                    tmp.FTradeMonth = strParts[index++];
                    string FLastTradeNum = strParts[index++];
                    string FTradeState = strParts[index++];

                    string FStopTradeFlag = strParts[index++];
                    string FStopTradeBeginTime = strParts[index++];
                    string FStopTradeEndTime = strParts[index++];
                    // The last field read; the freeze percent goes through PaseDecimal like the
                    // tick does.
                    tmp.FFreezenPercent = PaseDecimal(strParts[index++]);

                    //加别的字段，凑集成需要的格式,在线的DataView传的内盘合约数据结构缺少以下字段
                    tmp.CommodityFCurrencyNo = "RMB";
                    // Every inner contract gets the RMB currency code and name here, because the
                    // source lines carry no currency field.
                    tmp.CurrencyFName = "人民币";
                    // FContractNo is derived only when a commodity number exists: the commodity
                    // number is removed from the code, e.g. code cu2405 with commodity cu gives
                    // 2405. Replace removes every occurrence, not just a leading prefix.
                    if (tmp.FCommodityNo != "")
                    {
                        tmp.FContractNo = tmp.code.Replace(tmp.FCommodityNo, "");
                    }

                    // Likewise the contract number is stripped from the full name, e.g. Copper2405
                    // becomes Copper; without a contract number, the full name is used as is.
                    if (!isNull(tmp.FContractNo))
                    {
                        tmp.CommodityFName = tmp.ContractFName.Replace(tmp.FContractNo, "");
                    }
                    else
                    {
                        tmp.CommodityFName = tmp.ContractFName;
                    }

                    // For any language other than zh-CN, the Chinese names are replaced: the
                    // currency name becomes RMB and the commodity name becomes the commodity
                    // number.
                    if (GlobalValues.currentLanguage != "zh-CN")
                    {
                        tmp.CurrencyFName = "RMB";
                        tmp.CommodityFName = tmp.FCommodityNo;
                    }

                    #region 小数点位数
                    //最小变动量
                    tmp.FDotNum = 0;
                    // FDotNum counts the characters after the first dot in the tick's text form,
                    // e.g. a tick of 0.05 gives 2; a whole-number tick has no dot and keeps 0.
                    if (tmp.FUpperTick.ToString().IndexOf(".") >= 0)
                    {
                        tmp.FDotNum = tmp.FUpperTick.ToString().Substring(tmp.FUpperTick.ToString().IndexOf(".") + 1).Length;
                    }

                    // FLowerTick is 10 raised to FDotNum, built by repeated multiplication: a tick
                    // of 0.05 gives 100, and it stays 1 when there are no decimals.
                    tmp.FLowerTick = 1;
                    if (tmp.FDotNum > 0)
                    {
                        for (int j = 0; j < tmp.FDotNum; j++)
                        {
                            tmp.FLowerTick = tmp.FLowerTick * 10;
                        }
                    }

                    //UseContract 新转 ContractStockHK 
                    tmp.FName = tmp.FExchangeNo;

                    // FName is set to the exchange number just before the hand-off, and true is
                    // passed through as the second argument.
                    addOrUpdateContractAndStockInfoByUseContractInner(tmp, true);

                    total++;
                    #endregion
                }//end for i
                logOperation("总共加载内盘合约数据：" + total + "条");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        //从本地文件进行合约数据的加载
        public static void loadLocalContractDataSpotGold(string fileName)
        {
            // Loads spot gold contracts from a local file, skipping its first line. Each remaining
            // line is parsed with ContractStockHK.MyReadString and merged through
            // addOrUpdateContractAndStockInfoByContractSpotGold, and then the count and elapsed
            // seconds are logged.
            try
            {
                DateTime dt1 = DateTime.Now;

                if (!File.Exists(fileName))
                {
                    return;
                }

                string[] strings = getFileContent(fileName);

                if (strings == null)
                {
                    return;
                }

                int total = 0;

                //解析字段文件，分析并加载合约
                for (int i = 1; i < strings.Length; i++)
                {
                    string strTmpValue = strings[i].Trim();
                    ContractStockHK tmp = new ContractStockHK();

                    // Parsing is left to ContractStockHK; a line that makes it throw ends the loop
                    // at the outer catch and skips both log lines.
                    tmp.MyReadString(strTmpValue); //读取字符串到对象

                    // false is passed as addCommodityFlag. Lines whose exchange is not spot gold
                    // are dropped inside the call but are still counted in total.
                    addOrUpdateContractAndStockInfoByContractSpotGold(tmp, false);

                    // total counts lines handed on, not contracts actually added or updated.
                    total++;
                }

                DateTime dt2 = DateTime.Now;
                // Subtracting the two tick values gives the elapsed time, the same result as dt2
                // minus dt1.
                TimeSpan ts = new TimeSpan(dt2.Ticks).Subtract(new TimeSpan(dt1.Ticks));
                logOperation("总共加载本地黄金现货合约数据：" + total + "条");
                logOperation("总共用时：" + ts.TotalSeconds + "秒");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Merges one parsed contract into the spot gold collections keyed by FCommodityNo. A new
        /// key is added to the contract dictionary and list, the search keyword list and the pinyin
        /// map, while an existing key has its stored contract updated in place from the new one.
        /// The same is then done for the StockInfo market record. Exchanges that are not spot gold
        /// return before anything is touched.
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByContractSpotGold(ContractStockHK tmp, bool addCommodityFlag)
        {
            try
            {
                // tmpCs1 stays null unless the contract already existed, and the market-info
                // update below depends on that.
                ContractStockHK tmpCs1 = null;
                if (isSpotGoldContract(tmp.FExchangeNo))//如果是现货
                {
                    //添加合约数据
                    string tmpStr = getContractNameByContractStockHK(tmp);

                    // The keyword joins the commodity number and display name with a full-width
                    // colon. Its pinyin form keys glstKeyWordsDicSpot, so a pinyin search resolves
                    // to this keyword text.
                    string tmpStr2 = tmp.FCommodityNo + "：" + tmpStr;

                    // Check first, then TryAdd. The list and keyword collections are appended only
                    // on this path, so a repeated key adds no duplicate entries to them.
                    if (!GlobalValues.ContractDataDicSpotGold.ContainsKey(tmp.FCommodityNo))//如果没有，则加载
                    {
                        GlobalValues.ContractDataDicSpotGold.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.ContractListSpotGold.Add(tmp);
                        GlobalValues.glstKeyWordsSpot.Add(tmpStr2);
                        GlobalValues.glstKeyWordsDicSpot.TryAdd(ChinesePY.GetPYString(tmpStr2), tmpStr2);

                    }
                    else//如果已存在，则更新
                    {
                        // The stored object is kept and updated from tmp; tmp itself is not
                        // stored, so references already held to the stored contract see the
                        // change.
                        tmpCs1 = GlobalValues.ContractDataDicSpotGold[tmp.FCommodityNo];
                        updateContractInfoStockHK(tmpCs1, tmp);
                    }
                }
                else
                {
                    return;
                }

                // The market record is keyed the same way. When none exists, it is generated from
                // tmp even if the contract itself was already stored, and a null result adds
                // nothing.
                if (!GlobalValues.allMarketInfoDicSpotGold.ContainsKey(tmp.FCommodityNo))//如果没有，则加载
                {
                    StockInfo spotGoldTmp = GlobalFunctions.generateStockInfoByContractInfo(tmp);

                    if (spotGoldTmp != null)
                    {
                        GlobalValues.allMarketInfoDicSpotGold.TryAdd(tmp.FCommodityNo, spotGoldTmp);
                        GlobalValues.AllMarketInfoListSpotGold.Add(spotGoldTmp);

                    }
                }
                else//如果已存在，则更新
                {
                    // An existing record is refreshed only when the contract also existed before;
                    // a first-time contract whose market record is already present leaves that
                    // record unchanged.
                    if (tmpCs1 != null)
                    {
                        StockInfo spotGoldTmp = GlobalValues.allMarketInfoDicSpotGold[tmp.FCommodityNo];
                        GlobalFunctions.updateStockInfoByContractInfo(tmpCs1, spotGoldTmp);

                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Maps an open/close code text to its constant: "0" auto, "1" open, "2" close, "3" close
        /// today. nvl is applied before each comparison. Any other input, e.g. "9", is returned as
        /// given rather than in its nvl form.
        /// </summary>
        public static string getaddReduceTypeByCd(string addReduce)
        {
            if (nvl(addReduce).Equals("0"))
            {
                return GlobalConstants.TRADE_KAIPING_AUTO; //自动
            }
            else if (nvl(addReduce).Equals("1"))
            {
                return GlobalConstants.TRADE_KAIPING_KAICANG; //开仓
            }
            else if (nvl(addReduce).Equals("2"))
            {
                return GlobalConstants.TRADE_KAIPING_PINGCANG; //平仓
            }
            else if (nvl(addReduce).Equals("3"))
            {
                return GlobalConstants.TRADE_KAIPING_PINGJIN; //平今
            }
            else
            {
                return addReduce;
            }
        }
    }
}
