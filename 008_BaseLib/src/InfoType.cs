/*
 * Holds the integer codes carried in InfoData.InfoType, grouped loosely by number range. The 1000s
 * cover connection, login, data loading and window notices. The 2000s hold chart messages and the
 * dealer group, the 3000s list, paging and drag requests, the nested Order_MessageKey the 5000s,
 * and 9001 and 9002 defaults. A sender puts one of these numbers in InfoData and a receiver
 * compares against these members, so the number alone identifies a message. Many names share one
 * value, and some members are static fields rather than constants; both limit how a receiver can
 * branch on them.
 */
namespace BaseLib
{
    public partial class InfoType
    {
        /// <summary>
        /// The members up to LoadContractMiddle are static fields, not constants: they can't be
        /// switch case labels, so receivers must test them with ==, and any code may reassign them
        /// at run time.
        /// </summary>
        public static int ConnectOk = 1000;
        public static int ConnectFail = 1001;
        /// <summary>
        /// No member here takes 1002; otherwise the codes run on from 1000.
        /// </summary>
        public static int SystemLogin = 1003;
        public static int LoginOk = 1004;
        public static int LoginFail = 1005;
        public static int SystemExit = 1006;
        public static int ChangeLanguage = 1007;
        public static int LoadDataEnd = 1008;
        /// <summary>
        /// From here to LoadOrderFail, each load step has its Ok code on an odd number and its Fail
        /// on the next even one, e.g. LoadTradeTimeOk 1009 and LoadTradeTimeFail 1010.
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
        public static int LoginRid = 1035;
        public static int LoginMult = 1036;
        public static int LoadContractMiddle = 1037;
        /// <summary>
        /// From here most members are const and usable as case labels. Two names with one value
        /// can't both be labels in the same switch, and since a message carries only the number, a
        /// receiver can't tell such names apart.
        /// </summary>
        public const int MarketList_Init_InfoHandler_Ok = 1038;
        public const int MarketList_Send_StockInfo = 1039;
        /// <summary>
        /// The TradeStockHK codes 1040 to 1045 run order, then account, hold, fill, GuaDan and
        /// order searches; TradeFutures (1055 to 1060) and TradeStockCN (1071 to 1076) keep that
        /// same order.
        /// </summary>
        public const int TradeStockHK_Send_OrderInfo = 1040;
        public const int TradeStockHK_Send_OpenAccountSearch = 1041;
        public const int TradeStockHK_Send_OpenHoldSearch = 1042;
        public const int TradeStockHK_Send_OpenFillSearch = 1043;
        public const int TradeStockHK_Send_OpenGuaDanSearch = 1044;
        public const int TradeStockHK_Send_OpenOrderSearch = 1045;

        public const int OrderList_Send_OrderInfo = 1046;
        public const int HoldList_Send_HoldInfo = 1047;
        public const int GuaDanList_Send_GuaDanInfo = 1048;
        public const int Received_OrderResponseInfo = 1049;
        public const int FillList_Send_FillDetailInfo = 1050;

        /// <summary>
        /// Cancel codes come as a plain one and an All variant per market: the Futures (1051/1053)
        /// and StockHK (1052/1054) pairs interleave, while StockCN takes 1078/1079.
        /// </summary>
        public const int OrderList_Send_CancelInfoFutures = 1051;
        public const int OrderList_Send_CancelInfoStockHK = 1052;
        public const int OrderList_Send_CancelInfoFuturesAll = 1053;
        public const int OrderList_Send_CancelInfoStockHKAll = 1054;
        public const int TradeFutures_Send_OrderInfo = 1055;
        public const int TradeFutures_Send_OpenAccountSearch = 1056;
        public const int TradeFutures_Send_OpenHoldSearch = 1057;
        public const int TradeFutures_Send_OpenFillSearch = 1058;
        public const int TradeFutures_Send_OpenGuaDanSearch = 1059;
        public const int TradeFutures_Send_OpenOrderSearch = 1060;
        public const int FuturesList_Send_OpenTradeFutures = 1061;
        public const int StockHKList_Send_OpenTradeStockHK = 1062;
        public const int SystemLogin_Send_InitFormMainDisplay = 1063;
        public const int FormMain_Send_InitFormMainDisplayEnd = 1064;
        public const int ModifyStockHK_Send_ModifyInfo = 1065;
        public const int SearchStockHK_Send_ModifyInfo = 1066;
        public const int ModifyFutures_Send_ModifyInfo = 1067;
        public const int SearchFutures_Send_ModifyInfo = 1068;
        public const int StockCNList_Send_OpenTradeStockCN = 1069;
        public const int SearchStockCN_Send_ModifyInfo = 1070;
        public const int TradeStockCN_Send_OrderInfo = 1071;
        public const int TradeStockCN_Send_OpenAccountSearch = 1072;
        public const int TradeStockCN_Send_OpenHoldSearch = 1073;
        public const int TradeStockCN_Send_OpenFillSearch = 1074;
        public const int TradeStockCN_Send_OpenGuaDanSearch = 1075;
        public const int TradeStockCN_Send_OpenOrderSearch = 1076;
        public const int AddList_Send_SelfDefine_Ok = 1077;
        public const int OrderList_Send_CancelInfoStockCN = 1078;
        public const int OrderList_Send_CancelInfoStockCNAll = 1079;
        public const int ModifyStockCN_Send_ModifyInfo = 1080;

        /// <summary>
        /// The dealer codes 2156 to 2160 sit inside the 1000s block by position only, and the first
        /// two are static; the 1000s numbering resumes at 1081 below.
        /// </summary>
        public static int DealerLoginOk = 2156;
        public static int DealerLoginFront = 2157;
        public const int LoadTradeData_Send_DealerLockUser = 2158;
        public const int LoadTradeData_Send_DealerUnLockUser = 2159;
        public const int DealerSearch_Send_FreshInfo = 2160;

        public const int SelfList_Send_OpenTrade = 1081;


        public const int ModifyPWD = 1082;


        /// <summary>
        /// SystemLoginFuturesInner fills 1128, between 1127 and 1129 further down. The codes from
        /// 1184 continue after Common_Send_ExitToLoginInfo (1183) and put Ok on the even number and
        /// Fail on the odd one, the reverse of the earlier load pairs.
        /// </summary>
        public static int SystemLoginFuturesInner = 1128;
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
        /// Common_LogException starts a run from 1197 to 1271 in which every member is const except
        /// SystemLogin_Spot.
        /// </summary>
        public const int Common_LogException = 1197;
        public const int Column_Head_Changed = 1198;
        public const int Search_History_Fill = 1199;
        /// <summary>
        /// ShowStockHKNewsDetail shares 1200 with Pic_Mess_Type_ShowNewsDetail.
        /// </summary>
        public const int ShowStockHKNewsDetail = 1200;
        public const int Strategy_Set = 1201;
        public const int WarningInfo_StockConnect = 1202;
        public const int WarningInfo_FutuesConnect = 1203;
        public const int WarningInfo_TradeConnect = 1204;
        public const int WarningInfo_AllServerConnect = 1205;
        public const int Strategy_Delete = 1206;
        public const int TradeStrategy_Send_OrderInfo = 1207;
        public const int FuturesInner_LoginSuccess = 1208;
        public const int FuturesInner_LoginFail = 1209;
        public const int DragOrder_Send_OrderYinSunInfo = 1210;
        public const int TradeSpot_Send_OrderInfo = 1211;
        /// <summary>
        /// The one static member in this const run; a switch over these codes must test it
        /// separately with ==.
        /// </summary>
        public static int SystemLogin_Spot = 1212;
        public const int OrderList_Send_CancelInfoSpot = 1213;
        public const int OrderList_Send_FrushInfoSpot = 1214;
        public const int MinuteChart_Send_SelectConditionOrder = 1215;
        public const int LightningHang_Send_CancelSelInnerStock = 1216;
        public const int LightningHang_Send_CancelSelSpotStock = 1217;
        public const int OrderList_Send_CancelInfoSpotAll = 1218;
        public const int Common_Send_FillOrderInfo = 1219;
        public const int Common_Send_StockInfo = 1220;
        public const int Common_Switch_Account = 1221;
        public const int Common_LoginAccount_Click = 1222;
        public const int FormToolBox_Send_MenuItem = 1223;
        public const int Strategy_Send_CheckData = 1224;
        public const int Common_ShowForm = 1225;
        /// <summary>
        /// 1226 is also LocateStrategyOrder, so a receiver sees one message for both names.
        /// </summary>
        public const int Strategy_SelectedOrderByDetailWeiTuoInfo = 1226;
        public const int Strategy_ManualComplementOrder_Limit = 1227;
        public const int Strategy_ManualComplementOrder_Market = 1228;
        public const int Strategy_Switch_Server = 1229;
        public const int Strategy_Load_Data = 1230;
        public const int Strategy_Load_ReLoadList = 1231;
        public const int Strategy_Server_Init = 1232;
        public const int Strategy_User_LogOut = 1233;

        /// <summary>
        /// 撤单
        /// </summary>
        public const int OrderList_Send_CancelInfoKRX = 1234;
        public const int OrderList_Send_CancelInfoStockKRXAll = 1235;
        public const int SearchStockKRX_Send_ModifyInfo = 1236;
        public const int LightningHang_Send_CancelInfoStockKRXbyCode = 1237;
        /// <summary>
        /// OrderList_Send_CancelInfoINEAll shares 1238 with LightningHang_Send_CancelSelIneStock.
        /// </summary>
        public const int OrderList_Send_CancelInfoINEAll = 1238;
        public const int Common_SystemFileNotFindException = 1239;
        public const int RequestSearchDaySettleReport = 1240;
        /// <summary>
        /// 1241 is also GetServerInfoFail.
        /// </summary>
        public const int LoadServerDataFail = 1241;
        public const int Common_Direct_Close = 1242;
        public const int Common_OpenFormOBS = 1243;
        public const int Common_SendApply = 1244;
        public const int Common_MarketModeChg = 1245;
        public const int Common_ConnectNewsSever = 1246;
        public const int Common_ZDSwitchMenu_Click = 1247;
        public const int Common_BTBConfirm = 1248;
        public const int Open_Server_Connect = 1249;
        public const int Common_ZDSwitchTitleMenu_Click = 1250;
        public const int Common_ZDSwitchButtonMenu_Click = 1251;
        public const int Common_ZDSwitchTitleToolMenu_Click = 1252;
        public const int Common_ZDSwitchRcmdMode = 1253;

        /// <summary>
        /// 撤单
        /// </summary>
        public const int OrderList_Send_CancelInfoSGXQ = 1254;
        public const int OrderList_Send_CancelInfoStockSGXQAll = 1255;
        public const int LightningHang_Send_CancelInfoStockSGXQbyCode = 1256;
        public const int MarketMaker_PlaceOrder = 1257;
        public const int MarketMaker_ModifyOrder = 1258;
        public const int MarketMaker_CancelOrder = 1259;
        public const int TradeMode_Close = 1260;
        public const int Market_ClearSelection = 1261;
        public const int FormConnectMarketServer = 1262;
        public const int FormConnertFuturesServer = 1263;
        public const int FormConnertTradeServer = 1264;
        /// <summary>
        /// The ASX All-cancel takes 1265 and its plain cancel takes 1269, and no member here takes
        /// 1266 to 1268; 1270 and 1271 are the All and plain cancels with no market in the name.
        /// </summary>
        public const int OrderList_Send_CancelInfoStockASXAll = 1265;
        public const int OrderList_Send_CancelInfoASX = 1269;
        public const int OrderList_Send_CancelInfoStockAll = 1270;
        public const int OrderList_Send_CancelInfoStock = 1271;


        /// <summary>
        /// A nested class, so these are written
        /// InfoType.Order_MessageKey.Order_LoadAllOrderList_Futures and so on; no other member uses
        /// the 5000s.
        /// </summary>
        public static class Order_MessageKey
        {
            public const int Order_LoadAllOrderList_Futures = 5001;
            public const int Order_LoadAllOrderList_Stock = 5002;
        }


        /// <summary>
        /// The TYP codes 2005 to 2024 overlap the chart names below: 2005 is also
        /// Pic_Mess_Merket_Change and GetKInfo, and 2006 is also Pic_Mess_Merket_Update and
        /// Pic_Mess_Type_Tick_Action.
        /// </summary>
        public const int TYP_KLINE_INFO = 2005;
        public const int TYP_UPDATE_MARKET = 2006;
        /// <summary>
        /// 2007 has five names in all: this one, Pic_Mess_Klinetype_Change,
        /// Pic_Mess_Type_ChangeStockInfo, PIC_KLINE_TYPE and SendKByKInfo.
        /// </summary>
        public const int TYP_CHANGE_KTYPE = 2007;
        /// <summary>
        /// 2008 and 2009 belong to these two names alone.
        /// </summary>
        public const int TYP_SEND_MESSAGE_FROM_SUB = 2008;
        public const int TYP_SEND_MESSAGE_FROM_SUB_CLICK = 2009;
        /// <summary>
        /// Each value from 2010 to 2017 has three names, this TYP one and two Pic_Mess or Item
        /// names below; for example, 2015 is also Pic_Mess_Type_Zoom_Sub and
        /// Item_Mess_ReConnect_NetWork.
        /// </summary>
        public const int TYP_SEND_MESSAGE_FROM_MAIN = 2010;
        public const int TYP_SEND_MESSAGE_FROM_YCLOSE = 2011;
        public const int TYP_SET_STYLE = 2012;
        public const int TYP_SEND_MESSAGE_SOKET_ERROR = 2013;
        public const int TYP_SEND_MESSAGE_REFRESH_DATA = 2014;
        public const int TYP_SEND_MESSAGE_SOKET_RECONNECT = 2015;
        public const int TYP_SEND_MESSAGE_WIN_SIZE_CHANGED = 2016;
        public const int TYP_SEND_MESSAGE_SHOW_PRICE = 2017;
        public const int TYP_SEND_ERROR_SERVER_CONNECT = 2018;
        /// <summary>
        /// The values 2018 to 2024 have no other name in this class.
        /// </summary>
        public const int TYP_SEND_MESSAGE_KEY_DOWN = 2019;
        public const int TYP_SEND_MESSAGE_SWICTH_CONTRACT = 2020;
        public const int TYP_SEND_MESSAGE_SAVE_LAYOUT = 2021;
        public const int TYP_SEND_MESSAGE_UPDATE_ALARM = 2022;
        public const int TYP_SEND_MESSAGE_VIEW_TIME_BY_ALARM = 2023;
        public const int TYP_SEND_MESSAGE_FORM_SELECTED = 2024;

        /// <summary>
        /// The prefix changes to TYPE here; 2027 is also Pic_Mess_Type_Attach_Contract.
        /// </summary>
        public const int TYPE_SEND_MESSAGE_KEY_PRESS = 2025;
        public const int TYPE_SEND_MESSAGE_AskMarket = 2026;
        public const int TYPE_SEND_MESSAGE_Attach = 2027;
        public const int TYPE_SEND_MESSAGE_LastPrice = 2028;

        /// <summary>
        /// 2029 and 2030 have no other name.
        /// </summary>
        public const int TYPE_SNED_MESSAGE_FORMCLOSED = 2029;
        public const int SET_Default_STYLE = 2030;

        /// <summary>
        /// Codes 2001 to 2004 sit just below the TYP range and are static, so they can't be case
        /// labels either.
        /// </summary>
        public static int Pic_Mess_Type_KeyPress = 2001;
        public static int Pic_Mess_Type_SelectedFrom = 2002;
        public static int Pic_Mess_Type_KeyEsc = 2003;
        public static int Pic_Mess_Type_KeyEnter = 2004;

        /// <summary>
        /// Chart window messages (FormPicKLine, FormPicMinute). The older K-line version and
        /// FormPicTicks write these as numbers: 2005 change instrument, 9001 also, 2006 quote,
        /// 2007 period, 2010 history reply, 2011 previous closes, 2012 colours, 2013 load state,
        /// 2014/2015 main chart larger/smaller, 2016 reset, 2017 order book, 2027 add overlay,
        /// 19 overlay data, 1083 key up, 1179 default parameters. The minute chart's handlers of the
        /// same jobs take the same numbers; 2015 is also the reconnect the servers send, 3010/3011
        /// its page keys, 1200 a news detail. The minute chart takes the period change the program
        /// sends it (ChangeMinuteType) as 2007 and the data refresh after a settlement restart as 2014;
        /// the charts' close notices are the 1171 the main window answers (the tick chart sends 1171,
        /// the K-line's period buttons send 2007 too). Messages no one else names take 2031, 2034, 2035.
        /// </summary>
        public const int Pic_Mess_Merket_Change = 2005;
        /// <summary>
        /// 9001 is also Common_Default_Type_1.
        /// </summary>
        public const int ChangeMarketData = 9001;
        public const int Pic_Mess_Merket_Update = 2006;
        /// <summary>
        /// Adjacent lines often give a second name to one value, as here; a switch may use only one
        /// name of each such pair.
        /// </summary>
        public const int Pic_Mess_Type_Tick_Action = 2006;
        public const int Pic_Mess_Klinetype_Change = 2007;
        public const int Pic_Mess_Type_KLine = 2010;
        public const int Pic_Mess_Type_Min_Action = 2010;
        public const int Pic_Mess_Type_TradeTime = 2011;
        public const int Pic_Mess_Type_YClose = 2011;
        public const int BeginTrading = 2012;
        public const int Item_Mess_ChangeSkin = 2012;
        public const int UpdateKLine = 2013;
        public const int Pic_Mess_Type_PicCreate = 2013;
        public const int Pic_Mess_Type_Zoom_Add = 2014;
        public const int Pic_Mess_Type_Zoom_Sub = 2015;
        public const int Item_Mess_ReConnect_NetWork = 2015;
        public const int Pic_Mess_Type_ResetPic = 2016;
        public const int Item_Mess_ResetNetPic = 2016;
        public const int Pic_Mess_Modify_FiveData = 2017;
        public const int Item_Gold_DigitalEditDeal = 2017;
        public const int Pic_Mess_Type_Attach_Contract = 2027;
        /// <summary>
        /// 19 is the only code below 1000 in this class.
        /// </summary>
        public const int Pic_Mess_Type_KLineAttach = 19;
        /// <summary>
        /// 1083 has three names: these two and MainForm_SendKey.
        /// </summary>
        public const int Pic_Mess_Type_KeyUp = 1083;
        public const int Item_Mess_KeyUp = 1083;
        /// <summary>
        /// 1179 is also Fresh_Button_Reset.
        /// </summary>
        public const int Chart_RestoreToDefaultParam = 1179;
        /// <summary>
        /// 3010 and 3011 are also TYPE_SEND_MINUTE_PAGUP and TYPE_SEND_MINUTE_PAGEDOWN.
        /// </summary>
        public const int Item_Mess_DateKL_Skip = 3010;
        public const int Item_Mess_DateKL_Skip_Next = 3011;
        public const int Pic_Mess_Type_ShowNewsDetail = 1200;
        /// <summary>
        /// No member here takes 2032 or 2033.
        /// </summary>
        public const int Item_Gold_MinutePic = 2031;
        public const int Pic_Mess_Type_ChangeStockInfo = 2007;
        public const int Pic_Mess_Type_RequestMinData = 2014;
        public const int Item_Mess_ReKField = 2034;
        public const int Item_Mess_PreClosePrice = 2035;
        /// <summary>
        /// 1171 has three names: these two and Pic_Form_Closed.
        /// </summary>
        public const int Pic_Mess_Type_CloseFrom = 1171;
        public const int FormClose_DrawCross = 1171;
        public const int PIC_KLINE_TYPE = 2007;

        /// <summary>
        /// MainForm_SendKey shares 1083 with the chart key-up names; no member here takes 1084.
        /// </summary>
        public const int MainForm_SendKey = 1083;
        /// <summary>
        /// The DragOrder codes 1085 to 1088 run order, then StockHK, StockCN and Futures cancels;
        /// its StockAM and FuturesInner cancels come later at 1136 and 1137, and
        /// DragOrder_Send_OrderYinSunInfo is 1210.
        /// </summary>
        public const int DragOrder_Send_OrderInfo = 1085;
        public const int DragOrder_Send_CancelInfoStockHK = 1086;
        public const int DragOrder_Send_CancelInfoStockCN = 1087;
        public const int DragOrder_Send_CancelInfoFutures = 1088;
        public const int Pingcang_Send_OrderInfo = 1089;
        public const int SearchFuturesCN_Send_ModifyInfo = 1090;

        /// <summary>
        /// The FuturesCN cancel pair takes 1091 and 1092, the plain one before All.
        /// </summary>
        public const int OrderList_Send_CancelInfoFuturesCN = 1091;
        public const int OrderList_Send_CancelInfoFuturesCNAll = 1092;
    
        /// <summary>
        /// The StockAM codes are: open trade window 1093, cancels 1094/1095 and order 1096; its
        /// FrushInfo, search and modify codes follow in the blocks below.
        /// </summary>
        public const int StockAMList_Send_OpenTradeStockAM = 1093;
        public const int OrderList_Send_CancelInfoStockAM = 1094;
        public const int OrderList_Send_CancelInfoStockAMAll = 1095;

        public const int TradeStockAM_Send_OrderInfo = 1096;


        public const int SelfMarket_Send_StockInfo = 1097;
        public const int Search_Send_ActiveWinInfo = 1098;


        public const int SelectMarket_Send_StockInfo = 1099;
        public const int TransferMoney_Send_RequestInfo = 1100;

        /// <summary>
        /// The FrushInfo blocks keep one market order (StockHK, Futures, StockCN, StockAM) in
        /// OrderList 1101 to 1104, AccountSearch 1108 to 1111, HoldSearch 1116 to 1119 and
        /// FillSearch 1120 to 1123. FuturesInner's four come later at 1130 to 1133, ordered
        /// OrderList, HoldSearch, FillSearch, AccountSearch.
        /// </summary>
        public const int OrderList_Send_FrushInfoStockHK = 1101;
        public const int OrderList_Send_FrushInfoFutures = 1102;
        public const int OrderList_Send_FrushInfoStockCN = 1103;
        public const int OrderList_Send_FrushInfoStockAM = 1104;

        //KeyOpen
        public const int Market_Send_Message_OpenPicKLine = 1105;
        public const int Market_Send_Message_OpenPicTicks = 1106;
        public const int Market_Send_Message_OpenPicMinute = 1107;

        public const int AccountSearch_Send_FrushInfoStockHK = 1108;
        public const int AccountSearch_Send_FrushInfoFutures = 1109;
        public const int AccountSearch_Send_FrushInfoStockCN = 1110;
        public const int AccountSearch_Send_FrushInfoStockAM = 1111;

        public const int YingSunSet_Send_Message_Set = 1112;//止盈止损设置


        /// <summary>
        /// The HoldFutures YingSun open, modify and delete codes take 1113 to 1115;
        /// OpenYingSunSetWhole is 1180.
        /// </summary>
        public const int HoldFutures_Send_Message_OpenYingSunSet = 1113;
        public const int HoldFutures_Send_Message_ModifyYingSunSet = 1114;
        public const int HoldFutures_Send_Message_DelYingSunSet = 1115;


        public const int HoldSearch_Send_FrushInfoStockHK = 1116;
        public const int HoldSearch_Send_FrushInfoFutures = 1117;
        public const int HoldSearch_Send_FrushInfoStockCN = 1118;
        public const int HoldSearch_Send_FrushInfoStockAM = 1119;

        public const int FillSearch_Send_FrushInfoStockHK = 1120;
        public const int FillSearch_Send_FrushInfoFutures = 1121;
        public const int FillSearch_Send_FrushInfoStockCN = 1122;
        public const int FillSearch_Send_FrushInfoStockAM = 1123;

       

        /// <summary>
        /// The condition codes keep the same open, modify, delete order at 1124 to 1126, with the
        /// set itself at 1127.
        /// </summary>
        public const int OrderFutures_Send_Message_OpenConditionSet = 1124;
        public const int OrderFutures_Send_Message_ModifyConditionSet = 1125;
        public const int OrderFutures_Send_Message_DelConditionSet = 1126;
        public const int ConditionSet_Send_Message_Set = 1127;//条件单下单

        /// <summary>
        /// The FuturesInner codes from 1129 come right after SystemLoginFuturesInner (1128), which
        /// is declared above as a static field.
        /// </summary>
        public const int TradeFuturesInner_Send_OrderInfo = 1129;
        public const int OrderList_Send_FrushInfoFuturesInner = 1130;
        public const int HoldSearch_Send_FrushInfoFuturesInner = 1131;
        public const int FillSearch_Send_FrushInfoFuturesInner = 1132;
        public const int AccountSearch_Send_FrushInfoFuturesInner = 1133;

        public const int ModifyStockAM_Send_ModifyInfo = 1134;
        public const int SearchStockAM_Send_ModifyInfo = 1135;

        
        public const int DragOrder_Send_CancelInfoStockAM = 1136;

        public const int DragOrder_Send_CancelInfoFuturesInner = 1137;

        /// <summary>
        /// The ChaoDan order, cancel and YingSun delete codes take 1138 to 1140.
        /// </summary>
        public const int ChaoDan_Send_OrderInfo = 1138;
        public const int ChaoDan_Send_CancelInfoFutures = 1139;
        public const int ChaoDan_Send_DelYingSunFutures = 1140;


        //策略
        public const int StrategyDanTui_Send_UpdateStatus = 1141;
        public const int StrategyDanTui_Send_ZhuiDan = 1142;
        public const int StrategyDanTui_Send_PingZhuDong = 1143;
        public const int StrategyDanTui_Send_DelDanTuiWin = 1144;
        
        public const int Common_ActiveForm = 1145;
        public const int Common_ActiveSearchTab = 1146;

        public const int Common_SynchroForm = 1147;
        public const int Common_SynchroFormByStockInfo = 1148;
        public const int TestNetSpeed_ServerChange = 1149;

        /// <summary>
        /// 撤单
        /// </summary>
        public const int OrderList_Send_CancelInfoStrategy = 1150;
        public const int OrderList_Send_CancelInfoStrategyAll = 1151;

        public const int ModifyStrategy_Send_ModifyInfo = 1152;

        public const int SearchStrategy_Send_ModifyInfo = 1153;

        public const int MarketFiveList_Send_Info = 1154;

        public const int Common_Send_ExitInfo = 1155;

        public const int SelfDefineManage_Send_OrderInfo = 1156;

        public const int SelfDefineManage_Send_ClearCurrentInfo = 1157;

        public const int MarketSelfList_Send_UpdataMenuItem = 1158;

        public const int TransferMoney_Send_DataListInfo = 1159;

        public const int DepositGoods_Send_DataListInfo = 1160;
        public const int DepositGoods_Send_RequestInfo = 1161;
        public const int Common_Send_ConditionSetInfo = 1162;
        public const int ContractList_Send_StockInfo = 1163;
        public const int Common_Send_ViewTenMarket = 1164;
        public const int Login_Send_LoadLayOut = 1165;
        public const int MainForm_Send_FillOrder = 1166;
        public const int LightningHang_Send_OrderInfo = 1167;
        public const int LightningHang_Send_CancelSelStock = 1168;
        public const int Common_SynchroStockInfo = 1169;
        public const int XiaDanNumSet_Send_list = 1170;

        public const int Pic_Form_Closed = 1171;

        public const int Common_SynchroFollowPrice = 1172;

        public const int LightningHang_Send_CancelInfoStockHKbyCode = 1173;
        public const int LightningHang_Send_CancelInfoStockAMbyCode = 1174;
        public const int Common_ClearStockInfo = 1175;
        public const int Common_ShowHide_Plate_MainMenu = 1176;
        public const int FormTradeStockCN_Exchange_Changed = 1177;
        public const int Common_OutOfMemoryException = 1178;
        /// <summary>
        /// Fresh_Button_Reset shares 1179 with Chart_RestoreToDefaultParam, so one switch can't
        /// branch on both.
        /// </summary>
        public const int Fresh_Button_Reset = 1179;

        /// <summary>
        /// The run from 1180 to 1183 ends the const 1100s; the sequence resumes with the static
        /// stock-load codes from 1184 declared above.
        /// </summary>
        public const int HoldFutures_Send_Message_OpenYingSunSetWhole = 1180;
        public const int Common_SwitchSynchroForm = 1181;
        public const int LightningHang_Send_CancelInfoStockCNbyCode = 1182;
        public const int Common_Send_ExitToLoginInfo = 1183;

        /// <summary>
        /// The 3000s hold list, bank-card and parameter requests from 3001 to 3007, then chart page
        /// and drag codes from 3008 to 3019.
        /// </summary>
        public const int REQ_FILLEDLIST = 3001;
        public const int TRADE_UPDATE_MAX_ORDER_QUANTITY = 3002;
        public const int TRADE_ADD_BANKCARD = 3003;
        public const int TransferMoney_BankCard_RequestInfo = 3004;
        public const int TransferMoney_BOC_RequestInfo = 3005;
        public const int TransferMoney_BankCardDel_RequestInfo = 3006;
        public const int TRADE_UPDATE_DEFAULT_PARAM = 3007;
        public const int KLINE_PAGUP = 3008;
        public const int KLINE_PAGDO = 3009;
        /// <summary>
        /// Common_Default_Type_1 shares 9001 with ChangeMarketData; 9002 has no other name.
        /// </summary>
        public const int Common_Default_Type_1 = 9001;
        public const int Common_Default_Type_2 = 9002;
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
        /// 登录菜单：账户管理、登出、登录、同步窗体、菜单点击
        /// </summary>
        public const int TOLOGINMANAGE = 1272;
        /// <summary>
        /// The login menu codes take 1272 to 1274, plus 1276 and 1277 below; no member here takes
        /// 1275.
        /// </summary>
        public const int LOGINOUT = 1273;
        public const int TOLOGIN = 1274;
        public const int SYNCHROFORM = Common_SynchroForm; // FormMain syncs the forms after a login menu's login under 1147
        /// <summary>
        /// MENU_CLICK writes 1222 as a literal equal to Common_LoginAccount_Click. Unlike
        /// SYNCHROFORM above, which refers to Common_SynchroForm, it won't follow a change to that
        /// constant.
        /// </summary>
        public const int MENU_CLICK = 1222; // FormMain handles the login menu's items under 1222
        // A failure or a plain notice to show in the click-price order window.
        public const int RefreshMessageBox = 1300;
        /// <summary>
        /// RefreshMessageBox and its Normal variant take 1300 and 1301; FormDeactivate below takes
        /// 1303, and no member here takes 1302.
        /// </summary>
        public const int RefreshMessageBox_Normal = 1301;
        // The strategy window: select a strategy order and its leg in the lists (the leg notice's
        // "locate order" sends it as 1226); the window lost activation.
        public const int LocateStrategyOrder = 1226;
        public const int FormDeactivate = 1303;
        // The quick-order window cancels the working orders of its contract in the INE list (the main
        // window does so under 1238).
        public const int LightningHang_Send_CancelSelIneStock = 1238;
        /// <summary>
        /// 登录画面：关闭时的提示、登录成功后保存用户密码、取得服务器列表失败（主引擎服务器列表为空时
        /// doInitSelectedServer 发给登录画面的 1241）
        /// </summary>
        public const int CloseHintAction = 1276;
        public const int LoginUpdateUserpwd = 1277;
        /// <summary>
        /// GetServerInfoFail repeats LoadServerDataFail's 1241 as a literal, so the two stay equal
        /// only by hand.
        /// </summary>
        public const int GetServerInfoFail = 1241;
        // The program sends these and no window handles them: the portfolio view's reset at logout, a
        // chart's data request, and the close-position settings' refresh of the old trade windows and
        // the inner-futures hold window, and the main window's own deselect after it; the selected
        // stock's change to the YWTS market window. The tick chart takes the K-info request and the
        // K-info sent to it as 2005 and 2007 (the layouts' ChangeTick sends those numbers).
        public const int Portfl_Change = 1279;
        public const int Cmmd_Data_req = 1280;
        public const int INFORESULTSETPINGCANGOLD = 1281;
        public const int INFORESULTSETPINGCANGINNER = 1282;
        public const int INFO_TOBENOTSELECTED = 1283;
        /// <summary>
        /// GetKInfo and SendKByKInfo reuse 2005 and 2007, which have several other names in this
        /// class.
        /// </summary>
        public const int GetKInfo = 2005;
        public const int SendKByKInfo = 2007;
        /// <summary>
        /// No member here takes 1304 to 1307, so 1308 follows a gap after FormDeactivate.
        /// </summary>
        public const int SI_SELECTEDSTOCKCHANGED = 1308;
        // The futures list's requests the main window's list dispatcher (FormFuturesListObj) takes and no
        // window sends: open the market maker, bring a trade window forward, reapply the skin, toggle the
        // left menu; and the quote toggle the window registration names.
        public const int MarketForm_OpenMarketMakerWindow = 1309;
        public const int MarketForm_OpenTradingList = 1310;
        public const int MainForm_SwitchColorSkin = 1311;
        public const int MainForm_OpenOrCloseLeftMenu = 1312;
        public const int MainForm_OpenOrCloseQuote = 1313;
    }
}
