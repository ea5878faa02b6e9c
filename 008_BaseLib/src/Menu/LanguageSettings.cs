/*
 * Builds a menu entry whose drop-down offers three interface languages. When the user picks one,
 * it saves that language as the default and offers to restart the program. Each sub-item gets a
 * culture name as its Name, and all three are wired to one click handler that tells them apart
 * only by that Name. The handler writes the setting first, then compares it with
 * GlobalValues.currentLanguage to decide whether to ask for a restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    public partial class LanguageSettings : ToolStripMenuItem
    {
        private ToolStripMenuItem toolStripMenuItem_CN;
        private ToolStripMenuItem toolStripMenuItem_US;
        private ToolStripMenuItem toolStripMenuItem_TW;

        private object eventSender;
        private IContainer components;

        public LanguageSettings(InfoEvent.InfoEventHander handler, object sender)
        {
            this.eventSender = sender;
            this.toolStripMenuItem_CN = new ToolStripMenuItem();
            this.toolStripMenuItem_US = new ToolStripMenuItem();
            this.toolStripMenuItem_TW = new ToolStripMenuItem();

            // 
            // toolStripMenuItem_CN
            // 
            this.toolStripMenuItem_CN.Name = "zh-CN";
            this.toolStripMenuItem_CN.Size = new Size(120, 22);
            this.toolStripMenuItem_CN.Text = "简体中文";
            // The Name set above is the value the click handler saves and compares with
            // GlobalValues.currentLanguage, so it has to use the same culture-name form for the
            // same-language check to match.
            this.toolStripMenuItem_CN.Click += new EventHandler(toolStripMenuItem_CN_Click);
            this.toolStripMenuItem_CN.Tag = "4";

            // 
            // toolStripMenuItem_US
            // 
            this.toolStripMenuItem_US.Name = "en-US";
            this.toolStripMenuItem_US.Size = new Size(120, 22);
            this.toolStripMenuItem_US.Text = "English";
            this.toolStripMenuItem_US.Click += new EventHandler(toolStripMenuItem_CN_Click);
            this.toolStripMenuItem_US.Tag = "5";

            // 
            // toolStripMenuItem_TW
            // 
            this.toolStripMenuItem_TW.Name = "zh-TW";
            this.toolStripMenuItem_TW.Size = new Size(120, 22);
            this.toolStripMenuItem_TW.Text = "繁體中文";
            this.toolStripMenuItem_TW.Click += new EventHandler(toolStripMenuItem_CN_Click);

            this.DropDownItems.Add(toolStripMenuItem_CN);
            this.DropDownItems.Add(toolStripMenuItem_US);
            this.DropDownItems.Add(toolStripMenuItem_TW);
        }

        private void toolStripMenuItem_CN_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the culture name from whichever item was clicked; a sender that is not a
                // ToolStripMenuItem gives a null reference, which the catch below logs.
                string languageName = (sender as ToolStripMenuItem).Name;

                // Saved before the same-language check, so choosing the current language still
                // rewrites the setting, and pressing Cancel below leaves the new value saved
                // without a restart.
                GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", languageName, GlobalValues.SelfSystemSetConfig, true);

                //同种语言不提示
                if (GlobalValues.currentLanguage == languageName)
                {
                    return;
                }

                if (MessageBox.Show(GlobalFunctions.getTxtByKey("LanguageSettings_Msg", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                // Reached only when the chosen language differs from the current one and the user
                // pressed OK.
                GlobalFunctions.RestartExeDirectly();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
