/*
 * Loads the saved trading preferences from the in-memory settings dictionary
 * GlobalValues.SelfParamSetConfig into the controls of the parameter settings form. Each value is
 * fetched with GlobalFunctions.getIniValueFromDic using a section name and a key. The "common"
 * section comes first, followed by one section per market for the quick-order hotkeys:
 * quickstockcn, quickstockhk, quickfutures, quickfuturescn and quickstockam. On/off settings
 * become checkbox states, free text goes straight into text boxes, and coded choices select a
 * combo box item by value, with a fallback selection when nothing fits. Every combo box must
 * already hold its items when initData runs, because each selection is looked up among the
 * existing items. Apart from the controls, the only field this code writes is oldUseNewTradeFlag.
 */
using FenneLio;

using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    //参数设置面板
    public partial class FormParamSet : BaseLib.DummyDoc,BaseLib.FormInterface
    {
        /// <summary>
        /// Runs every load step in a fixed order, from the general order options down to the
        /// per-market hotkey slots, and returns nothing to its caller. A failure at any step is
        /// logged, and every control after that step keeps the state it had before the call. For
        /// example, if the futures order type lookup throws, none of the hotkey boxes for any
        /// market are filled.
        /// </summary>
        private void initData()
        {
            // One try block covers the whole method, so there is no recovery per setting. A single
            // bad value stops loading at that point instead of being skipped, and the catch at the
            // end logs it.
            try
            {
                //参数设置
                //常规下单默认项
                //当输入框失去焦点时自动填充合约信息
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Flags are stored as strings, and only the exact text "1" turns a checkbox
                    // on. A missing key, an empty value, "0", "true" or " 1" all leave it off. The
                    // same rule applies to every checkbox in this method. Each branch assigns
                    // Checked explicitly, so a box never keeps the state it had before this call.
                    checkBox_common_order_autofill_flag.Checked = true;
                }
                else
                {
                    // Assigning Checked raises the checkbox's CheckedChanged event when the state
                    // actually changes. Any handler attached to these boxes therefore runs while
                    // the settings are being loaded, not only when the user clicks.
                    checkBox_common_order_autofill_flag.Checked = false;
                }
                //下单窗口打开时自动弹出委托单查询
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_weituosearch_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_weituosearch_flag.Checked = false;
                }
                //开启价格优先下单
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_sameprice_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_sameprice_flag.Checked = false;
                }
                //开启下单操作时声音提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_notice_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_notice_flag.Checked = false;
                }
                //开启下单输入框保留现有数据
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_keep_data_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_keep_data_flag.Checked = false;
                }
                //开启快速撤单键组
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_cancel_paidui_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_cancel_paidui_flag.Checked = false;
                }
                //开启新版系统下单方式
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_useNewTrade_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_useNewTrade_flag.Checked = true;
                    // oldUseNewTradeFlag is assigned only here, in the "1" branch. The else branch
                    // below does not touch it, so when the stored flag is anything other than "1"
                    // the field keeps whatever value it had before this call.
                    oldUseNewTradeFlag = "1";
                }
                else
                {
                    checkBox_common_order_useNewTrade_flag.Checked = false;
                }
                //自动下单，不显示下单配置窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_auto_direct_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_auto_direct_flag.Checked = false;
                }

                //新版下单成交后持仓分开两条记录显示
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_InnerHold_TwoRecord_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_InnerHold_TwoRecord_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_InnerHold_TwoRecord_flag.Checked = false;
                }

                //初始化常规下单默认委托类型
                string tempOrderPriceType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                // An empty or missing stored value takes the fallback branch below instead of the
                // search. A non-empty value that matches no item falls through both branches, so
                // the combo box keeps its current selection.
                if (!string.IsNullOrEmpty(tempOrderPriceType))
                {
                    // This is a linear search by stored code. Each item is cast to ComboboxInfo
                    // and its value is compared with the stored string; the first match wins and
                    // break stops the scan. If an item is not a ComboboxInfo, the cast yields null
                    // and reading value throws, which ends the whole load through the catch below.
                    for (int i = 0; i < comboBox_common_order_default_orderPrice_1.Items.Count; i++)
                    {
                        if ((comboBox_common_order_default_orderPrice_1.Items[i] as ComboboxInfo).value == tempOrderPriceType)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged whenever the index
                            // differs from the current one, so handlers on this combo box run
                            // during loading.
                            comboBox_common_order_default_orderPrice_1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else if (comboBox_common_order_default_orderPrice_1.Items.Count > 1)
                {
                    // With no stored value, the default is the second item (index 1), not the
                    // first. The Count > 1 guard keeps the index in range. Example: with three
                    // items and an empty value, item 1 is selected; with a single item, the
                    // selection is left as it was.
                    comboBox_common_order_default_orderPrice_1.SelectedIndex = 1;
                }

                //初始化常规下单默认委托类型期货
                string tempOrderType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                // Matching works the same way as for the price type above: exact value match,
                // first hit, break. Only the fallback for an empty value differs.
                if (!string.IsNullOrEmpty(tempOrderType))
                {
                    for (int i = 0; i < comboBox_common_order_default_orderType_futures_1.Items.Count; i++)
                    {
                        if ((comboBox_common_order_default_orderType_futures_1.Items[i] as ComboboxInfo).value == tempOrderType)
                        {
                            comboBox_common_order_default_orderType_futures_1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // An empty value selects the last item; with four items, Count - 1 is 3. With
                    // an empty list the expression evaluates to -1, which a WinForms ComboBox
                    // accepts as "no selection", so this fallback does not fail on an empty list.
                    comboBox_common_order_default_orderType_futures_1.SelectedIndex = comboBox_common_order_default_orderType_futures_1.Items.Count - 1;
                }
                
                //双击持仓选项自动填充开关
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_dblclick_hold_autofill_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_dblclick_hold_autofill_flag.Checked = false;
                }
                //策略单委托失败时自动评仓
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_strategy_orderfail_autopingzhudong_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_strategy_orderfail_autopingzhudong_flag.Checked = false;
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_hold_showpingcang_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_hold_showpingcang_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_hold_showpingcang_flag.Checked = false;
                }

                //自动填充数量
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_order_autofillnumber_flag.Checked = true;
                }
                else
                {
                    checkBox_common_order_autofillnumber_flag.Checked = false;
                }

                //买卖点修改时自动填充委托数量
                if (GlobalFunctions.getIniValueFromDic("common", "common_pricechange_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_pricechange_autofillnumber_flag.Checked = true;
                }
                else
                {
                    checkBox_common_pricechange_autofillnumber_flag.Checked = false;
                }
                
                //开启显示LME隔夜持仓提示配置
                if (GlobalFunctions.getIniValueFromDic("common", "common_LME_overnight_hold_prompt_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_LME_overnight_hold_prompt_flag.Checked = true;
                }
                else
                {
                    checkBox_common_LME_overnight_hold_prompt_flag.Checked = false;
                }
                //点价单下单方式 取第几个盘口价格
                string tempPriceNum = GlobalFunctions.getIniValueFromDic("common", "common_clickorder_pricenum", GlobalValues.SelfParamSetConfig);
                // The market depth choice is stored as a code and matched against ComboboxInfo
                // values, not stored as a raw index. Reordering the items therefore does not
                // change which entry a saved value selects.
                if (!string.IsNullOrEmpty(tempPriceNum))
                {
                    for (int i = 0; i < comboBox_marketnumber_clickorder.Items.Count; i++)
                    {
                        if ((comboBox_marketnumber_clickorder.Items[i] as ComboboxInfo).value == tempPriceNum)
                        {
                            comboBox_marketnumber_clickorder.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // An empty value selects the first item. Unlike the futures order type
                    // fallback, there is no check on Count, so this assignment needs at least one
                    // item. With none it throws ArgumentOutOfRangeException, and the catch ends
                    // loading here.
                    comboBox_marketnumber_clickorder.SelectedIndex = 0;
                }
                //点价单下单方式 OrderMethod
                string tempOrderMothon = GlobalFunctions.getIniValueFromDic("common", "common_clickorder_orderMethod", GlobalValues.SelfParamSetConfig);
                // The same value-based search is used for the click-order method. A stored code
                // that matches no item leaves the existing selection in place rather than falling
                // back to index 0.
                if (!string.IsNullOrEmpty(tempOrderMothon))
                {
                    for (int i = 0; i < comboBox_OrderMethod_clickorder.Items.Count; i++)
                    {
                        if ((comboBox_OrderMethod_clickorder.Items[i] as ComboboxInfo).value == tempOrderMothon)
                        {
                            comboBox_OrderMethod_clickorder.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // The fallback is index 0 again and needs the same non-empty item list as the
                    // depth combo box above.
                    comboBox_OrderMethod_clickorder.SelectedIndex = 0;
                }
                //开启多选下单
                if (GlobalFunctions.getIniValueFromDic("common", "common_clickorder_multiflag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_clickorder_multiflag.Checked = true;
                }
                else
                {
                    checkBox_common_clickorder_multiflag.Checked = false;
                }
                //开启撤单操作声音提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_notice_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_notice_flag.Checked = false;
                }
                //开启双击委托，条件单，条件单历史等自动取消
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The double-click cancel flag and the double-click modify flag below are read
                    // independently from their own keys. Nothing in this method stops both from
                    // being on at once.
                    checkBox_common_cancel_dblclick_cancel_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_dblclick_cancel_flag.Checked = false;
                }
                //开启双击委托，条件单，条件单历史等单子开起修改界面
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_dblclick_modify_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_dblclick_modify_flag.Checked = false;
                }

                //开启撤单快捷键
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_all_quickkey_flag.Checked = true;
                }
                else
                {
                    // The hotkey text loaded right after this block is filled whether or not this
                    // flag is on. It is copied verbatim, with no parsing and no check against
                    // other hotkeys.
                    checkBox_common_cancel_all_quickkey_flag.Checked = false;
                }
                //撤单快捷键
                textBox_common_cancel_all_quickkey.Text = GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey", GlobalValues.SelfParamSetConfig);

                //开启开仓或加仓操作时自动撤销同合约其它委托操作
                if (GlobalFunctions.getIniValueFromDic("common", "common_kaiman_auto_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_kaiman_auto_cancel_flag.Checked = true;
                }
                else
                {
                    checkBox_common_kaiman_auto_cancel_flag.Checked = false;
                }
                //开启平仓操作时自动撤销同合约其它委托操作
                if (GlobalFunctions.getIniValueFromDic("common", "common_pingcang_auto_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The cancel method combo box that follows is loaded whatever this flag's
                    // state is, so its selection is restored even while automatic cancelling on
                    // close is off.
                    checkBox_common_pingcang_auto_cancel_flag.Checked = true;
                }
                else
                {
                    checkBox_common_pingcang_auto_cancel_flag.Checked = false;
                }
                //平仓操作时自动撤销同合约其它委托方式
                string temppingcangcancelmethod = GlobalFunctions.getIniValueFromDic("common", "common_pingcang_cancel_method", GlobalValues.SelfParamSetConfig);
                // The combo box is only touched when it has items, so an empty list leaves it
                // alone instead of throwing. The choice comes from reading the stored value as a
                // number, not from matching item values, so only index 0 or 1 can result.
                if (comboBox_common_pingcang_cancel_method.Items.Count > 0)
                {
                    // Example: an empty value or "0" selects index 0; "1" or "5" selects index 1.
                    // Index 1 needs at least two items, so with exactly one item a non-zero value
                    // throws and ends loading. What PaseInt returns for non-numeric text decides
                    // which branch such text takes.
                    if (string.IsNullOrEmpty(temppingcangcancelmethod) || GlobalFunctions.PaseInt(temppingcangcancelmethod) == 0)
                    {
                        comboBox_common_pingcang_cancel_method.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_common_pingcang_cancel_method.SelectedIndex = 1;
                    }
                }
                  

                //开启下单提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_notice_ordered_flag.Checked = true;
                }
                else
                {
                    checkBox_common_notice_ordered_flag.Checked = false;
                }
                //开启撤单提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_notice_canceled_flag.Checked = true;
                }
                else
                {
                    checkBox_common_notice_canceled_flag.Checked = false;
                }
                //开启成交提示
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_notice_filled_flag.Checked = true;
                }
                else
                {
                    checkBox_common_notice_filled_flag.Checked = false;
                }
                //开启成交提示窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The filled-notice window flag uses its own key, separate from the
                    // filled-notice flag above, so either one can be on without the other.
                    checkBox_common_notice_filledwin_flag.Checked = true;
                }
                else
                {
                    checkBox_common_notice_filledwin_flag.Checked = false;
                }
                //开启修改后成交提示窗口
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_notice_modifyedwin_flag.Checked = true;
                }
                else
                {
                    checkBox_common_notice_modifyedwin_flag.Checked = false;
                }
                //开启系统自动锁定
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_notice_autolock_flag.Checked = true;
                }
                else
                {
                    // The timeout minutes loaded right after this block go into a text box as raw
                    // text whatever this flag's state is. The number is not parsed or
                    // range-checked here.
                    checkBox_common_notice_autolock_flag.Checked = false;
                }
                //自动锁定超时时间
                textBox_common_notice_autolock_minutes.Text = GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_minutes", GlobalValues.SelfParamSetConfig);
                //A股快捷键
                //买入1
                textBox_quick_buy_1_key_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                // The hotkey slot pattern starts here, repeated for each market: key text, volume,
                // price level and order type, followed by fallbacks for both combo boxes. The
                // volume is assigned through Text rather than Value, so the stored string reaches
                // the control unconverted.
                numericUpDown_quick_buy_1_vol_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig);
                // Price levels and order types are restored by assigning the stored code to
                // SelectedValue. The checks below treat any negative SelectedIndex after the
                // assignment as "nothing selected", whether the code was missing or unknown.
                comboBox_SaleFivePrice_Name_quickbuy1stockcn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockCN_quickbuy1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                // The fallback is the first item. The test is on SelectedIndex, not on whether the
                // stored string is empty, so it fires only when nothing is selected after the
                // assignment.
                if ((comboBox_SaleFivePrice_Name_quickbuy1stockcn).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quickbuy1stockcn.SelectedIndex = 0;
                }
                // Each combo box is defaulted on its own. A valid price code with an unknown order
                // type keeps the price and resets only the order type to item 0.
                if ((comboBox_OrderType_StockCN_quickbuy1).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockCN_quickbuy1.SelectedIndex = 0;
                }

                //卖出1
                textBox_quick_sale_1_key_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                // Sell slot 1 loads its price into the BuyFivePrice combo box, while buy slot 1
                // used the SaleFivePrice combo box. Slot 2 swaps the pairing again:
                // quick_buy_2_price_stockcn goes into comboBox_BuyFivePrice_Name_quickbuy2stockcn.
                // Each key is tied to a specific named control, so renaming or moving a control
                // means changing the matching line here.
                numericUpDown_quick_sale_1_vol_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quicksale1stockcn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockCN_quicksale1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quicksale1stockcn).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quicksale1stockcn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockCN_quicksale1).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockCN_quicksale1.SelectedIndex = 0;
                }

                //买入2
                textBox_quick_buy_2_key_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_buy_2_vol_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quickbuy2stockcn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockCN_quickbuy2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quickbuy2stockcn).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quickbuy2stockcn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockCN_quickbuy2).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockCN_quickbuy2.SelectedIndex = 0;
                }

                //卖出2
                textBox_quick_sale_2_key_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                // This is the last A-share slot. All four slots read from section "quickstockcn",
                // and none of them depends on values loaded by the others.
                numericUpDown_quick_sale_2_vol_stockcn.Text = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quicksale2stockcn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockCN_quicksale2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quicksale2stockcn).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quicksale2stockcn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockCN_quicksale2).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockCN_quicksale2.SelectedIndex = 0;
                }

                //港股快捷键
                //买入1
                textBox_quick_buy_1_key_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                // Hong Kong slots read the same four kinds of keys from section "quickstockhk".
                // Only the order type fallback differs from the A-share blocks.
                numericUpDown_quick_buy_1_vol_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quickbuy1stockhk.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quickbuy1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quickbuy1stockhk).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quickbuy1stockhk.SelectedIndex = 0;
                }
                // For Hong Kong, the order type fallback is not index 0. The choice of default
                // item is handed to GlobalFunctions.setOrderTypeDefaultSelectedStockHK, which
                // receives the combo box itself. The price combo box above still falls back to
                // index 0.
                if ((comboBox_OrderType_StockHK_quickbuy1).SelectedIndex < 0)
                {
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_quickbuy1);
                }

                //卖出1
                textBox_quick_sale_1_key_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_1_vol_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quicksale1stockhk.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quicksale1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quicksale1stockhk).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quicksale1stockhk.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quicksale1).SelectedIndex < 0)
                {
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_quicksale1);
                }

                //买入2
                textBox_quick_buy_2_key_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_buy_2_vol_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quickbuy2stockhk.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quickbuy2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quickbuy2stockhk).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quickbuy2stockhk.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quickbuy2).SelectedIndex < 0)
                {
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_quickbuy2);
                }

                //卖出2
                textBox_quick_sale_2_key_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_2_vol_stockhk.Text = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quicksale2stockhk.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quicksale2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quicksale2stockhk).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quicksale2stockhk.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quicksale2).SelectedIndex < 0)
                {
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_quicksale2);
                }

                //期货快捷键
                //买入1
                textBox_quick_buy_1_key_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                // Futures slots read from section "quickfutures", and their order type combo boxes
                // are the TradeFutures ones. Both combo boxes fall back to a plain index 0.
                numericUpDown_quick_buy_1_vol_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quickbuy1futures.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quickbuy1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quickbuy1futures).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quickbuy1futures.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quickbuy1).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quickbuy1.SelectedIndex = 0;
                }

                //卖出1
                textBox_quick_sale_1_key_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_1_vol_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quicksale1futures.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quicksale1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quicksale1futures).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quicksale1futures.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quicksale1).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quicksale1.SelectedIndex = 0;
                }

                //买入2
                textBox_quick_buy_2_key_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_buy_2_vol_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quickbuy2futures.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quickbuy2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quickbuy2futures).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quickbuy2futures.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quickbuy2).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quickbuy2.SelectedIndex = 0;
                }

                //卖出2
                textBox_quick_sale_2_key_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_2_vol_futures.Text = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quicksale2futures.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quicksale2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quicksale2futures).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quicksale2futures.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quicksale2).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quicksale2.SelectedIndex = 0;
                }

                //A股期货快捷键
                //买入1
                textBox_quick_buy_1_key_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                // Domestic futures slots read from section "quickfuturescn". The price combo boxes
                // carry the futurescn suffix, while the order type combo boxes are named
                // quickbuycn1, quicksalecn1, quickbuycn2 and quicksalecn2. Keys and controls must
                // stay paired exactly as written.
                numericUpDown_quick_buy_1_vol_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quickbuy1futurescn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quickbuycn1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quickbuy1futurescn).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quickbuy1futurescn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quickbuycn1).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quickbuycn1.SelectedIndex = 0;
                }

                //卖出1
                textBox_quick_sale_1_key_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_1_vol_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quicksale1futurescn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quicksalecn1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quicksale1futurescn).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quicksale1futurescn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quicksalecn1).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quicksalecn1.SelectedIndex = 0;
                }

                //买入2
                textBox_quick_buy_2_key_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_buy_2_vol_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quickbuy2futurescn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quickbuycn2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quickbuy2futurescn).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quickbuy2futurescn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quickbuycn2).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quickbuycn2.SelectedIndex = 0;
                }

                //卖出2
                textBox_quick_sale_2_key_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_2_vol_futurescn.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quicksale2futurescn.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_TradeFutures_quicksalecn2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quicksale2futurescn).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quicksale2futurescn.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_TradeFutures_quicksalecn2).SelectedIndex < 0)
                {
                    comboBox_OrderType_TradeFutures_quicksalecn2.SelectedIndex = 0;
                }

                //美股快捷键
                //买入1
                textBox_quick_buy_1_key_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_key_stockam", GlobalValues.SelfParamSetConfig);
                // US stock slots read from section "quickstockam" but load into the
                // comboBox_OrderType_StockHK_*AM* controls. Unlike the Hong Kong blocks, their
                // fallback is a plain index 0, not setOrderTypeDefaultSelectedStockHK.
                numericUpDown_quick_buy_1_vol_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_vol_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quickbuy1stockAM.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_price_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quickbuyAM1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quickbuy1stockAM).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quickbuy1stockAM.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quickbuyAM1).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockHK_quickbuyAM1.SelectedIndex = 0;
                }

                //卖出1
                textBox_quick_sale_1_key_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_key_stockam", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_1_vol_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_vol_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quicksale1stockAM.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_price_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quicksaleAM1.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quicksale1stockAM).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quicksale1stockAM.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quicksaleAM1).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockHK_quicksaleAM1.SelectedIndex = 0;
                }

                //买入2
                textBox_quick_buy_2_key_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_key_stockam", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_buy_2_vol_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_vol_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_BuyFivePrice_Name_quickbuy2stockAM.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_price_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quickbuyAM2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                if ((comboBox_BuyFivePrice_Name_quickbuy2stockAM).SelectedIndex < 0)
                {
                    comboBox_BuyFivePrice_Name_quickbuy2stockAM.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quickbuyAM2).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockHK_quickbuyAM2.SelectedIndex = 0;
                }

                //卖出2
                textBox_quick_sale_2_key_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_key_stockam", GlobalValues.SelfParamSetConfig);
                numericUpDown_quick_sale_2_vol_stockAM.Text = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_vol_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_SaleFivePrice_Name_quicksale2stockAM.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_price_stockam", GlobalValues.SelfParamSetConfig);
                comboBox_OrderType_StockHK_quicksaleAM2.SelectedValue = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                if ((comboBox_SaleFivePrice_Name_quicksale2stockAM).SelectedIndex < 0)
                {
                    comboBox_SaleFivePrice_Name_quicksale2stockAM.SelectedIndex = 0;
                }
                if ((comboBox_OrderType_StockHK_quicksaleAM2).SelectedIndex < 0)
                {
                    comboBox_OrderType_StockHK_quicksaleAM2.SelectedIndex = 0;
                }
            }
            catch(Exception e)
            {
                // The exception is logged and not rethrown, so the method returns normally.
                // Controls set before the failure keep their loaded values, and every control
                // after the failing step keeps its earlier state.
                GlobalFunctions.logException(e);
            }
        }
        
    }
}
