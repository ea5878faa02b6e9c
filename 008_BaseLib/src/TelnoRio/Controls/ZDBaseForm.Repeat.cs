/*
 * Base DevExpress form with a skin: the constructor turns on double buffering and hides the
 * taskbar entry and the icon. The Load handler, wired in InitializeComponent, applies language
 * text and, if UseCustomerStyle is true, the custom style through MultiLanguage.InitControlValue.
 * A static event lets any code broadcast InfoEvent messages. Each TriggerEvent overload wraps its
 * arguments one level further (int, then InfoData, then InfoEvent) and ends at a single raise
 * point that logs handler exceptions and swallows them.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
	public class ZDBaseForm : XtraForm
	{
		private IContainer components;

		/// <summary>
		/// Load and RefreshStyle read this value, so a subclass must set it before Load (for
		/// example in its own InitializeComponent) for the first styling pass to see it.
		/// </summary>
		public bool UseCustomerStyle
		{
			get;
			set;
		} = true;

		public ZDBaseForm()
		{
			InitializeComponent();
			SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
			base.ShowInTaskbar = false;
			base.LookAndFeel.UseDefaultLookAndFeel = false;
			base.ShowIcon = false;
		}

		/// <summary>
		/// The event is static, so one subscriber list serves every instance, and each subscriber
		/// stays referenced until it unsubscribes.
		/// </summary>
		public static event InfoEvent.InfoEventHander EventHandler;

		public static void TriggerEvent(object sender, InfoEvent e)
		{
			try
			{
				if (ZDBaseForm.EventHandler != null)
				{
					ZDBaseForm.EventHandler(sender, e);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void TriggerEvent(object sender, InfoData data)
		{
			try
			{
				TriggerEvent(sender, new InfoEvent(data));
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void TriggerEvent(object sender, int InfoType, object info = null)
		{
			try
			{
				TriggerEvent(sender, new InfoData
				{
					InfoType = InfoType,
					Info = info
				});
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public virtual void ChangeLanguage()
		{
			// Off the UI thread this does nothing and does not marshal the call. Styling is always
			// off here, and exceptions reach the caller.
			if (!base.InvokeRequired)
			{
				MultiLanguage.InitControlValue(this, initValue: true, useCustomerStyle: false, initInstruments: false);
			}
		}

		public virtual void RefreshStyle()
		{
			try
			{
				if (!base.InvokeRequired)
				{
					MultiLanguage.InitControlValue(this, initValue: false, UseCustomerStyle, initInstruments: false);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void ZDBaseForm_Load(object sender, EventArgs e)
		{
			try
			{
				// Keeps the language pass out of the designer.
				if (!base.DesignMode)
				{
					MultiLanguage.InitControlValue(this, initValue: true, UseCustomerStyle, initInstruments: false);
				}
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ZDBaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 330);
			this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
			this.Name = "ZDBaseForm";
			this.Text = "ZDBaseForm";
			this.Load += new System.EventHandler(this.ZDBaseForm_Load);
			this.ResumeLayout(false);
		}
	}
}
