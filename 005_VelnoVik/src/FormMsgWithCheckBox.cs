/*
 * Shows a message in a read-only rich text box with a confirm button, an optional cancel button
 * and a check box that, if ticked when the form closes, turns off a stored notice setting. Callers
 * pick one Init overload to fill the text and set flags such as isAutoClose and isShowDialog
 * before the form loads. The Load handler reads those flags to start a one-second countdown timer
 * or fix the confirm button width, and to set TopMost. Confirm sets isOk and closes, and
 * FormClosing turns isOk into DialogResult OK; every other way of closing yields No. Language,
 * skin and background changes are marshalled onto the UI thread before the shared global helpers
 * apply them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;

namespace VelnoVik
{
    public class FormMsgWithCheckBox : DummyDoc, FormInterface
    {
        /// <summary>
        /// Created only in Load when isAutoClose is true, and set to null once stopped, so a null
        /// value means no countdown is running.
        /// </summary>
        private Timer timer_AutoClose;


        /// <summary>
        /// Set by the four- and six-argument Init overloads.
        /// </summary>
        public bool isCenterOwner;


        public bool isShowCancel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls before assigning the background, so the winBackImage setter's helper
        /// acts on a fully built form; an exception here is logged, not thrown, leaving a partly
        /// built form.
        /// </summary>
        public FormMsgWithCheckBox()
        {
            try
            {
                InitializeComponent();

                base.winlanguage = BaseLib.GlobalValues.currentLanguage;

                winBackImage = BaseLib.GlobalValues.background;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        private Image WinBackImage;

        /// <summary>
        /// The setter reacts only to a different reference, so assigning the same image again does
        /// not repaint the background.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;

                    {
                        changeFormBackGround();
                    }
                }
            }
        }


        /// <summary>
        /// Invoke blocks until the UI thread has run the helper; the return stops the helper from
        /// also running on the calling thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(() =>
                    {
                        BaseLib.GlobalFunctions.changeFormBackGround(this);

                    }));
                return;
            }

            BaseLib.GlobalFunctions.changeFormBackGround(this);
        }



        /// <summary>
        /// Sets up the notice use: auto-close is turned off so the user must choose, and the notice
        /// text becomes the check box caption. With showCancel true the cancel button is shown and
        /// the confirm caption is replaced with a fixed text.
        /// </summary>
        public void Init(string msg, string notice, string title, bool showCancel = false)
        {
            try
            {
                textBox_Msg.Text = msg;
                checkBox_nitice_msg_flag.Text = notice;

                this.isAutoClose = false;
                this.isShowDialog = true;

                if (showCancel)
                {
                    panel_FormMsg_button_Cancel.Visible = true;
                    panel_FormMsg_button_confirm.Text = "继续下单";
                }
                else
                {
                    panel_FormMsg_button_Cancel.Visible = false;
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }





        /// <summary>
        /// Only stores the text and flags; the flags take effect in Load, so calling this after the
        /// form is shown changes nothing but the text.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog)
        {
            try
            {
                textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        public void Init(string msg, bool autoClose, bool isShowDialog, bool isCenterOwner)
        {
            try
            {
                textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// With btnFlag false the form switches to a bold font, keeps the text box enabled but
        /// read-only, and takes the confirm caption from the language table by key.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog, bool isCenterOwner, bool isleftText, bool btnFlag = true)
        {
            try
            {
                textBox_Msg.Text = msg;
                if(btnFlag==false)
                {
                    this.Font = new Font("宋体", 9, FontStyle.Bold);

                    textBox_Msg.Enabled = true;
                    textBox_Msg.ReadOnly = true;
                    panel_FormMsg_button_confirm.Text = GlobalFunctions.getTxtByKey("Common_confirm");
                }
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Countdown start value for the auto-close timer: with the default 10, the button shows 9
        /// down to 0 and the form closes on the eleventh tick, about 11 seconds after load.
        /// </summary>
        public int seconds = 10;
        /// <summary>
        /// Changes only the countdown length; whether the timer runs still depends on isAutoClose,
        /// which keeps its current value.
        /// </summary>
        public void Init(string msg, int autoCloseSeconds, bool isShowDialog)
        {
            try
            {
                textBox_Msg.Text = msg;
                this.seconds = autoCloseSeconds;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Uses the message type as the window caption and shows the title centered in the top
        /// label, which is otherwise an empty 10-pixel strip.
        /// </summary>
        public void Init(ResponseMsgInfo info, bool autoClose, bool isShowDialog)
        {
            try
            {
                this.Text = info.msgType;
                label1.Text = info.msgTitle;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                textBox_Msg.Text = info.msgContent;
                isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public bool isShowDialog = true;


        public bool isAutoClose = true;
        /// <summary>
        /// Each tick decrements first, then refills the confirm caption from the localized format
        /// with the remaining seconds and resizes the button to fit.
        /// </summary>
        private void timer_Tick_AutoClose(object sender, EventArgs e)
        {
            try
            {
                seconds--;
                if (seconds >= 0)
                {
                    panel_FormMsg_button_confirm.Text = string.Format(BaseLib.GlobalFunctions.getTxtByKey("FormMsg_button_confirm"), seconds);
                    if (!panel_FormMsg_button_confirm.IsDisposed)
                    {
                        Graphics gMsgBtn = panel_FormMsg_button_confirm.CreateGraphics();
                        // Width is the measured text width plus 20, and x centers the button: with
                        // a 496-wide panel and an 80-pixel text, the button is 100 wide at x 198.
                        panel_FormMsg_button_confirm.Width = BaseLib.GlobalFunctions.GetFontWidth(gMsgBtn, panel_FormMsg_button_confirm.Font, panel_FormMsg_button_confirm.Text) + 20;
                        panel_FormMsg_button_confirm.Location = new Point((panel_FormMsg.Width - this.panel_FormMsg_button_confirm.Width) / 2, 0);
                    }
                }
                else
                {
                    // Reached when seconds drops to -1, so the 0 caption stays visible for one
                    // full second before closing.
                    this.Close();
                    timer_AutoClose.Stop();
                    timer_AutoClose = null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        private bool isOk = false;
        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("系统消息窗体确定按钮操作");

                // Stops the countdown so no tick fires while or after the form closes.
                if (timer_AutoClose != null)
                {
                    timer_AutoClose.Stop();
                    timer_AutoClose = null;
                }
                // Read by FormClosing to choose DialogResult OK; cancel, auto-close and the window
                // close box leave it false.
                isOk = true;
                this.Close();

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// BeginInvoke queues the language change without waiting, unlike the skin and background
        /// changes, which use Invoke.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Starts at -1 and is changed only through setAddKey.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }



        public void SendInfoToFrom(InfoData obj)
        {
        }






        /// <summary>
        /// Reads the flags set by Init, so Init must be called before the form is shown.
        /// </summary>
        private void FormMsgWithCheckBox_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.isAutoClose)
                {
                    timer_AutoClose = new Timer();
                    timer_AutoClose.Interval = 1000;
                    timer_AutoClose.Enabled = true;
                    timer_AutoClose.Tick += new EventHandler(timer_Tick_AutoClose);
                    timer_AutoClose.Start();
                }
                else
                {
                    // Without a countdown the caption never changes, so a fixed width replaces
                    // measuring.
                    this.panel_FormMsg_button_confirm.Width = 80;
                }



                // Text box colors come from globals rather than the designer; setFormColor repeats
                // this after a skin change.
                this.textBox_Msg.BackColor = BaseLib.GlobalValues.MainBackColor;

                this.textBox_Msg.ForeColor = BaseLib.GlobalValues.MainFontColor;

                this.textBox_Msg.BorderStyle = BorderStyle.None;
                this.textBox_Msg.ReadOnly = true;
                this.textBox_Msg.ScrollBars = RichTextBoxScrollBars.None;

                // Modal-style messages stay on top and also take keyboard focus; others are only
                // activated.
                this.TopMost = this.isShowDialog;
                if (this.isShowDialog)
                {
                    this.Focus();
                    this.Activate();
                }
                else
                {
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Runs on every closing path, so a ticked box takes effect even when the user cancels or
        /// the countdown ends.
        /// </summary>
        private void FormMsgWithCheckBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("系统消息窗体关闭操作");
                if (checkBox_nitice_msg_flag.Checked == true)//勾选了不再提示，则更新自选设置
                {
                    BaseLib.GlobalValues.isStockAMMarketOrderNoticeFlag = false;
                    // Persists the off state as "0" under a key that includes the current user
                    // value, so the choice is stored per user.
                    BaseLib.GlobalFunctions.updateDictionaryValue("StockAM", "MarketOrderNoticeFlag@"+BaseLib.GlobalValues.CurrentUserStockHK,"0", BaseLib.GlobalValues.SelfSystemSetConfig,true);
                }
                if (isOk)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns the shared static FORM_KEY, not the per-instance AddKey.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }








        /// <summary>
        /// After the shared skin helper runs, the text box colors are set again, because Load
        /// assigned them directly from globals.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                Invoke(ChangeSkinNODelegate);
            }
            else
            {
                BaseLib.GlobalFunctions.changeFormSkinNo(this);
                setFormColor();
            }
        }



        private void setFormColor()
        {
            try
            {
                textBox_Msg.BackColor = GlobalValues.MainBackColor;
                textBox_Msg.ForeColor = GlobalValues.MainFontColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes without setting isOk, so FormClosing reports DialogResult.No.
        /// </summary>
        private void panel_FormMsg_button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 496x134 client area: the message box fills the top 80 pixels, and a bottom
        /// table holds a 10-pixel spacer row and a 23-pixel row with the check box on the left,
        /// cancel at x 306 (hidden by default) and confirm at x 406.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_FormMsg = new System.Windows.Forms.Panel();
            this.checkBox_nitice_msg_flag = new System.Windows.Forms.CheckBox();
            this.panel_FormMsg_button_confirm = new BaseLib.ZDButton();
            this.textBox_Msg = new System.Windows.Forms.RichTextBox();
            this.panel_FormMsg_button_Cancel = new BaseLib.ZDButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_FormMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 10);
            this.label1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel_FormMsg, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 90);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(496, 44);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panel_FormMsg
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_FormMsg, 3);
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_Cancel);
            this.panel_FormMsg.Controls.Add(this.checkBox_nitice_msg_flag);
            this.panel_FormMsg.Controls.Add(this.panel_FormMsg_button_confirm);
            this.panel_FormMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormMsg.Location = new System.Drawing.Point(0, 10);
            this.panel_FormMsg.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg.Name = "panel_FormMsg";
            this.panel_FormMsg.Size = new System.Drawing.Size(496, 23);
            this.panel_FormMsg.TabIndex = 5;
            // 
            // checkBox_nitice_msg_flag
            // 
            this.checkBox_nitice_msg_flag.AutoSize = true;
            this.checkBox_nitice_msg_flag.Location = new System.Drawing.Point(3, 4);
            this.checkBox_nitice_msg_flag.Name = "checkBox_nitice_msg_flag";
            this.checkBox_nitice_msg_flag.Size = new System.Drawing.Size(120, 16);
            this.checkBox_nitice_msg_flag.TabIndex = 5;
            this.checkBox_nitice_msg_flag.Text = "不再显示此消息。";
            this.checkBox_nitice_msg_flag.UseVisualStyleBackColor = true;
            // 
            // panel_FormMsg_button_confirm
            // 
            this.panel_FormMsg_button_confirm.alpha = 255;
            this.panel_FormMsg_button_confirm.arc = 2;
            this.panel_FormMsg_button_confirm.BorderColor = System.Drawing.Color.Silver;
            this.panel_FormMsg_button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_confirm.Location = new System.Drawing.Point(406, 0);
            this.panel_FormMsg_button_confirm.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg_button_confirm.Name = "panel_FormMsg_button_confirm";
            this.panel_FormMsg_button_confirm.needDrawXuXian = false;
            this.panel_FormMsg_button_confirm.Size = new System.Drawing.Size(75, 23);
            this.panel_FormMsg_button_confirm.TabIndex = 4;
            this.panel_FormMsg_button_confirm.Text = "确 定";
            this.panel_FormMsg_button_confirm.UseVisualStyleBackColor = true;
            this.panel_FormMsg_button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.Location = new System.Drawing.Point(3, 4);
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.Size = new System.Drawing.Size(490, 80);
            this.textBox_Msg.TabIndex = 5;
            this.textBox_Msg.Text = "";
            // 
            // panel_FormMsg_button_Cancel
            // 
            this.panel_FormMsg_button_Cancel.alpha = 255;
            this.panel_FormMsg_button_Cancel.arc = 2;
            this.panel_FormMsg_button_Cancel.BorderColor = System.Drawing.Color.Silver;
            this.panel_FormMsg_button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_FormMsg_button_Cancel.Location = new System.Drawing.Point(306, 0);
            this.panel_FormMsg_button_Cancel.Name = "panel_FormMsg_button_Cancel";
            this.panel_FormMsg_button_Cancel.needDrawXuXian = false;
            this.panel_FormMsg_button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.panel_FormMsg_button_Cancel.TabIndex = 6;
            this.panel_FormMsg_button_Cancel.Text = "取 消";
            this.panel_FormMsg_button_Cancel.UseVisualStyleBackColor = true;
            this.panel_FormMsg_button_Cancel.Visible = false;
            this.panel_FormMsg_button_Cancel.Click += new System.EventHandler(this.panel_FormMsg_button_Cancel_Click);
            // 
            // FormMsgWithCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(496, 134);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMsgWithCheckBox";
            this.ShowInTaskbar = false;
            this.Text = "系统消息";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMsgWithCheckBox_FormClosing);
            this.Load += new System.EventHandler(this.FormMsgWithCheckBox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_FormMsg.ResumeLayout(false);
            this.panel_FormMsg.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;

        private ZDButton panel_FormMsg_button_confirm;

        private Panel panel_FormMsg;

        private CheckBox checkBox_nitice_msg_flag;

        private RichTextBox textBox_Msg;

        public event InfoEvent.InfoEventHander InfoHandler;

        private ZDButton panel_FormMsg_button_Cancel;
        /// <summary>
        /// Static, so every instance reports the same key through GetFromKey.
        /// </summary>
        public static int FORM_KEY = 1052;
    }
}
