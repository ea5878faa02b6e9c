using System;
using BaseLib;

namespace FenneLio.FormMarket
{
    partial class FormMarketListStock
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormMarketListStock";
        }

        #region 构造及初始化菜单

        private void InitMenu()
        {
            try
            {
                //相关牛熊
                this.toolStripMenuItem_RelatedWlnx = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_RelatedWlnx.Name = "toolStripMenuItem_RelatedWlnx";
                this.toolStripMenuItem_RelatedWlnx.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_RelatedWlnx.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_RelatedWlnx_1", null);
                this.toolStripMenuItem_RelatedWlnx.Click += new System.EventHandler(this.toolStripMenuItem_RelatedWlnx_Click);

                //预警菜单
                this.toolStripMenuItem_SetAlarm = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_SetAlarm.Name = "toolStripMenuItem_SetAlarm";
                this.toolStripMenuItem_SetAlarm.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetAlarm.Text = GlobalFunctions.getTxtByKey("toolStripMenuItem_alarmManage", null);
                this.toolStripMenuItem_SetAlarm.Click += new System.EventHandler(this.toolStripMenuItem_SetAlarm_Click);
                //预警菜单根据HKAM是否有权限显示
                this.toolStripMenuItem_SetAlarm.Visible = GlobalValues.CanUseStockHKAMFlag;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private void toolStripMenuItem_RelatedWlnx_Click(object sender, EventArgs e)
        {

        }
        //编辑预警菜单事件
        private void toolStripMenuItem_SetAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("行情窗体右键菜单设置预警操作");
                //弹出编辑预警界面
                InfoData data = new InfoData();
                data.InfoType = 2022;
                DummyDoc.TriggerEvent(this, new InfoEvent(data));
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion
    }
}
