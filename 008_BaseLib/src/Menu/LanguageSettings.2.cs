using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace BaseLib.Menu
{
    /// <summary>
    /// 语言设置
    /// </summary>
    public partial class LanguageSettings : ToolStripMenuItem
    {
        private Object eventSender = null;
        private System.ComponentModel.IContainer components;

        public LanguageSettings(InfoEvent.InfoEventHander handler, Object sender)
        {
            eventSender = sender;
            this.toolStripMenuItem_CN = new ToolStripMenuItem();
            this.toolStripMenuItem_US = new ToolStripMenuItem();
            this.toolStripMenuItem_TW = new ToolStripMenuItem();


            // Each item's Name is the culture code that the click handler saves and compares with
            // the current language.
            this.toolStripMenuItem_CN.Name = "zh-CN";
            this.toolStripMenuItem_CN.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CN.Text = "简体中文";
            // All three items share this one handler, which tells them apart only by the sender's
            // Name.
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



            this.DropDownItems.Add(toolStripMenuItem_CN);
            this.DropDownItems.Add(toolStripMenuItem_US);
            this.DropDownItems.Add(toolStripMenuItem_TW);
        }



        #region 组件设计器生成的代码


        #endregion



    }
}
