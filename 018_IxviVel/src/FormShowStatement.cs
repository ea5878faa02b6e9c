/*
 * Shows a read-only statement text in a bordered, top-most window. On Load the form recolours its
 * controls from the global main colours, and then Init replaces the designer text with the
 * contents of a config file picked by the current language. The owner passes a key in through
 * setAddKey, and GlobalFunctions.RemoveForm receives that key when the form closes. The
 * InfoHandler event and SendInfoToFrom are the members this form provides as a FormInterface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonFunction;

namespace IxviVel
{
    public partial class FormShowStatement : ParentFrom,FormInterface
    {
        /// <summary>
        /// Key assigned by the owner through setAddKey; it stays -1 until then, and -1 is what
        /// RemoveForm receives if the form closes before a key is set.
        /// </summary>
        public int AddKey = -1;
        public FormShowStatement()
        {
            try
            {
                InitializeComponent();

                // Records the language that is current when the form is built.
                winlanguage = GlobalValues.currentLanguage;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormShowStatement_Load(object sender, EventArgs e)
        {
            try
            {
                // These colours are applied at load time and override the black and silver set in
                // the designer, so the form follows the current theme.
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;

                richTextBox1.BackColor = GlobalValues.MainBackColor;
                richTextBox1.ForeColor = GlobalValues.MainFontColor;

                linkLabel_close.BackColor = GlobalValues.MainBackColor;
                linkLabel_close.ForeColor = GlobalValues.MainFontColor;

                panel_FormShowStatement.BackColor = GlobalValues.MainBackColor;
                panel_FormShowStatement.ForeColor = GlobalValues.MainFontColor;

                // Runs after the colours are applied, so if the file cannot be read the form is
                // still themed and keeps its designer text.
                Init();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        private void linkLabel_close_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormShowStatement_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on every close, whether started by the close link or some other way, so
                // RemoveForm always receives AddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void Init()
        {
            try
            {
                // The _CN file is the fallback: zh-TW and en-US each pick their own file, and any
                // other language value keeps _CN.
                string fileName = "StockHKUseStatement_CN.txt";
                if (GlobalValues.currentLanguage == "zh-TW")
                {
                    fileName = "StockHKUseStatement_TW.txt";
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    fileName = "StockHKUseStatement_US.txt";
                }
                string path = GlobalFunctions.getCurrentDirectory() + "\\config\\" + fileName;
                // The returned pieces are joined with newlines. Text is assigned only after the
                // read returns, so a read that throws leaves the designer text in place and the
                // exception is logged.
                richTextBox1.Text = string.Join("\n",GlobalFunctions.getFileContent(path));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        public int GetFromKey()
        {
            // Fixed identifier that this form reports through GetFromKey.
            return 3009;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        #region "响应主界面品种列表刷行情"
        InfoEvent.InfoEventHander infoHandlerDelegate;
        /// <summary>
        /// Add and remove both use a compare-and-swap loop. Each pass takes a snapshot of the
        /// delegate, builds the combined or reduced chain, and stores it only if the field still
        /// holds the snapshot. If another thread changed the field in the meantime, the loop
        /// retries with the new value, so concurrent subscriptions are not lost.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler
        {
            add
            {
                InfoEvent.InfoEventHander handler2;
                InfoEvent.InfoEventHander infoHandler = this.infoHandlerDelegate;
                do
                {
                    handler2 = infoHandler;
                    InfoEvent.InfoEventHander handler3 = (InfoEvent.InfoEventHander)Delegate.Combine(handler2, value);
                    infoHandler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref this.infoHandlerDelegate, handler3, handler2);
                }
                while ((object)infoHandler != (object)handler2);
            }
            remove
            {
                InfoEvent.InfoEventHander handler2;
                InfoEvent.InfoEventHander infoHandler = this.infoHandlerDelegate;
                do
                {
                    handler2 = infoHandler;
                    InfoEvent.InfoEventHander handler3 = (InfoEvent.InfoEventHander)Delegate.Remove(handler2, value);
                    infoHandler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref this.infoHandlerDelegate, handler3, handler2);
                }
                while ((object)infoHandler != (object)handler2);
            }
        }
        /// <summary>
        /// 主界面向子界面发生数据
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {

            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #endregion
    }
}
