/*
 * Shows the disclaimer text in a read-only box, loading a language-specific text file from the
 * config folder when the form loads. Colours come from the system colour settings, both on load
 * and whenever the skin changes. Closing the form removes it from the global form registry under
 * the key assigned through setAddKey.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;

namespace IxviVel
{
    public partial class FormShowStatement : ParentFrom, FormInterface
    {
        /// <summary>
        /// Fixed key 3009 identifies this form type.
        /// </summary>
        public int GetFromKey()
        {
            return 3009;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// Stays -1 until setAddKey is called, and is the value passed to RemoveForm when the form
        /// closes.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public FormShowStatement()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormSkinNo()
        {
            // Skin changes from another thread are marshalled to the UI thread through
            // ChangeSkinNODelegate.
            if (InvokeRequired)
            {
                Invoke(ChangeSkinNODelegate);
            }
            else
            {
                base.changeFormSkinNo();
                RefreshStyle();
            }
        }

        private void RefreshStyle()
        {
            try
            {
                this.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                this.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;

                richTextBox1.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                richTextBox1.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;

                // The link label takes the text box's background so it blends into the panel.
                linkLabel_close.BackColor = richTextBox1.BackColor;
                linkLabel_close.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                linkLabel_close.LinkColor = GlobalValues.BtnForeColor;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormShowStatement_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshStyle();
                Init();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLabel_close_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormShowStatement_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The simplified-Chinese file is the default. Only "zh-TW" and "en-US" select another
        /// file, and any other language falls back to the default.
        /// </summary>
        private void Init()
        {
            try
            {
                string fileName = "StockHKUseStatement_CN.txt";
                if (GlobalValues.currentLanguage == "zh-TW")
                {
                    fileName = "StockHKUseStatement_TW.txt";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    fileName = "StockHKUseStatement_US.txt";
                }

                string urlStr = GlobalFunctions.getCurrentDirectory() + "\\config\\" + fileName;
                // The file content is joined with "\n" characters before display.
                richTextBox1.Text = String.Join("\n", GlobalFunctions.getFileContent(urlStr));
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
