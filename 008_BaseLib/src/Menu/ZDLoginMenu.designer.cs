namespace BaseLib.Menu
{
    using BaseLib.Config;
    using BaseLib.Config.Common;
    using BaseLib.Config.Futures;
    using BaseLib.Config.Futures.Fut;
    using BaseLib.Config.Futures.FutCN;
    using BaseLib.Config.Futures.MsgBean;
    using BaseLib.Config.Strategy.Domain;
    using BaseLib.Dao;
    using BaseLib.Error;
    using BaseLib.Exchange;
    using BaseLib.Fut.Order;
    using BaseLib.Fut.Tips;
    using BaseLib.Log;
    using BaseLib.Mem;
    using BaseLib.Net;
    using BaseLib.Net.Futures;
    using BaseLib.Net.Futures.Fut.Fut;
    using BaseLib.Net.Futures.FutCN;
    using BaseLib.proto;
    using BaseLib.Res;
    using BaseLib.TelnoRio.Charts;
    using BaseLib.TelnoRio.Forms;
    using BaseLib.TelnoRio.QzBroker;
    using BaseLib.Struct;
    using BaseLib.Struct.Domain;
    using BaseLib.Struct.Obj;
    using BaseLib.UI;
    using BaseLib.Utils;
    using BaseLib.VO;
    using BaseLib.ZDMenuTrip;
    using BaseLib.ZDTrade;

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    partial class ZDLoginMenu
	{
		private System.Drawing.Color ControlBackColor = System.Drawing.Color.LightGray;
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private int timeoutInt = 30;
		private PanelWithCustomBorder panel_container;
		private Label tsm_Caption;
		private System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		private void InitializeComponent()
		{
			this.panel_container = new PanelWithCustomBorder();
			this.tsm_Caption = new System.Windows.Forms.Label();
			this.panel_container.SuspendLayout();
			this.SuspendLayout();

			#region panel_container
			this.panel_container.BackColor = System.Drawing.Color.Transparent;
			this.panel_container.BorderColor = System.Drawing.Color.Red;
			this.panel_container.BorderWidth = 2;
			this.panel_container.Controls.Add(this.tsm_Caption);
			this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_container.DownBorderFlag = false;
			this.panel_container.LeftBorderFlag = false;
			this.panel_container.Location = new System.Drawing.Point(0, 0);
			this.panel_container.Margin = new System.Windows.Forms.Padding(0);
			this.panel_container.Name = "panel_container";
			this.panel_container.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.panel_container.RightBorderFlag = true;
			this.panel_container.Size = new System.Drawing.Size(139, 22);
			this.panel_container.TabIndex = 0;
			this.panel_container.UpBorderFlag = false;
			#endregion
			#region tsm_Caption
			this.tsm_Caption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsm_Caption.Location = new System.Drawing.Point(0, 0);
			this.tsm_Caption.Name = "tsm_Caption";
			this.tsm_Caption.Size = new System.Drawing.Size(137, 22);
			this.tsm_Caption.TabIndex = 0;
			this.tsm_Caption.Text = "label1";
			this.tsm_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.tsm_Caption.Paint += new System.Windows.Forms.PaintEventHandler(this.tsm_Caption_Paint);
			this.tsm_Caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsm_Caption_MouseDown);
			this.tsm_Caption.MouseEnter += new System.EventHandler(this.tsm_Caption_MouseEnter);
			this.tsm_Caption.MouseLeave += new System.EventHandler(this.label_Caption_MouseLeave);
			#endregion
			#region LoginMenuItemStrip
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_container);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ZDLoginMenu";
			this.Size = new System.Drawing.Size(139, 22);
			this.Load += new System.EventHandler(this.LoginMenuItemStrip_Load);
			this.SizeChanged += new System.EventHandler(this.LoginMenuItemStrip_SizeChanged);
			#endregion
			this.panel_container.ResumeLayout(false);
			this.ResumeLayout(false);
		}
#endregion
	}
}
