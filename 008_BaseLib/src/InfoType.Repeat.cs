/*
 * Message codes for the client. ActionCodeInfo holds three-digit string codes for market, trade
 * and query actions. InfoType holds integer codes grouped under feature headers, plus a nested
 * class for order-list keys. Most InfoType values lie in 1000–1271, with further ranges at
 * 2001–2030, 2156–2160, 3001–3019, 5001–5002 and 9001–9002, and no two fields in either class
 * share a value. Fields declared static int are mutable fields read at run time, while const
 * fields are copied into the code that uses them at compile time.
 */
namespace BaseLib
{
    /// <summary>
    /// The first digit of each code gives its group: 0 for market data, 1 for trading, 2 for
    /// queries, and the last two digits number the members of that group. The fields are static and
    /// not readonly, so any code can reassign them at run time. Because they are not constants,
    /// they cannot be used as switch case labels and must be compared as string values.
    /// </summary>
    public class ActionCodeInfo
    {
        /// <summary>
        /// 行情行为操作码
        /// </summary>
        public static string hangqing_Stock = "001";
        public static string hangqing_Futures = "002";
        public static string hangqing_FuturesInner = "003";
        public static string hangqing_Spot = "004";
        public static string hangqing_StockCN = "005";
        public static string hangqing_SelfMarket = "006";
        public static string hangqing_PicKLine = "007";
        public static string hangqing_PicMinute = "008";
        /// <summary>
        /// Codes 007–009 cover chart views and have no counterpart in the trade group, which stops
        /// at 106.
        /// </summary>
        public static string hangqing_PicTick = "009";

        /// <summary>
        /// 交易行为操作码
        /// </summary>
        public static string trade_Stock = "101";
        /// <summary>
        /// For the first five kinds the trade code is the market code plus 100, e.g. Futures 002 →
        /// 102 and StockCN 005 → 105. The pattern breaks at 106, where the market group has
        /// SelfMarket at 006 but the trade group has Strategy.
        /// </summary>
        public static string trade_Futures = "102";
        public static string trade_FuturesInner = "103";
        public static string trade_Spot = "104";
        public static string trade_StockCN = "105";
        public static string trade_Strategy = "106";

        /// <summary>
        /// 查询行为操作码
        /// </summary>
        public static string search_Order = "201";
        /// <summary>
        /// Query codes carry no market kind in their names; the single run 201–205 is all there is
        /// for queries.
        /// </summary>
        public static string search_GuaDan = "202";
        public static string search_Fill = "203";
        public static string search_Hold = "204";
        public static string search_Account = "205";
    }

    /// <summary>
    /// 消息类型定义
    /// </summary>
    public class InfoType
    {
        /// <summary>
        /// The codes from 1000 to 1037 are static int, so they can be reassigned at run time and
        /// cannot serve as switch case labels. The run skips 1002, which no field in the class
        /// uses.
        /// </summary>
        public static int ConnectOk = 1000;   //与proxy连接成功
        public static int ConnectFail = 1001; //与proxy连接失败，重连
        public static int SystemLogin = 1003; //系统登录        
        public static int LoginOk = 1004; //系统登录成功
        public static int LoginFail = 1005; //系统登录失败        
        public static int SystemExit = 1006;       //系统退出
        public static int ChangeLanguage = 1007;    //更换语言设置
        public static int LoadDataEnd = 1008;     //加载数据结束
        /// <summary>
        /// From here to LoadOrderFail each result comes as a pair whose Ok value is odd and whose
        /// Fail value is the next integer. For example, LoadAccountOk is 1023 and LoadAccountFail
        /// is 1024.
        /// </summary>
        public static int LoadTradeTimeOk = 1009;
        public static int LoadTradeTimeFail = 1010;
        public static int LoadVersionOk = 1011;
        public static int LoadVersionFail = 1012;
        public static int LoadExchangeOk = 1013;
        public static int LoadExchangeFail = 1014;
        public static int LoadContractOk = 1015;
        public static int LoadContractFail = 1016;
        public static int LoadStrategyOk = 1017;
        public static int LoadStrategyFail = 1018;
        public static int LoadStrategyDetailOk = 1019;
        public static int LoadStrategyDetailFail = 1020;
        public static int LoadCurrencyOk = 1021;
        public static int LoadCurrencyFail = 1022;
        public static int LoadAccountOk = 1023;
        public static int LoadAccountFail = 1024;
        public static int LoadHoldDetailOk = 1025;
        public static int LoadHoldDetailFail = 1026;
        public static int LoadYingSunOk = 1027;
        public static int LoadYingSunFail = 1028;
        public static int LoadConditionOk = 1029;
        public static int LoadConditionFail = 1030;
        public static int LoadFilledOk = 1031;
        public static int LoadFilledFail = 1032;
        public static int LoadOrderOk = 1033;
        public static int LoadOrderFail = 1034;
        /// <summary>
        /// 1035–1037 follow the Ok/Fail pairs directly. LoadContractMiddle at 1037 matches by name
        /// the stock-side LoadContractStockMiddle at 1196.
        /// </summary>
        public static int LoginRid = 1035;
        public static int LoginMult = 1036;
        public static int LoadContractMiddle = 1037;

        /// <summary>
        /// The stock loading codes jump from 1037 to 1184. They again come as Ok/Fail pairs with
        /// Fail one above Ok, but here Ok is even: LoadAccountStockOk 1188 pairs with
        /// LoadAccountStockFail 1189. Their order follows the earlier pairs for exchange, contract,
        /// account, hold, filled and order.
        /// </summary>
        public static int LoadExchangeStockOk = 1184;
        public static int LoadExchangeStockFail = 1185;
        public static int LoadContractStockOk = 1186;
        public static int LoadContractStockFail = 1187;
        public static int LoadAccountStockOk = 1188;
        public static int LoadAccountStockFail = 1189;
        public static int LoadHoldStockOk = 1190;
        public static int LoadHoldStockFail = 1191;
        public static int LoadFilledStockOk = 1192;
        public static int LoadFilledStockFail = 1193;
        public static int LoadOrderStockOk = 1194;
        public static int LoadOrderStockFail = 1195;
        public static int LoadContractStockMiddle = 1196;

        /// <summary>
        /// 行情消息定义
        /// </summary>
        public const int MarketList_Init_InfoHandler_Ok = 1038;  //行情界面InfoHandler初始化完毕
        public const int MarketList_Send_StockInfo = 1039;  //行情界面选中行，向交易界面发送选中的合约

        /// <summary>
        /// 1261 sits in the market section but numerically falls among the codes near
        /// FormConnectMarketServer (1262). A section's neighbours therefore do not show which
        /// numbers are still free.
        /// </summary>
        public const int Market_ClearSelection = 1261;  //清除行情界面选中行


        /// <summary>
        /// 港股交易消息定义
        /// </summary>
        public const int TradeStockHK_Send_OrderInfo = 1040; // 港股交易界面买卖下单
        public const int TradeStockHK_Send_OpenAccountSearch = 1041; //开启港股交易资金查询
        public const int TradeStockHK_Send_OpenHoldSearch = 1042; //开启港股交易持仓查询
        public const int TradeStockHK_Send_OpenFillSearch = 1043;  //开启港股交易成交查询
        public const int TradeStockHK_Send_OpenGuaDanSearch = 1044; //开启港股交易挂单查询
        public const int TradeStockHK_Send_OpenOrderSearch = 1045; //开启港股交易委托查询

        /// <summary>
        /// 1046–1050 come from the list views and, unlike the cancel codes that follow, carry no
        /// market in their names.
        /// </summary>
        public const int OrderList_Send_OrderInfo = 1046;  //委托查询界面 双击打开批改/撤销
        public const int HoldList_Send_HoldInfo = 1047;   //持仓查询界面 双击打开平仓      
        public const int GuaDanList_Send_GuaDanInfo = 1048; //挂单查询界面 双击打开批改/撤销
        public const int Received_OrderResponseInfo = 1049; // 收到委托响应
        public const int FillList_Send_FillDetailInfo = 1050; //成交查询界面 双击打开批改/撤销  

        /// <summary>
        /// Cancel codes come per market as a single-cancel and a cancel-all value. The first two
        /// markets interleave (futures 1051/1053, HK 1052/1054), but later ones are scattered: KRX
        /// 1234/1235, SGXQ 1254/1255, and INE has only a cancel-all at 1238.
        /// </summary>
        public const int OrderList_Send_CancelInfoFutures = 1051; //委托查询界面 双击打开批撤销
        public const int OrderList_Send_CancelInfoStockHK = 1052; //委托查询界面 双击打开批撤销
        public const int OrderList_Send_CancelInfoFuturesAll = 1053; //委托查询界面 撤销全部
        public const int OrderList_Send_CancelInfoStockHKAll = 1054; //委托查询界面 撤销全部
        public const int OrderList_Send_CancelInfoKRX = 1234; //委托查询界面 双击打开批撤销
        public const int OrderList_Send_CancelInfoStockKRXAll = 1235; //委托查询界面 撤销全部
        public const int OrderList_Send_CancelInfoSGXQ = 1254;
        public const int OrderList_Send_CancelInfoStockSGXQAll = 1255;
        public const int OrderList_Send_CancelInfoINEAll = 1238; //委托查询界面 INE撤销全部

        /// <summary>
        /// For ASX the cancel-all value 1265 is lower than the single-cancel value 1269. The
        /// generic stock pair below also runs backwards, with single at 1271 and all at 1270. The
        /// larger number therefore does not mark the all variant.
        /// </summary>
        public const int OrderList_Send_CancelInfoASX = 1269;
        public const int OrderList_Send_CancelInfoStockASXAll = 1265;
        public const int OrderList_Send_CancelInfoStock = 1271;//添加按股票单笔撤单则查询未完成和查询委托都发生改变
        public const int OrderList_Send_CancelInfoStockAll = 1270;//添加按股票单笔撤单则查询未完成和查询委托都发生改变

        /// <summary>
        /// 期货交易消息定义
        /// </summary>
        public const int TradeFutures_Send_OrderInfo = 1055; //期货交易界面买卖下单
        public const int TradeFutures_Send_OpenAccountSearch = 1056;  //开启期货交易资金信息查询
        public const int TradeFutures_Send_OpenHoldSearch = 1057;  //开启期货交易持仓查询
        public const int TradeFutures_Send_OpenFillSearch = 1058;  //开启期货交易成交查询
        public const int TradeFutures_Send_OpenGuaDanSearch = 1059; //开启期货交易挂单查询
        public const int TradeFutures_Send_OpenOrderSearch = 1060;  //开启期货交易委托查询

        /// <summary>
        /// These open trading windows from the futures and HK lists. The A-share and US openers are
        /// 1069 and 1093, further down.
        /// </summary>
        public const int FuturesList_Send_OpenTradeFutures = 1061; //期货行情界面开启期货交易界面
        public const int StockHKList_Send_OpenTradeStockHK = 1062; //港股行情界面开启期货交易界面

        /// <summary>
        /// 1063 goes from login to the main window, and 1064, one above it, reports that the
        /// display has finished loading.
        /// </summary>
        public const int SystemLogin_Send_InitFormMainDisplay = 1063;  //系统登录功能实现向主窗口发送界面显示消息
        public const int FormMain_Send_InitFormMainDisplayEnd = 1064; //主窗口显示加载完成

        /// <summary>
        /// Modify and Search codes come in pairs that pass an order between the entry and query
        /// views. HK uses 1065/1066 and futures 1067/1068. The A-share pair is split as 1080 and
        /// 1070, and the US pair is 1134/1135.
        /// </summary>
        public const int ModifyStockHK_Send_ModifyInfo = 1065;  //批改填单界面发送数据给查询
        public const int SearchStockHK_Send_ModifyInfo = 1066;  //查询改单发送数据给填单
        public const int ModifyFutures_Send_ModifyInfo = 1067; //改
        public const int SearchFutures_Send_ModifyInfo = 1068; //查

        /// <summary>
        /// The A-share block opens with the list-to-trade code 1069 and keeps the HK and futures
        /// layout from 1071: order, then account, hold, fill, GuaDan and order searches.
        /// </summary>
        public const int StockCNList_Send_OpenTradeStockCN = 1069; //A股行情界面开启A股交易界面
        public const int SearchStockCN_Send_ModifyInfo = 1070;  //查询A股交易批改发送数据给填单
        public const int TradeStockCN_Send_OrderInfo = 1071; // A股交易界面买卖下单
        public const int TradeStockCN_Send_OpenAccountSearch = 1072; //开启A股交易资金查询
        public const int TradeStockCN_Send_OpenHoldSearch = 1073; //开启A股交易持仓查询
        public const int TradeStockCN_Send_OpenFillSearch = 1074;  //开启A股交易成交查询
        public const int TradeStockCN_Send_OpenGuaDanSearch = 1075; //开启A股交易挂单查询
        public const int TradeStockCN_Send_OpenOrderSearch = 1076; //开启A股交易委托查询

        public const int AddList_Send_SelfDefine_Ok = 1077; //自选更新
        public const int OrderList_Send_CancelInfoStockCN = 1078;  //A股委托批量撤单
        public const int OrderList_Send_CancelInfoStockCNAll = 1079;  //委托查询界面 撤销全部
        public const int ModifyStockCN_Send_ModifyInfo = 1080;  //A股交易批改发送数据给查询

        public const int SelfList_Send_OpenTrade = 1081;  //自选市场打开交易界面

        public const int ModifyPWD = 1082;  //修改交易密码

        public const int MainForm_SendKey = 1083;  //主窗口向忙时查询发送Key

        /// <summary>
        /// The whole-position variant 1180 is numbered far from 1113. Fields here are grouped by
        /// topic, not by value.
        /// </summary>
        public const int HoldFutures_Send_Message_OpenYingSunSet = 1113; //期货持仓窗口打开止损止盈设置框
        public const int HoldFutures_Send_Message_OpenYingSunSetWhole = 1180; //期货持仓窗口打开整体止损止盈设置框

        public const int HoldFutures_Send_Message_ModifyYingSunSet = 1114; //期货持仓窗口修改止损止盈设置
        public const int HoldFutures_Send_Message_DelYingSunSet = 1115; //期货持仓窗口删除止损止盈设置

        /// <summary>
        /// The hold, fill, order and account refresh groups each list HK, futures, CN and AM as
        /// consecutive values (1116–1119, 1120–1123, 1101–1104, 1108–1111). The FuturesInner member
        /// of each group is placed apart, in 1130–1133.
        /// </summary>
        public const int HoldSearch_Send_FrushInfoStockHK = 1116;//港股持仓查询刷新
        public const int HoldSearch_Send_FrushInfoFutures = 1117;//期货持仓查询刷新
        public const int HoldSearch_Send_FrushInfoStockCN = 1118;//沪股通持仓查询刷新
        public const int HoldSearch_Send_FrushInfoStockAM = 1119;//美股持仓查询刷新
        public const int HoldSearch_Send_FrushInfoFuturesInner = 1131;//期货持仓查询刷新

        public const int FillSearch_Send_FrushInfoStockHK = 1120;//港股成交查询刷新
        public const int FillSearch_Send_FrushInfoFutures = 1121;//期货成交查询刷新
        public const int FillSearch_Send_FrushInfoStockCN = 1122;//沪股通成交查询刷新
        public const int FillSearch_Send_FrushInfoStockAM = 1123;//美股成交查询刷新
        public const int FillSearch_Send_FrushInfoFuturesInner = 1132;//期货成交查询刷新

        public const int OrderFutures_Send_Message_OpenConditionSet = 1124; //期货交易窗口打开条件单

        public const int OrderFutures_Send_Message_ModifyConditionSet = 1125; //期货交易窗口修改条件单
        public const int OrderFutures_Send_Message_DelConditionSet = 1126; //期货交易窗口删除条件单

        public const int ConditionSet_Send_Message_Set = 1127; //条件单修改监听设置

        /// <summary>
        /// This code is const at 1129, while SystemLoginFuturesInner at 1128 just below is static
        /// int. Only 1129 can be a switch case label.
        /// </summary>
        public const int TradeFuturesInner_Send_OrderInfo = 1129; //期货交易界面买卖下单

        public static int SystemLoginFuturesInner = 1128; //期货内盘系统登录

        public const int OrderList_Send_FrushInfoStockHK = 1101; //委托查询刷新
        public const int OrderList_Send_FrushInfoFutures = 1102; //委托查询刷新
        public const int OrderList_Send_FrushInfoStockCN = 1103; //委托查询刷新
        public const int OrderList_Send_FrushInfoStockAM = 1104; //委托查询刷新
        public const int OrderList_Send_FrushInfoFuturesInner = 1130; //委托查询刷新

        /// <summary>
        /// 1105–1107 open K-line, tick and minute views. ActionCodeInfo orders them differently:
        /// PicKLine 007, PicMinute 008, PicTick 009. Matching the two sets by offset would pair
        /// minute with tick.
        /// </summary>
        public const int Market_Send_Message_OpenPicKLine = 1105; //行情打开查看详细k线
        public const int Market_Send_Message_OpenPicTicks = 1106; //行情打开查看tick图
        public const int Market_Send_Message_OpenPicMinute = 1107; //行情打开查看分时图

        public const int AccountSearch_Send_FrushInfoStockHK = 1108;//资金查询刷新
        public const int AccountSearch_Send_FrushInfoFutures = 1109;//资金查询刷新
        public const int AccountSearch_Send_FrushInfoStockCN = 1110;//资金查询刷新
        public const int AccountSearch_Send_FrushInfoStockAM = 1111;//资金查询刷新
        public const int AccountSearch_Send_FrushInfoFuturesInner = 1133;//资金查询刷新

        public const int YingSunSet_Send_Message_Set = 1112; //期货内盘即时行情更新止损止盈

        public const int ModifyStockAM_Send_ModifyInfo = 1134;  //批改填单界面发送数据给查询
        public const int SearchStockAM_Send_ModifyInfo = 1135;  //查询改单发送数据给填单

        public const int DragOrder_Send_OrderInfo = 1085;  //拖动市场下单
        public const int DragOrder_Send_OrderYinSunInfo = 1210; //拖动内盘止损单

        /// <summary>
        /// Drag cancel codes run HK 1086, CN 1087, futures 1088, then AM 1136 and FuturesInner 1137
        /// further along. The drag stop order at 1210 stands apart from both.
        /// </summary>
        public const int DragOrder_Send_CancelInfoStockHK = 1086; //批撤单
        public const int DragOrder_Send_CancelInfoStockCN = 1087;  //批撤单
        public const int DragOrder_Send_CancelInfoStockAM = 1136;  //批撤单   
        public const int DragOrder_Send_CancelInfoFutures = 1088;  //批撤单
        public const int DragOrder_Send_CancelInfoFuturesInner = 1137;  //批撤单

        public const int Pingcang_Send_OrderInfo = 1089;  //交易盘口市场平仓

        /// <summary>
        /// The FuturesCN group has a search-to-entry code and both cancel codes, 1090–1092, but no
        /// Modify code of its own.
        /// </summary>
        public const int SearchFuturesCN_Send_ModifyInfo = 1090; //查询改单发送数据给填单
        public const int OrderList_Send_CancelInfoFuturesCN = 1091; //委托查询界面 批量撤销
        public const int OrderList_Send_CancelInfoFuturesCNAll = 1092; //委托查询界面 撤销全部

        /// <summary>
        /// Although the order code is listed first in the US block, its value 1096 comes after the
        /// two cancel codes 1094/1095.
        /// </summary>
        public const int StockAMList_Send_OpenTradeStockAM = 1093;  //美股行情界面开启美股交易界面
        public const int TradeStockAM_Send_OrderInfo = 1096;  //美股交易界面买卖下单
        public const int OrderList_Send_CancelInfoStockAM = 1094;  //美股委托批量撤单
        public const int OrderList_Send_CancelInfoStockAMAll = 1095;  //委托查询界面 撤销全部

        public const int ChaoDan_Send_OrderInfo = 1138;  //超短
        public const int ChaoDan_Send_CancelInfoFutures = 1139;  //面撤
        public const int ChaoDan_Send_DelYingSunFutures = 1140;  //删止损止盈

        public const int StrategyDanTui_Send_UpdateStatus = 1141;  //策略单腿功能状态修改
        public const int StrategyDanTui_Send_ZhuiDan = 1142;  //追单
        public const int StrategyDanTui_Send_PingZhuDong = 1143;  //主动平仓
        public const int StrategyDanTui_Send_DelDanTuiWin = 1144;  //删除单腿操作

        public const int SelfMarket_Send_StockInfo = 1097;  //自选商品市场选中行向下单界面发送选中的合约
        public const int Search_Send_ActiveWinInfo = 1098;  //激活资金查询或忙时查询或持仓查询或成交查询向统一界面发送信息
        public const int Common_ActiveForm = 1145;  //激活程序中已打开的业务界面
        public const int Common_ActiveSearchTab = 1146;  //激活查询界面中的指定标签

        public const int SelectMarket_Send_StockInfo = 1099;  //选择商品市场选中行
        public const int Common_SynchroForm = 1147;  //伴随同步
        public const int Common_SynchroFormByStockInfo = 1148;  //伴随同步通知
        public const int TestNetSpeed_ServerChange = 1149;  //测试服务器速度切换服务器

        /// <summary>
        /// The transfer pair runs request 1100 and data 1159. The DepositGoods pair below is
        /// reversed, with its request 1161 above its data reply 1160.
        /// </summary>
        public const int TransferMoney_Send_RequestInfo = 1100;  //转账窗体向查询界面发送查询
        public const int TransferMoney_Send_DataListInfo = 1159;  //查询界面向转账界面发送数据

        public const int DepositGoods_Send_RequestInfo = 1161;  //理财窗体向查询界面发送查询
        public const int DepositGoods_Send_DataListInfo = 1160;  //查询界面向理财界面发送数据

        public const int OrderList_Send_CancelInfoStrategy = 1150;  //策略委托批量撤单
        public const int OrderList_Send_CancelInfoStrategyAll = 1151;  //委托查询界面 撤销全部

        public const int ModifyStrategy_Send_ModifyInfo = 1152;  //查询过来的改单变成下单界面
        public const int SearchStrategy_Send_ModifyInfo = 1153;  //查询改单发送数据给填单

        public const int MarketFiveList_Send_Info = 1154;  //基准市场选中的订阅号
        public const int Common_Send_ExitInfo = 1155;  //客户端退出向主程序发exit

        public const int SelfDefineManage_Send_OrderInfo = 1156;  //添加行情卡片组合
        public const int SelfDefineManage_Send_ClearCurrentInfo = 1157;  //删除当前行情组合
        public const int MarketSelfList_Send_UpdataMenuItem = 1158;  //删除行情组合后更新菜单

        public const int Common_Send_ConditionSetInfo = 1162;  //下单界面发送条件单数据
        public const int ContractList_Send_StockInfo = 1163;  //合约属性查询向下单界面发送选中合约
        public const int Common_Send_ViewTenMarket = 1164;  //期货十档显示与隐藏，与下单界面榜一价检查时保持同步

        public const int Login_Send_LoadLayOut = 1165;  //登录界面打开主窗口后，向主窗口发送消息，设置界面初始化    
        public const int MainForm_Send_FillOrder = 1166;  //主窗口，量调成交发送的消息

        /// <summary>
        /// LightningHang codes are spread across the class: 1167, 1168, 1173, 1174 and 1182 here,
        /// plus 1216, 1217, 1237 and 1256 further down. Finding all of them requires a search by
        /// name.
        /// </summary>
        public const int LightningHang_Send_OrderInfo = 1167;//客户端插入闪电下单
        public const int LightningHang_Send_CancelSelStock = 1168;//客户端从港股指定开株行插入策略挂单
        public const int LightningHang_Send_CancelInfoStockHKbyCode = 1173;//客户端港股指定撤闪电下单
        public const int LightningHang_Send_CancelInfoStockAMbyCode = 1174;//客户端美股指定撤闪电下单
        public const int LightningHang_Send_CancelInfoStockCNbyCode = 1182;//客户端A股指定撤闪电下单
        public const int Common_SynchroStockInfo = 1169;  //同步多个SynchroStockInfo通知其中某个业务界面打开某个品种
        public const int Common_SynchroFollowPrice = 1172;  //业务窗体点击五档价来通知跟价窗体跟价
        /// <summary>
        /// 1219 and 1220 are listed between 1172 and 1175, but numerically they follow the spot
        /// cancel-all at 1218.
        /// </summary>
        public const int Common_Send_FillOrderInfo = 1219;  //客户端接收成交发送消息
        public const int Common_Send_StockInfo = 1220;  //选中合约后，向下单界面发送选中合约
        public const int Common_ClearStockInfo = 1175;  //行情界面隐藏订阅时，清除合约后，向下单界面发送显示合约，

        public const int XiaDanNumSet_Send_list = 1170;  //下单界面下单数量
        public const int Pic_Form_Closed = 1171;  //图形窗体已经关闭

        public const int Common_ShowHide_Plate_MainMenu = 1176;  //隐藏或显示套牌设置界面的互动属性菜单
        public const int FormTradeStockCN_Exchange_Changed = 1177;  //优化下单界面多次重复刷新界面
        public const int Common_OutOfMemoryException = 1178;  //显示OutOfMemoryException提示
        public const int Fresh_Button_Reset = 1179;  //重置刷新按钮图片
        public const int Common_SwitchSynchroForm = 1181;  //切换为业务界面，配合伴随，均配合后通知伴随
        public const int Common_Send_ExitToLoginInfo = 1183;  //退出到登录界面

        /// <summary>
        /// 1197–1201 continue right after the stock loading range, which ended at 1196.
        /// </summary>
        public const int Common_LogException = 1197;  //客户端日志错误之后传出
        public const int Column_Head_Changed = 1198;  //当自选中列头变化时传出
        public const int Search_History_Fill = 1199;  //成交查询按照历史查询成交时发送
        public const int ShowStockHKNewsDetail = 1200;  //开启港股新闻详情forms
        public const int Strategy_Set = 1201;  //策略自动平仓止损止盈设置

        //0_31390:<系统连接中断>
        //0_31391:<请检查网络是否正常, 程序将在五秒钟后自动重连>
        //0_31392:<期货连接中断>
        //0_31393:<连接恢复可收到最新行情>
        public const int WarningInfo_StockConnect = 1202; 
        /// <summary>
        /// The four connection warnings take the consecutive values 1202–1205.
        /// </summary>
        public const int WarningInfo_FutuesConnect = 1203;
        public const int WarningInfo_TradeConnect = 1204;
        public const int WarningInfo_AllServerConnect = 1205;

        public const int Strategy_Delete = 1206;  //刷新下单参数用于刷新策略交易界面

        public const int TradeStrategy_Send_OrderInfo = 1207;  //策略交易界面买卖下单

        /// <summary>
        /// A success/failure pair like the loading codes, with failure one above success.
        /// </summary>
        public const int FuturesInner_LoginSuccess = 1208;  //登录内盘成功
        public const int FuturesInner_LoginFail = 1209;  //登录内盘失败

        public const int TradeSpot_Send_OrderInfo = 1211;  //现货交易界面买卖下单

        /// <summary>
        /// Like SystemLogin (1003) and SystemLoginFuturesInner (1128), this login code is static
        /// int, while the spot codes around it are const.
        /// </summary>
        public static int SystemLogin_Spot = 1212;  //现货登录成功

        /// <summary>
        /// The spot single cancel 1213 and cancel-all 1218 are not adjacent; refresh 1214 and codes
        /// 1215–1217 sit between them.
        /// </summary>
        public const int OrderList_Send_CancelInfoSpot = 1213;  //现货委托批量撤单
        public const int OrderList_Send_FrushInfoSpot = 1214;  //现货委托刷新
        public const int OrderList_Send_CancelInfoSpotAll = 1218;  //现货委托批量撤销

        public const int MinuteChart_Send_SelectConditionOrder = 1215; //拿条件单行情最新价
        public const int LightningHang_Send_CancelSelInnerStock = 1216;//客户端从港股指定开株行插入策略挂单
        public const int LightningHang_Send_CancelSelSpotStock = 1217;//客户端从港股指定开株行插入策略挂单

        /// <summary>
        /// These two fields share a comment but not a value: 1221 and 1222.
        /// </summary>
        public const int Common_Switch_Account = 1221;// 切换下单账号
        public const int Common_LoginAccount_Click = 1222;// 切换下单账号

        public const int FormToolBox_Send_MenuItem = 1223;//功能盒子或状态条窗体向主窗体发送功能

        public const int Strategy_Send_CheckData = 1224;// 策略设置检查报价状态

        public const int Common_ShowForm = 1225;//需要设置为客户端最大化时显示的窗体

        public const int Strategy_SelectedOrderByDetailWeiTuoInfo = 1226;//策略单腿功能点击批改检查查询后展示界面
        /// <summary>
        /// Limit and market top-up orders have separate codes, 1227 and 1228.
        /// </summary>
        public const int Strategy_ManualComplementOrder_Limit = 1227;//策略单腿功能市价限价补单
        public const int Strategy_ManualComplementOrder_Market = 1228;//策略单腿功能市价限价补单

        /// <summary>
        /// The strategy server codes 1229–1233 run consecutively despite the blank lines between
        /// them.
        /// </summary>
        public const int Strategy_Switch_Server = 1229;//策略切换服务器

        public const int Strategy_Load_Data = 1230;//策略数据刷新

        public const int Strategy_Load_ReLoadList = 1231;//策略重新加载合约

        public const int Strategy_Server_Init = 1232;//策略webService初始化

        public const int Strategy_User_LogOut = 1233;//策略重新登录退出


        public const int LightningHang_Send_CancelInfoStockKRXbyCode = 1237;//客户端KRX闪电下单

        public const int Common_SystemFileNotFindException = 1239;

        public const int RequestSearchDaySettleReport = 1240;//查询结算报告
        public const int LoadServerDataFail = 1241;//主程序显示加载数据失败

        public const int Common_Direct_Close = 1242;//直接关闭 不提示

        public const int Common_OpenFormOBS = 1243;

        public const int Common_SendApply = 1244;//开户申请

        public const int Common_MarketModeChg = 1245;//市场报价状态改变

        public const int Common_ConnectNewsSever = 1246;//市场连接环球新闻pro成功后初始化filterform控件的高度

        public const int Common_ZDSwitchMenu_Click = 1247;//自动切换菜单

        /// <summary>
        /// 9001 and 9002 are the highest values in the class and stand apart from every other
        /// range. The next field returns to 1248.
        /// </summary>
        public const int Common_Default_Type_1 = 9001;//普通客户端默认样式设置[主题]
        public const int Common_Default_Type_2 = 9002;//普通客户端默认样式设置[字体大小]

        public const int Common_BTBConfirm = 1248;//确认下单向查询发送

        public const int Open_Server_Connect = 1249; //错误提示信息弹出

        public const int Common_ZDSwitchTitleMenu_Click = 1250;//自动切换标题菜单

        public const int Common_ZDSwitchButtonMenu_Click = 1251;//自动切换标题菜单

        public const int Common_ZDSwitchTitleToolMenu_Click = 1252; //自动切换标题菜单_工具菜单

        public const int Common_ZDSwitchRcmdMode = 1253;//自动切换智能报价模式

        public const int LightningHang_Send_CancelInfoStockSGXQbyCode = 1256;//客户端SGX闪电下单

        /// <summary>
        /// The market maker place, modify and cancel codes are 1257–1259 in that order.
        /// </summary>
        public const int MarketMaker_PlaceOrder = 1257;//做市商报价
        public const int MarketMaker_ModifyOrder = 1258;//做市商改价

        public const int MarketMaker_CancelOrder = 1259;//做市商撤单

        public const int TradeMode_Close = 1260;//撤销交易所最优价格模式、交易所最优价格
        /// <summary>
        /// The three connection-window codes 1262–1264 are consecutive and follow 1261, which is
        /// declared back in the market section.
        /// </summary>
        public const int FormConnectMarketServer = 1262;//关闭FormConnect 行情服务器窗口传入1
        public const int FormConnertFuturesServer = 1263;//关闭FormTradeConnert 期货服务器窗口传入1
        public const int FormConnertTradeServer = 1264;//关闭FormTradeConnert 交易服务器窗口传入1

        /// <summary>
        /// DealerLoginOk and DealerLoginFront are static int at 2156/2157, while the dealer codes
        /// 2158–2160 below are const. This range is separate from both the 2001–2030 chart codes
        /// and the 3000s.
        /// </summary>
        public static int DealerLoginOk = 2156;
        public static int DealerLoginFront = 2157;

        public const int LoadTradeData_Send_DealerLockUser = 2158; //交易下拉框获取焦点
        public const int LoadTradeData_Send_DealerUnLockUser = 2159; //交易下拉框失去焦点
        public const int DealerSearch_Send_FreshInfo = 2160;  //枚举查询加载数据

        /// <summary>
        /// 1236 fills the slot between the KRX cancel codes 1234/1235 and the KRX flash cancel at
        /// 1237.
        /// </summary>
        public const int SearchStockKRX_Send_ModifyInfo = 1236;  //查询修改单发送数据给填单

        //小图发往大图消息
        public static int Pic_Mess_Type_KeyPress = 2001;
        /// <summary>
        /// 2001–2004 are static int and are read through the field at run time, while the codes
        /// from 2005 on are const. The two runs are contiguous.
        /// </summary>
        public static int Pic_Mess_Type_SelectedFrom = 2002;
        public static int Pic_Mess_Type_KeyEsc = 2003;
        public static int Pic_Mess_Type_KeyEnter = 2004;

        /// <summary>
        /// 2005–2030 run without gaps, though the prefixes vary between TYP_, TYPE_ and SET_. The
        /// prefix therefore does not mark a sub-range.
        /// </summary>
        public const int TYP_KLINE_INFO = 2005;
        public const int TYP_UPDATE_MARKET = 2006;
        public const int TYP_CHANGE_KTYPE = 2007;
        public const int TYP_SEND_MESSAGE_FROM_SUB = 2008;
        public const int TYP_SEND_MESSAGE_FROM_SUB_CLICK = 2009;
        public const int TYP_SEND_MESSAGE_FROM_MAIN = 2010;
        public const int TYP_SEND_MESSAGE_FROM_YCLOSE = 2011;
        public const int TYP_SET_STYLE = 2012; 
        public const int TYP_SEND_MESSAGE_SOKET_ERROR = 2013;
        public const int TYP_SEND_MESSAGE_REFRESH_DATA = 2014;
        public const int TYP_SEND_MESSAGE_SOKET_RECONNECT = 2015;
        public const int TYP_SEND_MESSAGE_WIN_SIZE_CHANGED= 2016;
        public const int TYP_SEND_MESSAGE_SHOW_PRICE = 2017;
        public const int TYP_SEND_ERROR_SERVER_CONNECT = 2018;
        public const int TYP_SEND_MESSAGE_KEY_DOWN = 2019;
        public const int TYP_SEND_MESSAGE_SWICTH_CONTRACT = 2020;
        public const int TYP_SEND_MESSAGE_SAVE_LAYOUT = 2021;
        public const int TYP_SEND_MESSAGE_UPDATE_ALARM = 2022;
        public const int TYP_SEND_MESSAGE_VIEW_TIME_BY_ALARM = 2023;
        public const int TYP_SEND_MESSAGE_FORM_SELECTED = 2024;
        public const int TYPE_SEND_MESSAGE_KEY_PRESS = 2025;
        public const int TYPE_SEND_MESSAGE_AskMarket = 2026;
        public const int TYPE_SEND_MESSAGE_Attach = 2027;
        public const int TYPE_SEND_MESSAGE_LastPrice = 2028;
        public const int TYPE_SNED_MESSAGE_FORMCLOSED = 2029;
        public const int SET_Default_STYLE = 2030; 

        /// <summary>
        /// 3001–3019 are contiguous. 3001–3007 mix fill, broadcast and bank-card codes, and from
        /// 3008 onward come paging and dragging codes for the K-line, minute and tick views.
        /// </summary>
        public const int REQ_FILLEDLIST = 3001;
        public const int TRADE_UPDATE_MAX_ORDER_QUANTITY = 3002; //通广播通知策略窗体，之前经过主窗体中转，再由主窗体通知，被
        public const int TRADE_ADD_BANKCARD = 3003;   //添加转账卡
        public const int TransferMoney_BankCard_RequestInfo = 3004;  //添加转账卡查询数据返回
        public const int TransferMoney_BOC_RequestInfo = 3005;  //添加转账卡查询数据返回
        public const int TransferMoney_BankCardDel_RequestInfo = 3006;  //删除转账卡查询数据返回
        public const int TRADE_UPDATE_DEFAULT_PARAM = 3007; //通广播通知策略窗体，之前经过主窗体中转，再由主窗体通知，被
        public const int KLINE_PAGUP = 3008;
        public const int KLINE_PAGDO = 3009;


        /// <summary>
        /// Each paging or drag pair puts up first and down one above it, e.g. minute paging up is
        /// 3010 and down is 3011. KLINE_PAGUP/PAGDO at 3008/3009 follow the same order.
        /// </summary>
        public const int TYPE_SEND_MINUTE_PAGUP = 3010;
        public const int TYPE_SEND_MINUTE_PAGEDOWN = 3011;

        public const int TYPE_SEND_PICTICKS_PAGUP = 3012;
        public const int TYPE_SEND_PICTICKS_PAGEDOWN = 3013;

        public const int TYPE_SEND_FORMKLINE_DRAGUP = 3014;
        public const int TYPE_SEND_FORMKLINE_DRAGDOWN = 3015;

        public const int TYPE_SEND_FORMMINUTE_DRAGUP = 3016;
        public const int TYPE_SEND_FORMMINUTE_DRAGDOWN = 3017;

        public const int TYPE_SEND_FORMTICK_DRAGUP = 3018;
        public const int TYPE_SEND_FORMTICK_DRAGDOWN = 3019;

        /// <summary>
        /// A nested static class keeps the order-list loading keys in their own 5000 range. Callers
        /// reach them through InfoType.Order_MessageKey.
        /// </summary>
        public static class Order_MessageKey
        {
            public const int Order_LoadAllOrderList_Futures = 5001;
            public const int Order_LoadAllOrderList_Stock = 5002;
        }
    }
}
