/*
 * Shows a message in a form with a "don't show again" check box, a confirm button and an optional
 * cancel button. Callers set text and flags through one of the Init overloads before showing the
 * form, because the Load handler reads those flags to start the auto-close timer and set TopMost.
 * With auto-close on, a one-second timer counts `seconds` down on the confirm caption and closes
 * the form once the count drops below zero. On every close, a ticked check box clears a global
 * notice flag and saves "0" for the current user, and DialogResult is OK only after a confirm
 * click, otherwise No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    public class FormMsgWithCheckBox : BaseLib.TelnoRio.Controls.ZDBaseForm,FormInterface
    {
        /// <summary>
        /// Countdown start for auto-close. Tick decrements before displaying, so the default 10
        /// shows 9 first, shows 0 on the tenth tick and closes on the eleventh, when the count
        /// reaches -1.
        /// </summary>
        public int seconds = 10;
        public bool isShowDialog = true;
        /// <summary>
        /// Defaults to true, so a form shown without Init, or with an overload that does not set
        /// this flag, starts the timer on Load.
        /// </summary>
        public bool isAutoClose = true;
        public int AddKey = -1;

        public bool isCenterOwner = false;
        /// <summary>
        /// Returned by GetFromKey. It is static and public, so an assignment changes the key for
        /// every instance.
        /// </summary>
        public static int FORM_KEY = 1052;
        private Timer timer_AutoClose;
        public bool isShowCancel = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton panel_FormMsg_button_confirm;
        private System.Windows.Forms.Panel panel_FormMsg;
        private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_nitice_msg_flag;
        private System.Windows.Forms.RichTextBox textBox_Msg;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton panel_FormMsg_button_Cancel;

        public FormMsgWithCheckBox()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns auto-close off and forces the form to be modal and TopMost. With showCancel set,
        /// the Cancel button appears and the confirm caption is replaced by a fixed text.
        /// </summary>
        public void Init(string msg,string notice,string title,bool showCancel = false)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.checkBox_nitice_msg_flag.Text = notice;
                // With auto-close off, Load fixes the confirm button at 80 pixels wide instead of
                // starting the countdown.
                this.isAutoClose = false;
                this.isShowDialog = true;
                if(showCancel)
                {
                    this.panel_FormMsg_button_Cancel.Visible = true;
                    this.panel_FormMsg_button_confirm.Text = "继续下单";
                }
                else
                {
                    this.panel_FormMsg_button_Cancel.Visible = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Leaves `seconds` as it is, so an enabled countdown uses the current value.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as the three-argument overload, and also records isCenterOwner.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog,bool isCenterOwner)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="msg">消息</param>
        /// <param name="autoClose">是否自动关闭</param>
        /// <param name="isShowDialog">是否是模态显示</param>
        /// <param name="isCenterOwner">是否居中主窗体显示</param>
        /// <param name="btnFlag">为false时以粗体显示并重设确定按钮文字</param>
        public void Init(string msg, bool autoClose, bool isShowDialog, bool isCenterOwner,bool isleftText,bool btnFlag = true)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                // When btnFlag is false, the whole form switches to a bold 9-point font. The text
                // box is enabled but kept read-only so its text can still be selected, and the
                // confirm caption comes from the text table.
                if (!btnFlag)
                {
                    this.Font = new Font("宋体",9,FontStyle.Bold);
                    this.textBox_Msg.Enabled = true;
                    this.textBox_Msg.ReadOnly = true;
                    this.panel_FormMsg_button_confirm.Text = GlobalFunctions.getTxtByKey("Common_confirm");
                }
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets only the countdown length and modality. The timer still runs only if isAutoClose is
        /// true, which it is by default.
        /// </summary>
        public void Init(string msg,int autoCloseSeconds, bool isShowDialog)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.seconds = autoCloseSeconds;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void Init(ResponseMsgInfo info,bool autoClose, bool isShowDialog)
        {
            try
            {
                // The message type becomes the window caption and the title is centred in the top
                // label. A null info throws here, and the exception is only logged.
                this.Text = info.msgType;
                label1.Text = info.msgTitle;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                this.textBox_Msg.Text = info.msgContent;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;




            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        
        private Image WinBackImage = null;
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Reapplies the background only when a different image reference is assigned, so
                // assigning the same image again does not redraw.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        public virtual void changeFormBackGround()
        {
            // Marshals the background change onto the UI thread when the setter is called from
            // another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));

            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        private void timer_Tick_AutoClose(object sender, EventArgs e)
        {
            try
            {
                seconds--;
                if (seconds >= 0)
                {
                    // The text-table entry is used as a format string, with the remaining seconds
                    // as its argument.
                    panel_FormMsg_button_confirm.Text = string.Format(GlobalFunctions.getTxtByKey("FormMsg_button_confirm"), seconds);
                    if (!panel_FormMsg_button_confirm.IsDisposed)
                    {
                        {
                            // Measures the new caption and sets the width to the text width plus
                            // 20. The button is then centred horizontally at the top of the panel,
                            // so it stays centred as the digit count changes.
                            Graphics grx = this.panel_FormMsg_button_confirm.CreateGraphics();
                            //获取绘图面板，准备绘图。
                            //根据当前文字显示格式，重新确定文字长度，并锁定按钮位置。
                            this.panel_FormMsg_button_confirm.Width = GlobalFunctions.GetFontWidth(grx, panel_FormMsg_button_confirm.Font, panel_FormMsg_button_confirm.Text) + 20;//根据文字的长度重定大小。20为距离左右的距离。
                            this.panel_FormMsg_button_confirm.Location = new Point((this.panel_FormMsg.Width - this.panel_FormMsg_button_confirm.Width) / 2, 0);
                        }
                    }

                }
                else
                {
                    // Close raises FormClosing first, so the check-box handling and DialogResult
                    // still apply to a timeout. The timer is stopped and its reference cleared
                    // afterwards.
                    this.Close();
                    timer_AutoClose.Stop();
                    timer_AutoClose = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Set only by the confirm button. Cancel, timeout and the title-bar close all leave it
        /// false, which gives DialogResult.No.
        /// </summary>
        private bool isOk = false;
        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统消息窗体确定按钮操作");
                // The timer is null when auto-close was off, or after it has already fired its
                // closing tick.
                if(timer_AutoClose != null)
                {
                    timer_AutoClose.Stop();
                    timer_AutoClose = null;
                }
                
                isOk = true;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMsgWithCheckBox_Load(object sender, EventArgs e)
        {
            try
            {
                // The timer is created on Load rather than in the constructor. Init has to be
                // called before Show for its flags to take effect here.
                if (isAutoClose)
                {
                    timer_AutoClose = new Timer();
                    timer_AutoClose.Interval = 1000;
                    timer_AutoClose.Enabled = true;
                    this.timer_AutoClose.Tick += new System.EventHandler(this.timer_Tick_AutoClose);
                    timer_AutoClose.Start();

                }
                else
                {
                    panel_FormMsg_button_confirm.Width = 80;
                }
                this.textBox_Msg.BorderStyle = BorderStyle.None;
                this.textBox_Msg.ReadOnly = true;
                this.textBox_Msg.ScrollBars = RichTextBoxScrollBars.None;
                // A modal form is kept above other windows. A non-modal form is only activated.
                this.TopMost = isShowDialog;
                if (!isShowDialog)
                {
                    this.Activate();
                }
                else
                {
                    this.Focus();
                    this.Activate();
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormMsgWithCheckBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统消息窗体关闭操作");
                // Checked on every close path, including timeout and cancel. The saved key is
                // "MarketOrderNoticeFlag@" followed by the current user, stored under the
                // "StockAM" section.
                if (checkBox_nitice_msg_flag.Checked)
                {
                    GlobalValues.isStockAMMarketOrderNoticeFlag = false;
                    GlobalFunctions.updateDictionaryValue("StockAM", "MarketOrderNoticeFlag@" + GlobalValues.CurrentUserStockHK, "0", GlobalValues.SelfSystemSetConfig, true);
                }
                if (isOk)
                {
                    // Setting DialogResult inside FormClosing is what ShowDialog returns to the
                    // caller.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setFormColor()
        {
            try
            {

                // Applies the global main background and font colours to the message box.
                this.textBox_Msg.BackColor = GlobalValues.MainBackColor;
                this.textBox_Msg.ForeColor = GlobalValues.MainFontColor;



            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_FormMsg_button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without setting isOk, so the caller receives DialogResult.No.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Part of FormInterface. The incoming info is accepted and ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// Lets the host identify this form type by FORM_KEY.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then defers to the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title label is docked at the top and the button table is docked at the bottom. The
        /// table has rows of 12, 27 and auto height, with a fixed 87-pixel middle column, and the
        /// button panel spans all three columns in the second row. The message box fills the
        /// remaining space. Inside the panel the buttons have fixed positions, which the countdown
        /// overrides for the confirm button.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_FormMsg = new System.Windows.Forms.Panel();
            this.panel_FormMsg_button_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.checkBox_nitice_msg_flag = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel_FormMsg_button_confirm = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.textBox_Msg = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_FormMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_nitice_msg_flag.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(579, 12);
            this.label1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel_FormMsg, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 105);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(579, 51);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panel_FormMsg
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_FormMsg, 3);
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_Cancel);
            this.panel_FormMsg.Controls.Add(this.checkBox_nitice_msg_flag);
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_confirm);
            this.panel_FormMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormMsg.Location = new System.Drawing.Point(0, 12);
            this.panel_FormMsg.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg.Name = "panel_FormMsg";
            this.panel_FormMsg.Size = new System.Drawing.Size(579, 27);
            this.panel_FormMsg.TabIndex = 5;
            // 
            // panel_FormMsg_button_Cancel
            // 
            this.panel_FormMsg_button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.panel_FormMsg_button_Cancel.Location = new System.Drawing.Point(357, 0);
            this.panel_FormMsg_button_Cancel.Name = "panel_FormMsg_button_Cancel";
            this.panel_FormMsg_button_Cancel.Size = new System.Drawing.Size(80, 24);
            this.panel_FormMsg_button_Cancel.TabIndex = 6;
            this.panel_FormMsg_button_Cancel.Text = "取 消";
            this.panel_FormMsg_button_Cancel.UseCustomerStyle = true;
            this.panel_FormMsg_button_Cancel.Click += new System.EventHandler(this.panel_FormMsg_button_Cancel_Click);
            // 
            // checkBox_nitice_msg_flag
            // 
            this.checkBox_nitice_msg_flag.Location = new System.Drawing.Point(3, 5);
            this.checkBox_nitice_msg_flag.Name = "checkBox_nitice_msg_flag";
            this.checkBox_nitice_msg_flag.Properties.Caption = "不再显示此消息。";
            this.checkBox_nitice_msg_flag.Size = new System.Drawing.Size(140, 19);
            this.checkBox_nitice_msg_flag.TabIndex = 5;
            this.checkBox_nitice_msg_flag.UseCustomerStyle = false;
            // 
            // panel_FormMsg_button_confirm
            // 
            this.panel_FormMsg_button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_confirm.Font = new System.Drawing.Font("宋体", 9F);
            this.panel_FormMsg_button_confirm.Location = new System.Drawing.Point(474, 0);
            this.panel_FormMsg_button_confirm.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg_button_confirm.Name = "panel_FormMsg_button_confirm";
            this.panel_FormMsg_button_confirm.Size = new System.Drawing.Size(80, 24);
            this.panel_FormMsg_button_confirm.TabIndex = 4;
            this.panel_FormMsg_button_confirm.Text = "确 定";
            this.panel_FormMsg_button_confirm.UseCustomerStyle = true;
            this.panel_FormMsg_button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Msg.Location = new System.Drawing.Point(0, 12);
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.Size = new System.Drawing.Size(579, 93);
            this.textBox_Msg.TabIndex = 5;
            this.textBox_Msg.Text = "";
            // 
            // FormMsgWithCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 156);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FormMsgWithCheckBox";
            this.Text = "系统消息";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMsgWithCheckBox_FormClosing);
            this.Load += new System.EventHandler(this.FormMsgWithCheckBox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_FormMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_nitice_msg_flag.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
