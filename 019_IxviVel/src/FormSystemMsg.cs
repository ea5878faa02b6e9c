/*
 * Dockable window that lists the system messages held in GlobalValues.systemMsgList, each shown as
 * a title, an indented detail line and a blank line. A check box writes ShowFlag as "1" or "0" to
 * the user's system settings, and the form reads that flag back when it loads. Language, skin and
 * background changes are marshalled onto the UI thread, and closing the form removes it from the
 * form registry through AddKey.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using System.Drawing;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class FormSystemMsg : DummyDoc, FormInterface
    {
        public int GetFromKey()
        {
            // Returns the static FORM_KEY (3008). Because that field is public and not readonly,
            // assigning it changes what every instance reports.
            return FORM_KEY;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        public void SendInfoToFrom(InfoData obj)
        {

        }

        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        
        Image WinBackImage;
        /// <summary>
        /// Redraws the background only when a different image reference is assigned. The
        /// constructor sets it from GlobalValues.background.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // The marshalled call repaints on the UI thread, and the return stops the same work
            // from running again on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); })); ;
                return;
            }

            GlobalFunctions.changeFormBackGround(this);
        }

        public override void changeFormDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    // Language changes are queued with BeginInvoke and do not wait, whereas skin
                    // changes use Invoke and block until they are done.
                    BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormSkinNo()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(ChangeSkinNODelegate);
                }
                else
                {
                    GlobalFunctions.changeFormSkinNo(this);
                    // The message box colours are set after the shared skin update, so the box
                    // always ends up with the main background and font colours.
                    textBox_msg.BackColor = GlobalValues.MainBackColor;
                    textBox_msg.ForeColor = GlobalValues.MainFontColor;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        public FormSystemMsg()
        {
            try
            {
                InitializeComponent();

                winlanguage = GlobalValues.currentLanguage;

                this.winBackImage = GlobalValues.background;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Also fires when Load sets Checked from the saved flag, which writes "1" back to the
        /// settings.
        /// </summary>
        private void checkBox_show_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("系统消息窗体启动时是否显示选择操作");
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

                // Only the exact value "1" checks the box; any other value leaves it unchecked.
                if (GlobalFunctions.getIniValueFromDic("SystemMsg", "ShowFlag", GlobalValues.SelfSystemSetConfig) == "1")
                {
                    checkBox_show.Checked = true;
                }

                //消息初始化
                if (GlobalValues.systemMsgList.Count > 0)
                {
                    // Load appends to the text box's existing text. For title "A" and detail "B"
                    // it adds "A\r\n  B\r\n\r\n".
                    for (int i = 0; i < GlobalValues.systemMsgList.Count; i++)
                    {
                        textBox_msg.Text += GlobalValues.systemMsgList[i].msgTitle + "\r\n";
                        textBox_msg.Text += "  " + GlobalValues.systemMsgList[i].msgDetail + "\r\n";
                        textBox_msg.Text += "\r\n";
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Unregisters the form before the base handler raises FormClosing.
            GlobalFunctions.RemoveForm(AddKey);
            base.OnFormClosing(e);
        }

        public static int FORM_KEY = 3008;

        /// <summary>
        /// Unlike Load, this rebuilds the whole text in a local string and replaces the box
        /// content. With an empty list it returns and leaves the old text on screen.
        /// </summary>
        public void RefreshMsg()
        {
            //消息初始化
            if (GlobalValues.systemMsgList.Count > 0)
            {
                string systemMsgTemp = "";
                for (int i = 0; i < GlobalValues.systemMsgList.Count; i++)
                {
                    systemMsgTemp += GlobalValues.systemMsgList[i].msgTitle + "\r\n";
                    systemMsgTemp += "  " + GlobalValues.systemMsgList[i].msgDetail + "\r\n";
                    systemMsgTemp += "\r\n"; 
                }
                textBox_msg.Text = systemMsgTemp;
                Refresh();
            }
        }
    }
}
