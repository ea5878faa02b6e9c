using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
	/// <summary>
	/// Base for skinned borderless forms. Language and style are applied on Load via MultiLanguage.
	/// </summary>
	public partial class ZDBaseForm : XtraForm
	{




		/// <summary>
		/// A throwing handler is logged, and the handlers after it in the list do not run.
		/// </summary>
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



		public virtual void ChangeLanguage()
		{
			// Does nothing off the UI thread; callers must invoke on it.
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
				// Skipped in the designer. This runs at Load, so a UseCustomerStyle value set in a
				// derived InitializeComponent still applies.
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


	}
}
