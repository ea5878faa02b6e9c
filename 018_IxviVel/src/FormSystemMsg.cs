/*
 * A fixed tool window shows the global system message list as read-only text and stores a
 * show-at-startup choice. The constructor builds the controls, sets the current language and
 * assigns the global background image, and the winBackImage setter redraws the window only when
 * the image reference changes. On Load it applies the main colours, sets the checkbox from the
 * saved ShowFlag and writes out every message. Each change of the checkbox writes "1" or "0" back
 * to the same settings dictionary.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace IxviVel
{
    public class FormSystemMsg : BaseLib.DummyDoc, FormInterface
    {
        // 系统消息

        public int AddKey = -1; //记录本界面是由那个功能菜单开启的，改界面名称下的流水号相当于searchkey
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_msg;
        private System.Windows.Forms.CheckBox checkBox_show;
        private BaseLib.ZDButton button_close;

        #region 构造函数

        public FormSystemMsg()
        {
            // If any step throws, the error is logged and the form is still created, possibly half
            // set up.
            try
            {
                InitializeComponent();
                base.winlanguage = GlobalValues.currentLanguage;
                // Goes through the property setter, so a non-null global image triggers
                // changeFormBackGround, while a null one leaves the field unchanged and draws
                // nothing.
                winBackImage = GlobalValues.background;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        #region 界面关闭清理工作
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗口初始化代码，不要修改
        private void InitializeComponent()
        {
            this.textBox_msg = new System.Windows.Forms.TextBox();
            this.checkBox_show = new System.Windows.Forms.CheckBox();
            this.button_close = new BaseLib.ZDButton();
            this.SuspendLayout();
            // 
            // textBox_msg
            // 
            this.textBox_msg.BackColor = System.Drawing.Color.Black;
            this.textBox_msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_msg.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_msg.ForeColor = System.Drawing.Color.Silver;
            this.textBox_msg.Location = new System.Drawing.Point(3, 3);
            this.textBox_msg.Multiline = true;
            this.textBox_msg.Name = "textBox_msg";
            this.textBox_msg.ReadOnly = true;
            this.textBox_msg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_msg.Size = new System.Drawing.Size(688, 417);
            this.textBox_msg.TabIndex = 0;
            this.textBox_msg.TabStop = false;
            // 
            // checkBox_show
            // 
            this.checkBox_show.AutoSize = true;
            this.checkBox_show.Location = new System.Drawing.Point(5, 445);
            this.checkBox_show.Name = "checkBox_show";
            this.checkBox_show.Size = new System.Drawing.Size(108, 16);
            this.checkBox_show.TabIndex = 2;
            this.checkBox_show.TabStop = false;
            this.checkBox_show.Text = "启动时不再显示";
            this.checkBox_show.UseVisualStyleBackColor = true;
            this.checkBox_show.CheckedChanged += new System.EventHandler(this.checkBox_show_CheckedChanged);
            // 
            // button_close
            // 
            this.button_close.alpha = 255;
            this.button_close.arc = 4;
            this.button_close.BorderColor = System.Drawing.Color.Silver;
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Location = new System.Drawing.Point(313, 434);
            this.button_close.Name = "button_close";
            this.button_close.needDrawXuXian = false;
            this.button_close.Size = new System.Drawing.Size(80, 30);
            this.button_close.TabIndex = 3;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // FormSystemMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(694, 474);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.checkBox_show);
            this.Controls.Add(this.textBox_msg);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSystemMsg";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统消息";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormSystemMsg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region doc 切换界面，来回都会执行

        /// <summary>
        /// 修改界面使用语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Queues the language change on the UI thread and returns at once without
                    // waiting for it.
                    BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 返回子界面所代表的功能类型
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // A fixed key that identifies this window to its host through FormInterface.
            return 3008;
        }

        /// <summary>
        /// 设置记录本次打开之前初始的的菜单功能类型
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }


        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        #endregion doc end

        #region 背景图
        private Image WinBackImage;

        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // Compares references, so assigning the same Image object again does not redraw.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 仅由此窗口所调用,通过委托方式避免卡滞
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has redrawn the background.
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
        #endregion

        #region 点击事件

        private void checkBox_show_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("系统消息窗体启动时是否显示选择操作");
            // Runs on every change, including the change Load makes when it restores the flag.
            // That rewrites "1" to the settings.
            saveFlag();
        }

        private void saveFlag()
        {
            if (checkBox_show.Checked)
            {
                GlobalFunctions.updateDictionaryValue("SystemMsg", "ShowFlag", "1", GlobalValues.SelfSystemSetConfig, true);
            }
            else
            {
                GlobalFunctions.updateDictionaryValue("SystemMsg", "ShowFlag", "0", GlobalValues.SelfSystemSetConfig, true);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("系统消息窗体关闭按钮操作");
            this.Close();
        }

        private void FormSystemMsg_Load(object sender, EventArgs e)
        {
            try
            {
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                textBox_msg.BackColor = GlobalValues.MainBackColor;
                textBox_msg.ForeColor = GlobalValues.MainFontColor;

                // Only the exact string "1" ticks the box. Any other value leaves it unticked.
                if (GlobalFunctions.getIniValueFromDic("SystemMsg", "ShowFlag", GlobalValues.SelfSystemSetConfig) == "1")
                {
                    // This assignment fires checkBox_show_CheckedChanged, so it also logs an
                    // operation and saves again.
                    checkBox_show.Checked = true;
                }


                if (GlobalValues.systemMsgList.Count > 0)
                {
                    // Each message becomes a title line, a detail line indented by two spaces and
                    // a blank line. For example, two messages give six lines.
                    for (int i = 0; i < GlobalValues.systemMsgList.Count; i++)
                    {
                        this.textBox_msg.Text += GlobalValues.systemMsgList[i].msgTitle + "\r\n";
                        this.textBox_msg.Text += "  " + GlobalValues.systemMsgList[i].msgDetail + "\r\n";
                        this.textBox_msg.Text += "\r\n";
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion
    }
}
