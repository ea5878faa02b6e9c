using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    /// <summary>
    /// Menu item whose drop-down lists the interface languages. Choosing one saves it as the
    /// default and offers a restart to apply it.
    /// </summary>
    public partial class LanguageSettings : ToolStripMenuItem
    {
        private ToolStripMenuItem toolStripMenuItem_CN;
        private ToolStripMenuItem toolStripMenuItem_US;
        private ToolStripMenuItem toolStripMenuItem_TW;



        private void toolStripMenuItem_CN_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a ToolStripMenuItem throws here, and the catch only logs
                // it.
                string languageName = (sender as ToolStripMenuItem).Name;

                // This is saved before the same-language check, so choosing the current language
                // still rewrites the setting.
                GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", languageName, GlobalValues.SelfSystemSetConfig, true);

                //同种语言不提示
                if (GlobalValues.currentLanguage == languageName)
                {
                    return;
                }

                // On Cancel the new choice stays saved but the client does not restart.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("LanguageSettings_Msg", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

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
