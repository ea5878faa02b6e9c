/*
 * Builds a language submenu with three child items whose Name holds a culture code such as
 * "zh-CN". Clicking any child passes that code to GlobalFunctions.updateDictionaryValue under
 * "DefaultLan"/"DefaultLanguage". If the code differs from GlobalValues.currentLanguage, the user
 * is asked to confirm and the program restarts. Exceptions raised during the click are logged
 * instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace BaseLib.Menu
{
    /// <summary>
    /// 语言设置
    /// </summary>
    public class LanguageSettings : ToolStripMenuItem
    {
        private ToolStripMenuItem toolStripMenuItem_CN;
        private ToolStripMenuItem toolStripMenuItem_US;
        private ToolStripMenuItem toolStripMenuItem_TW;
        private Object eventSender = null;
        private System.ComponentModel.IContainer components;

        public LanguageSettings(InfoEvent.InfoEventHander handler, Object sender)
        {
            eventSender = sender;
            this.toolStripMenuItem_CN = new ToolStripMenuItem();
            this.toolStripMenuItem_US = new ToolStripMenuItem();
            this.toolStripMenuItem_TW = new ToolStripMenuItem();


            this.toolStripMenuItem_CN.Name = "zh-CN";
            this.toolStripMenuItem_CN.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CN.Text = "简体中文";
            // All three items share this handler, which tells them apart only by the clicked
            // item's Name, so each Name must match the form used in GlobalValues.currentLanguage.
            this.toolStripMenuItem_CN.Click += new System.EventHandler(this.toolStripMenuItem_CN_Click);
            this.toolStripMenuItem_CN.Tag = "4";


            this.toolStripMenuItem_US.Name = "en-US";
            this.toolStripMenuItem_US.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_US.Text = "English";
            this.toolStripMenuItem_US.Click += new System.EventHandler(this.toolStripMenuItem_CN_Click);
            this.toolStripMenuItem_US.Tag = "5";

            this.toolStripMenuItem_TW.Name = "zh-TW";
            this.toolStripMenuItem_TW.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_TW.Text = "繁體中文";
            this.toolStripMenuItem_TW.Click += new System.EventHandler(this.toolStripMenuItem_CN_Click);



            // The add order sets the drop-down order: CN, then US, then TW.
            this.DropDownItems.Add(toolStripMenuItem_CN);
            this.DropDownItems.Add(toolStripMenuItem_US);
            this.DropDownItems.Add(toolStripMenuItem_TW);
        }

        private void toolStripMenuItem_CN_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a ToolStripMenuItem makes this throw, and the catch below
                // logs it.
                string lanStr = (sender as ToolStripMenuItem).Name;

                // The value is stored before the comparison, so it is saved even when it equals
                // the current language and no restart follows.
                GlobalFunctions.updateDictionaryValue("DefaultLan", "DefaultLanguage", lanStr, GlobalValues.SelfSystemSetConfig, true);



                // Picking the language already in use ends here without a prompt.
                if (GlobalValues.currentLanguage == lanStr)
                {
                    return;
                }
                // Cancel returns after the value has been saved, so only the restart is skipped.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("LanguageSettings_Msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                GlobalFunctions.RestartExeDirectly();
            }
            catch (Exception ex)
            {
                // Failures in saving, prompting or restarting are logged and not passed to the
                // caller.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created only in InitializeComponent, which the constructor does not
            // call, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion



    }
}
