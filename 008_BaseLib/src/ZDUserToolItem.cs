/*
 * A small strip item showing an icon, a text label and a close glyph that is shown only while the
 * pointer is over the item. Every child control sends its mouse events to the same handlers, which
 * track press and drag state. A click counts as a tool click only when no drag was recorded.
 * Pressing and moving brings the item to the front and raises MouseMove for the host. The close
 * glyph raises UserControlCloseClick, and a text change widens or narrows the control to fit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{

	public class ZDUserToolItem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Last screen cursor position seen by the move handler; it starts at (-1, -1) so the first
		/// move is never taken as a repeat.
		/// </summary>
		System.Drawing.Point p = new Point(-1, -1);
		bool _IsMouseDown;
		bool _IsMouseMove;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel_Item;
		private System.Windows.Forms.Panel panel_close;
		private System.Windows.Forms.Panel panel_Text;
		private System.Windows.Forms.Panel panel_pic;
		private System.Windows.Forms.Label label_Text;
		private System.Windows.Forms.PictureBox pictureBox_Style;
		private System.Windows.Forms.PictureBox pictureBox_close;

		public ZDUserToolItem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		[System.ComponentModel.Browsable(true)]
		public Image PictureBox
		{
			get
			{
				return this.pictureBox_Style.Image;
			}
			set
			{
				this.pictureBox_Style.Image = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public override string Text
		{
			get
			{
				return this.label_Text.Text;
			}
			set
			{
				if (this.label_Text.Text != value)
					this.label_Text.Text = value;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		}

		private void toolItem_ToolClick(object sender, System.EventArgs e)
		{
			// A press followed by movement sets _IsMouseMove, so the release of a drag does not
			// raise the item's Click.
			if (!this._IsMouseMove)
			{
				this.OnClick(e);

				this.panel_close.Visible = false;
			}
		}
		public delegate void CloseClick(object sender, EventArgs e);
		public event CloseClick UserControlCloseClick;
		/// <summary>
		/// Raises the event with this control as sender; with no subscribers the click does
		/// nothing.
		/// </summary>
		private void toolItem_CloseClick(object sender, System.EventArgs e)
		{
			if (this.UserControlCloseClick != null)
			{
				this.UserControlCloseClick(this, new System.EventArgs());
			}
		}

		private void toolItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._IsMouseDown = true;

			this.OnMouseDown(e);
		}

		private void toolItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._IsMouseDown = false;
			this._IsMouseMove = false;

			this.OnMouseUp(e);
		}

		private void toolItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Skips move events where the screen cursor has not moved, so only real movement while
			// pressed marks a drag.
			if (this.p == System.Windows.Forms.Control.MousePosition)
				return;
			this.p = System.Windows.Forms.Control.MousePosition;

			if (this._IsMouseDown)
			{
				this._IsMouseMove = true;

				this.BringToFront();

				this.OnMouseMove(e);
			}
		}

		private void label_Text_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Graphics g = this.label_Text.CreateGraphics();
				Font f = this.label_Text.Font;
				int iW = (int)g.MeasureString(this.label_Text.Text, f).Width;
				// For example, 21 for the icon, 60 for the text, 2 spare and 11 for the close
				// glyph gives a width of 94.
				this.Width = this.panel_pic.Width + iW + 2 + this.panel_close.Width;
			}
			catch (Exception e2)
			{
				// If measuring fails, the error is logged and the width stays as it was.
				GlobalFunctions.logException(e2);
			}
		}

		private void ZDUserToolItem_MouseEnter(object sender, System.EventArgs e)
		{
			this._IsMouseDown = false;
			this._IsMouseMove = false;

			this.panel_close.Visible = true;
		}

		private void ZDUserToolItem_MouseLeave(object sender, System.EventArgs e)
		{
			// Leave also fires when the pointer crosses from one child to another, so the glyph
			// hides only once the cursor is outside the whole control.
			if (!this.RectangleToScreen(this.DisplayRectangle).Contains(Control.MousePosition))
			{
				this._IsMouseDown = false;
				this._IsMouseMove = false;

				this.panel_close.Visible = false;
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZDUserToolItem));
			this.panel_Item = new System.Windows.Forms.Panel();
			this.panel_Text = new System.Windows.Forms.Panel();
			this.label_Text = new System.Windows.Forms.Label();
			this.panel_close = new System.Windows.Forms.Panel();
			this.pictureBox_close = new System.Windows.Forms.PictureBox();
			this.panel_pic = new System.Windows.Forms.Panel();
			this.pictureBox_Style = new System.Windows.Forms.PictureBox();
			this.panel_Item.SuspendLayout();
			this.panel_Text.SuspendLayout();
			this.panel_close.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
			this.panel_pic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Style)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_Item
			// 
			this.panel_Item.Controls.Add(this.panel_Text);
			this.panel_Item.Controls.Add(this.panel_close);
			this.panel_Item.Controls.Add(this.panel_pic);
			this.panel_Item.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Item.Location = new System.Drawing.Point(0, 0);
			this.panel_Item.Margin = new System.Windows.Forms.Padding(0);
			this.panel_Item.Name = "panel_Item";
			this.panel_Item.Size = new System.Drawing.Size(105, 22);
			this.panel_Item.TabIndex = 0;
			this.panel_Item.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.panel_Item.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			// 
			// panel_Text
			// 
			this.panel_Text.Controls.Add(this.label_Text);
			this.panel_Text.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Text.Location = new System.Drawing.Point(21, 0);
			this.panel_Text.Margin = new System.Windows.Forms.Padding(0);
			this.panel_Text.Name = "panel_Text";
			this.panel_Text.Size = new System.Drawing.Size(73, 22);
			this.panel_Text.TabIndex = 1;
			this.panel_Text.Click += new System.EventHandler(this.toolItem_ToolClick);
			this.panel_Text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseDown);
			this.panel_Text.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseMove);
			this.panel_Text.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseUp);

			this.label_Text.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Text.Location = new System.Drawing.Point(0, 0);
			this.label_Text.Margin = new System.Windows.Forms.Padding(5);
			this.label_Text.Name = "label_Text";
			this.label_Text.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.label_Text.Size = new System.Drawing.Size(73, 22);
			this.label_Text.TabIndex = 0;
			this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Text.TextChanged += new System.EventHandler(this.label_Text_TextChanged);
			this.label_Text.Click += new System.EventHandler(this.toolItem_ToolClick);
			this.label_Text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseDown);
			this.label_Text.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.label_Text.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			this.label_Text.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseMove);
			this.label_Text.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseUp);
			// 
			// panel_close
			// 
			this.panel_close.Controls.Add(this.pictureBox_close);
			this.panel_close.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel_close.Location = new System.Drawing.Point(94, 0);
			this.panel_close.Margin = new System.Windows.Forms.Padding(0);
			this.panel_close.Name = "panel_close";
			this.panel_close.Size = new System.Drawing.Size(11, 22);
			this.panel_close.TabIndex = 2;
			this.panel_close.Visible = false;
			this.panel_close.Click += new System.EventHandler(this.toolItem_CloseClick);
			this.panel_close.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.panel_close.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			// 
			// pictureBox_close
			// 
			this.pictureBox_close.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_close.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_close.Image")));
			this.pictureBox_close.Location = new System.Drawing.Point(0, 0);
			this.pictureBox_close.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox_close.Name = "pictureBox_close";
			this.pictureBox_close.Size = new System.Drawing.Size(11, 22);
			this.pictureBox_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_close.TabIndex = 0;
			this.pictureBox_close.TabStop = false;
			this.pictureBox_close.Click += new System.EventHandler(this.toolItem_CloseClick);
			this.pictureBox_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseDown);
			this.pictureBox_close.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.pictureBox_close.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			this.pictureBox_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseMove);
			this.pictureBox_close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseUp);
			// 
			// panel_pic
			// 
			this.panel_pic.Controls.Add(this.pictureBox_Style);
			this.panel_pic.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel_pic.Location = new System.Drawing.Point(0, 0);
			this.panel_pic.Margin = new System.Windows.Forms.Padding(0);
			this.panel_pic.Name = "panel_pic";
			this.panel_pic.Size = new System.Drawing.Size(21, 22);
			this.panel_pic.TabIndex = 0;
			this.panel_pic.Click += new System.EventHandler(this.toolItem_ToolClick);
			this.panel_pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseDown);
			this.panel_pic.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.panel_pic.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			this.panel_pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseMove);
			this.panel_pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseUp);
			// 
			// pictureBox_Style
			// 
			this.pictureBox_Style.Location = new System.Drawing.Point(1, 2);
			this.pictureBox_Style.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox_Style.Name = "pictureBox_Style";
			this.pictureBox_Style.Size = new System.Drawing.Size(20, 16);
			this.pictureBox_Style.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_Style.TabIndex = 0;
			this.pictureBox_Style.TabStop = false;
			this.pictureBox_Style.Click += new System.EventHandler(this.toolItem_ToolClick);
			this.pictureBox_Style.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseDown);
			this.pictureBox_Style.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.pictureBox_Style.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			this.pictureBox_Style.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseMove);
			this.pictureBox_Style.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolItem_MouseUp);
			// 
			// ZDUserToolItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel_Item);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ZDUserToolItem";
			this.Size = new System.Drawing.Size(105, 22);
			this.MouseEnter += new System.EventHandler(this.ZDUserToolItem_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ZDUserToolItem_MouseLeave);
			this.panel_Item.ResumeLayout(false);
			this.panel_Text.ResumeLayout(false);
			this.panel_close.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
			this.panel_pic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Style)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
