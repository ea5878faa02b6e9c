namespace FenneLio
{
    partial class FormAlarmManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_alarm = new System.Windows.Forms.TableLayoutPanel();
            this.label_alarmSetList = new System.Windows.Forms.Label();
            this.panel_alarmseting = new System.Windows.Forms.Panel();
            this.dataGridView_AlarmSetting = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_AlarmSetting = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.label_historylist = new System.Windows.Forms.Label();
            this.panel_historyalarm = new System.Windows.Forms.Panel();
            this.dataGridView_AlarmHistory = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_AlarmHistory = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.label_Note = new System.Windows.Forms.Label();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_add = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_modify = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_del = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.tableLayoutPanel_alarm.SuspendLayout();
            this.panel_alarmseting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlarmSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_AlarmSetting)).BeginInit();
            this.panel_historyalarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlarmHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_AlarmHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_alarm
            // 
            this.tableLayoutPanel_alarm.ColumnCount = 7;
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel_alarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_alarm.Controls.Add(this.label_alarmSetList, 0, 0);
            this.tableLayoutPanel_alarm.Controls.Add(this.panel_alarmseting, 0, 1);
            this.tableLayoutPanel_alarm.Controls.Add(this.label_historylist, 0, 6);
            this.tableLayoutPanel_alarm.Controls.Add(this.panel_historyalarm, 0, 7);
            this.tableLayoutPanel_alarm.Controls.Add(this.label_Note, 0, 8);
            this.tableLayoutPanel_alarm.Controls.Add(this.button_close, 5, 2);
            this.tableLayoutPanel_alarm.Controls.Add(this.button_add, 5, 3);
            this.tableLayoutPanel_alarm.Controls.Add(this.button_modify, 5, 4);
            this.tableLayoutPanel_alarm.Controls.Add(this.button_del, 5, 5);
            this.tableLayoutPanel_alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_alarm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_alarm.Name = "tableLayoutPanel_alarm";
            this.tableLayoutPanel_alarm.RowCount = 10;
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_alarm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_alarm.Size = new System.Drawing.Size(719, 446);
            this.tableLayoutPanel_alarm.TabIndex = 0;
            // 
            // label_alarmSetList
            // 
            this.label_alarmSetList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_alarmSetList.AutoSize = true;
            this.tableLayoutPanel_alarm.SetColumnSpan(this.label_alarmSetList, 3);
            this.label_alarmSetList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_alarmSetList.Location = new System.Drawing.Point(3, 5);
            this.label_alarmSetList.Name = "label_alarmSetList";
            this.label_alarmSetList.Size = new System.Drawing.Size(92, 17);
            this.label_alarmSetList.TabIndex = 0;
            this.label_alarmSetList.Text = "未报警设置一览";
            // 
            // panel_alarmseting
            // 
            this.panel_alarmseting.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tableLayoutPanel_alarm.SetColumnSpan(this.panel_alarmseting, 5);
            this.panel_alarmseting.Controls.Add(this.dataGridView_AlarmSetting);
            this.panel_alarmseting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_alarmseting.Location = new System.Drawing.Point(3, 31);
            this.panel_alarmseting.Name = "panel_alarmseting";
            this.tableLayoutPanel_alarm.SetRowSpan(this.panel_alarmseting, 5);
            this.panel_alarmseting.Size = new System.Drawing.Size(625, 127);
            this.panel_alarmseting.TabIndex = 1;
            // 
            // dataGridView_AlarmSetting
            // 
            this.dataGridView_AlarmSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_AlarmSetting.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_AlarmSetting.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_AlarmSetting.MainView = this.gv_dataGridView_AlarmSetting;
            this.dataGridView_AlarmSetting.Name = "dataGridView_AlarmSetting";
            this.dataGridView_AlarmSetting.Size = new System.Drawing.Size(625, 127);
            this.dataGridView_AlarmSetting.TabIndex = 0;
            this.dataGridView_AlarmSetting.UseCustomerStyle = true;
            this.dataGridView_AlarmSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_AlarmSetting});
            // 
            // gv_dataGridView_AlarmSetting
            // 
            this.gv_dataGridView_AlarmSetting.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_AlarmSetting.GridControl = this.dataGridView_AlarmSetting;
            this.gv_dataGridView_AlarmSetting.Name = "gv_dataGridView_AlarmSetting";
            this.gv_dataGridView_AlarmSetting.strFilePath = null;
            // 
            // label_historylist
            // 
            this.label_historylist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_historylist.AutoSize = true;
            this.tableLayoutPanel_alarm.SetColumnSpan(this.label_historylist, 3);
            this.label_historylist.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_historylist.Location = new System.Drawing.Point(3, 166);
            this.label_historylist.Name = "label_historylist";
            this.label_historylist.Size = new System.Drawing.Size(56, 17);
            this.label_historylist.TabIndex = 2;
            this.label_historylist.Text = "历史记录";
            // 
            // panel_historyalarm
            // 
            this.panel_historyalarm.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tableLayoutPanel_alarm.SetColumnSpan(this.panel_historyalarm, 6);
            this.panel_historyalarm.Controls.Add(this.dataGridView_AlarmHistory);
            this.panel_historyalarm.Location = new System.Drawing.Point(3, 192);
            this.panel_historyalarm.Name = "panel_historyalarm";
            this.panel_historyalarm.Size = new System.Drawing.Size(711, 204);
            this.panel_historyalarm.TabIndex = 3;
            // 
            // dataGridView_AlarmHistory
            // 
            this.dataGridView_AlarmHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_AlarmHistory.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_AlarmHistory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_AlarmHistory.MainView = this.gv_dataGridView_AlarmHistory;
            this.dataGridView_AlarmHistory.Name = "dataGridView_AlarmHistory";
            this.dataGridView_AlarmHistory.Size = new System.Drawing.Size(711, 204);
            this.dataGridView_AlarmHistory.TabIndex = 0;
            this.dataGridView_AlarmHistory.UseCustomerStyle = true;
            this.dataGridView_AlarmHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_AlarmHistory});
            // 
            // gv_dataGridView_AlarmHistory
            // 
            this.gv_dataGridView_AlarmHistory.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_AlarmHistory.GridControl = this.dataGridView_AlarmHistory;
            this.gv_dataGridView_AlarmHistory.Name = "gv_dataGridView_AlarmHistory";
            this.gv_dataGridView_AlarmHistory.strFilePath = null;
            // 
            // label_Note
            // 
            this.label_Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Note.AutoSize = true;
            this.tableLayoutPanel_alarm.SetColumnSpan(this.label_Note, 5);
            this.label_Note.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Note.ForeColor = System.Drawing.Color.Red;
            this.label_Note.Location = new System.Drawing.Point(3, 404);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(215, 17);
            this.label_Note.TabIndex = 8;
            this.label_Note.Text = "备注：已经警报过的项目不会继续报警.";
            // 
            // button_close
            // 
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.Location = new System.Drawing.Point(631, 30);
            this.button_close.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 28);
            this.button_close.TabIndex = 9;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_add
            // 
            this.button_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_add.Font = new System.Drawing.Font("宋体", 9F);
            this.button_add.Location = new System.Drawing.Point(631, 65);
            this.button_add.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(80, 28);
            this.button_add.TabIndex = 10;
            this.button_add.Text = "新 增";
            this.button_add.UseCustomerStyle = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_modify
            // 
            this.button_modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_modify.Font = new System.Drawing.Font("宋体", 9F);
            this.button_modify.Location = new System.Drawing.Point(631, 98);
            this.button_modify.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.button_modify.Name = "button_modify";
            this.button_modify.Size = new System.Drawing.Size(80, 28);
            this.button_modify.TabIndex = 11;
            this.button_modify.Text = "修 改";
            this.button_modify.UseCustomerStyle = true;
            this.button_modify.Click += new System.EventHandler(this.button_modify_Click);
            // 
            // button_del
            // 
            this.button_del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_del.Font = new System.Drawing.Font("宋体", 9F);
            this.button_del.Location = new System.Drawing.Point(631, 131);
            this.button_del.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.button_del.Name = "button_del";
            this.button_del.Size = new System.Drawing.Size(80, 28);
            this.button_del.TabIndex = 12;
            this.button_del.Text = "删 除";
            this.button_del.UseCustomerStyle = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // FormAlarmManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 446);
            this.Controls.Add(this.tableLayoutPanel_alarm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlarmManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "预警管理";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAlarmManage_FormClosing);
            this.Load += new System.EventHandler(this.FormAlarmManage_Load);
            this.tableLayoutPanel_alarm.ResumeLayout(false);
            this.tableLayoutPanel_alarm.PerformLayout();
            this.panel_alarmseting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlarmSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_AlarmSetting)).EndInit();
            this.panel_historyalarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlarmHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_AlarmHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_alarm;
        private System.Windows.Forms.Label label_alarmSetList;
        private System.Windows.Forms.Panel panel_alarmseting;
        private System.Windows.Forms.Label label_historylist;
        private System.Windows.Forms.Panel panel_historyalarm;
        private System.Windows.Forms.Label label_Note;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_close;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_add;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_modify;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_del;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_AlarmSetting;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_AlarmSetting;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_AlarmHistory;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_AlarmHistory;
    }
}
