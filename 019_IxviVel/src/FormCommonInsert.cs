using System;
using System.Windows.Forms;
using BaseLib;

namespace IxviVel
{
    /// <summary>
    /// The K-line's overlay dialog: it takes the chart's contract ("exchange,code") and asks for the
    /// contract to lay over it ("exchange,code") and the scale between the two. "Scale" raises
    /// InfoHandler with "main;overlay", on which the main window copies both contracts' last prices
    /// into MainPrice and AttachPrice (unless the scale was typed by hand, calMainAndAccach) and
    /// requests the overlay's quotes; the scale is then main price / overlay price. OK gives Result,
    /// "exchange,code,scale", which the K-line window takes.
    /// </summary>
    public class FormCommonInsert : Form, FormInterface
    {
        private readonly string mainExchangeCode;
        private readonly TextBox text_Attach = new TextBox { Left = 90, Top = 12, Width = 150 };
        private readonly TextBox text_Scale = new TextBox { Left = 90, Top = 42, Width = 80, Text = "1" };
        private int addKey;

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>The chart contract's code, the part after the exchange.</summary>
        public string MainContract { get; private set; }
        public string MainPrice { get; set; }
        public string AttachPrice { get; set; }
        /// <summary>True once the scale is typed by hand: the prices are then no longer copied in.</summary>
        public bool calMainAndAccach { get; private set; }
        public string Result { get; private set; }

        public FormCommonInsert(string mainContract)
        {
            mainExchangeCode = mainContract ?? "";
            string[] parts = mainExchangeCode.Split(',');
            MainContract = parts[parts.Length - 1];
            Text = mainExchangeCode;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(330, 110);
            Button scale = new Button { Text = "Scale", Left = 180, Top = 41, Width = 60 };
            Button ok = new Button { Text = "OK", Left = 90, Top = 75 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 180, Top = 75 };
            scale.Click += (s, e) => CalculateScale();
            ok.Click += (s, e) => Confirm();
            text_Scale.KeyPress += (s, e) => calMainAndAccach = true;
            Controls.AddRange(new Control[] { new Label { Text = "Overlay", Left = 12, Top = 15, Width = 75 }, text_Attach,
                new Label { Text = "Scale", Left = 12, Top = 45, Width = 75 }, text_Scale, scale, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void CalculateScale()
        {
            if (text_Attach.Text.Trim().Split(',').Length != 2) return;
            InfoData data = new InfoData();
            data.Info = mainExchangeCode + ";" + text_Attach.Text.Trim();
            InfoHandler?.Invoke(this, new InfoEvent(data));
            decimal main = GlobalFunctions.PaseDecimal(MainPrice), attach = GlobalFunctions.PaseDecimal(AttachPrice);
            if (!calMainAndAccach && main > 0 && attach > 0)
                text_Scale.Text = Math.Round(main / attach, 4).ToString();
        }

        private void Confirm()
        {
            string[] attach = text_Attach.Text.Trim().Split(',');
            double scale;
            if (attach.Length != 2 || attach[1] == "" || !double.TryParse(text_Scale.Text, out scale)) return;
            Result = attach[0] + "," + attach[1] + "," + scale;
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            GlobalFunctions.RemoveForm(addKey);
            base.OnFormClosed(e);
        }

        public void SendInfoToFrom(InfoData obj) { }

        public void setAddKey(int addKey) { this.addKey = addKey; }

        public int GetFromKey() { return 0; }
    }
}
