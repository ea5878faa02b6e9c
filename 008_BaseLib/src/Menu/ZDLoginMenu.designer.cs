namespace BaseLib.Menu
{
    using BaseLib.TelnoRio.Forms;
    using BaseLib.ZDMenuTrip;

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
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

#endregion
	}
}
