using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using Xunit;

namespace Tests.BaseLib
{
    public class OrderConfirmTests
    {
        /// <summary>Shows the confirmation of a buy as a ticket does and presses one of its buttons once it is up.</summary>
        private static bool Answer(string button)
        {
            var confirm = FormOrderConfirm.Instance;
            var press = (Button)typeof(FormOrderConfirm).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(confirm);
            var timer = new Timer { Interval = 300 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // a dialog whose button does nothing is dropped after the press, unanswered; a tick before the dialog
                // shows (its making can outlast the interval) waits for it
                if (!confirm.Visible) return;
                if (++ticks == 1) press.PerformClick();
                else confirm.DialogResult = DialogResult.Abort;
            };
            timer.Start();
            var stock = new StockInfo { code = "ES2712", name = "ES" };
            bool confirmed = confirm.ShowConfirm(stock, new OrderInfo { code = "ES2712", buySale = "1", priceType = "1", orderPrice = "6000", orderNumber = "1" });
            timer.Dispose();
            return confirmed;
        }

        // The main window readies the confirmation once at its start; each order then shows it until it is answered.
        [Fact]
        public void TheOrderConfirmationConfirmsAndCancels()
        {
            var owner = new Form();
            FormOrderConfirm.Run(owner);
            Assert.True(Answer("button_confirm"));
            Assert.False(Answer("button_cancel"));
            Assert.True(Answer("button_confirm"));
            owner.Dispose();
        }
    }
}
