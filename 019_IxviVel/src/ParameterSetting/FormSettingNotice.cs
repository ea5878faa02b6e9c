/*
 * Edits notice-related settings: sound alerts, pop-up prompts, idle auto-lock minutes, an LME
 * overnight hold prompt and arrow-keys-as-Tab behaviour. On Load, control states are filled from
 * the global ini dictionary and global flags, two rows of check boxes are re-spaced, and
 * description tips are bound to MsgLabel. Save, the ISave entry point, runs Check and only then
 * copies the control states into the CommonConfig taken from the ParameterConfig given to the
 * constructor. Values are read from one store and written to another. Closing the form removes the
 * tips registered for it.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxviVel.ParameterSetting
{
    public partial class FormSettingNotice : ZDBaseForm, ISave
    {
        /// <summary>
        /// Target of Save; stays null when the parameterless constructor is used, so Save would
        /// then end in its logged catch.
        /// </summary>
        private ParameterConfig.CommonConfig commonConfig;
        /// <summary>
        /// Label that receives control descriptions; when null, BindControlTip registers nothing.
        /// </summary>
        public  Label        MsgLabel { get; set; }

        public FormSettingNotice()
        {
            GlobalFunctions.logOperation("》》》初始化控件数据开始FormParamSet");
            InitializeComponent();
            GlobalFunctions.logOperation("》》》初始化控件数据结束FormParamSet");
        }

        /// <summary>
        /// Chains to this() so the controls exist before the label and config are stored; a null
        /// config is caught and logged, leaving commonConfig null.
        /// </summary>
        public FormSettingNotice(Label msgLabel, ParameterConfig config) : this()
        {
            try
            {
                this.MsgLabel = msgLabel;
                this.commonConfig = config.Common;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        #region 事件
        #region 页面加载事件
        /// <summary>
        /// Bound to Load in the designer code; the order matters because initData fills values
        /// before re-spacing, tips and font changes run.
        /// </summary>
        private void FormParamSet_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormParamSet_Load");
                //是否重新加载操作设置页面
                GlobalValues.needReloadInnerHoldFlag = false;

                GlobalFunctions.logOperation("》》》初始化控件数据结束changeCombox");

                //初始化数据
                initData();
                // The e-mail group is hidden after initData has already set its check box, so that
                // check box never shows on this page.
                this.panel_group_common_notice_other_server.Visible = false;
                // The four sound check boxes and the two pop-up check boxes are passed as separate
                // lists, each with the value 10.
                GlobalFunctions.ChangeControlLocation(new List<Control>() { this.checkBox_common_notice_ordered_flag, this.checkBox_common_notice_canceled_flag, this.checkBox_common_notice_filled_flag, this.checkBox_common_notice_NetworkState_flag }, 10);
                GlobalFunctions.ChangeControlLocation(new List<Control>() { this.checkBox_common_notice_filledwin_flag, this.checkBox_common_notice_modifyedwin_flag }, 10);
                GlobalFunctions.logOperation("》》》初始化控件数据结束initData");

                GlobalFunctions.logOperation("》》》初始化控件数据结束initTabPage");

                //设置提示Label
                BindControlTip();
                this.ChangeFont(ZDFontConfig.FontSongTi.Font9);
                GlobalFunctions.logOperation("》》》初始化控件数据结束BindControlTip");

                GlobalFunctions.logOperation("》》》初始化控件数据结束FormParamSet_Load");
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        #endregion

        #region 初始化界面值
        /// <summary>
        /// Any exception here stops the remaining reads, leaving later controls at their designer
        /// defaults.
        /// </summary>
        private void initData()
        {
            try
            {
                // Only the exact string "1" checks a box; "0", an empty string or any other value
                // unchecks it.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_ordered_flag.Checked = true;
                else
                    this.checkBox_common_notice_ordered_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_canceled_flag.Checked = true;
                else
                    this.checkBox_common_notice_canceled_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_filled_flag.Checked = true;
                else
                    this.checkBox_common_notice_filled_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_filledwin_flag.Checked = true;
                else
                    this.checkBox_common_notice_filledwin_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_modifyedwin_flag.Checked = true;
                else
                    this.checkBox_common_notice_modifyedwin_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_autolock_flag.Checked = true;
                else
                    this.checkBox_common_notice_autolock_flag.Checked = false;

                if (GlobalFunctions.getIniValueFromDic("common", "common_LME_overnight_hold_prompt_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_LME_overnight_hold_prompt_flag.Checked = true;
                else
                    this.checkBox_common_LME_overnight_hold_prompt_flag.Checked = false;

                //显示网络断开警示设置
                if (GlobalFunctions.getIniValueFromDic("common", "checkBox_common_notice_NetworkState_flag", GlobalValues.SelfParamSetConfig) == "1")
                    this.checkBox_common_notice_NetworkState_flag.Checked = true;
                else
                    this.checkBox_common_notice_NetworkState_flag.Checked = false;

                // The minutes value is copied as raw text with no parsing here; Check validates it
                // only at save time.
                this.textBox_common_notice_autolock_minutes.Text = GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_minutes", GlobalValues.SelfParamSetConfig);

                //上下键同Tab键
                this.checkBox_Normal_UpDown_Equal_Tab_Flag.Checked = GlobalValues.Normal_UpDown_Equal_Tab_Flag;
                //左右键同Tab键
                this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Checked = GlobalValues.Normal_LeftRight_Equal_Tab_Flag;

                // The e-mail option can only be changed while the futures account is logged in;
                // otherwise it stays at its designer state.
                this.checkBox_common_notice_email_notification.Enabled = AccountManager.Futures.IsLoggedIn;
                if (this.checkBox_common_notice_email_notification.Enabled)
                {
                    // Read from the "ZD_Futures_DEFAULT" entry only when enabled, so the lookup is
                    // skipped when nobody is logged in.
                    this.checkBox_common_notice_email_notification.Checked = TradeConfigDataManager.FuturesCNOutInstance["ZD_Futures_DEFAULT"].IsAutoMailSend;
                }

            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        #endregion

        #region 窗体关闭事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormParamSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("参数设置窗体关闭操作");

                // Undoes the registrations made by BindControlTip so the shared tooltip holds no
                // references to this closed form.
                GlobalValues.ZDToolTip.Remove(this);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        #endregion
        #endregion

        #region 函数
        /// <summary>
        /// 数据确认
        /// </summary>
        public bool Check()
        {
            // Returns false only when auto-lock is checked and the minutes text fails validation;
            // in every other case, including a caught exception, it returns true.
            try
            {
                //锁定时间
                if (this.checkBox_common_notice_autolock_flag.Checked == true)
                {
                    String wrongString = "";
                    // An empty minutes box gives the "Empty" message; a non-empty value parsed to
                    // 0 or less, such as "0" or "-5", gives the "Numric" message instead.
                    if (GlobalFunctions.isNull(this.textBox_common_notice_autolock_minutes.Text))
                    {
                        wrongString = GlobalFunctions.getTxtByKey("FormParamSet_Error_LockMinutes_Empty", null);
                    }
                    else if (GlobalFunctions.PaseInt(this.textBox_common_notice_autolock_minutes.Text) <= 0)
                    {
                        wrongString = GlobalFunctions.getTxtByKey("FormParamSet_Error_LockMinutes_Numric", null);
                    }

                    // The two messages exclude each other, so at most one message box is shown per
                    // call.
                    if (wrongString != "")
                    {
                        MessageBox.Show(wrongString, "");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// A failed Check leaves commonConfig untouched, and Save returns nothing, so callers
        /// cannot tell whether anything was written.
        /// </summary>
        public void Save()
        {
            try
            {
                GlobalFunctions.logOperation("参数设置窗体保存按钮操作");
                //数据确认
                if (Check())
                {
                    // Each check box maps to one CommonConfig property; the e-mail check box has
                    // no mapping and is never saved here.
                    commonConfig.IsNeedSoundWhenOrderSuccess       = checkBox_common_notice_ordered_flag.Checked;
                    commonConfig.IsNeedSoundWhenCancelOrderSuccess = checkBox_common_notice_canceled_flag.Checked;
                    commonConfig.IsNeedSoundWhenFill         = checkBox_common_notice_filled_flag.Checked;
                    commonConfig.IsNeedNoticeWhenFill        = checkBox_common_notice_filledwin_flag.Checked;
                    commonConfig.IsNeedNoticeWhenModify      = checkBox_common_notice_modifyedwin_flag.Checked;
                    commonConfig.IsNeedAutoLock              = checkBox_common_notice_autolock_flag.Checked;
                    // Stored as text; after a passing Check with auto-lock on, PaseInt of this
                    // text is above 0, e.g. "15".
                    commonConfig.AutoLockMinutes             = textBox_common_notice_autolock_minutes.Text;
                    commonConfig.IsNeedNoticeLMEHoldOvernight = checkBox_common_LME_overnight_hold_prompt_flag.Checked;
                    commonConfig.IsNeedNoticeNetworkState    = checkBox_common_notice_NetworkState_flag.Checked;
                    // These two flags are loaded from GlobalValues but saved into commonConfig, so
                    // the page shows the global values until something else copies them across.
                    commonConfig.UpDownEqualTab              = this.checkBox_Normal_UpDown_Equal_Tab_Flag.Checked;
                    commonConfig.LeftRightEqualTab           = this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Checked;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        #region 绑定提示控件
        /// <summary>
        /// Registers tip keys for seven controls; the LME, network and arrow-key check boxes get no
        /// tip.
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                // With no target label there is nowhere to show descriptions, so nothing is
                // registered.
                if (MsgLabel == null) return;

                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_ordered_flag, "FormParamSet_ControlTip_Common_Notice_Ordered_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_canceled_flag, "FormParamSet_ControlTip_Common_Notice_Canceled_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_filled_flag, "FormParamSet_ControlTip_Common_Notice_Filled_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_filledwin_flag, "FormParamSet_ControlTip_Common_Notice_Filledwin_Flag", MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_modifyedwin_flag, "FormParamSet_ControlTip_Common_Notice_Modifyedwin_Flag", MsgLabel);

                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_notice_autolock_flag, "FormParamSet_ControlTip_Common_Notice_Autolock_Flag", MsgLabel);
                // Shares the auto-lock check box's key, so the check box and the minutes box show
                // the same description.
                GlobalValues.ZDToolTip.SetDescribe(this.textBox_common_notice_autolock_minutes, "FormParamSet_ControlTip_Common_Notice_Autolock_Flag", MsgLabel);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        #endregion
    }
}
