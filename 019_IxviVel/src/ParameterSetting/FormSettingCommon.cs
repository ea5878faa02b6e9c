/*
 * Settings page for order entry. It reads saved values into its checkboxes, combos and text boxes
 * when it loads, and checks and writes them back when saved. Most values come from string
 * key/value pairs under "common" in GlobalValues.SelfParamSetConfig. A few come from the config
 * objects instead. The caller must build the form through the constructor that takes a config, so
 * that commonConfig is set before Load runs initData and before Save runs. Save writes to
 * commonConfig only after Check accepts the inputs. Tips bound to MsgLabel on load are removed
 * from the shared tooltip again when the form closes.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxviVel.ParameterSetting
{
    /// <summary>
    /// 下单设置界面
    /// </summary>
    public partial class FormSettingCommon : ZDBaseForm, ISave
    {

        /// <summary>
        /// 提示控件
        /// </summary>
        public Label MsgLabel { get; set; }
        /// <summary>
        /// 常用配置
        /// </summary>
        ParameterConfig.CommonConfig commonConfig;
        /// <summary>
        /// 构造方法
        /// </summary>
        public FormSettingCommon()
        {
            // The start and end of InitializeComponent are logged, so slow control construction
            // shows up between these two entries in the operation log.
            GlobalFunctions.logOperation("》》》初始化控件数据开始FormSettingCommon");
            InitializeComponent();
            GlobalFunctions.logOperation("》》》初始化控件数据结束FormSettingCommon");
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormSettingCommon(Label msgLabel, ParameterConfig config)
            : this()
        {
            // Chains to the parameterless constructor first, so the designer controls exist before
            // the label and config are stored.
            try
            {
                MsgLabel = msgLabel;
                // initData and Save read and write through this reference. If config is null, the
                // exception is logged and commonConfig stays null, so the later reads in initData
                // fail into its own catch.
                commonConfig = config.Common;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and the form is still created.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSettingCommon_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormSettingCommon_Load");
                // The daily-loss row is hidden whenever the form loads. Its checkbox and amount
                // are still filled by initData, validated by Check and written by Save.
                panel_Normal_KuiSun.Visible = false;
                //数据
                initData();
                // Runs after initData. It replaces the designer caption of label_futures_only with
                // a resource-based text.
                ControlTextTranslateExtend();
                //初始化提示信息
                BindControlTip();
                // Applied after all text has been set, so the font change covers every caption
                // that initData and ControlTextTranslateExtend wrote.
                this.ChangeFont(ZDFontConfig.FontSongTi.Font9);
                GlobalFunctions.logOperation("》》》初始化控件数据结束BindControlTip");
                GlobalFunctions.logOperation("》》》初始化控件数据结束FormSettingCommon_Load");
            }
            catch (Exception ex)
            {
                // Any exception from the steps above skips the remaining steps, such as tip
                // binding or the font change, and is only logged.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 控件文本翻译扩展
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                // Looks up the resource text for the key and wraps it in parentheses, giving the
                // form "(text)" to match the designer caption's format.
                this.label_futures_only.Text = $"({"panel_common_default_orderTYpe_label_futures_only".ResourceValue()})";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            // One try block wraps every load step. An exception stops at that control, leaves each
            // later control at its designer default and is logged.
            try
            {
                //国内期货自身原因，暂时下掉，以后开放时需要放开。
                FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Visible = GlobalValues.CanUseFuturesInnerFlag;
                // The quick key comes from commonConfig rather than from the key/value store. Save
                // writes textNumber.Key back to the same property.
                textNumber.Key = commonConfig.LocationNumberQuickKey;

                //自动填单选项[默认选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Each flag below follows the same rule. Only the stored string "1" checks the
                    // box; "0", any other text or a missing key unchecks it. That also overrides
                    // the designer EditValue = true on the notice and autofill boxes.
                    FormParamSet_checkBox_common_order_autofill_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_autofill_flag.Checked = false;
                }
                //返回委托查询界面[默认不选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_weituosearch_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_weituosearch_flag.Checked = false;
                }
                //下单价格随行情价格一致[默认不选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // This checkbox is hidden in the designer, but its value is still loaded here
                    // and saved by Save.
                    FormParamSet_checkBox_common_order_sameprice_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_sameprice_flag.Checked = false;
                }
                //弹出确认提示是否弹出[默认选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_notice_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_notice_flag.Checked = false;
                }
                //下单后是否需要保留下单数据[默认不选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_keep_data_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_keep_data_flag.Checked = false;
                }
                //自动撤掉同方向的排队单[默认不选中]
                FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Checked = commonConfig.IsNeedCancelSameDirectionOrder;
                // Same-direction cancel above comes from commonConfig, while this
                // opposite-direction cancel comes from the key/value store. The two neighbouring
                // options are loaded from different sources.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_cancel_paidui_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_cancel_paidui_flag.Checked = false;
                }

                //自动修正买卖方向[默认不选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_auto_direct_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_auto_direct_flag.Checked = false;
                }
                //国内期货持仓的多仓、空仓分开显示
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_InnerHold_TwoRecord_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Loaded whether or not the checkbox was made visible by
                    // GlobalValues.CanUseFuturesInnerFlag just above, so a hidden box still
                    // carries its saved value into Save.
                    FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Checked = false;
                }
                //双击打开行情的分时图
                if (GlobalFunctions.getIniValueFromDic("common", "common_OpenPicMinute", GlobalValues.SelfParamSetConfig) == "1")
                {
                    zdCheckBoxEX_OpenPicMinute.Checked = true;
                }
                else
                {
                    zdCheckBoxEX_OpenPicMinute.Checked = false;
                }

                //默认订单价格
                string defaultOrderPrice = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(defaultOrderPrice))
                {
                    // The stored string is assigned as EditValue and matched against the lookup's
                    // "value" member set in the designer.
                    comboBox_common_order_default_orderPrice_1.EditValue = defaultOrderPrice;
                }
                else
                {
                    // With no saved price the price combo shows its second entry (对手价).
                    this.comboBox_common_order_default_orderPrice_1.SelectedIndex = 1;
                }

                //默认订单类型【期货】
                string defaultFuturesOrderType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(defaultFuturesOrderType))
                {
                    // Unlike the price combo, this has no fallback. With no saved type the editor
                    // keeps whatever value it already has, and with an empty NullText it may show
                    // blank.
                    comboBox_common_order_default_orderType_futures_1.EditValue = defaultFuturesOrderType;
                }

                //单击持仓自动填充[默认不选中]
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Checked = false;
                }

                //持仓查询显示平仓功能按钮【默认选中】
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_hold_showpingcang_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_hold_showpingcang_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_hold_showpingcang_flag.Checked = false;
                }
                //切换行情填单使用默认下单量【默认选中】
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_order_autofillnumber_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_order_autofillnumber_flag.Checked = false;
                }
                //点击多档行情填单使用默认下单量
                if (GlobalFunctions.getIniValueFromDic("common", "common_pricechange_autofillnumber_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Checked = false;
                }

                string clickOrderPriceNum = GlobalFunctions.getIniValueFromDic("common", "common_clickorder_pricenum", GlobalValues.SelfParamSetConfig);
                // With no saved level the first entry is selected. Save then reads SelectedValue
                // from whichever entry is shown.
                if (!string.IsNullOrEmpty(clickOrderPriceNum))
                {
                    comboBox_marketnumber_clickorder.EditValue = clickOrderPriceNum;
                }
                else
                {
                    this.comboBox_marketnumber_clickorder.SelectedIndex = 0;
                }


                // Same pattern as the price-level combo. A saved method is matched by value, and
                // an empty or missing one selects index 0.
                string clickOrderMethod = GlobalFunctions.getIniValueFromDic("common", "common_clickorder_orderMethod", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(clickOrderMethod))
                {
                    comboBox_OrderMethod_clickorder.EditValue = clickOrderMethod;
                }
                else
                {
                    this.comboBox_OrderMethod_clickorder.SelectedIndex = 0;
                }

                // These two values come from GlobalValues.ParameterConfig.Common, not from
                // commonConfig or the key/value store. Save writes them to commonConfig.
                this.txt_click_order_stop_price_diff.EditValue = GlobalValues.ParameterConfig.Common.ClickOrderStopPriceDiff;
                // Converted to a string because the combo's items are the strings "0", "5", "10",
                // "15" and "20". For example, a stored range of 10 becomes "10" and matches the
                // third item.
                comboBox_click_order_stop_price_level_1.EditValue = GlobalValues.ParameterConfig.Common.ClickOrderNormalOrderRange.ToString();

                //多开模式【默认不选中】
                if (GlobalFunctions.getIniValueFromDic("common", "common_clickorder_multiflag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The multi-open checkbox is hidden in the designer, yet it is still loaded
                    // here and saved by Save.
                    FormParamSet_checkBox_common_clickorder_multiflag.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_clickorder_multiflag.Checked = false;
                }

                //自动强平
                if (GlobalFunctions.getIniValueFromDic("common", "common_KuiSun_AutoForceClose_Flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Checked = true;
                    // The amount is read only when the force-close flag is "1". If that flag is
                    // set but no amount is stored, the box shows "0". Check then rejects it as not
                    // greater than zero if the form is saved unchanged.
                    string tempSrt_1 = GlobalFunctions.getIniValueFromDic("common", "common_KuiSun_Money", GlobalValues.SelfParamSetConfig);
                    if (string.IsNullOrEmpty(tempSrt_1))
                    {
                        textBox_Normal_KuiSun_Money.Text = "0";
                    }
                    else
                    {
                        textBox_Normal_KuiSun_Money.Text = tempSrt_1;
                    }
                }
                else
                {
                    // With the flag off, the amount box is cleared. Save does not overwrite
                    // KuiSunMoney while the box is unchecked, so the previously stored amount
                    // remains in the config.
                    this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Checked = false;
                    textBox_Normal_KuiSun_Money.Text = "";
                }

                string tempSrt_2 = GlobalFunctions.getIniValueFromDic("common", "common_AutoSelectDigit", GlobalValues.SelfParamSetConfig);
                // A missing or empty value defaults to "0" in the text box before it is parsed
                // below.
                if (string.IsNullOrEmpty(tempSrt_2))
                {
                    textBox_AutoSelectDigit.Text = "0";
                }
                else
                {
                    textBox_AutoSelectDigit.Text = tempSrt_2;
                }
                // Publishes the digit count to a global as soon as the form loads, not only on
                // Save. A stored text that is not an integer (for example "2a") makes int.Parse
                // throw. The catch then skips the remaining controls, leaving them at their
                // designer defaults.
                GlobalValues.WeiTuoPriceAutoSelectDigit = int.Parse(this.textBox_AutoSelectDigit.Text);
                //点价下单显示平仓按钮
                if (GlobalFunctions.getIniValueFromDic("common", "common_ShowPingcangInClickOrder", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // Note the opposite rule two lines down: Prompt_ClearHold_YS is checked unless
                    // the stored value is exactly "0". A missing key turns that prompt on, while
                    // Common_Order_DoOrderOneButton needs an explicit "1".
                    FormParamSet_checkBox_common_clickorder_pingcang.Checked = true;
                }
                else
                {
                    FormParamSet_checkBox_common_clickorder_pingcang.Checked = false;
                }


                //提示确认平掉有可用的止盈止损单
                this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Checked = GlobalFunctions.getIniValueFromDic("common", "Prompt_ClearHold_YS", GlobalValues.SelfParamSetConfig) != "0";
                //普通下单使用一个下单按钮
                this.FormParamSet_checkBox_common_order_oneButton.Checked = GlobalFunctions.getIniValueFromDic("common", "Common_Order_DoOrderOneButton", GlobalValues.SelfParamSetConfig) == "1";

                //默认下单模式
                string defaultTradeMode = GlobalFunctions.getIniValueFromDic("common", "Common_DefaultTradeMode", GlobalValues.SelfParamSetConfig);
                // When the stored mode is judged absent by IsNull, "1" is used so the trade-mode
                // lookup always gets a value to select.
                if (defaultTradeMode.IsNull())
                {
                    defaultTradeMode = "1";
                }
                // Uses SelectedValue rather than EditValue, and Save reads SelectedValue back with
                // ToString().
                this.zdTradeMode.SelectedValue = defaultTradeMode;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Handler wired to FormClosing in the designer. It undoes the tooltip registration made by
        /// BindControlTip.
        /// </summary>
        private void FormParamSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("参数设置窗体关闭操作FormSettingCommon");
                // Removes every description this form registered on the shared
                // GlobalValues.ZDToolTip, so that tooltip keeps no entries for this form's
                // controls after it closes.
                GlobalValues.ZDToolTip.Remove(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 映射方法
        private void checkBox_common_order_keep_data_flag_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 核对输入项是否存在错误
        /// </summary>
        public bool Check()
        {
            try
            {
                // Starts empty and is only compared below. Each validation failure inside this
                // method shows its own message box and returns right away.
                string checkMessage = "";
                // The loss amount is validated only while force-close is checked, even though its
                // row is hidden on load.
                if (this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Checked)
                {
                    // An empty amount, or one that GlobalFunctions.PaseLong turns into zero or
                    // less, is rejected. For example, "" and "0" fail, while "500" passes.
                    if (string.IsNullOrEmpty(this.textBox_Normal_KuiSun_Money.Text) || GlobalFunctions.PaseLong(this.textBox_Normal_KuiSun_Money.Text) <= 0)
                    {
                        // The message text comes from the resource key, and focus moves to the
                        // amount box so the user can correct it before Save is tried again.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100690", null));
                        this.textBox_Normal_KuiSun_Money.Focus();
                        return false;
                    }
                }
                int tempValue = -1;
                // The digit count must parse as an int and be zero or more. For example, "3"
                // passes, while "-1" and "abc" both show the message and return false.
                if (!int.TryParse(this.textBox_AutoSelectDigit.Text, out tempValue) || tempValue < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100697"));
                    this.textBox_AutoSelectDigit.Focus();
                    return false;
                }

                if (checkMessage != "")
                {
                    MessageBox.Show(checkMessage, "");
                    return false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached when both checks pass. Save uses this result to decide whether to write
            // anything.
            return true;
        }

        /// <summary>
        /// 初始化控件的提示信息
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                // With no message label, no descriptions are registered. The parameterless
                // constructor leaves MsgLabel null, so a form built that way shows no tips.
                if (MsgLabel == null)
                {
                    return;
                }

                // Each call links a control to a resource key, and MsgLabel is the label where its
                // description appears. Label/editor pairs share one key so both parts of a row
                // show the same text.
                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_autofill_flag, "FormParamSet_ControlTip_Order_Autofill_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_weituosearch_flag, "FormParamSet_ControlTip_Order_Weituosearch_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_clearHold_ys_flag, "FormParamSet_ControlTip_common_order_clearHold_ys_flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_oneButton, "FormParamSet_ControlTip_common_order_oneButton", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_sameprice_flag, "FormParamSet_ControlTip_Order_Sameprice_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_notice_flag, "FormParamSet_ControlTip_Order_Notice_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_keep_data_flag, "FormParamSet_ControlTip_Order_Keep_Data_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag, "FormParamSet_ControlTip_Order_Cancel_Paidui_same_dierect_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_cancel_paidui_flag, "FormParamSet_ControlTip_Order_Cancel_Paidui_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_auto_direct_flag, "FormParamSet_ControlTip_Order_Auto_Direct_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag, "FormParamSet_ControlTip_Order_Innerhold_Tworecord_Flag", MsgLabel);
                //双击打开分时图
                GlobalValues.ZDToolTip.SetDescribe(this.zdCheckBoxEX_OpenPicMinute, "FormParamSet_Common_OpenPicMinute", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag, "FormParamSet_ControlTip_Order_Dblclick_Hold_Autofill_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_hold_showpingcang_flag, "FormParamSet_ControlTip_Order_Hold_Showpingcang_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_order_autofillnumber_flag, "FormParamSet_ControlTip_Order_Autofillnumber_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag, "FormParamSet_ControlTip_Pricechange_Autofillnumber_Flag", MsgLabel);


                // The trade-mode row is hidden in the designer, but its label and lookup still get
                // descriptions.
                GlobalValues.ZDToolTip.SetDescribe(this.label_defaultTradeMode, "FormParamSet_ControlTip_common_defaultTradeMode", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.zdTradeMode, "FormParamSet_ControlTip_common_defaultTradeMode", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_clickorder_multiflag, "FormParamSet_ControlTip_Clickorder_Multiflag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.label_common_default_orderPrice, "FormParamSet_ControlTip_Order_Default_Orderprice", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.comboBox_common_order_default_orderPrice_1, "FormParamSet_ControlTip_Order_Default_Orderprice", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.label_common_default_orderType, "FormParamSet_ControlTip_Order_Default_Ordertype", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.comboBox_common_order_default_orderType_futures_1, "FormParamSet_ControlTip_Order_Default_Ordertype", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.label_common_clickorder_pricenum, "FormParamSet_ControlTip_Common_Clickorder_Pricenum", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.comboBox_marketnumber_clickorder, "FormParamSet_ControlTip_Common_Clickorder_Pricenum", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.label_common_clickorder_orderMethod, "FormParamSet_ControlTip_Common_Clickorder_Ordermethod", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.comboBox_OrderMethod_clickorder, "FormParamSet_ControlTip_Common_Clickorder_Ordermethod", MsgLabel);

                // The checkbox, amount box and trailing label of the loss row all share one
                // description key.
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_Normal_KuiSun_AutoForceClose_Flag, "FormParamSet_ControlTip_AutoForceClose_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.textBox_Normal_KuiSun_Money, "FormParamSet_ControlTip_AutoForceClose_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.label_Normal_KuiSun, "FormParamSet_ControlTip_AutoForceClose_Flag", MsgLabel);

                // Only the label of the digit row gets a description, not textBox_AutoSelectDigit
                // itself.
                GlobalValues.ZDToolTip.SetDescribe(this.label_AutoSelectDigit, "FormParamSet_ControlTip_AutoSelectDigit", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.FormParamSet_checkBox_common_clickorder_pingcang, "FormParamSet_ControlTip_Common_Clickorder_Pingcang", MsgLabel);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            try
            {
                // Logged before validation, so the entry appears even when Check rejects the input
                // and nothing is written.
                GlobalFunctions.logOperation("参数设置窗体保存按钮操作");
                // When Check fails, it has already shown a message and moved focus, and
                // commonConfig is left completely unchanged. There is no partial write.
                if (this.Check())
                {
                    //自动填单
                    this.commonConfig.AutoFill = this.FormParamSet_checkBox_common_order_autofill_flag.Checked;
                    //返回委托界面
                    this.commonConfig.ChangeToWeituoSearch = this.FormParamSet_checkBox_common_order_weituosearch_flag.Checked;
                    //委托价格随行情价格一致
                    this.commonConfig.OrderPriceFollowMarketPrice = this.FormParamSet_checkBox_common_order_sameprice_flag.Checked;
                    //确认提示框
                    this.commonConfig.IsNeedOrderNotice = this.FormParamSet_checkBox_common_order_notice_flag.Checked;
                    //是否需要保留下单数据
                    this.commonConfig.IsNeedKeepData = this.FormParamSet_checkBox_common_order_keep_data_flag.Checked;
                    //撤掉同方向的排队单
                    this.commonConfig.IsNeedCancelSameDirectionOrder = this.FormParamSet_checkBox_common_order_cancel_paidui_same_dierect_flag.Checked;
                    //撤掉反方向的排队单
                    this.commonConfig.IsNeedCancelOrder = this.FormParamSet_checkBox_common_order_cancel_paidui_flag.Checked;
                    //自动修正买卖方向
                    this.commonConfig.AutoCorrectDirect = this.FormParamSet_checkBox_common_order_auto_direct_flag.Checked;
                    //国内期货持仓的多仓、空仓分开显示
                    this.commonConfig.InnerHoldTwoRecord = this.FormParamSet_checkBox_common_order_InnerHold_TwoRecord_flag.Checked;
                    //双击打开分时图
                    this.commonConfig.OpenPicMinute = this.zdCheckBoxEX_OpenPicMinute.Checked;
                    //默认订单价格
                    this.commonConfig.DefaultOrderPrice = this.comboBox_common_order_default_orderPrice_1.SelectedValue;
                    //默认订单类型
                    this.commonConfig.DefaultOrderTypeFutures = this.comboBox_common_order_default_orderType_futures_1.SelectedValue;
                    //单击持仓自动填充
                    this.commonConfig.AutoFillOrderWhenDoubleClickHold = this.FormParamSet_checkBox_common_order_dblclick_hold_autofill_flag.Checked;
                    //持仓查询显示平仓功能按钮
                    this.commonConfig.ShowPingCangButtonOnHold = this.FormParamSet_checkBox_common_order_hold_showpingcang_flag.Checked;
                    //切换行情填单使用默认下单量
                    this.commonConfig.UseDefaultOrderNum = this.FormParamSet_checkBox_common_order_autofillnumber_flag.Checked;
                    //点击多档行情填单使用默认下单量
                    this.commonConfig.UseDefaultOrderNumClickMultiLevel = this.FormParamSet_checkBox_common_pricechange_autofillnumber_flag.Checked;

                    //点击下单价格档数
                    this.commonConfig.ClickOrderDefaultLevel = this.comboBox_marketnumber_clickorder.SelectedValue;

                    //点击下单默认下单方式
                    this.commonConfig.ClickOrderDefaultOrderType = this.comboBox_OrderMethod_clickorder.SelectedValue;
                    //触发价与委托价偏离Ticks数 
                    this.commonConfig.ClickOrderStopPriceDiff = (int)this.txt_click_order_stop_price_diff.Value;
                    //止损单的价格档位偏离买一/卖一
                    this.commonConfig.ClickOrderNormalOrderRange = comboBox_click_order_stop_price_level_1.SelectedValue.Int();

                    //多开模式
                    this.commonConfig.ClickOrderMultiOpen = this.FormParamSet_checkBox_common_clickorder_multiflag.Checked;

                    //亏损时强平
                    this.commonConfig.KuiSunAutoForceClose = this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Checked;
                    // The amount is stored only while force-close is checked. Unchecking the box
                    // keeps the previous KuiSunMoney in commonConfig instead of clearing it.
                    if (this.checkBox_Normal_KuiSun_AutoForceClose_Flag.Checked)
                    {
                        // Stored as the raw text that Check has already confirmed is non-empty and
                        // parses to more than zero.
                        this.commonConfig.KuiSunMoney = this.textBox_Normal_KuiSun_Money.Text;
                    }

                    //自动选中价格输入栏位数
                    this.commonConfig.AutoSelectDigit = this.textBox_AutoSelectDigit.Text;
                    //点价下单显示平仓按钮
                    this.commonConfig.ShowPingCangButtonOnClickOrder = this.FormParamSet_checkBox_common_clickorder_pingcang.Checked;

                    //提示确认平掉有可用的止盈止损单
                    this.commonConfig.PromptClearHoldYS = this.FormParamSet_checkBox_common_order_clearHold_ys_flag.Checked;
                    //普通下单使用一个下单按钮
                    this.commonConfig.DoOrderOneButton = this.FormParamSet_checkBox_common_order_oneButton.Checked;

                    //默认下单模式
                    this.commonConfig.DefaultTradeMode = this.zdTradeMode.SelectedValue.ToString();

                    //输入委托数量快捷键 文本框定位框 （避免保存时错将其他快捷键设置过来）
                    commonConfig.LocationNumberQuickKey = this.textNumber.Key;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 点价下单 联动修改
        /// <summary>
        /// 止损单的价格档位偏离买一/卖一
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_click_order_stop_price_level_1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Handler for EditValueChanging on the stop-price level combo, wired in the designer.
            // It can veto a new value before it is committed, and AutoComplete is off for that
            // combo in the designer.
            try
            {
                // A null or empty new value passes without a veto, so the combo can be cleared.
                if (e.NewValue == null || e.NewValue.ToString().IsNull())
                {
                    return;
                }
                // The change is cancelled unless the text equals the string form of its own
                // absolute value. For example, "15" gives 15 and then "15", which is kept. "-5"
                // gives "5", which does not match, so it is cancelled. "05" gives "5", which does
                // not match, so it is cancelled too.
                e.Cancel = e.NewValue.ToString() != Math.Abs(e.NewValue.ToString().Decimal()).ToString();
            }
            catch (Exception ex)
            {
                // If the text cannot be converted, the exception is logged and e.Cancel is left as
                // it was, so the new value is not vetoed here.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion 点价下单 联动修改
    }
}
