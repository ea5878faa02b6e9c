/*
 * Collects a currency and a positive amount for one client and passes them to FormGuYiPayProcess,
 * shown as a modal dialog. The constructor stores the client id and funds list and applies the
 * current language and background. The Load handler fills the currency list and binds it to the
 * combo box, so the deposit button relies on Load having run. Language and background changes are
 * moved onto the UI thread before GlobalFunctions applies them.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoTia
{
    public partial class FormGuYiPay : DummyDoc, FormInterface
    {
        public string ClientNo = "";
        /// <summary>
        /// Replaced by the constructor argument; nothing else in this class reads it.
        /// </summary>
        public BindingList<ZiJinInfo> zijinList = new BindingList<ZiJinInfo>();
        /// <summary>
        /// Filled in Load and used as the combo box's data source.
        /// </summary>
        public BindingList<ComboboxInfo> currencyList = new BindingList<ComboboxInfo>();

        public event InfoEvent.InfoEventHander InfoHandler;
        private Image WinBackImage;

        public Image winBackImage
        {
            get { return WinBackImage; }
            // Only a different image reference triggers a redraw; assigning the same image again
            // does nothing.
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                // From another thread the delegate is queued with BeginInvoke and the caller does
                // not wait for the change.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the background has been applied on the UI
                // thread.
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public int GetFromKey()
        {
            // Always returns the same constant key, 1027.
            return 1027;
        }

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public FormGuYiPay(string userId, BindingList<ZiJinInfo> zijinList)
        {
            InitializeComponent();
            this.ClientNo = userId;
            this.zijinList = zijinList;
            this.winlanguage = GlobalValues.currentLanguage;
            // WinBackImage starts as null, so a non-null global background makes the setter apply
            // it straight away.
            this.winBackImage = GlobalValues.background;
        }

        private void zdButton_inMoney_Click(object sender, EventArgs e)
        {
            string currency = (zdComboBoxBack_currency.SelectedItem as ComboboxInfo).value;
            decimal money = 0;
            // Rejects text that does not parse and amounts of zero or less: "abc", "0" and "-5"
            // show the message and return, while "100.50" passes as 100.50.
            if (!decimal.TryParse(this.zdTextBoxBack_inMoney.Text, out money) || money <= 0)
            {
                MessageBox.Show("入金金额必须是大于0的数字");
                return;
            }

            // The currency code is trimmed before it is passed on; ShowDialog keeps this form open
            // until the process dialog closes.
            FormGuYiPayProcess fgypp = new FormGuYiPayProcess(money, currency.Trim(), ClientNo);
            fgypp.ShowDialog();
        }

        private void zdButton_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormGuYiPay_Load(object sender, EventArgs e)
        {
            // Thirteen currencies are added, and the combo box lists them in this order.
            ComboboxInfo info = new ComboboxInfo();
            info.value = "CNY";
            info.txt_zh_CN = "CNY 人民币";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "USD";
            info.txt_zh_CN = "USD 美元";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "HKD";
            info.txt_zh_CN = "HKD 港币";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "MOP";
            info.txt_zh_CN = "MOP 澳门币";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "TWD";
            info.txt_zh_CN = "TWD 台币";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "MYR";
            info.txt_zh_CN = "MYR 马元";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "KPW";
            info.txt_zh_CN = "KPW 朝鲜";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "THB";
            info.txt_zh_CN = "THB 泰铢";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "JPY";
            info.txt_zh_CN = "JPY 日元";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "KRW";
            info.txt_zh_CN = "KRW 韩币";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "SGD";
            info.txt_zh_CN = "SGD 新元";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "EUR";
            info.txt_zh_CN = "EUR 欧元";
            this.currencyList.Add(info);

            info = new ComboboxInfo();
            info.value = "GBP";
            info.txt_zh_CN = "GBP 英镑";
            this.currencyList.Add(info);

            // DisplayMember shows the Chinese label, while the click handler reads the code from
            // value.
            this.zdComboBoxBack_currency.DataSource = this.currencyList;
            this.zdComboBoxBack_currency.DisplayMember = "txt_zh_CN";
        }
    }
}
