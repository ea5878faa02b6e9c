/*
 * Order confirmation dialog kept as one shared instance. Run pre-shows and hides it under an
 * owner. Each ShowConfirm call turns one order, or a list of orders, into label/value rows,
 * renders them as an HTML table in the embedded browser, resizes the form to fit, and blocks in
 * ShowDialog until a button closes it. CreateConfirmItemList picks a stock row set or a non-stock
 * row set. The buy or sell direction sets the heading, the confirm button text and the color of
 * highlighted values, and only the confirm button makes ShowConfirm return true.
 */
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLib.TelnoRio.Forms
{
	public class FormOrderConfirm : ZDFormBase
	{
		/// <summary>
		/// One table row. Values with UseStyle set are drawn in the direction color.
		/// </summary>
		private class ConfirmItem
		{
			public string Name
			{
				get;
				set;
			}

			public string Value
			{
				get;
				set;
			}

			public bool UseStyle
			{
				get;
				set;
			}

			/// <summary>
			/// Used for the blank row that ends each order's block. It has no colon, because this
			/// constructor does not append one.
			/// </summary>
			public ConfirmItem()
			{
				Name = string.Empty;
				Value = string.Empty;
			}

			/// <summary>
			/// Makes the label end in exactly one full-width colon: "Code:" loses its ASCII colon
			/// and becomes "Code：", and "Code：" stays "Code：". A null name throws.
			/// </summary>
			public ConfirmItem(string name, string value)
			{
				Name = name.Trim(new char[1]
				{
					':'
				}).Trim(new char[1]
				{
					'：'
				}) + "：";
				Value = value;
			}
		}

		private static int td_width = 90.ToDpiSize();

		private static int td_height = 20.ToDpiSize();

		/// <summary>
		/// Built at type load through the private constructor, so every caller shares this form and
		/// whatever texts were set last.
		/// </summary>
		public static readonly FormOrderConfirm Instance = new FormOrderConfirm();

		private IContainer components;

		private Panel panel1;

		private ZDSimpleButton button_confirm;

		private ZDSimpleButton button_cancel;

		private SimpleButton btn_close;

		private Label label_direct;

		private Panel panel2;

		private WebBrowser webBrowser1;

		protected PanelControl panelControl1;

		private LabelControl label_text;

		private PanelControl panelControl2;

		/// <summary>
		/// Centres the two buttons as a pair 20 px apart in panel1. With panel1 326 wide and 50
		/// high and buttons 90×30, confirm sits at left (326-180-20)/2 = 63 and top 10, and cancel
		/// at left 63+90+20 = 173.
		/// </summary>
		private FormOrderConfirm()
		{
			InitializeComponent();
			base.TopMost = true;
			label_text.Text = "Order_Confirm_Msg_Title".ResourceValue();
			button_cancel.Text = "Common_button_cancel_1".ResourceValue();
			button_confirm.Top = (panel1.Height - button_confirm.Height) / 2;
			button_confirm.Left = (panel1.Width - button_confirm.Width * 2 - 20) / 2;
			button_cancel.Top = button_confirm.Top;
			button_cancel.Left = button_confirm.Right + 20;
		}

		public bool ShowConfirm(StockInfo stock, OrderInfo order)
		{
			CreateContent(CreateConfirmItemList(stock, order), (BuySellDirection)order.buySale.Int());
			// Only button_confirm sets OK. The cancel button and the close button both set Cancel.
			return ShowDialog() == DialogResult.OK;
		}

		public bool ShowConfirm(StockInfo stock, List<OrderInfo> infoList)
		{
			// The direction comes from the first order only, so the list must not be empty, or
			// indexing throws here outside any catch.
			CreateContent(CreateConfirmItemList(stock, infoList), (BuySellDirection)infoList[0].buySale.Int());
			return ShowDialog() == DialogResult.OK;
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void button_confirm_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Rows for non-stock trades. The open/close row appears only for FuturesCNOut or the inner
		/// futures market type. Price type "1" adds the order price, "4" adds the trigger price,
		/// and "3" adds both. Any exception is logged and null is returned.
		/// </summary>
		private List<ConfirmItem> SetOrderInfo(StockInfo stock, OrderInfo info)
		{
			try
			{
				List<ConfirmItem> list = new List<ConfirmItem>();
				list.Add(new ConfirmItem("Common_label_Futures_Name_1".ResourceValue(), stock.name));
				list.Add(new ConfirmItem("Common_label_Futures_Code_1".ResourceValue(), stock.code));
				if (stock.TradeType == TradeType.FuturesCNOut || stock.MarketType == GlobalConstants.MarketType_FuturesInner)
				{
					list.Add(new ConfirmItem("Common_label_kaiping_1".ResourceValue(), GlobalFunctions.getaddReduceTypeByCd(info.addReduce)));
				}
				list.Add(new ConfirmItem("Order_Confirm_Msg_BuySale".ResourceValue(), GlobalFunctions.getBuySaleByCode(info.buySale)));
				list.Add(new ConfirmItem("Common_label_Futures_OrderType_1".ResourceValue(), GlobalFunctions.getOrderTypeByCd(info.priceType)));
				if (info.priceType == "1" || info.priceType == "3")
				{
					list.Add(new ConfirmItem("Common_label_Futures_OrderPrice_1".ResourceValue(), info.orderPrice)
					{
						UseStyle = true
					});
				}
				if (info.priceType == "4" || info.priceType == "3")
				{
					list.Add(new ConfirmItem("Common_label_Futures_TriggerPrice_1".ResourceValue(), info.triggerPrice));
				}
				list.Add(new ConfirmItem("Common_label_Futures_OrderNumber_1".ResourceValue(), info.orderNumber)
				{
					UseStyle = true
				});
				list.Add(new ConfirmItem("Common_label_Futures_Date_1".ResourceValue(), GlobalFunctions.getValidateByCode(info.validDate)));
				list.Add(new ConfirmItem());
				return list;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		private List<ConfirmItem> SetOrderInfoStock(StockInfo stock, OrderInfo info)
		{
			try
			{
				List<ConfirmItem> list = new List<ConfirmItem>();
				list.Add(new ConfirmItem("Common_label_Name_1".ResourceValue(), stock.name));
				list.Add(new ConfirmItem("Common_label_Code_1".ResourceValue(), stock.code));
				list.Add(new ConfirmItem("Order_Confirm_Msg_BuySale".ResourceValue(), GlobalFunctions.getBuySaleByCode(info.buySale)));
				list.Add(new ConfirmItem("Common_label_OrderType_1".ResourceValue(), GlobalFunctions.getOrderTypeByCd(info.priceType)));
				// Every price type except "2" and "6" gets a price row, so "1" shows one and "2"
				// does not.
				if (info.priceType != "2" && info.priceType != "6")
				{
					list.Add(new ConfirmItem("Common_label_Futures_OrderPrice_1".ResourceValue(), info.orderPrice)
					{
						UseStyle = true
					});
				}
				list.Add(new ConfirmItem("Common_label_Futures_OrderNumber_1".ResourceValue(), info.orderNumber)
				{
					UseStyle = true
				});
				// The trade type row is added only when IsNull reports addReduce as set.
				if (!info.addReduce.IsNull())
				{
					list.Add(new ConfirmItem("FormOrderConfirm_addReduce_stock".ResourceValue(), GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce)));
				}
				list.Add(new ConfirmItem());
				return list;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		private List<ConfirmItem> CreateConfirmItemList(StockInfo stock, OrderInfo info)
		{
			try
			{
				// Any TradeType in the TradeType.Stock set uses the stock layout, and every other
				// type falls to the futures layout.
				if (TradeType.Stock.Contains(stock.TradeType))
				{
					return SetOrderInfoStock(stock, info);
				}
				return SetOrderInfo(stock, info);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		private List<ConfirmItem> CreateConfirmItemList(StockInfo stock, List<OrderInfo> infoList)
		{
			try
			{
				List<ConfirmItem> list = new List<ConfirmItem>();
				foreach (OrderInfo info in infoList)
				{
					// Blocks are appended in list order, each ending in its blank row. If any
					// block comes back null, AddRange throws, and the whole result is logged and
					// returned as null.
					list.AddRange(CreateConfirmItemList(stock, info));
				}
				return list;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		private void CreateContent(List<ConfirmItem> itemList, BuySellDirection direct)
		{
			try
			{
				// For a direction other than Buy or Sell the color stays the buy color, and the
				// heading and button keep the text from the previous call on this shared instance.
				Color color = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
				if (direct == BuySellDirection.Buy)
				{
					label_direct.Text = "FormOrderConfirm_direct_title_buy".ResourceValue();
					button_confirm.Text = "FormOrderConfirm_direct_confirm_buy".ResourceValue();
					color = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
				}
				else if (direct == BuySellDirection.Sell)
				{
					label_direct.Text = "FormOrderConfirm_direct_title_sale".ResourceValue();
					button_confirm.Text = "FormOrderConfirm_direct_confirm_sale".ResourceValue();
					color = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
				}
				label_direct.ForeColor = color;
				StringBuilder stringBuilder = new StringBuilder();
				// The font size is DPI-scaled, like the row height used for resizing below.
				stringBuilder.AppendLine($"<table style=\"font-size:{15.ToDpiSize()}px;font-family:SimSun,NSimSun,宋体;\">");
				foreach (ConfirmItem item in itemList)
				{
					stringBuilder.AppendLine("<tr>");
					stringBuilder.AppendLine("<td>" + item.Name + "</td>");
					if (item.UseStyle)
					{
						stringBuilder.AppendLine($"<td><font color=\"rgb({color.R},{color.G},{color.B})\">{item.Value}</font></td>");
					}
					else
					{
						stringBuilder.AppendLine("<td>" + item.Value + "</td>");
					}
					stringBuilder.AppendLine("</tr>");
				}
				stringBuilder.AppendLine("</table>");
				webBrowser1.DocumentText = stringBuilder.ToString();
				// Replaces the browser's current height with 25 DPI-scaled px per row, and the
				// docked browser then fills that space. At unit scale, a height of 400 with a 285
				// px browser and 9 rows gives 400 - 285 + 225 = 340.
				base.Height = base.Height - webBrowser1.Height + itemList.Count * 25.ToDpiSize();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Gives initial focus to the confirm button each time the dialog appears.
			button_confirm.Focus();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Run has shown the form once, so it counts among the open forms, which a modal show
			// may disable (Mono's does, this one with them): the dialog is kept usable.
			if (Visible)
			{
				Enabled = true;
			}
		}

		private void FormOrderConfirm_Load(object sender, EventArgs e)
		{
		}

		private void label_text_MouseDown(object sender, MouseEventArgs e)
		{
			// The form has no system border, so pressing on the title label releases mouse capture
			// and sends these fixed values as a message to the form's own handle.
			WindowsMessage.ReleaseCapture();
			WindowsMessage.SendMessage(base.Handle, 274, 61458, 0);
		}

		public static void Run(Form owner)
		{
			try
			{
				// Gives the shared instance an owner and creates its window by showing it and at
				// once hiding it; failures are only logged.
				Instance.Owner = owner;
				Instance.Show();
				Instance.Visible = false;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Borderless layout: panelControl1 at the top holds the title label and close button, and
		/// label_direct shows the direction. panel2 holds the browser and is disabled so the table
		/// takes no input. panel1 at the bottom holds the two buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button_cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
			this.button_confirm = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
			this.btn_close = new DevExpress.XtraEditors.SimpleButton();
			this.label_direct = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.label_text = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_confirm);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(2, 348);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(326, 50);
			this.panel1.TabIndex = 1;
			this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_cancel.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.button_cancel.Location = new System.Drawing.Point(175, 11);
			this.button_cancel.Margin = new System.Windows.Forms.Padding(0);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.button_cancel.Size = new System.Drawing.Size(90, 30);
			this.button_cancel.TabIndex = 6;
			this.button_cancel.Text = "取消";
			this.button_cancel.UseCustomerStyle = false;
			this.button_cancel.Click += new System.EventHandler(button_cancel_Click);
			this.button_confirm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_confirm.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.button_confirm.Location = new System.Drawing.Point(31, 11);
			this.button_confirm.Margin = new System.Windows.Forms.Padding(0);
			this.button_confirm.Name = "button_confirm";
			this.button_confirm.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.button_confirm.Size = new System.Drawing.Size(90, 30);
			this.button_confirm.TabIndex = 7;
			this.button_confirm.Text = "Cancel bid";
			this.button_confirm.UseCustomerStyle = false;
			this.button_confirm.Click += new System.EventHandler(button_confirm_Click);
			this.btn_close.AllowFocus = false;
			this.btn_close.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.btn_close.Appearance.ForeColor = System.Drawing.Color.Black;
			this.btn_close.Appearance.Options.UseBackColor = true;
			this.btn_close.Appearance.Options.UseForeColor = true;
			this.btn_close.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
			this.btn_close.AppearanceHovered.ForeColor = System.Drawing.Color.White;
			this.btn_close.AppearanceHovered.Options.UseBackColor = true;
			this.btn_close.AppearanceHovered.Options.UseForeColor = true;
			this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_close.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.btn_close.ImageOptions.Image = global::BaseLib.Properties.GlobalResources.close_min;
			this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btn_close.Location = new System.Drawing.Point(300, 0);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(26, 26);
			this.btn_close.TabIndex = 2;
			this.btn_close.Click += new System.EventHandler(btn_close_Click);
			this.label_direct.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.label_direct.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_direct.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.label_direct.Location = new System.Drawing.Point(2, 28);
			this.label_direct.Name = "label_direct";
			this.label_direct.Size = new System.Drawing.Size(326, 35);
			this.label_direct.TabIndex = 4;
			this.label_direct.Text = "label1";
			this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.panel2.Controls.Add(this.webBrowser1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Enabled = false;
			this.panel2.Location = new System.Drawing.Point(2, 63);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(326, 285);
			this.panel2.TabIndex = 5;
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(0, 0);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 23);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScrollBarsEnabled = false;
			this.webBrowser1.Size = new System.Drawing.Size(326, 285);
			this.webBrowser1.TabIndex = 0;
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.label_text);
			this.panelControl1.Controls.Add(this.btn_close);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(2, 2);
			this.panelControl1.LookAndFeel.SkinName = "Office 2016 Colorful";
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(326, 26);
			this.panelControl1.TabIndex = 1;
			this.label_text.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.label_text.Appearance.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label_text.Appearance.Options.UseBackColor = true;
			this.label_text.Appearance.Options.UseFont = true;
			this.label_text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label_text.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_text.Location = new System.Drawing.Point(0, 0);
			this.label_text.Name = "label_text";
			this.label_text.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.label_text.Size = new System.Drawing.Size(300, 26);
			this.label_text.TabIndex = 0;
			this.label_text.MouseDown += new System.Windows.Forms.MouseEventHandler(label_text_MouseDown);
			this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.Controls.Add(this.panel2);
			this.panelControl2.Controls.Add(this.label_direct);
			this.panelControl2.Controls.Add(this.panelControl1);
			this.panelControl2.Controls.Add(this.panel1);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(330, 400);
			this.panelControl2.TabIndex = 1;
			base.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			base.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(330, 400);
			base.Controls.Add(this.panelControl2);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
			base.LookAndFeel.UseDefaultLookAndFeel = false;
			base.Name = "FormOrderConfirm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Text = "FormOrderConfirm";
			base.UseCustomerStyle = false;
			base.Load += new System.EventHandler(FormOrderConfirm_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
