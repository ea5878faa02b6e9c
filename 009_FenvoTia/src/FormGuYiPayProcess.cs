/*
 * Shows a bank deposit payment page. The constructor stores the amount, currency and client
 * number, then builds a header label and an embedded browser opened on PayUrl. PayUrl adds those
 * three values as query parameters to the link read from the system settings.
 */
using BaseLib;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelnoRio.Browser.Controls;

namespace FenvoTia
{
    /// <summary>
    /// 网银入金：FormGuYiPay 确认金额后打开，把入金金额、币种和客户号交给银行的支付页面，
    /// 页面在内嵌浏览器里显示。支付页面的地址取自系统设置 [TradeFlag] GuYiPayLink。
    /// </summary>
    public class FormGuYiPayProcess : Form
    {
        public decimal Money { get; private set; }
        public string Currency { get; private set; }
        public string ClientNo { get; private set; }

        private Label label_info;
        private ZDBrowser browser_pay;

        public FormGuYiPayProcess(decimal money, string currency, string clientNo)
        {
            this.Money = money;
            this.Currency = currency;
            this.ClientNo = clientNo;
            // This call must come after the assignments, because the label text and PayUrl both
            // read these three properties.
            InitializeComponent();
        }

        /// <summary>
        /// 支付页面的地址：设置里的地址加上客户号、币种和金额
        /// </summary>
        public string PayUrl
        {
            get
            {
                string link = GlobalFunctions.getIniValueFromDic("TradeFlag", "GuYiPayLink", GlobalValues.SystemSetConfig);
                // The code uses & when the configured link already has a query string, otherwise
                // ?. For example, link pay?x=1 with C1, USD and 100.5 gives
                // pay?x=1&clientNo=C1&currency=USD&amount=100.5, and the invariant format keeps
                // the decimal point.
                return link + (link.Contains("?") ? "&" : "?")
                    + "clientNo=" + Uri.EscapeDataString(ClientNo ?? "")
                    + "&currency=" + Uri.EscapeDataString(Currency ?? "")
                    + "&amount=" + Money.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void InitializeComponent()
        {
            label_info = new Label
            {
                Dock = DockStyle.Top,
                Height = 28,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "入金金额：" + Money.ToString(CultureInfo.InvariantCulture) + " " + Currency + "    客户号：" + ClientNo
            };
            browser_pay = new ZDBrowser(PayUrl) { Dock = DockStyle.Fill };
            this.Controls.Add(browser_pay);
            this.Controls.Add(label_info);
            this.Name = "FormGuYiPayProcess";
            this.Text = "网银入金";
            this.ClientSize = new Size(800, 560);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
