/*
 * Holds the cancel-order options page: three check boxes in one group panel, wired through the
 * ISave methods Check and Save. On Load, each box is set from the "common" section of
 * GlobalValues.SelfParamSetConfig, descriptions are attached for the message label, and the
 * 9-point font is applied. Check asks for confirmation when both double-click options are on. Save
 * copies the three check states into the CommonConfig passed to the constructor, so the
 * two-argument constructor must be used or Save logs the null access and writes nothing.
 */
using System;
using System.Windows.Forms;
using IxviVel;
using BaseLib.TelnoRio.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors;
using BaseLib;
using StockCNLib;

namespace IxviVel.ParameterSetting
{
    public class FormSettingCancel : ZDBaseForm, ISave
    {
        /// <summary>
        /// 提示信息控件
        /// </summary>
        public Label MsgLabel { get; set; }
        /// <summary>
        /// Shared settings object that Save writes into; values are loaded from the INI dictionary,
        /// not from this object.
        /// </summary>
        private ParameterConfig.CommonConfig commonConfig;
        private IContainer components = null;
        private ZDCheckEdit checkBox_common_cancel_dblclick_modify_flag;
        private ZDCheckEdit checkBox_common_cancel_dblclick_cancel_flag;
        private ZDCheckEdit checkBox_common_cancel_notice_flag;
        private ZDGroupControl panel_group_common_cancel;

        public FormSettingCancel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// MsgLabel is assigned before config.Common is read, so a null config still keeps the
        /// label while commonConfig stays null.
        /// </summary>
        public FormSettingCancel(Label msgLabel, ParameterConfig config)
            : this()
        {
            try
            {
                MsgLabel = msgLabel;
                this.commonConfig = config.Common;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化控件数据
        /// </summary>
        private void initData()
        {
            try
            {
                // Only the exact string "1" checks a box; any other value unchecks it, overriding
                // the designer default EditValue = true on the notice box.
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_notice_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_notice_flag.Checked = false;
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_dblclick_cancel_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_dblclick_cancel_flag.Checked = false;
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_common_cancel_dblclick_modify_flag.Checked = true;
                }
                else
                {
                    checkBox_common_cancel_dblclick_modify_flag.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region ISave接口的实现
        public bool Check()
        {
            try
            {
                // With both double-click actions checked, an OK/Cancel prompt appears; Cancel
                // moves focus to the double-click cancel box and fails the check, while OK lets it
                // pass.
                if (checkBox_common_cancel_dblclick_cancel_flag.Checked
                    && checkBox_common_cancel_dblclick_modify_flag.Checked)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100749"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel)
                        == DialogResult.Cancel)
                    {
                        checkBox_common_cancel_dblclick_cancel_flag.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached after OK, when at most one double-click option is set, or after a logged
            // exception, so errors here never fail the check.
            return true;
        }

        public void Save()
        {
            try
            {
                GlobalFunctions.logOperation("参数设置窗体保存按钮操作");
                // Each check box maps one-to-one onto a CommonConfig flag: notice, double-click
                // cancel, double-click modify.
                commonConfig.IsNeedNoticeWhenCancelOrder = this.checkBox_common_cancel_notice_flag.Checked;
                commonConfig.IsNeedCancelOrderWhenDoubleClick = this.checkBox_common_cancel_dblclick_cancel_flag.Checked;
                commonConfig.IsNeedModifyOrderWhenDoubleClick = this.checkBox_common_cancel_dblclick_modify_flag.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSettingCancel_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("》》》初始化控件数据开始FormSettingCancel_Load");
                // Control values are filled before descriptions are bound and the font is changed,
                // all inside one try so a failure skips the later steps.
                initData();
                BindControlTip();
                this.ChangeFont(ZDFontConfig.FontSongTi.Font9);
                GlobalFunctions.logOperation("》》》初始化控件数据结束BindControlTip");
                GlobalFunctions.logOperation("》》》初始化控件数据结束FormSettingCancel_Load");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定控件提示
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                // Descriptions are shown through MsgLabel, so without a label none are attached;
                // the boxes still load and save normally.
                if (this.MsgLabel == null)
                {
                    return;
                }
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_cancel_notice_flag, "FormParamSet_ControlTip_Common_Cancel_Notice_Flag", this.MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_cancel_dblclick_cancel_flag, "FormParamSet_ControlTip_Common_Cancel_Dblclick_Cancel_Flag", this.MsgLabel);
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_common_cancel_dblclick_modify_flag, "FormParamSet_ControlTip_Common_Cancel_Dblclick_Modify_Flag", this.MsgLabel);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the boxes at y = 29, 54 and 79 inside a 121-pixel group docked to the top, and
        /// hooks the Load handler last so initData runs after every control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_common_cancel_dblclick_modify_flag = new ZDCheckEdit();
            this.checkBox_common_cancel_dblclick_cancel_flag = new ZDCheckEdit();
            this.checkBox_common_cancel_notice_flag = new ZDCheckEdit();
            this.panel_group_common_cancel = new ZDGroupControl();
            ((ISupportInitialize)(this.checkBox_common_cancel_dblclick_modify_flag.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkBox_common_cancel_dblclick_cancel_flag.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkBox_common_cancel_notice_flag.Properties)).BeginInit();
            ((ISupportInitialize)(this.panel_group_common_cancel)).BeginInit();
            this.panel_group_common_cancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_common_cancel_dblclick_modify_flag
            // 
            this.checkBox_common_cancel_dblclick_modify_flag.Location = new System.Drawing.Point(15, 79);
            this.checkBox_common_cancel_dblclick_modify_flag.Margin = new Padding(0);
            this.checkBox_common_cancel_dblclick_modify_flag.Name = "checkBox_common_cancel_dblclick_modify_flag";
            this.checkBox_common_cancel_dblclick_modify_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_cancel_dblclick_modify_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_cancel_dblclick_modify_flag.Properties.AutoWidth = true;
            this.checkBox_common_cancel_dblclick_modify_flag.Properties.Caption = "双击排队单则改单";
            this.checkBox_common_cancel_dblclick_modify_flag.Size = new System.Drawing.Size(134, 19);
            this.checkBox_common_cancel_dblclick_modify_flag.TabIndex = 8;
            this.checkBox_common_cancel_dblclick_modify_flag.UseCustomerStyle = false;
            // 
            // checkBox_common_cancel_dblclick_cancel_flag
            // 
            this.checkBox_common_cancel_dblclick_cancel_flag.Location = new System.Drawing.Point(15, 54);
            this.checkBox_common_cancel_dblclick_cancel_flag.Margin = new Padding(0);
            this.checkBox_common_cancel_dblclick_cancel_flag.Name = "checkBox_common_cancel_dblclick_cancel_flag";
            this.checkBox_common_cancel_dblclick_cancel_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_cancel_dblclick_cancel_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_cancel_dblclick_cancel_flag.Properties.AutoWidth = true;
            this.checkBox_common_cancel_dblclick_cancel_flag.Properties.Caption = "双击排队单则撤单";
            this.checkBox_common_cancel_dblclick_cancel_flag.Size = new System.Drawing.Size(134, 19);
            this.checkBox_common_cancel_dblclick_cancel_flag.TabIndex = 7;
            this.checkBox_common_cancel_dblclick_cancel_flag.UseCustomerStyle = false;
            // 
            // checkBox_common_cancel_notice_flag
            // 
            this.checkBox_common_cancel_notice_flag.EditValue = true;
            this.checkBox_common_cancel_notice_flag.Location = new System.Drawing.Point(15, 29);
            this.checkBox_common_cancel_notice_flag.Margin = new Padding(0);
            this.checkBox_common_cancel_notice_flag.Name = "checkBox_common_cancel_notice_flag";
            this.checkBox_common_cancel_notice_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_cancel_notice_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_cancel_notice_flag.Properties.AutoWidth = true;
            this.checkBox_common_cancel_notice_flag.Properties.Caption = "撤单提示";
            this.checkBox_common_cancel_notice_flag.Size = new System.Drawing.Size(78, 19);
            this.checkBox_common_cancel_notice_flag.TabIndex = 2;
            this.checkBox_common_cancel_notice_flag.UseCustomerStyle = false;
            // 
            // panel_group_common_cancel
            // 
            this.panel_group_common_cancel.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_group_common_cancel.AppearanceCaption.Options.UseFont = true;
            this.panel_group_common_cancel.Controls.Add(this.checkBox_common_cancel_dblclick_modify_flag);
            this.panel_group_common_cancel.Controls.Add(this.checkBox_common_cancel_notice_flag);
            this.panel_group_common_cancel.Controls.Add(this.checkBox_common_cancel_dblclick_cancel_flag);
            this.panel_group_common_cancel.Dock = DockStyle.Top;
            this.panel_group_common_cancel.Location = new System.Drawing.Point(0, 0);
            this.panel_group_common_cancel.Name = "panel_group_common_cancel";
            this.panel_group_common_cancel.Size = new System.Drawing.Size(829, 121);
            this.panel_group_common_cancel.TabIndex = 12;
            this.panel_group_common_cancel.Text = "撤单设置";
            this.panel_group_common_cancel.UseCustomerStyle = true;
            // 
            // FormSettingCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 499);
            this.Controls.Add(this.panel_group_common_cancel);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSettingCancel";
            this.Text = "FormParameterSettingCancel";
            this.UseCustomerStyle = false;
            this.Load += new EventHandler(this.FormSettingCancel_Load);
            ((ISupportInitialize)(this.checkBox_common_cancel_dblclick_modify_flag.Properties)).EndInit();
            ((ISupportInitialize)(this.checkBox_common_cancel_dblclick_cancel_flag.Properties)).EndInit();
            ((ISupportInitialize)(this.checkBox_common_cancel_notice_flag.Properties)).EndInit();
            ((ISupportInitialize)(this.panel_group_common_cancel)).EndInit();
            this.panel_group_common_cancel.ResumeLayout(false);
            this.panel_group_common_cancel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
