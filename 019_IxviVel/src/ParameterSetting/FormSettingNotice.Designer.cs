using BaseLib.TelnoRio.Controls;

namespace IxviVel.ParameterSetting {
    partial class FormSettingNotice {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.tabPage_order = new System.Windows.Forms.TabPage();
            this.checkBox_common_order_keepdata_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_quick_stockcn_order1 = new System.Windows.Forms.Label();
            this.label_quick_stockcn_buy_1 = new System.Windows.Forms.Label();
            this.panel_group_common_notice = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_group_common_notice_voice = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.checkBox_common_notice_NetworkState_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_notice_filled_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_notice_canceled_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_notice_ordered_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_group_common_notice_other_server = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.checkBox_common_notice_email_notification = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_group_common_notice_prompt = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.checkBox_common_notice_modifyedwin_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_notice_filledwin_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_group_common_notice_other = new BaseLib.TelnoRio.Controls.ZDGroupControl();
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_Normal_UpDown_Equal_Tab_Flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.checkBox_common_LME_overnight_hold_prompt_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_leaveLockSysytem = new System.Windows.Forms.Panel();
            this.textBox_common_notice_autolock_minutes = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.checkBox_common_notice_autolock_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).BeginInit();
            this.panel_group_common_notice.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_voice)).BeginInit();
            this.panel_group_common_notice_voice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_NetworkState_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_filled_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_canceled_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_ordered_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_other_server)).BeginInit();
            this.panel_group_common_notice_other_server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_email_notification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_prompt)).BeginInit();
            this.panel_group_common_notice_prompt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_modifyedwin_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_filledwin_flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_other)).BeginInit();
            this.panel_group_common_notice_other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_LME_overnight_hold_prompt_flag.Properties)).BeginInit();
            this.panel_leaveLockSysytem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_common_notice_autolock_minutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_autolock_flag.Properties)).BeginInit();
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
            this.checkBox_common_order_keepdata_flag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_common_order_keepdata_flag.Location = new System.Drawing.Point(0, 16);
            this.checkBox_common_order_keepdata_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_order_keepdata_flag.Name = "checkBox_common_order_keepdata_flag";
            this.checkBox_common_order_keepdata_flag.Properties.Caption = "普通下单后是否需要保留下单数据";
            this.checkBox_common_order_keepdata_flag.Size = new System.Drawing.Size(215, 19);
            this.checkBox_common_order_keepdata_flag.TabIndex = 1;
            this.checkBox_common_order_keepdata_flag.UseCustomerStyle = false;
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
            // 
            // label_quick_stockcn_buy_1
            // 
            this.label_quick_stockcn_buy_1.AutoSize = true;
            this.label_quick_stockcn_buy_1.Location = new System.Drawing.Point(3, 4);
            this.label_quick_stockcn_buy_1.Name = "label_quick_stockcn_buy_1";
            this.label_quick_stockcn_buy_1.Size = new System.Drawing.Size(83, 12);
            this.label_quick_stockcn_buy_1.TabIndex = 0;
            this.label_quick_stockcn_buy_1.Text = "买入快捷键1：";
            // 
            // panel_group_common_notice
            // 
            this.panel_group_common_notice.Controls.Add(this.tableLayoutPanel1);
            this.panel_group_common_notice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group_common_notice.Location = new System.Drawing.Point(0, 0);
            this.panel_group_common_notice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_group_common_notice.Name = "panel_group_common_notice";
            this.panel_group_common_notice.Size = new System.Drawing.Size(915, 608);
            this.panel_group_common_notice.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_group_common_notice_voice, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_group_common_notice_other_server, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel_group_common_notice_prompt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_group_common_notice_other, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(915, 608);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // panel_group_common_notice_voice
            // 
            this.panel_group_common_notice_voice.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_group_common_notice_voice.AppearanceCaption.Options.UseFont = true;
            this.panel_group_common_notice_voice.Controls.Add(this.checkBox_common_notice_NetworkState_flag);
            this.panel_group_common_notice_voice.Controls.Add(this.checkBox_common_notice_filled_flag);
            this.panel_group_common_notice_voice.Controls.Add(this.checkBox_common_notice_canceled_flag);
            this.panel_group_common_notice_voice.Controls.Add(this.checkBox_common_notice_ordered_flag);
            this.panel_group_common_notice_voice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group_common_notice_voice.Location = new System.Drawing.Point(3, 3);
            this.panel_group_common_notice_voice.Name = "panel_group_common_notice_voice";
            this.panel_group_common_notice_voice.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_group_common_notice_voice.Size = new System.Drawing.Size(909, 62);
            this.panel_group_common_notice_voice.TabIndex = 22;
            this.panel_group_common_notice_voice.Text = "声音提示";
            this.panel_group_common_notice_voice.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_NetworkState_flag
            // 
            this.checkBox_common_notice_NetworkState_flag.Location = new System.Drawing.Point(457, 30);
            this.checkBox_common_notice_NetworkState_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_NetworkState_flag.Name = "checkBox_common_notice_NetworkState_flag";
            this.checkBox_common_notice_NetworkState_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_NetworkState_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_NetworkState_flag.Properties.Caption = "网络断开警报";
            this.checkBox_common_notice_NetworkState_flag.Size = new System.Drawing.Size(145, 19);
            this.checkBox_common_notice_NetworkState_flag.TabIndex = 19;
            this.checkBox_common_notice_NetworkState_flag.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_filled_flag
            // 
            this.checkBox_common_notice_filled_flag.Location = new System.Drawing.Point(314, 30);
            this.checkBox_common_notice_filled_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_filled_flag.Name = "checkBox_common_notice_filled_flag";
            this.checkBox_common_notice_filled_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_filled_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_filled_flag.Properties.Caption = "订单成交";
            this.checkBox_common_notice_filled_flag.Size = new System.Drawing.Size(117, 19);
            this.checkBox_common_notice_filled_flag.TabIndex = 6;
            this.checkBox_common_notice_filled_flag.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_canceled_flag
            // 
            this.checkBox_common_notice_canceled_flag.Location = new System.Drawing.Point(139, 30);
            this.checkBox_common_notice_canceled_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_canceled_flag.Name = "checkBox_common_notice_canceled_flag";
            this.checkBox_common_notice_canceled_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_canceled_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_canceled_flag.Properties.Caption = "撤单成功";
            this.checkBox_common_notice_canceled_flag.Size = new System.Drawing.Size(117, 19);
            this.checkBox_common_notice_canceled_flag.TabIndex = 5;
            this.checkBox_common_notice_canceled_flag.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_ordered_flag
            // 
            this.checkBox_common_notice_ordered_flag.Location = new System.Drawing.Point(15, 30);
            this.checkBox_common_notice_ordered_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_ordered_flag.Name = "checkBox_common_notice_ordered_flag";
            this.checkBox_common_notice_ordered_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_ordered_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_ordered_flag.Properties.Caption = "报单成功";
            this.checkBox_common_notice_ordered_flag.Size = new System.Drawing.Size(78, 19);
            this.checkBox_common_notice_ordered_flag.TabIndex = 3;
            this.checkBox_common_notice_ordered_flag.UseCustomerStyle = true;
            // 
            // panel_group_common_notice_other_server
            // 
            this.panel_group_common_notice_other_server.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_group_common_notice_other_server.AppearanceCaption.Options.UseFont = true;
            this.panel_group_common_notice_other_server.Controls.Add(this.checkBox_common_notice_email_notification);
            this.panel_group_common_notice_other_server.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group_common_notice_other_server.Location = new System.Drawing.Point(3, 314);
            this.panel_group_common_notice_other_server.Name = "panel_group_common_notice_other_server";
            this.panel_group_common_notice_other_server.Size = new System.Drawing.Size(909, 100);
            this.panel_group_common_notice_other_server.TabIndex = 25;
            this.panel_group_common_notice_other_server.Text = "其他设置";
            this.panel_group_common_notice_other_server.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_email_notification
            // 
            this.checkBox_common_notice_email_notification.Location = new System.Drawing.Point(15, 29);
            this.checkBox_common_notice_email_notification.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_email_notification.Name = "checkBox_common_notice_email_notification";
            this.checkBox_common_notice_email_notification.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_email_notification.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_email_notification.Properties.AutoWidth = true;
            this.checkBox_common_notice_email_notification.Properties.Caption = "成交邮件通知";
            this.checkBox_common_notice_email_notification.Size = new System.Drawing.Size(106, 19);
            this.checkBox_common_notice_email_notification.TabIndex = 22;
            this.checkBox_common_notice_email_notification.UseCustomerStyle = true;
            // 
            // panel_group_common_notice_prompt
            // 
            this.panel_group_common_notice_prompt.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_group_common_notice_prompt.AppearanceCaption.Options.UseFont = true;
            this.panel_group_common_notice_prompt.Controls.Add(this.checkBox_common_notice_modifyedwin_flag);
            this.panel_group_common_notice_prompt.Controls.Add(this.checkBox_common_notice_filledwin_flag);
            this.panel_group_common_notice_prompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group_common_notice_prompt.Location = new System.Drawing.Point(3, 81);
            this.panel_group_common_notice_prompt.Name = "panel_group_common_notice_prompt";
            this.panel_group_common_notice_prompt.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_group_common_notice_prompt.Size = new System.Drawing.Size(909, 62);
            this.panel_group_common_notice_prompt.TabIndex = 23;
            this.panel_group_common_notice_prompt.Text = "弹框提示";
            this.panel_group_common_notice_prompt.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_modifyedwin_flag
            // 
            this.checkBox_common_notice_modifyedwin_flag.Location = new System.Drawing.Point(139, 30);
            this.checkBox_common_notice_modifyedwin_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_modifyedwin_flag.Name = "checkBox_common_notice_modifyedwin_flag";
            this.checkBox_common_notice_modifyedwin_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_modifyedwin_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_modifyedwin_flag.Properties.Caption = "改单成功";
            this.checkBox_common_notice_modifyedwin_flag.Size = new System.Drawing.Size(117, 19);
            this.checkBox_common_notice_modifyedwin_flag.TabIndex = 8;
            this.checkBox_common_notice_modifyedwin_flag.UseCustomerStyle = true;
            // 
            // checkBox_common_notice_filledwin_flag
            // 
            this.checkBox_common_notice_filledwin_flag.Location = new System.Drawing.Point(15, 30);
            this.checkBox_common_notice_filledwin_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_filledwin_flag.Name = "checkBox_common_notice_filledwin_flag";
            this.checkBox_common_notice_filledwin_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_notice_filledwin_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_filledwin_flag.Properties.Caption = "成交信息";
            this.checkBox_common_notice_filledwin_flag.Size = new System.Drawing.Size(117, 19);
            this.checkBox_common_notice_filledwin_flag.TabIndex = 7;
            this.checkBox_common_notice_filledwin_flag.UseCustomerStyle = true;
            // 
            // panel_group_common_notice_other
            // 
            this.panel_group_common_notice_other.AppearanceCaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_group_common_notice_other.AppearanceCaption.Options.UseFont = true;
            this.panel_group_common_notice_other.Controls.Add(this.checkBox_Normal_LeftRight_Equal_Tab_Flag);
            this.panel_group_common_notice_other.Controls.Add(this.checkBox_Normal_UpDown_Equal_Tab_Flag);
            this.panel_group_common_notice_other.Controls.Add(this.checkBox_common_LME_overnight_hold_prompt_flag);
            this.panel_group_common_notice_other.Controls.Add(this.panel_leaveLockSysytem);
            this.panel_group_common_notice_other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group_common_notice_other.Location = new System.Drawing.Point(3, 159);
            this.panel_group_common_notice_other.Name = "panel_group_common_notice_other";
            this.panel_group_common_notice_other.Size = new System.Drawing.Size(909, 139);
            this.panel_group_common_notice_other.TabIndex = 24;
            this.panel_group_common_notice_other.Text = "其他设置";
            this.panel_group_common_notice_other.UseCustomerStyle = true;
            // 
            // checkBox_Normal_LeftRight_Equal_Tab_Flag
            // 
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Location = new System.Drawing.Point(15, 102);
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Name = "checkBox_Normal_LeftRight_Equal_Tab_Flag";
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties.AutoWidth = true;
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties.Caption = "左右键=Tab键";
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Size = new System.Drawing.Size(106, 19);
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.TabIndex = 21;
            this.checkBox_Normal_LeftRight_Equal_Tab_Flag.UseCustomerStyle = true;
            // 
            // checkBox_Normal_UpDown_Equal_Tab_Flag
            // 
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Location = new System.Drawing.Point(15, 78);
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Name = "checkBox_Normal_UpDown_Equal_Tab_Flag";
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties.AutoWidth = true;
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties.Caption = "上下键=Tab键";
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.Size = new System.Drawing.Size(106, 19);
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.TabIndex = 20;
            this.checkBox_Normal_UpDown_Equal_Tab_Flag.UseCustomerStyle = true;
            // 
            // checkBox_common_LME_overnight_hold_prompt_flag
            // 
            this.checkBox_common_LME_overnight_hold_prompt_flag.Location = new System.Drawing.Point(15, 55);
            this.checkBox_common_LME_overnight_hold_prompt_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_LME_overnight_hold_prompt_flag.Name = "checkBox_common_LME_overnight_hold_prompt_flag";
            this.checkBox_common_LME_overnight_hold_prompt_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_common_LME_overnight_hold_prompt_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_LME_overnight_hold_prompt_flag.Properties.AutoWidth = true;
            this.checkBox_common_LME_overnight_hold_prompt_flag.Properties.Caption = "LME隔夜持仓提示调期";
            this.checkBox_common_LME_overnight_hold_prompt_flag.Size = new System.Drawing.Size(155, 19);
            this.checkBox_common_LME_overnight_hold_prompt_flag.TabIndex = 18;
            this.checkBox_common_LME_overnight_hold_prompt_flag.UseCustomerStyle = true;
            // 
            // panel_leaveLockSysytem
            // 
            this.panel_leaveLockSysytem.Controls.Add(this.textBox_common_notice_autolock_minutes);
            this.panel_leaveLockSysytem.Controls.Add(this.checkBox_common_notice_autolock_flag);
            this.panel_leaveLockSysytem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_leaveLockSysytem.Location = new System.Drawing.Point(15, 30);
            this.panel_leaveLockSysytem.Name = "panel_leaveLockSysytem";
            this.panel_leaveLockSysytem.Size = new System.Drawing.Size(564, 24);
            this.panel_leaveLockSysytem.TabIndex = 12;
            // 
            // textBox_common_notice_autolock_minutes
            // 
            this.textBox_common_notice_autolock_minutes.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBox_common_notice_autolock_minutes.Location = new System.Drawing.Point(148, 0);
            this.textBox_common_notice_autolock_minutes.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_common_notice_autolock_minutes.Name = "textBox_common_notice_autolock_minutes";
            this.textBox_common_notice_autolock_minutes.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_common_notice_autolock_minutes.Properties.Appearance.Options.UseFont = true;
            this.textBox_common_notice_autolock_minutes.Properties.AutoHeight = false;
            this.textBox_common_notice_autolock_minutes.Size = new System.Drawing.Size(55, 24);
            this.textBox_common_notice_autolock_minutes.TabIndex = 12;
            this.textBox_common_notice_autolock_minutes.UseCustomerStyle = false;
            // 
            // checkBox_common_notice_autolock_flag
            // 
            this.checkBox_common_notice_autolock_flag.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_common_notice_autolock_flag.EditValue = true;
            this.checkBox_common_notice_autolock_flag.Location = new System.Drawing.Point(0, 0);
            this.checkBox_common_notice_autolock_flag.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_common_notice_autolock_flag.Name = "checkBox_common_notice_autolock_flag";
            this.checkBox_common_notice_autolock_flag.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_common_notice_autolock_flag.Properties.Appearance.Options.UseFont = true;
            this.checkBox_common_notice_autolock_flag.Properties.AutoWidth = true;
            this.checkBox_common_notice_autolock_flag.Properties.Caption = "系统待机时间(分钟)";
            this.checkBox_common_notice_autolock_flag.Size = new System.Drawing.Size(148, 24);
            this.checkBox_common_notice_autolock_flag.TabIndex = 9;
            this.checkBox_common_notice_autolock_flag.UseCustomerStyle = true;
            // 
            // FormSettingNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 608);
            this.Controls.Add(this.panel_group_common_notice);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormSettingNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormParamSet_FormClosing);
            this.Load += new System.EventHandler(this.FormParamSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_order_keepdata_flag.Properties)).EndInit();
            this.panel_group_common_notice.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_voice)).EndInit();
            this.panel_group_common_notice_voice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_NetworkState_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_filled_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_canceled_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_ordered_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_other_server)).EndInit();
            this.panel_group_common_notice_other_server.ResumeLayout(false);
            this.panel_group_common_notice_other_server.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_email_notification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_prompt)).EndInit();
            this.panel_group_common_notice_prompt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_modifyedwin_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_filledwin_flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_group_common_notice_other)).EndInit();
            this.panel_group_common_notice_other.ResumeLayout(false);
            this.panel_group_common_notice_other.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_LeftRight_Equal_Tab_Flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Normal_UpDown_Equal_Tab_Flag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_LME_overnight_hold_prompt_flag.Properties)).EndInit();
            this.panel_leaveLockSysytem.ResumeLayout(false);
            this.panel_leaveLockSysytem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_common_notice_autolock_minutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_common_notice_autolock_flag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage_order;
        private ZDCheckEdit                  checkBox_common_order_keepdata_flag;
        private System.Windows.Forms.Panel   panel_group_common_notice;
        private ZDCheckEdit                  checkBox_common_notice_canceled_flag;
        private ZDCheckEdit                  checkBox_common_notice_ordered_flag;
        private ZDCheckEdit                  checkBox_common_notice_filled_flag;
        private ZDCheckEdit                  checkBox_common_notice_modifyedwin_flag;
        private ZDCheckEdit                  checkBox_common_notice_filledwin_flag;
        private ZDCheckEdit                  checkBox_common_notice_autolock_flag;
        private System.Windows.Forms.Panel   panel7;
        private System.Windows.Forms.Label   label_quick_stockcn_order1;
        private System.Windows.Forms.Label   label_quick_stockcn_buy_1;
        private System.Windows.Forms.Panel   panel_leaveLockSysytem;
        private ZDTextEdit                   textBox_common_notice_autolock_minutes;
        private ZDCheckEdit                  checkBox_common_LME_overnight_hold_prompt_flag;
        private ZDCheckEdit                  checkBox_common_notice_NetworkState_flag;
        private ZDCheckEdit                  checkBox_Normal_LeftRight_Equal_Tab_Flag;
        private ZDCheckEdit                  checkBox_Normal_UpDown_Equal_Tab_Flag;
        private ZDGroupControl               panel_group_common_notice_other_server;
        private ZDGroupControl               panel_group_common_notice_other;
        private ZDGroupControl               panel_group_common_notice_prompt;
        private ZDGroupControl               panel_group_common_notice_voice;
        private ZDCheckEdit                  checkBox_common_notice_email_notification;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
