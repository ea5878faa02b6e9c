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
