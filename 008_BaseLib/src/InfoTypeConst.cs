namespace BaseLib
{
    /// <summary>
    /// 菜单事件编号：工具栏与切换菜单的行情组（1250）、交易组（1251），右侧工具菜单（1252）
    /// </summary>
    public static class InfoTypeConst
    {
        public const int OpMenuClickAction = 1250;
        public const int OpToolbarClickAction = 1251;
        public const int OpRightHandMenuClickAction = 1252;
        // The quote request the market lists send (FormAllMarket, FormMarketListBase), which the
        // main window answers with requestMarket.
        public const int Info_RequestMarket = 2026;
        // The main window handles these and no part sends them (the market windows' messages it
        // awaits), or sends them and no window handles them (the five/ten menu's news toggle to the
        // market window, the strategy window's refresh). Those marked take the code their sender uses.
        public const int Info_TradeServerInfo = 1285;
        public const int Info_SpiderWarning = 1286;
        public const int InfoUFXException = 1197; // the exception report the lists pass on (Common_LogException, the code frontServerObj.logException reports)
        public const int marketSelected = 1288;
        public const int Info_SynStockInfoFromMainUI = 1289;
        public const int Info_MultiLevelMarketTypeChanged = 1164; // the option list's ten-level toggle (Common_Send_ViewTenMarket)
        public const int InfoLeftMenuOpt = 1291;
        public const int Info_jinglingyipai = 1294;
        public const int Info_StockAlarm = 2022; // the list menus' "set alarm"
        public const int Info_ChangeFiveTenMenuType = 1296;
        public const int RefreshData_FormStrate = 1297;
        public const int RequestQuotationCrossPage = 1247; // to the trade windows as the switch menu's Common_ZDSwitchMenu_Click
    }
}
