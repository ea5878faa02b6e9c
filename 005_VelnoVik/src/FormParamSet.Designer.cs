namespace VelnoVik
{
    partial class FormParamSet
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage_order = new System.Windows.Forms.TabPage();
            this.checkBox_common_order_keepdata_flag = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_quick_stockcn_order1 = new System.Windows.Forms.Label();
            this.label_quick_stockcn_buy_1 = new System.Windows.Forms.Label();
            this.tabPage_common = new System.Windows.Forms.TabPage();
            this.tabControl_common = new BaseLib.TabControlEx();
            this.tabPage_orders = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_group_common_order2 = new System.Windows.Forms.Panel();
            this.checkBox_common_clickorder_multiflag = new System.Windows.Forms.CheckBox();
            this.panel_common_clickorder_orderMethod = new System.Windows.Forms.Panel();
            this.comboBox_OrderMethod_clickorder = new BaseLib.ZDComboBox();
            this.label_common_clickorder_orderMethod = new System.Windows.Forms.Label();
            this.panel_common_clickorder_pricenum = new System.Windows.Forms.Panel();
            this.comboBox_marketnumber_clickorder = new BaseLib.ZDComboBox();
            this.label_common_clickorder_pricenum = new System.Windows.Forms.Label();
            this.panel_common_default_orderTYpe = new System.Windows.Forms.Panel();
            this.comboBox_common_order_default_orderType_futures_1 = new BaseLib.ZDComboBox();
            this.label_common_default_orderType = new System.Windows.Forms.Label();
            this.panel_common_default_orderPrice = new System.Windows.Forms.Panel();
            this.comboBox_common_order_default_orderPrice_1 = new BaseLib.ZDComboBox();
            this.label_common_default_orderPrice = new System.Windows.Forms.Label();
            this.panel_group_common_order = new System.Windows.Forms.Panel();
            this.checkBox_common_LME_overnight_hold_prompt_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_pricechange_autofillnumber_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_autofillnumber_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_hold_showpingcang_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_dblclick_hold_autofill_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_InnerHold_TwoRecord_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_auto_direct_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_useNewTrade_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_cancel_paidui_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_keep_data_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_notice_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_sameprice_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_weituosearch_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_order_autofill_flag = new System.Windows.Forms.CheckBox();
            this.tabPage_cancel = new System.Windows.Forms.TabPage();
            this.panel_group_common_cancel = new System.Windows.Forms.Panel();
            this.panel_cancelAll = new System.Windows.Forms.Panel();
            this.textBox_common_cancel_all_quickkey = new BaseLib.ZDTextBoxBack();
            this.checkBox_common_cancel_all_quickkey_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_cancel_dblclick_modify_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_cancel_dblclick_cancel_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_cancel_notice_flag = new System.Windows.Forms.CheckBox();
            this.tabPage_notice = new System.Windows.Forms.TabPage();
            this.panel_group_common_notice = new System.Windows.Forms.Panel();
            this.panel_leaveLockSysytem = new System.Windows.Forms.Panel();
            this.textBox_common_notice_autolock_minutes = new BaseLib.ZDTextBoxBack();
            this.label_common_notice_autolock_hint = new System.Windows.Forms.Label();
            this.checkBox_common_notice_autolock_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_notice_modifyedwin_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_notice_filledwin_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_notice_filled_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_notice_canceled_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_notice_ordered_flag = new System.Windows.Forms.CheckBox();
            this.tabPage_stockCN = new System.Windows.Forms.TabPage();
            this.panel_group_2_stockcn = new System.Windows.Forms.Panel();
            this.panel_quick_sale_2_stockcn = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_2_key_stockcn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_quicksale2 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quicksale2stockcn = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_2_OrderType_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Price_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_VolUnit_StockCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_2_vol_stockcn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_2_Vol_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Key_StockCN = new System.Windows.Forms.Label();
            this.panel_quick_buy_2_stockcn = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_2_key_stockcn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_quickbuy2 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quickbuy2stockcn = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_2_OrderType_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Price_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_VolUnit_StockCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_2_vol_stockcn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_2_Vol_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Key_StockCN = new System.Windows.Forms.Label();
            this.panel_group_1_stockcn = new System.Windows.Forms.Panel();
            this.panel_quick_sale_1_stockcn = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_1_key_stockcn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_quicksale1 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quicksale1stockcn = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_1_OrderType_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Price_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_VolUnit_StockCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_1_vol_stockcn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_1_Vol_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Key_StockCN = new System.Windows.Forms.Label();
            this.panel_quick_buy_1_stockcn = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_1_key_stockcn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_quickbuy1 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quickbuy1stockcn = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_1_OrderType_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Price_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_VolUnit_StockCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_1_vol_stockcn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_1_Vol_StockCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Key_StockCN = new System.Windows.Forms.Label();
            this.tabPage_stockHK = new System.Windows.Forms.TabPage();
            this.panel_quick_group_2_stockhk = new System.Windows.Forms.Panel();
            this.panel_quick_sale_2_stockhk = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_2_key_stockhk = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quicksale2 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quicksale2stockhk = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_2_VolUnit_StockHK = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_2_vol_stockhk = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_2_OrderType_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Vol_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Price_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Key_StockHK = new System.Windows.Forms.Label();
            this.panel_quick_buy_2_stockhk = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_2_key_stockhk = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quickbuy2 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quickbuy2stockhk = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_2_VolUnit_StockHK = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_2_vol_stockhk = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_2_OrderType_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Vol_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Key_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Price_StockHK = new System.Windows.Forms.Label();
            this.panel_quick_group_1_stockhk = new System.Windows.Forms.Panel();
            this.panel_quick_sale_1_stockhk = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_1_key_stockhk = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quicksale1 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quicksale1stockhk = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_1_VolUnit_StockHK = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_1_vol_stockhk = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_1_OrderType_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Vol_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Key_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Price_StockHK = new System.Windows.Forms.Label();
            this.panel_quick_buy_1_stockhk = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_1_key_stockhk = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quickbuy1 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quickbuy1stockhk = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_1_VolUnit_StockHK = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_1_vol_stockhk = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_1_OrderType_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Vol_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Price_StockHK = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Key_StockHK = new System.Windows.Forms.Label();
            this.tabPage_futures = new System.Windows.Forms.TabPage();
            this.panel_cancelset = new System.Windows.Forms.Panel();
            this.panel_pingcang = new System.Windows.Forms.Panel();
            this.comboBox_common_pingcang_cancel_method = new BaseLib.ZDComboBox();
            this.lbl_pingcang = new System.Windows.Forms.Label();
            this.checkBox_common_pingcang_auto_cancel_flag = new System.Windows.Forms.CheckBox();
            this.checkBox_common_kaiman_auto_cancel_flag = new System.Windows.Forms.CheckBox();
            this.label_quick_cancelset = new System.Windows.Forms.Label();
            this.panel_quick_group_2_futures = new System.Windows.Forms.Panel();
            this.panel_quick_sale_2_futures = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_2_key_futures = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quicksale2 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quicksale2futures = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_2_VolUnit_Futures = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_2_vol_futures = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_2_OrderType_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Vol_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Price_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Key_Futures = new System.Windows.Forms.Label();
            this.panel_quick_buy_2_futures = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_2_key_futures = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quickbuy2 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quickbuy2futures = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_2_VolUnit_Futures = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_2_vol_futures = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_2_OrderType_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Vol_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Key_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Price_Futures = new System.Windows.Forms.Label();
            this.panel_quick_group_1_futures = new System.Windows.Forms.Panel();
            this.panel_quick_sale_1_futures = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_1_key_futures = new BaseLib.ZDTextBoxBack();
            this.comboBox_BuyFivePrice_Name_quicksale1futures = new BaseLib.ZDComboBox();
            this.comboBox_OrderType_TradeFutures_quicksale1 = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_1_VolUnit_Futures = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_1_vol_futures = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_1_OrderType_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Vol_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Price_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Key_Futures = new System.Windows.Forms.Label();
            this.panel_quick_buy_1_futures = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_1_key_futures = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quickbuy1 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quickbuy1futures = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_1_VolUnit_Futures = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_1_vol_futures = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_1_OrderType_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Vol_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Key_Futures = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Price_Futures = new System.Windows.Forms.Label();
            this.tabPage_futuresCN = new System.Windows.Forms.TabPage();
            this.panel_quick_group_2_futurescn = new System.Windows.Forms.Panel();
            this.panel_quick_sale_2_futurescn = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_2_key_futurescn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quicksalecn2 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quicksale2futurescn = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_2_OrderType_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Price_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_VolUnit_FuturesCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_2_vol_futurescn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_2_Vol_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Key_FuturesCN = new System.Windows.Forms.Label();
            this.panel_quick_buy_2_futurescn = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_2_key_futurescn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quickbuycn2 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quickbuy2futurescn = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_2_OrderType_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Price_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_VolUnit_FuturesCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_2_vol_futurescn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_2_Vol_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Key_FuturesCN = new System.Windows.Forms.Label();
            this.panel_quick_group_1_futurescn = new System.Windows.Forms.Panel();
            this.panel_quick_sale_1_futurescn = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_1_key_futurescn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quicksalecn1 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quicksale1futurescn = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_1_OrderType_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Price_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_VolUnit_FuturesCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_1_vol_futurescn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_1_Vol_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Key_FuturesCN = new System.Windows.Forms.Label();
            this.panel_quick_buy_1_futurescn = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_1_key_futurescn = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_TradeFutures_quickbuycn1 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quickbuy1futurescn = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_1_OrderType_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Price_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_VolUnit_FuturesCN = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_1_vol_futurescn = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_1_Vol_FuturesCN = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Key_FuturesCN = new System.Windows.Forms.Label();
            this.tabPage_stockAM = new System.Windows.Forms.TabPage();
            this.panel_quick_group_2_stockAM = new System.Windows.Forms.Panel();
            this.panel_quick_sale_2_stockAM = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_2_key_stockAM = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quicksaleAM2 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quicksale2stockAM = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_2_VolUnit_StockAM = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_2_vol_stockAM = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_2_OrderType_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Vol_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Price_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_2_Key_StockAM = new System.Windows.Forms.Label();
            this.panel_quick_buy_2_stockAM = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_2_key_stockAM = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quickbuyAM2 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quickbuy2stockAM = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_2_VolUnit_StockAM = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_2_vol_stockAM = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_2_OrderType_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Vol_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Key_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_2_Price_StockAM = new System.Windows.Forms.Label();
            this.panel_quick_group_1_stockAM = new System.Windows.Forms.Panel();
            this.panel_quick_sale_1_stockAM = new System.Windows.Forms.Panel();
            this.textBox_quick_sale_1_key_stockAM = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quicksaleAM1 = new BaseLib.ZDComboBox();
            this.comboBox_BuyFivePrice_Name_quicksale1stockAM = new BaseLib.ZDComboBox();
            this.label_Quick_Sale_1_VolUnit_StockAM = new System.Windows.Forms.Label();
            this.numericUpDown_quick_sale_1_vol_stockAM = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Sale_1_OrderType_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Vol_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Key_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Sale_1_Price_StockAM = new System.Windows.Forms.Label();
            this.panel_quick_buy_1_stockAM = new System.Windows.Forms.Panel();
            this.textBox_quick_buy_1_key_stockAM = new BaseLib.ZDTextBoxBack();
            this.comboBox_OrderType_StockHK_quickbuyAM1 = new BaseLib.ZDComboBox();
            this.comboBox_SaleFivePrice_Name_quickbuy1stockAM = new BaseLib.ZDComboBox();
            this.label_Quick_Buy_1_VolUnit_StockAM = new System.Windows.Forms.Label();
            this.numericUpDown_quick_buy_1_vol_stockAM = new System.Windows.Forms.NumericUpDown();
            this.label_Quick_Buy_1_OrderType_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Vol_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Price_StockAM = new System.Windows.Forms.Label();
            this.label_Quick_Buy_1_Key_StockAM = new System.Windows.Forms.Label();
            this.tabControl_ParamSet = new BaseLib.TabControlEx();
            this.button_save = new BaseLib.ZDButton();
            this.button_close = new BaseLib.ZDButton();
            this.tabPage_common.SuspendLayout();
            this.tabControl_common.SuspendLayout();
            this.tabPage_orders.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_group_common_order2.SuspendLayout();
            this.panel_common_clickorder_orderMethod.SuspendLayout();
            this.panel_common_clickorder_pricenum.SuspendLayout();
            this.panel_common_default_orderTYpe.SuspendLayout();
            this.panel_common_default_orderPrice.SuspendLayout();
            this.panel_group_common_order.SuspendLayout();
            this.tabPage_cancel.SuspendLayout();
            this.panel_group_common_cancel.SuspendLayout();
            this.panel_cancelAll.SuspendLayout();
            this.tabPage_notice.SuspendLayout();
            this.panel_group_common_notice.SuspendLayout();
            this.panel_leaveLockSysytem.SuspendLayout();
            this.tabPage_stockCN.SuspendLayout();
            this.panel_group_2_stockcn.SuspendLayout();
            this.panel_quick_sale_2_stockcn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockcn)).BeginInit();
            this.panel_quick_buy_2_stockcn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockcn)).BeginInit();
            this.panel_group_1_stockcn.SuspendLayout();
            this.panel_quick_sale_1_stockcn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockcn)).BeginInit();
            this.panel_quick_buy_1_stockcn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockcn)).BeginInit();
            this.tabPage_stockHK.SuspendLayout();
            this.panel_quick_group_2_stockhk.SuspendLayout();
            this.panel_quick_sale_2_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockhk)).BeginInit();
            this.panel_quick_buy_2_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockhk)).BeginInit();
            this.panel_quick_group_1_stockhk.SuspendLayout();
            this.panel_quick_sale_1_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockhk)).BeginInit();
            this.panel_quick_buy_1_stockhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockhk)).BeginInit();
            this.tabPage_futures.SuspendLayout();
            this.panel_cancelset.SuspendLayout();
            this.panel_pingcang.SuspendLayout();
            this.panel_quick_group_2_futures.SuspendLayout();
            this.panel_quick_sale_2_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_futures)).BeginInit();
            this.panel_quick_buy_2_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_futures)).BeginInit();
            this.panel_quick_group_1_futures.SuspendLayout();
            this.panel_quick_sale_1_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_futures)).BeginInit();
            this.panel_quick_buy_1_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_futures)).BeginInit();
            this.tabPage_futuresCN.SuspendLayout();
            this.panel_quick_group_2_futurescn.SuspendLayout();
            this.panel_quick_sale_2_futurescn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_futurescn)).BeginInit();
            this.panel_quick_buy_2_futurescn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_futurescn)).BeginInit();
            this.panel_quick_group_1_futurescn.SuspendLayout();
            this.panel_quick_sale_1_futurescn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_futurescn)).BeginInit();
            this.panel_quick_buy_1_futurescn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_futurescn)).BeginInit();
            this.tabPage_stockAM.SuspendLayout();
            this.panel_quick_group_2_stockAM.SuspendLayout();
            this.panel_quick_sale_2_stockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_2_vol_stockAM)).BeginInit();
            this.panel_quick_buy_2_stockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_2_vol_stockAM)).BeginInit();
            this.panel_quick_group_1_stockAM.SuspendLayout();
            this.panel_quick_sale_1_stockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_sale_1_vol_stockAM)).BeginInit();
            this.panel_quick_buy_1_stockAM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quick_buy_1_vol_stockAM)).BeginInit();
            this.tabControl_ParamSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_order
            // 
            this.tabPage_order.Location = new System.Drawing.Point(64, 4);
            this.tabPage_order.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_order.Name = "tabPage_order";
            this.tabPage_order.Size = new System.Drawing.Size(592, 294);
            this.tabPage_order.TabIndex = 0;
            this.tabPage_order.Text = "下单设置";
            this.tabPage_order.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_keepdata_flag
            // 
            this.checkBox_common_order_keepdata_flag.AutoSize = true;
            this.checkBox_common_order_keepdata_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_keepdata_flag.Location = new System.Drawing.Point(0, 16);
            this.checkBox_common_order_keepdata_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_keepdata_flag.Name = "checkBox_common_order_keepdata_flag";
            this.checkBox_common_order_keepdata_flag.Size = new System.Drawing.Size(312, 16);
            this.checkBox_common_order_keepdata_flag.TabIndex = 1;
            this.checkBox_common_order_keepdata_flag.Text = "普通下单后是否需要保留下单数据";
            this.checkBox_common_order_keepdata_flag.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 23);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(660, 23);
            this.panel7.TabIndex = 1;
            // 
            // label_quick_stockcn_order1
            // 
            this.label_quick_stockcn_order1.AutoSize = true;
            this.label_quick_stockcn_order1.Location = new System.Drawing.Point(3, 4);
            this.label_quick_stockcn_order1.Name = "label_quick_stockcn_order1";
            this.label_quick_stockcn_order1.Size = new System.Drawing.Size(83, 12);
            this.label_quick_stockcn_order1.TabIndex = 0;
            this.label_quick_stockcn_order1.Text = "买入快捷键1：";
            this.label_quick_stockcn_order1.Click += new System.EventHandler(this.label_quick_stockcn_order1_Click);
            // 
            // label_quick_stockcn_buy_1
            // 
            this.label_quick_stockcn_buy_1.AutoSize = true;
            this.label_quick_stockcn_buy_1.Location = new System.Drawing.Point(3, 4);
            this.label_quick_stockcn_buy_1.Name = "label_quick_stockcn_buy_1";
            this.label_quick_stockcn_buy_1.Size = new System.Drawing.Size(83, 12);
            this.label_quick_stockcn_buy_1.TabIndex = 0;
            this.label_quick_stockcn_buy_1.Text = "买入快捷键1：";
            this.label_quick_stockcn_buy_1.Click += new System.EventHandler(this.label_quick_stockcn_order1_Click);
            // 
            // tabPage_common
            // 
            this.tabPage_common.Controls.Add(this.tabControl_common);
            this.tabPage_common.Location = new System.Drawing.Point(1, 25);
            this.tabPage_common.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_common.Name = "tabPage_common";
            this.tabPage_common.Size = new System.Drawing.Size(744, 366);
            this.tabPage_common.TabIndex = 0;
            this.tabPage_common.Text = "通用";
            this.tabPage_common.UseVisualStyleBackColor = true;
            // 
            // tabControl_common
            // 
            this.tabControl_common.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl_common.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl_common.Controls.Add(this.tabPage_orders);
            this.tabControl_common.Controls.Add(this.tabPage_cancel);
            this.tabControl_common.Controls.Add(this.tabPage_notice);
            this.tabControl_common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_common.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_common.ItemSize = new System.Drawing.Size(120, 120);
            this.tabControl_common.Location = new System.Drawing.Point(0, 0);
            this.tabControl_common.Multiline = true;
            this.tabControl_common.Name = "tabControl_common";
            this.tabControl_common.SelectedIndex = 0;
            this.tabControl_common.Size = new System.Drawing.Size(744, 366);
            this.tabControl_common.TabIndex = 2;
            this.tabControl_common.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_common_DrawItem);
            // 
            // tabPage_orders
            // 
            this.tabPage_orders.BackColor = System.Drawing.Color.Black;
            this.tabPage_orders.Controls.Add(this.panel1);
            this.tabPage_orders.ForeColor = System.Drawing.Color.Silver;
            this.tabPage_orders.Location = new System.Drawing.Point(124, 0);
            this.tabPage_orders.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_orders.Name = "tabPage_orders";
            this.tabPage_orders.Size = new System.Drawing.Size(624, 364);
            this.tabPage_orders.TabIndex = 0;
            this.tabPage_orders.Text = "下单设置";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_group_common_order2);
            this.panel1.Controls.Add(this.panel_group_common_order);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 364);
            this.panel1.TabIndex = 0;
            // 
            // panel_group_common_order2
            // 
            this.panel_group_common_order2.Controls.Add(this.checkBox_common_clickorder_multiflag);
            this.panel_group_common_order2.Controls.Add(this.panel_common_clickorder_orderMethod);
            this.panel_group_common_order2.Controls.Add(this.panel_common_clickorder_pricenum);
            this.panel_group_common_order2.Controls.Add(this.panel_common_default_orderTYpe);
            this.panel_group_common_order2.Controls.Add(this.panel_common_default_orderPrice);
            this.panel_group_common_order2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_group_common_order2.Location = new System.Drawing.Point(262, 0);
            this.panel_group_common_order2.Name = "panel_group_common_order2";
            this.panel_group_common_order2.Size = new System.Drawing.Size(264, 364);
            this.panel_group_common_order2.TabIndex = 1;
            // 
            // checkBox_common_clickorder_multiflag
            // 
            this.checkBox_common_clickorder_multiflag.AutoSize = true;
            this.checkBox_common_clickorder_multiflag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_clickorder_multiflag.Location = new System.Drawing.Point(0, 88);
            this.checkBox_common_clickorder_multiflag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_clickorder_multiflag.Name = "checkBox_common_clickorder_multiflag";
            this.checkBox_common_clickorder_multiflag.Size = new System.Drawing.Size(264, 16);
            this.checkBox_common_clickorder_multiflag.TabIndex = 17;
            this.checkBox_common_clickorder_multiflag.Text = "点价下单使用多开模式";
            this.checkBox_common_clickorder_multiflag.UseVisualStyleBackColor = true;
            // 
            // panel_common_clickorder_orderMethod
            // 
            this.panel_common_clickorder_orderMethod.Controls.Add(this.comboBox_OrderMethod_clickorder);
            this.panel_common_clickorder_orderMethod.Controls.Add(this.label_common_clickorder_orderMethod);
            this.panel_common_clickorder_orderMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_clickorder_orderMethod.Location = new System.Drawing.Point(0, 66);
            this.panel_common_clickorder_orderMethod.Name = "panel_common_clickorder_orderMethod";
            this.panel_common_clickorder_orderMethod.Size = new System.Drawing.Size(264, 22);
            this.panel_common_clickorder_orderMethod.TabIndex = 3;
            // 
            // comboBox_OrderMethod_clickorder
            // 
            this.comboBox_OrderMethod_clickorder.arc = 4;
            this.comboBox_OrderMethod_clickorder.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderMethod_clickorder.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderMethod_clickorder.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderMethod_clickorder.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderMethod_clickorder.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderMethod_clickorder.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderMethod_clickorder.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderMethod_clickorder.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderMethod_clickorder.DropDownHeight = 200;
            this.comboBox_OrderMethod_clickorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderMethod_clickorder.DropDownWidth = 98;
            this.comboBox_OrderMethod_clickorder.IsDroppedDown = false;
            this.comboBox_OrderMethod_clickorder.Location = new System.Drawing.Point(166, 1);
            this.comboBox_OrderMethod_clickorder.MaxDropDownItems = 8;
            this.comboBox_OrderMethod_clickorder.Name = "comboBox_OrderMethod_clickorder";
            this.comboBox_OrderMethod_clickorder.ReadOnly = false;
            this.comboBox_OrderMethod_clickorder.SelectedIndex = -1;
            this.comboBox_OrderMethod_clickorder.SelectedItem = null;
            this.comboBox_OrderMethod_clickorder.Size = new System.Drawing.Size(98, 22);
            this.comboBox_OrderMethod_clickorder.Soreted = false;
            this.comboBox_OrderMethod_clickorder.TabIndex = 1;
            // 
            // label_common_clickorder_orderMethod
            // 
            this.label_common_clickorder_orderMethod.AutoSize = true;
            this.label_common_clickorder_orderMethod.Location = new System.Drawing.Point(-2, 5);
            this.label_common_clickorder_orderMethod.Name = "label_common_clickorder_orderMethod";
            this.label_common_clickorder_orderMethod.Size = new System.Drawing.Size(137, 12);
            this.label_common_clickorder_orderMethod.TabIndex = 0;
            this.label_common_clickorder_orderMethod.Text = "点价下单默认下单方式：";
            // 
            // panel_common_clickorder_pricenum
            // 
            this.panel_common_clickorder_pricenum.Controls.Add(this.comboBox_marketnumber_clickorder);
            this.panel_common_clickorder_pricenum.Controls.Add(this.label_common_clickorder_pricenum);
            this.panel_common_clickorder_pricenum.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_clickorder_pricenum.Location = new System.Drawing.Point(0, 44);
            this.panel_common_clickorder_pricenum.Name = "panel_common_clickorder_pricenum";
            this.panel_common_clickorder_pricenum.Size = new System.Drawing.Size(264, 22);
            this.panel_common_clickorder_pricenum.TabIndex = 2;
            // 
            // comboBox_marketnumber_clickorder
            // 
            this.comboBox_marketnumber_clickorder.arc = 4;
            this.comboBox_marketnumber_clickorder.BackColor = System.Drawing.Color.White;
            this.comboBox_marketnumber_clickorder.Color1 = System.Drawing.Color.White;
            this.comboBox_marketnumber_clickorder.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_marketnumber_clickorder.Color3 = System.Drawing.Color.White;
            this.comboBox_marketnumber_clickorder.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_marketnumber_clickorder.ColorBorder = System.Drawing.Color.White;
            this.comboBox_marketnumber_clickorder.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_marketnumber_clickorder.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_marketnumber_clickorder.DropDownHeight = 200;
            this.comboBox_marketnumber_clickorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_marketnumber_clickorder.DropDownWidth = 98;
            this.comboBox_marketnumber_clickorder.IsDroppedDown = false;
            this.comboBox_marketnumber_clickorder.Location = new System.Drawing.Point(166, 1);
            this.comboBox_marketnumber_clickorder.MaxDropDownItems = 8;
            this.comboBox_marketnumber_clickorder.Name = "comboBox_marketnumber_clickorder";
            this.comboBox_marketnumber_clickorder.ReadOnly = false;
            this.comboBox_marketnumber_clickorder.SelectedIndex = -1;
            this.comboBox_marketnumber_clickorder.SelectedItem = null;
            this.comboBox_marketnumber_clickorder.Size = new System.Drawing.Size(98, 22);
            this.comboBox_marketnumber_clickorder.Soreted = false;
            this.comboBox_marketnumber_clickorder.TabIndex = 1;
            // 
            // label_common_clickorder_pricenum
            // 
            this.label_common_clickorder_pricenum.AutoSize = true;
            this.label_common_clickorder_pricenum.Location = new System.Drawing.Point(-2, 5);
            this.label_common_clickorder_pricenum.Name = "label_common_clickorder_pricenum";
            this.label_common_clickorder_pricenum.Size = new System.Drawing.Size(137, 12);
            this.label_common_clickorder_pricenum.TabIndex = 0;
            this.label_common_clickorder_pricenum.Text = "点价下单默认价格档数：";
            // 
            // panel_common_default_orderTYpe
            // 
            this.panel_common_default_orderTYpe.Controls.Add(this.comboBox_common_order_default_orderType_futures_1);
            this.panel_common_default_orderTYpe.Controls.Add(this.label_common_default_orderType);
            this.panel_common_default_orderTYpe.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_default_orderTYpe.Location = new System.Drawing.Point(0, 22);
            this.panel_common_default_orderTYpe.Name = "panel_common_default_orderTYpe";
            this.panel_common_default_orderTYpe.Size = new System.Drawing.Size(264, 22);
            this.panel_common_default_orderTYpe.TabIndex = 1;
            this.panel_common_default_orderTYpe.Visible = false;
            // 
            // comboBox_common_order_default_orderType_futures_1
            // 
            this.comboBox_common_order_default_orderType_futures_1.arc = 4;
            this.comboBox_common_order_default_orderType_futures_1.BackColor = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderType_futures_1.Color1 = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderType_futures_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_common_order_default_orderType_futures_1.Color3 = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderType_futures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_common_order_default_orderType_futures_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderType_futures_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderType_futures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_common_order_default_orderType_futures_1.DropDownHeight = 200;
            this.comboBox_common_order_default_orderType_futures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_common_order_default_orderType_futures_1.DropDownWidth = 98;
            this.comboBox_common_order_default_orderType_futures_1.IsDroppedDown = false;
            this.comboBox_common_order_default_orderType_futures_1.Location = new System.Drawing.Point(166, 1);
            this.comboBox_common_order_default_orderType_futures_1.MaxDropDownItems = 8;
            this.comboBox_common_order_default_orderType_futures_1.Name = "comboBox_common_order_default_orderType_futures_1";
            this.comboBox_common_order_default_orderType_futures_1.ReadOnly = false;
            this.comboBox_common_order_default_orderType_futures_1.SelectedIndex = -1;
            this.comboBox_common_order_default_orderType_futures_1.SelectedItem = null;
            this.comboBox_common_order_default_orderType_futures_1.Size = new System.Drawing.Size(98, 22);
            this.comboBox_common_order_default_orderType_futures_1.Soreted = false;
            this.comboBox_common_order_default_orderType_futures_1.TabIndex = 1;
            // 
            // label_common_default_orderType
            // 
            this.label_common_default_orderType.AutoSize = true;
            this.label_common_default_orderType.Location = new System.Drawing.Point(-2, 5);
            this.label_common_default_orderType.Name = "label_common_default_orderType";
            this.label_common_default_orderType.Size = new System.Drawing.Size(137, 12);
            this.label_common_default_orderType.TabIndex = 0;
            this.label_common_default_orderType.Text = "国际期货默认订单类型：";
            // 
            // panel_common_default_orderPrice
            // 
            this.panel_common_default_orderPrice.Controls.Add(this.comboBox_common_order_default_orderPrice_1);
            this.panel_common_default_orderPrice.Controls.Add(this.label_common_default_orderPrice);
            this.panel_common_default_orderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_common_default_orderPrice.Location = new System.Drawing.Point(0, 0);
            this.panel_common_default_orderPrice.Name = "panel_common_default_orderPrice";
            this.panel_common_default_orderPrice.Size = new System.Drawing.Size(264, 22);
            this.panel_common_default_orderPrice.TabIndex = 0;
            // 
            // comboBox_common_order_default_orderPrice_1
            // 
            this.comboBox_common_order_default_orderPrice_1.arc = 4;
            this.comboBox_common_order_default_orderPrice_1.BackColor = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderPrice_1.Color1 = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderPrice_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_common_order_default_orderPrice_1.Color3 = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderPrice_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_common_order_default_orderPrice_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderPrice_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_common_order_default_orderPrice_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_common_order_default_orderPrice_1.DropDownHeight = 200;
            this.comboBox_common_order_default_orderPrice_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_common_order_default_orderPrice_1.DropDownWidth = 98;
            this.comboBox_common_order_default_orderPrice_1.IsDroppedDown = false;
            this.comboBox_common_order_default_orderPrice_1.Location = new System.Drawing.Point(166, 1);
            this.comboBox_common_order_default_orderPrice_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_common_order_default_orderPrice_1.MaxDropDownItems = 8;
            this.comboBox_common_order_default_orderPrice_1.Name = "comboBox_common_order_default_orderPrice_1";
            this.comboBox_common_order_default_orderPrice_1.ReadOnly = false;
            this.comboBox_common_order_default_orderPrice_1.SelectedIndex = -1;
            this.comboBox_common_order_default_orderPrice_1.SelectedItem = null;
            this.comboBox_common_order_default_orderPrice_1.Size = new System.Drawing.Size(98, 22);
            this.comboBox_common_order_default_orderPrice_1.Soreted = false;
            this.comboBox_common_order_default_orderPrice_1.TabIndex = 1;
            // 
            // label_common_default_orderPrice
            // 
            this.label_common_default_orderPrice.AutoSize = true;
            this.label_common_default_orderPrice.Location = new System.Drawing.Point(-2, 5);
            this.label_common_default_orderPrice.Name = "label_common_default_orderPrice";
            this.label_common_default_orderPrice.Size = new System.Drawing.Size(89, 12);
            this.label_common_default_orderPrice.TabIndex = 0;
            this.label_common_default_orderPrice.Text = "默认委托价格：";
            // 
            // panel_group_common_order
            // 
            this.panel_group_common_order.Controls.Add(this.checkBox_common_LME_overnight_hold_prompt_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_pricechange_autofillnumber_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_autofillnumber_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_hold_showpingcang_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_dblclick_hold_autofill_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_InnerHold_TwoRecord_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_auto_direct_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_useNewTrade_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_cancel_paidui_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_keep_data_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_notice_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_sameprice_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_weituosearch_flag);
            this.panel_group_common_order.Controls.Add(this.checkBox_common_order_autofill_flag);
            this.panel_group_common_order.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_group_common_order.Location = new System.Drawing.Point(0, 0);
            this.panel_group_common_order.Name = "panel_group_common_order";
            this.panel_group_common_order.Size = new System.Drawing.Size(262, 364);
            this.panel_group_common_order.TabIndex = 0;
            this.panel_group_common_order.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // checkBox_common_LME_overnight_hold_prompt_flag
            // 
            this.checkBox_common_LME_overnight_hold_prompt_flag.AutoSize = true;
            this.checkBox_common_LME_overnight_hold_prompt_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_LME_overnight_hold_prompt_flag.Location = new System.Drawing.Point(0, 224);
            this.checkBox_common_LME_overnight_hold_prompt_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_LME_overnight_hold_prompt_flag.Name = "checkBox_common_LME_overnight_hold_prompt_flag";
            this.checkBox_common_LME_overnight_hold_prompt_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_LME_overnight_hold_prompt_flag.TabIndex = 17;
            this.checkBox_common_LME_overnight_hold_prompt_flag.Text = "LME隔夜持仓提示调期";
            this.checkBox_common_LME_overnight_hold_prompt_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_pricechange_autofillnumber_flag
            // 
            this.checkBox_common_pricechange_autofillnumber_flag.AutoSize = true;
            this.checkBox_common_pricechange_autofillnumber_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_pricechange_autofillnumber_flag.Location = new System.Drawing.Point(0, 208);
            this.checkBox_common_pricechange_autofillnumber_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_pricechange_autofillnumber_flag.Name = "checkBox_common_pricechange_autofillnumber_flag";
            this.checkBox_common_pricechange_autofillnumber_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_pricechange_autofillnumber_flag.TabIndex = 16;
            this.checkBox_common_pricechange_autofillnumber_flag.Text = "点击多档行情使用设置的默认下单数量填单";
            this.checkBox_common_pricechange_autofillnumber_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_autofillnumber_flag
            // 
            this.checkBox_common_order_autofillnumber_flag.AutoSize = true;
            this.checkBox_common_order_autofillnumber_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_autofillnumber_flag.Location = new System.Drawing.Point(0, 192);
            this.checkBox_common_order_autofillnumber_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_autofillnumber_flag.Name = "checkBox_common_order_autofillnumber_flag";
            this.checkBox_common_order_autofillnumber_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_autofillnumber_flag.TabIndex = 15;
            this.checkBox_common_order_autofillnumber_flag.Text = "切换行情填单是否使用默认下单量";
            this.checkBox_common_order_autofillnumber_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_hold_showpingcang_flag
            // 
            this.checkBox_common_order_hold_showpingcang_flag.AutoSize = true;
            this.checkBox_common_order_hold_showpingcang_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_hold_showpingcang_flag.Location = new System.Drawing.Point(0, 176);
            this.checkBox_common_order_hold_showpingcang_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_hold_showpingcang_flag.Name = "checkBox_common_order_hold_showpingcang_flag";
            this.checkBox_common_order_hold_showpingcang_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_hold_showpingcang_flag.TabIndex = 14;
            this.checkBox_common_order_hold_showpingcang_flag.Text = "持仓查询显示平仓功能按钮";
            this.checkBox_common_order_hold_showpingcang_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_strategy_orderfail_autopingzhudong_flag
            // 
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.AutoSize = true;
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Location = new System.Drawing.Point(0, 160);
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Name = "checkBox_common_order_strategy_orderfail_autopingzhudong_flag";
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.TabIndex = 13;
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Text = "策略单被动腿下单失败时自动平主动腿";
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.UseVisualStyleBackColor = true;
            this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Visible = false;
            // 
            // checkBox_common_order_dblclick_hold_autofill_flag
            // 
            this.checkBox_common_order_dblclick_hold_autofill_flag.AutoSize = true;
            this.checkBox_common_order_dblclick_hold_autofill_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_dblclick_hold_autofill_flag.Location = new System.Drawing.Point(0, 144);
            this.checkBox_common_order_dblclick_hold_autofill_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_dblclick_hold_autofill_flag.Name = "checkBox_common_order_dblclick_hold_autofill_flag";
            this.checkBox_common_order_dblclick_hold_autofill_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_dblclick_hold_autofill_flag.TabIndex = 12;
            this.checkBox_common_order_dblclick_hold_autofill_flag.Text = "双击持仓是否自动填平仓单";
            this.checkBox_common_order_dblclick_hold_autofill_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_InnerHold_TwoRecord_flag
            // 
            this.checkBox_common_order_InnerHold_TwoRecord_flag.AutoSize = true;
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Location = new System.Drawing.Point(0, 128);
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Name = "checkBox_common_order_InnerHold_TwoRecord_flag";
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_InnerHold_TwoRecord_flag.TabIndex = 11;
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Text = "国内期货持仓的多仓空仓是否分开显示";
            this.checkBox_common_order_InnerHold_TwoRecord_flag.UseVisualStyleBackColor = true;
            this.checkBox_common_order_InnerHold_TwoRecord_flag.Visible = false;
            // 
            // checkBox_common_order_auto_direct_flag
            // 
            this.checkBox_common_order_auto_direct_flag.AutoSize = true;
            this.checkBox_common_order_auto_direct_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_auto_direct_flag.Location = new System.Drawing.Point(0, 112);
            this.checkBox_common_order_auto_direct_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_auto_direct_flag.Name = "checkBox_common_order_auto_direct_flag";
            this.checkBox_common_order_auto_direct_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_auto_direct_flag.TabIndex = 10;
            this.checkBox_common_order_auto_direct_flag.Text = "普通下单时是否自动修正买卖方向";
            this.checkBox_common_order_auto_direct_flag.UseVisualStyleBackColor = true;
            // 
            // checkBox_common_order_useNewTrade_flag
            // 
            this.checkBox_common_order_useNewTrade_flag.AutoSize = true;
            this.checkBox_common_order_useNewTrade_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_useNewTrade_flag.Location = new System.Drawing.Point(0, 96);
            this.checkBox_common_order_useNewTrade_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_useNewTrade_flag.Name = "checkBox_common_order_useNewTrade_flag";
            this.checkBox_common_order_useNewTrade_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_useNewTrade_flag.TabIndex = 9;
            this.checkBox_common_order_useNewTrade_flag.Text = "使用新的交易界面进行下单";
            this.checkBox_common_order_useNewTrade_flag.UseVisualStyleBackColor = true;
            this.checkBox_common_order_useNewTrade_flag.Visible = false;
            // 
            // checkBox_common_order_cancel_paidui_flag
            // 
            this.checkBox_common_order_cancel_paidui_flag.AutoSize = true;
            this.checkBox_common_order_cancel_paidui_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_cancel_paidui_flag.Location = new System.Drawing.Point(0, 80);
            this.checkBox_common_order_cancel_paidui_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_cancel_paidui_flag.Name = "checkBox_common_order_cancel_paidui_flag";
            this.checkBox_common_order_cancel_paidui_flag.Size = new System.Drawing.Size(262, 16);
            this.checkBox_common_order_cancel_paidui_flag.TabIndex = 8;
            this.checkBox_common_order_cancel_paidui_flag.Text = "普通下单时自动撤掉反方向的排队单";
            this.checkBox_common_order_cancel_paidui_flag.UseVisualStyleBackColor = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        #endregion
    }
}
