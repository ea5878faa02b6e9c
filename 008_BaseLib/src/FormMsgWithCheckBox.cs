/*
 * Shows a system message loaded from a prompt file for the current language. The user must tick an
 * "already read" box before the confirm button is enabled. Confirm closes with DialogResult.OK,
 * and Cancel only closes. A second box, "do not show again", is stored inverted in IsPromptNext,
 * so whoever opened the form can read it after the form closes. The background image goes through
 * winBackImage, which redraws the form when the image changes.
 */
using System;
using CommonClassLib;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using System.Linq;
using System.Drawing;
using BaseLib.TelnoRio.Controls;

namespace BaseLib
{
    public partial class FormMsgWithCheckBox : ZDBaseForm, FormInterface
    {
        Image WinBackImage;
        /// <summary>
        /// Setting a different image reference stores it and redraws the background; assigning the
        /// same image again does nothing.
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
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 更换窗体背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The redraw may be requested from a non-UI thread, so Invoke runs it on the form's
            // thread and blocks until it finishes; the early return keeps it from also running on
            // the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => GlobalFunctions.changeFormBackGround(this)));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        public void SendInfoToFrom(InfoData obj)
        {
            
        }
        /// <summary>
        /// Returns the static FORM_KEY, which every instance shares, not a per-instance value.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }
        public static int FORM_KEY = 1052;
        /// <summary>
        /// 组件的附加属性
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 设置附加属性
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 是否继续打开相关 窗口
        /// </summary>
        public bool IsPromptNext = true;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormMsgWithCheckBox()
        {
            try
            {
                InitializeComponent();
                // Assigned after InitializeComponent so the controls exist when the setter
                // triggers the redraw; a failure in either step is logged and the form is still
                // constructed.
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统消息窗体确定按钮操作");
                // The confirm button starts disabled and only the read box enables it, so OK can
                // be returned only after the user ticks that box.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public event InfoEvent.InfoEventHander InfoHandler;

        private void FormMsgWithCheckBox_Load(object sender, EventArgs e)
        {
            try
            {
                // The message box becomes borderless, read-only text with no scroll bars before
                // Init fills it.
                this.textBox_Msg.BorderStyle = BorderStyle.None;
                this.textBox_Msg.ReadOnly = true;
                this.textBox_Msg.ScrollBars = RichTextBoxScrollBars.None;
                Init();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化界面信息
        /// </summary>
        void Init()
        {
            try
            {
                // The path is <current directory>\config\doc\<current
                // language>\Prompt_CrossMax.txt, so each language needs its own copy. File lines
                // are joined with \n and {0} is replaced by the trading department phone. Any
                // other literal brace must be doubled, or Format throws, which is logged and
                // leaves the box empty.
                string fileName = "Prompt_CrossMax.txt";
                string filePath = GlobalFunctions.getCurrentDirectory() + @"\config\doc\" + GlobalValues.currentLanguage + @"\" + fileName;
                String FileContent = String.Join("\n", GlobalFunctions.getFileContent(filePath));
                textBox_Msg.Text = string.Format(FileContent, (object)GlobalValues.TradeDeptPhone);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 窗体关闭时  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMsgWithCheckBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统消息窗体关闭操作");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置界面颜色
        /// </summary>
        void setFormColor()
        {
            try
            {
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
                // DialogResult is not set to OK here, so the caller never gets OK from this path;
                // FormClosing still logs the close.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //勾选已阅读时：开启确定按钮
        private void checkBox_alreadyRead_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unticking the box disables confirm again, so the button always follows the box.
                this.panel_FormMsg_button_confirm.Enabled = this.checkBox_alreadyRead.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Ticking "do not show again" sets IsPromptNext to false, and unticking restores true,
        /// which matches its default while the box starts unticked.
        /// </summary>
        private void checkBox_nitice_msg_flag_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //是否继续打开相关窗口  true打开 false不打开
                this.IsPromptNext = !this.checkBox_nitice_msg_flag.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
