/*
 * Copies the values of the parameter-settings form's controls into the shared
 * GlobalValues.SelfParamSetConfig dictionary when the save button is clicked, then tells open
 * drag-order windows to reapply them. The handler runs in a fixed order: log the click, validate
 * with checkData, and write each setting through GlobalFunctions.updateDictionaryValue under a
 * section name and a key. It then refreshes two global booleans by reading stored values back,
 * sets dataUpdatedFlag, asks the user whether to close, and calls paramSet on each loaded
 * FormDragOrder. An exception anywhere stops the rest of the sequence and is logged, and any
 * writes already made stay in place.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
namespace VelnoVik
{
    public partial class FormParamSet : DummyDoc, FormInterface
    {
        #region 按钮事件处理
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件捕获对象</param>
        private void button_save_Click(object sender, EventArgs e)
        {
            // The try spans the whole handler, including the confirmation dialog and the loop that
            // notifies other windows, so an exception in any step is logged here rather than
            // escaping the click event. The writes are separate calls with no rollback. An
            // exception at, say, the tenth write leaves the first nine values stored in
            // SelfParamSetConfig while the later keys keep their previous values. The success
            // dialog, the dataUpdatedFlag assignment and the paramSet calls are then all skipped
            // for that click.
            try
            {
                // Logging happens before validation, so every click of Save leaves an entry,
                // including clicks that checkData rejects and that therefore change nothing. The
                // text passed is a fixed label for this button, so the entry records that a save
                // was attempted, not which values were saved or whether the save succeeded.
                // Because this call sits inside the try, an exception from the logger itself would
                // skip validation and every write and go straight to the catch below.
                GlobalFunctions.logOperation("参数设置窗体保存按钮操作");
                // checkData is the only gate. When it returns false the handler writes nothing,
                // shows no message, leaves dataUpdatedFlag unchanged and notifies no window. When
                // it returns true, each setting below is written from its control. Check boxes
                // store "1" when Checked and "0" otherwise. Combo boxes store the value field of
                // their selected ComboboxInfo item. Text boxes and numeric up-down controls store
                // their Text as displayed. The cancel-method combo stores its SelectedIndex, so
                // its third entry is saved as "2" and no selection as "-1". A combo with no
                // selected item makes the cast yield null and .value throw, which the catch
                // handles.
                if(this.checkData())
                {
                    #region ***********************第1.1部分 另谈下单设置项值保存，重置变量值，重置界面显示内容***********************

                    //另谈下单 自动填充最近下单数量 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_autofill_flag", this.checkBox_common_order_autofill_flag.Checked==true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 自动获取默认委托数量 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_weituosearch_flag", this.checkBox_common_order_weituosearch_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 自动获取当前委托价 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_common_order_sameprice_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 应答提醒 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_notice_flag", this.checkBox_common_order_notice_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 保持数量价格类型 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_keep_data_flag", this.checkBox_common_order_keep_data_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 撤销排队单 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_cancel_paidui_flag", this.checkBox_common_order_cancel_paidui_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 使用新的下单接口 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_useNewTrade_flag", this.checkBox_common_order_useNewTrade_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 自动下单 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_auto_direct_flag", this.checkBox_common_order_auto_direct_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 持仓显示Inner订单 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_InnerHold_TwoRecord_flag", this.checkBox_common_order_InnerHold_TwoRecord_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    // The inner-hold option is read back from SelfParamSetConfig with the same
                    // section and key just written, so the global flag follows what the dictionary
                    // now holds rather than the check box itself. Only the exact string "1" counts
                    // as on. The two branches compare that stored value with the current
                    // GlobalValues.isInnerHoldTwoRecordFlag to detect a change. For example, if
                    // the flag was false and the box is now checked, "1" is stored and read back,
                    // the reload flag is raised, and the global flag becomes true.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_InnerHold_TwoRecord_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //不是设置的 0持仓 或  1持仓
                        if (!GlobalValues.isInnerHoldTwoRecordFlag)
                        {
                            // Raised only on the off-to-on transition, that is, when the stored
                            // value is now "1" and the global flag was still false. This handler
                            // sets needReloadInnerHoldFlag but never clears it, so after one
                            // change it stays true across later saves until some other code resets
                            // it. A save that leaves the option unchanged neither raises nor
                            // lowers it. For example, two saves in a row with the box checked
                            // raise the flag on the first save only, and the second save leaves it
                            // as it was.
                            GlobalValues.needReloadInnerHoldFlag = true;
                        }
                        // The order matters here. If this assignment came before the test above,
                        // the test would always see the new value, and the off-to-on transition
                        // would never raise the reload flag. After this line the global flag and
                        // the stored string agree: true here pairs with "1" in SelfParamSetConfig,
                        // and the next save compares against this value.
                        GlobalValues.isInnerHoldTwoRecordFlag = true;
                    }
                    else
                    {
                        //是设置的 0持仓 或  1持仓
                        if (GlobalValues.isInnerHoldTwoRecordFlag)
                        {
                            // This mirrors the check above for the on-to-off transition. If the
                            // flag was true and the stored value is now anything other than "1", a
                            // reload is requested. Turning the option on in one save and off in
                            // the next raises the reload flag on both saves, each time through a
                            // different branch.
                            GlobalValues.needReloadInnerHoldFlag = true;
                        }
                        // Assigned only after the comparison, for the same ordering reason as in
                        // the true branch. Any stored value other than exactly "1" lands here,
                        // including "0" from an unchecked box and any other string
                        // getIniValueFromDic returns, so the global flag ends false in all those
                        // cases. After either branch, isInnerHoldTwoRecordFlag matches what
                        // SelfParamSetConfig holds, which is what the next save compares against.
                        GlobalValues.isInnerHoldTwoRecordFlag = false;
                    }
                    //另谈下单 默认委托价格类型选择 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_default_orderPrice", ((ComboboxInfo)this.comboBox_common_order_default_orderPrice_1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 默认委托方式选择 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_default_orderType_futures", ((ComboboxInfo)this.comboBox_common_order_default_orderType_futures_1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 双击持仓记录自动填入 
                    GlobalFunctions.updateDictionaryValue("common", "common_order_dblclick_hold_autofill_flag", this.checkBox_common_order_dblclick_hold_autofill_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 策略下单失败 自动平仓
                    GlobalFunctions.updateDictionaryValue("common", "common_order_strategy_orderfail_autopingzhudong_flag", this.checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 持仓界面锁盘挂动显示平仓层  
                    GlobalFunctions.updateDictionaryValue("common", "common_order_hold_showpingcang_flag", this.checkBox_common_order_hold_showpingcang_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 下单数量自动获取  
                    GlobalFunctions.updateDictionaryValue("common", "common_order_autofillnumber_flag", this.checkBox_common_order_autofillnumber_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 价格改变后自动获取下单数量  
                    GlobalFunctions.updateDictionaryValue("common", "common_pricechange_autofillnumber_flag", this.checkBox_common_pricechange_autofillnumber_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈下单 LME扎帐持仓提示
                    GlobalFunctions.updateDictionaryValue("common", "common_LME_overnight_hold_prompt_flag", this.checkBox_common_LME_overnight_hold_prompt_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);

                    //另谈五档快速下单 档位序号
                    GlobalFunctions.updateDictionaryValue("common", "common_clickorder_pricenum", ((ComboboxInfo)this.comboBox_marketnumber_clickorder.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //另谈五档快速下单 委托方式
                    GlobalFunctions.updateDictionaryValue("common", "common_clickorder_orderMethod", ((ComboboxInfo)this.comboBox_OrderMethod_clickorder.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //另谈五档快速下单 允许连续委托价格序位
                    GlobalFunctions.updateDictionaryValue("common", "common_clickorder_multiflag", this.checkBox_common_clickorder_multiflag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    // The multi-click flag is likewise read back from the dictionary instead of
                    // taken from the check box, and only the exact string "1" enables it. Unlike
                    // the inner-hold option, it is overwritten on every save without any change
                    // test, so no reload signal goes with it. The remaining common settings are
                    // written next, followed by five per-market quick-key sections. Each section
                    // holds two buy slots and two sell slots, and each slot is stored as a key
                    // text, a volume text, a price-type value and an order-type value, giving
                    // sixteen keys per section.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_clickorder_multiflag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //设置的 允许
                        GlobalValues.ClickOrderMultiFlag = true;
                    }
                    else
                    {
                        //不是设置的 允许
                        GlobalValues.ClickOrderMultiFlag = false;
                    }

                    //另谈撤销 撤销时应答提醒  
                    GlobalFunctions.updateDictionaryValue("common", "common_cancel_notice_flag", this.checkBox_common_cancel_notice_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 委托界面双击撤销操作  
                    GlobalFunctions.updateDictionaryValue("common", "common_cancel_dblclick_cancel_flag", this.checkBox_common_cancel_dblclick_cancel_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 委托界面双击修改操作  
                    GlobalFunctions.updateDictionaryValue("common", "common_cancel_dblclick_modify_flag", this.checkBox_common_cancel_dblclick_modify_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 一键撤销 功能开关设置  
                    GlobalFunctions.updateDictionaryValue("common", "common_cancel_all_quickkey_flag", this.checkBox_common_cancel_all_quickkey_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 一键撤销 快捷键设置  
                    GlobalFunctions.updateDictionaryValue("common", "common_cancel_all_quickkey", this.textBox_common_cancel_all_quickkey.Text, GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 开仓自动撤单  
                    GlobalFunctions.updateDictionaryValue("common", "common_kaiman_auto_cancel_flag", this.checkBox_common_kaiman_auto_cancel_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 平仓自动撤单  
                    GlobalFunctions.updateDictionaryValue("common", "common_pingcang_auto_cancel_flag", this.checkBox_common_pingcang_auto_cancel_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈撤销 撤单方式  
                    GlobalFunctions.updateDictionaryValue("common", "common_pingcang_cancel_method", this.comboBox_common_pingcang_cancel_method.SelectedIndex.ToString(), GlobalValues.SelfParamSetConfig, true);

                    //另谈提醒 委托提醒  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_ordered_flag", this.checkBox_common_notice_ordered_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 撤单提醒  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_canceled_flag", this.checkBox_common_notice_canceled_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 成交提醒  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_filled_flag", this.checkBox_common_notice_filled_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 成交提醒窗口  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_filledwin_flag", this.checkBox_common_notice_filledwin_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 修改成交提醒窗口  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_modifyedwin_flag", this.checkBox_common_notice_modifyedwin_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 枷锁  
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_autolock_flag", this.checkBox_common_notice_autolock_flag.Checked == true ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                    //另谈提醒 枷锁自动锁屏分钟
                    GlobalFunctions.updateDictionaryValue("common", "common_notice_autolock_minutes", this.textBox_common_notice_autolock_minutes.Text, GlobalValues.SelfParamSetConfig, true);

                    #endregion
                    #region ***********************第1.2部分 中国股票 实时快捷键 设置项值保存***********************
                    //中国股票 快捷键 买入开仓1
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_key_stockcn", this.textBox_quick_buy_1_key_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_vol_stockcn", this.numericUpDown_quick_buy_1_vol_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_price_stockcn", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quickbuy1stockcn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_1_ordertype_stockcn", ((ComboboxInfo)this.comboBox_OrderType_StockCN_quickbuy1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓1
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_1_key_stockcn", this.textBox_quick_sale_1_key_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_1_vol_stockcn", this.numericUpDown_quick_sale_1_vol_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_1_price_stockcn", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quicksale1stockcn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_1_ordertype_stockcn", ((ComboboxInfo)this.comboBox_OrderType_StockCN_quicksale1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);

                    //中国股票 快捷键 买入开仓2
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_2_key_stockcn", this.textBox_quick_buy_2_key_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_2_vol_stockcn", this.numericUpDown_quick_buy_2_vol_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_2_price_stockcn", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quickbuy2stockcn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 买入开仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_buy_2_ordertype_stockcn", ((ComboboxInfo)this.comboBox_OrderType_StockCN_quickbuy2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓2
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_2_key_stockcn", this.textBox_quick_sale_2_key_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_2_vol_stockcn", this.numericUpDown_quick_sale_2_vol_stockcn.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_2_price_stockcn", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quicksale2stockcn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国股票 快捷键 卖出平仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockcn", "quick_sale_2_ordertype_stockcn", ((ComboboxInfo)this.comboBox_OrderType_StockCN_quicksale2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    #endregion
                    #region ***********************第1.3部分 港股 实时快捷键 设置项值保存***********************
                    //港股 快捷键 买入开仓1
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_1_key_stockhk", this.textBox_quick_buy_1_key_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_1_vol_stockhk", this.numericUpDown_quick_buy_1_vol_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_1_price_stockhk", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quickbuy1stockhk.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_1_ordertype_stockhk", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quickbuy1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓1
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_1_key_stockhk", this.textBox_quick_sale_1_key_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_1_vol_stockhk", this.numericUpDown_quick_sale_1_vol_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_1_price_stockhk", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quicksale1stockhk.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_1_ordertype_stockhk", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quicksale1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);

                    //港股 快捷键 买入开仓2
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_2_key_stockhk", this.textBox_quick_buy_2_key_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_2_vol_stockhk", this.numericUpDown_quick_buy_2_vol_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_2_price_stockhk", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quickbuy2stockhk.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 买入开仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_buy_2_ordertype_stockhk", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quickbuy2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓2
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_2_key_stockhk", this.textBox_quick_sale_2_key_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_2_vol_stockhk", this.numericUpDown_quick_sale_2_vol_stockhk.Text, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_2_price_stockhk", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quicksale2stockhk.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //港股 快捷键 卖出平仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockhk", "quick_sale_2_ordertype_stockhk", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quicksale2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    #endregion
                    #region ***********************第1.4部分 中国期货 实时快捷键 设置项值保存***********************
                    //中国期货 快捷键 买入开仓1
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_1_key_futures", this.textBox_quick_buy_1_key_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_1_vol_futures", this.numericUpDown_quick_buy_1_vol_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_1_price_futures", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quickbuy1futures.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_1_ordertype_futures", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quickbuy1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓1
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_1_key_futures", this.textBox_quick_sale_1_key_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_1_vol_futures", this.numericUpDown_quick_sale_1_vol_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_1_price_futures", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quicksale1futures.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_1_ordertype_futures", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quicksale1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);

                    //中国期货 快捷键 买入开仓2
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_2_key_futures", this.textBox_quick_buy_2_key_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_2_vol_futures", this.numericUpDown_quick_buy_2_vol_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_2_price_futures", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quickbuy2futures.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 买入开仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_buy_2_ordertype_futures", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quickbuy2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓2
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_2_key_futures", this.textBox_quick_sale_2_key_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_2_vol_futures", this.numericUpDown_quick_sale_2_vol_futures.Text, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_2_price_futures", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quicksale2futures.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //中国期货 快捷键 卖出平仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfutures", "quick_sale_2_ordertype_futures", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quicksale2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    #endregion
                    #region ***********************第1.5部分 国内A50期货 实时快捷键 设置项值保存***********************
                    //国内A50期货 快捷键 买入开仓1
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_1_key_futurescn", this.textBox_quick_buy_1_key_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_1_vol_futurescn", this.numericUpDown_quick_buy_1_vol_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_1_price_futurescn", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quickbuy1futurescn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_1_ordertype_futurescn", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quickbuycn1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓1
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_1_key_futurescn", this.textBox_quick_sale_1_key_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_1_vol_futurescn", this.numericUpDown_quick_sale_1_vol_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_1_price_futurescn", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quicksale1futurescn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_1_ordertype_futurescn", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quicksalecn1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);

                    //国内A50期货 快捷键 买入开仓2
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_2_key_futurescn", this.textBox_quick_buy_2_key_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_2_vol_futurescn", this.numericUpDown_quick_buy_2_vol_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_2_price_futurescn", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quickbuy2futurescn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 买入开仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_buy_2_ordertype_futurescn", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quickbuycn2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓2
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_2_key_futurescn", this.textBox_quick_sale_2_key_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_2_vol_futurescn", this.numericUpDown_quick_sale_2_vol_futurescn.Text, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_2_price_futurescn", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quicksale2futurescn.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //国内A50期货 快捷键 卖出平仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_sale_2_ordertype_futurescn", ((ComboboxInfo)this.comboBox_OrderType_TradeFutures_quicksalecn2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    #endregion
                    #region ***********************第1.6部分 海外A股 实时快捷键 设置项值保存***********************
                    //海外A股 快捷键 买入开仓1
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_1_key_stockam", this.textBox_quick_buy_1_key_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_1_vol_stockam", this.numericUpDown_quick_buy_1_vol_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_1_price_stockam", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quickbuy1stockAM.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_1_ordertype_stockam", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quickbuyAM1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓1
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_1_key_stockam", this.textBox_quick_sale_1_key_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓1 手数
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_1_vol_stockam", this.numericUpDown_quick_sale_1_vol_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓1 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_1_price_stockam", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quicksale1stockAM.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓1 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_1_ordertype_stockam", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quicksaleAM1.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);

                    //海外A股 快捷键 买入开仓2
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_2_key_stockam", this.textBox_quick_buy_2_key_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_2_vol_stockam", this.numericUpDown_quick_buy_2_vol_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_2_price_stockam", ((ComboboxInfo)this.comboBox_BuyFivePrice_Name_quickbuy2stockAM.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 买入开仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_buy_2_ordertype_stockam", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quickbuyAM2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓2
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_2_key_stockam", this.textBox_quick_sale_2_key_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓2 手数
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_2_vol_stockam", this.numericUpDown_quick_sale_2_vol_stockAM.Text, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓2 价格类型
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_2_price_stockam", ((ComboboxInfo)this.comboBox_SaleFivePrice_Name_quicksale2stockAM.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    //海外A股 快捷键 卖出平仓2 委托方式
                    GlobalFunctions.updateDictionaryValue("quickstockam", "quick_sale_2_ordertype_stockam", ((ComboboxInfo)this.comboBox_OrderType_StockHK_quicksaleAM2.SelectedItem).value, GlobalValues.SelfParamSetConfig, true);
                    #endregion
                    // Reached only when checkData passed and every write above completed without
                    // throwing, so a true dataUpdatedFlag means at least one full save went
                    // through while this form was open. It is set before the confirmation dialog,
                    // so it is already true whether the user then closes the form or keeps it
                    // open. Nothing in this handler sets it back to false, so a later save that
                    // throws part-way leaves it true.
                    this.dataUpdatedFlag = true;

                    // The confirmation text is looked up by the key FormParamSet_Save_Success
                    // through GlobalFunctions.getTxtByKey, with null as the second argument, so
                    // its wording comes from that text lookup rather than from this handler. The
                    // same string has to serve both as the success notice and as the question of
                    // whether to close, because the dialog that follows offers Yes and No rather
                    // than a single OK.
                    string warnmeg = GlobalFunctions.getTxtByKey("FormParamSet_Save_Success", null);
                    // MessageBox.Show is modal, so execution waits here until the user answers,
                    // and the paramSet calls below run only after the dialog is dismissed.
                    // Button1, the Yes button, is the default, so pressing Enter closes the form.
                    // The caption argument is an empty string, so the dialog shows no title text.
                    // Any answer other than Yes keeps the settings form open with the just-saved
                    // values still in its controls.
                    if (MessageBox.Show(warnmeg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Close does not leave the handler. Control continues to the loop below
                        // after the close request, so open drag-order windows are notified whether
                        // the user answered Yes or No. The loop reads only GlobalValues and no
                        // controls of this form, so it does not depend on this form still being
                        // open when it runs.
                        this.Close();
                    }
                    // The loop runs after every write and flag update above, so each drag-order
                    // window is told to reapply settings only once SelfParamSetConfig and the
                    // global flags already hold the new values. Each entry's Value holds a loaded
                    // form; nothing else about the entry is used. With an empty LoadFormList the
                    // loop does nothing, and the save is still complete.
                    foreach (var v in GlobalValues.LoadFormList)
                    {
                        // The is test skips entries of any other form type and entries whose Value
                        // is null, so only FormDragOrder instances receive paramSet. Each matching
                        // window is called once per successful save, in the list's enumeration
                        // order. Because the as cast follows a successful is test on the same
                        // value, it cannot yield null here.
                        if (v.Value is FormDragOrder)
                        {
                            (v.Value as FormDragOrder).paramSet();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The user sees no message, the form stays
                // open unless Close was already requested, and writes made before the throw remain
                // in SelfParamSetConfig. An exception thrown inside a paramSet call also lands
                // here and stops the loop, so windows later in LoadFormList are not notified on
                // that save, although the settings themselves are already stored.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
