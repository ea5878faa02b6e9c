using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// Asks for N before the K-line switches to an arbitrary N-day, N-minute or N-second period
    /// (KlineType is MarketConst.ANY_DAYS, ANY_MINUTES or ANY_SECONDS). OK keeps N in
    /// GlobalValues.anyDays, anyMins or anySecs, which the K-line window then takes; Cancel keeps
    /// the period as it was.
    /// </summary>
    public class FormDMSconfirm : Form
    {
        private readonly NumericUpDown numeric_N = new NumericUpDown { Minimum = 1, Maximum = 999, Left = 12, Top = 12, Width = 120 };

        public string KlineType { get; set; }

        public FormDMSconfirm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(230, 80);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 12, Top = 45 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 120, Top = 45 };
            Controls.AddRange(new Control[] { numeric_N, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string current = MarketConst.ANY_DAYS.Equals(KlineType) ? GlobalValues.anyDays
                : MarketConst.ANY_MINUTES.Equals(KlineType) ? GlobalValues.anyMins : GlobalValues.anySecs;
            numeric_N.Value = Math.Max(1, Math.Min(999, GlobalFunctions.PaseInt(current)));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK) return;
            string n = ((int)numeric_N.Value).ToString();
            if (MarketConst.ANY_DAYS.Equals(KlineType)) GlobalValues.anyDays = n;
            else if (MarketConst.ANY_MINUTES.Equals(KlineType)) GlobalValues.anyMins = n;
            else if (MarketConst.ANY_SECONDS.Equals(KlineType)) GlobalValues.anySecs = n;
        }
    }
}
