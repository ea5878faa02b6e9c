/*
 * A message window that shows either a single text message or a browsable list of ZDMessage items.
 * Callers pick an Init overload to set the text and the isAutoClose, isShowDialog and
 * isCenterOwner flags before the form is shown, because FormMsg_Load reads those flags. If
 * auto-close is on, Load starts a one-second timer that counts seconds down on the confirm button
 * and then closes the form. Closing stops the timer, clears the shared static instance when it is
 * this form, and gives modal callers DialogResult.OK. For list browsing, the source setter merges
 * messages in, SetMsg displays one, and the arrow buttons step through them by position.
 */
using CommonClassLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using ZDButton = BaseLib.TelnoRio.Controls.ZDButton;

namespace VelnoVik
{
    public class FormMsg : ZDBaseForm, FormInterface
    {

        /// <summary>
        /// Backing field for the shared instance; FormMsg_FormClosing sets it back to null when
        /// that form closes, so the next InstantInstance access builds a fresh form.
        /// </summary>
        private static FormMsg instantInstance;
        /// <summary>
        /// Lazily builds the list-browsing variant: navigation arrows and the position label
        /// visible, no countdown, TopMost/modal behaviour on.
        /// </summary>
        public static FormMsg InstantInstance
        {
            get
            {
                if (instantInstance == null)
                {
                    instantInstance = new FormMsg();
                    instantInstance.label.Visible = true;
                    instantInstance.button_pre.Visible = true;
                    instantInstance.button_next.Visible = true;
                    instantInstance.isAutoClose = false;
                    instantInstance.isShowDialog = true;
                    instantInstance.isCenterOwner = false;
                }
                return instantInstance;
            }
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Countdown start; each tick decrements before displaying, so 10 shows 9 down to 0 and
        /// closes on the eleventh tick, about eleven seconds after Load.
        /// </summary>
        public int seconds = 10; //自动关闭时间
        public bool isShowDialog = true; //是否模态窗口
        public bool isAutoClose = true; //10秒自动关闭
        public bool isCenterOwner = false; //窗口中心在主窗口上
        public int AddKey = -1;

        public void SendInfoToFrom(InfoData obj)
        {

        }

        public int GetFromKey()
        {
            return 1013;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        private System.Windows.Forms.Timer timer_AutoClose;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ZDButton button_confirm;
        private System.Windows.Forms.Panel panel_FormMsg;
        private System.Windows.Forms.RichTextBox textBox_Msg;
        private ZDButton button_pre;
        private ZDButton button_next;
        private System.Windows.Forms.Label label;

        /// <summary>
        /// A failure in InitializeComponent is only logged, leaving controls null; later Init calls
        /// would then throw inside their own try blocks and be logged too.
        /// </summary>
        public FormMsg()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }

        }

        public void Init(string msg)
        {
            try
            {
                this.textBox_Msg.Text = msg;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Flags set here take effect only if called before the form loads, since FormMsg_Load
        /// reads them once.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        public void Init(string msg, bool autoClose, bool isShowDialog, bool isCenterOwner)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;
                // SelectionAlignment applies to the paragraphs at the current selection rather
                // than to the whole box.
                this.textBox_Msg.SelectionAlignment = HorizontalAlignment.Center;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// When isleftText is false the existing alignment is left as is. btnFlag false switches to
        /// a bold 9pt font and keeps the box enabled but read-only, so the text can be selected but
        /// not edited.
        /// </summary>
        public void Init(string msg, bool autoClose, bool isShowDialog, bool isCenterOwner, bool isleftText,bool btnFlag = true)
        {
            try
            {
                this.textBox_Msg.Text = msg;
                if (isleftText)
                {
                    this.textBox_Msg.SelectionAlignment = HorizontalAlignment.Left;
                }
                if (!btnFlag)
                {
                    this.Font = new Font("宋体", 9, FontStyle.Bold);
                    this.textBox_Msg.Enabled = true;
                    this.textBox_Msg.ReadOnly = true;
                    this.button_confirm.Text = GlobalFunctions.getTxtByKey("Common_confirm");
                }
                
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
                this.isCenterOwner = isCenterOwner;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Leaves isAutoClose untouched, so the new seconds value only counts down if that flag is
        /// still true (the default, but false on InstantInstance).
        /// </summary>
        public void Init(string msg, int autoCloseSeconds, bool isShowDialog)
        {
            try
            {
                // Captured before Text is replaced so the previous alignment can be reapplied to
                // the new content.
                HorizontalAlignment curAlign = textBox_Msg.SelectionAlignment;
                this.textBox_Msg.Text = msg;
                this.seconds = autoCloseSeconds;
                this.isShowDialog = isShowDialog;
                // Selecting all text makes the reapplied alignment cover every paragraph, not just
                // the caret's.
                this.textBox_Msg.Select(0, this.textBox_Msg.Text.Length);
                this.textBox_Msg.SelectionAlignment = curAlign;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The message type becomes the window caption, the title goes to the centred top label and
        /// the content to the body.
        /// </summary>
        public void Init(ResponseMsgInfo info, bool autoClose, bool isShowDialog)
        {
            try
            {
                this.Text = info.msgType;
                this.label1.Text = info.msgTitle;
                this.label1.TextAlign = ContentAlignment.MiddleCenter;
                this.textBox_Msg.Text = info.msgContent;
                this.isAutoClose = autoClose;
                this.isShowDialog = isShowDialog;
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Runs once per second while auto-close is active; updates the button caption until
        /// seconds drops below zero, then closes.
        /// </summary>
        void timer_Tick_AutoClose(object sender, EventArgs e)
        {
            try
            {
                this.seconds--;
                if (seconds >= 0)
                {
                    this.button_confirm.Text = string.Format(GlobalFunctions.getTxtByKey("FormMsg_button_confirm"), seconds);
                    if (button_confirm.IsDisposed == false)
                    {
                        Graphics g = this.button_confirm.CreateGraphics();
                        // Width is the measured caption width plus 20 pixels of padding, so the
                        // button grows or shrinks with the digit count.
                        this.button_confirm.Width = GlobalFunctions.GetFontWidth(g, this.button_confirm.Font, this.button_confirm.Text) + 20;
                        // Recentres horizontally in the panel; for example a 331-wide panel and a
                        // 107-wide button give x = 112.
                        this.button_confirm.Location = new Point((panel_FormMsg.Width - button_confirm.Width) / 2, 0);
                    }

                }
                else
                {
                    // Close raises FormClosing, which already stops and clears the timer, so the
                    // null check below may find nothing left to stop.
                    this.Close();
                    if (timer_AutoClose != null)
                    {
                        this.timer_AutoClose.Stop();
                        this.timer_AutoClose = null;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stops the timer before closing so no tick can fire while the form is closing.
        /// </summary>
        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("系统消息窗体确定按钮操作");
                if (this.timer_AutoClose != null)
                {
                    this.timer_AutoClose.Stop();
                    this.timer_AutoClose = null;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses between starting the countdown and a fixed-width Close button, sets TopMost from
        /// the modal flag, then centres the confirm button, e.g. (331 - 87) / 2 = 122.
        /// </summary>
        private void FormMsg_Load(object sender, EventArgs e)
        {
            try
            {
                if (isAutoClose)
                {
                    this.timer_AutoClose = new System.Windows.Forms.Timer();
                    this.timer_AutoClose.Interval = 1000;
                    this.timer_AutoClose.Enabled = true;
                    // The handler is attached after Enabled is set, but a Forms timer only ticks
                    // through the message loop, so no tick is lost before the handler is attached.
                    this.timer_AutoClose.Tick += new EventHandler(timer_Tick_AutoClose);
                    this.timer_AutoClose.Start();
                }
                else
                {
                    this.button_confirm.Text = GlobalFunctions.getTxtByKey("Common_Close");
                    this.button_confirm.Width = 80;
                }
                this.TopMost = isShowDialog;//显示在最前端
                if (!isShowDialog)
                {
                    this.Activate();
                }
                else
                {
                    this.Focus();
                    this.Activate();
                }
                this.setFormColor();
                this.button_confirm.Location = new Point((panel_FormMsg.Width - button_confirm.Width) / 2, 0);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Every close path passes through here, whether from the button, the timer or the window
        /// frame.
        /// </summary>
        private void FormMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (instantInstance == this)
                {
                    instantInstance = null;
                }
                BaseLib.GlobalFunctions.logOperation("系统消息窗体关闭操作");
                if (this.timer_AutoClose != null)
                {
                    this.timer_AutoClose.Stop();
                    this.timer_AutoClose = null;
                }
                if (isShowDialog)
                {
                    // Ensures ShowDialog returns OK however the modal window was closed.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public override void RefreshStyle()
        {
            this.setFormColor();
        }

        private void setFormColor()
        {
            
        }


        /// <summary>
        /// Holds copies, not the caller's objects; entries are only ever added, never removed.
        /// </summary>
        private BindingList<ZDMessage> sourceLst = new BindingList<ZDMessage>();
        /// <summary>
        /// Assigning merges instead of replacing; new items are taken in ascending msgID and each
        /// inserted at the front. Example: existing [A], incoming ids 5 and 3 are handled as 3 then
        /// 5, giving [5, 3, A]. A null value is ignored.
        /// </summary>
        public BindingList<ZDMessage> source
        {
            get
            {
                return sourceLst;
            }
            set
            {
                if (value != null)
                {
                    //旧数据源List合并  
                    foreach (ZDMessage item in value.OrderBy(a => a.msgID))
                    {
                        if (IndexOfSource(item) == -1)
                        {
                            ZDMessage msg = new ZDMessage();
                            // Round-tripping through MyToString/MyReadString produces a separate
                            // copy, so later changes to the caller's item do not reach the list.
                            msg.MyReadString(item.MyToString());
                            sourceLst.Insert(0, msg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steps one position towards index 0 and stops at the first entry; if the current message
        /// is not in the list, msg stays null and SetMsg clears the display.
        /// </summary>
        private void button_preMsg_Click(object sender, EventArgs e)
        {
            try
            {
                ZDMessage msg = null;
                if (source.Count == 0) { return; };
                if (IndexOfSource(CurrentMsg) != -1)
                {
                    int selected = IndexOfSource(CurrentMsg);
                    if (selected <= 0) { return; }
                    msg = source[selected - 1];
                }
                SetMsg(msg);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirror of the previous-button handler, stopping at the last index.
        /// </summary>
        private void button_nextMsg_Click(object sender, EventArgs e)
        {
            try
            {
                ZDMessage msg = null;
                if (source.Count == 0) { return; };
                if (IndexOfSource(CurrentMsg) != -1)
                {
                    int selected = IndexOfSource(CurrentMsg);
                    if (selected >= source.Count - 1) { return; }
                    msg = source[selected + 1];
                }
                SetMsg(msg);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private ZDMessage CurrentMsg = null;
        /// <summary>
        /// With isAddToLst, an unseen message is copied to the front before display. A message not
        /// found in the list blanks the caption, counter and body instead of showing it.
        /// </summary>
        public void SetMsg(ZDMessage msg, bool isAddToLst = false)
        {
            try
            {
                if (isAddToLst && IndexOfSource(msg) == -1)
                {
                    ZDMessage msgItem = new ZDMessage();
                    msgItem.MyReadString(msg.MyToString());
                    source.Insert(0, msgItem);
                }

                if (source == null || msg == null || IndexOfSource(msg) == -1)
                {
                    this.label.Text = "";
                    this.Text = "";
                    this.textBox_Msg.Text ="";
                    return;
                }

                // Keeps the caller's object, not the stored copy; lookups match by fields, so
                // navigation still finds its position.
                CurrentMsg = msg;
                int index = IndexOfSource(msg);

                // One-based counter, e.g. index 0 of 3 items shows "1/3".
                this.label.Text = string.Format("{0}/{1}", index + 1, source.Count);
                this.Text = msg.msgTitle;
                this.textBox_Msg.Text = msg.msgDetail;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Linear scan returning the first entry whose msgID, msgType and msgLength all match, or
        /// -1. Title and detail are not compared, so messages differing only in text count as
        /// duplicates.
        /// </summary>
        private int IndexOfSource(ZDMessage msg)
        {
            for (int i = 0; i < source.Count; i++)
            {
                if (msg.msgID == source[i].msgID &&
                msg.msgType == source[i].msgType &&
                msg.msgLength == source[i].msgLength)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// InitializeComponent creates no container, so components stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Bottom table of three columns (50%, 87px, 50%) and three rows; its panel spans row 1 and
        /// hosts the confirm button. The message body fills the middle, and the arrows and counter
        /// sit at the top right over the title label, hidden until InstantInstance shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_FormMsg = new System.Windows.Forms.Panel();
            this.button_confirm = new ZDButton();
            this.textBox_Msg = new System.Windows.Forms.RichTextBox();
            this.button_pre = new ZDButton();
            this.button_next = new ZDButton();
            this.label = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_FormMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(331, 21);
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 238);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 51);
            this.tableLayoutPanel1.TabIndex = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.panel_FormMsg, 3);
            // 
            // panel_FormMsg
            // 
            this.panel_FormMsg.Controls.Add(this.button_confirm);
            this.panel_FormMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_FormMsg.Location = new System.Drawing.Point(0, 12);
            this.panel_FormMsg.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMsg.Name = "panel_FormMsg";
            this.panel_FormMsg.Size = new System.Drawing.Size(331, 27);
            this.panel_FormMsg.TabIndex = 5;
            // 
            // button_confirm
            // 
            this.button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_confirm.Location = new System.Drawing.Point(121, 0);
            this.button_confirm.Margin = new System.Windows.Forms.Padding(0);
            this.button_confirm.Name = "button_confirm";
            this.button_confirm.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_confirm.Size = new System.Drawing.Size(87, 27);
            this.button_confirm.TabIndex = 4;
            this.button_confirm.Text = "确 定";
            this.button_confirm.UseCustomerStyle = true;
            this.button_confirm.Click += new System.EventHandler(this.button_confirm_Click);
            // 
            // textBox_Msg
            // 
            this.textBox_Msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Msg.Location = new System.Drawing.Point(0, 21);
            this.textBox_Msg.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_Msg.Name = "textBox_Msg";
            this.textBox_Msg.ReadOnly = true;
            this.textBox_Msg.Size = new System.Drawing.Size(331, 217);
            this.textBox_Msg.TabIndex = 5;
            this.textBox_Msg.Text = "";
            // 
            // button_pre
            // 
            this.button_pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_pre.Location = new System.Drawing.Point(185, 2);
            this.button_pre.Name = "button_pre";
            this.button_pre.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_pre.Size = new System.Drawing.Size(41, 23);
            this.button_pre.TabIndex = 6;
            this.button_pre.Text = "<";
            this.button_pre.UseCustomerStyle = true;
            this.button_pre.Visible = false;
            this.button_pre.Click += new System.EventHandler(this.button_preMsg_Click);
            // 
            // button_next
            // 
            this.button_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_next.Location = new System.Drawing.Point(287, 2);
            this.button_next.Name = "button_next";
            this.button_next.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.button_next.Size = new System.Drawing.Size(41, 23);
            this.button_next.TabIndex = 7;
            this.button_next.Text = ">";
            this.button_next.UseCustomerStyle = true;
            this.button_next.Visible = false;
            this.button_next.Click += new System.EventHandler(this.button_nextMsg_Click);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(234, 8);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(38, 14);
            this.label.TabIndex = 8;
            this.label.Text = "label2";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label.Visible = false;
            // 
            // FormMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 289);
            this.Controls.Add(this.label);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.button_pre);
            this.Controls.Add(this.textBox_Msg);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMsg";
            this.Text = "系统消息";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMsg_FormClosing);
            this.Load += new System.EventHandler(this.FormMsg_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_FormMsg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
