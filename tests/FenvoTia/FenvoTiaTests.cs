/*
 * Checks how the deposit form validates the amount and what it passes to the payment window. The
 * Deposit helper writes the amount into the private text box and starts a WinForms timer, then
 * invokes the button's click handler by reflection. The timer records and closes every modal
 * window other than the form. ShowDialog runs its own message loop, so the timer keeps ticking
 * inside it and each dialog is caught and closed, which lets the invoke return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib.Bean;
using FenvoTia;
using Xunit;

namespace Tests.FenvoTia
{
    [Collection("LoginAndDepositWindows")]
    public class FenvoTiaTests
    {
        /// <summary>
        /// Finds an instance field by name, public or not, and casts its value to T.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Presses the deposit button; every modal window it opens (a message box or the payment
        /// window) is noted and closed by a timer that runs inside the modal loop.
        /// </summary>
        private static List<Form> Deposit(FormGuYiPay form, string amount)
        {
            Field<Control>(form, "zdTextBoxBack_inMoney").Text = amount;
            List<Form> opened = new List<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because closing a form changes Application.OpenForms
                // while it is being enumerated.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                {
                    opened.Add(modal);
                    modal.Close();
                }
            };
            timer.Start();
            try
            {
                form.GetType().GetMethod("zdButton_inMoney_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                // The timer is stopped in finally, so an exception from the handler does not leave
                // it running.
                timer.Stop();
                timer.Dispose();
            }
            return opened;
        }

        [Fact]
        public void DepositRefusesAnEmptyOrNonPositiveAmountAndHandsAValidOneToThePaymentWindow()
        {
            using (FormGuYiPay form = new FormGuYiPay("C001", new BindingList<ZiJinInfo>()))
            {
                form.Show();
                Application.DoEvents();
                // Index 1 selects the currency that the payment window reports below as USD.
                Field<global::BaseLib.ZDComboBoxBack>(form, "zdComboBoxBack_currency").SelectedIndex = 1;

                // An empty, non-numeric, zero or negative amount must each open exactly one modal
                // window, and that window must not be the payment window.
                foreach (string bad in new[] { "", "abc", "0", "-5" })
                {
                    List<Form> opened = Deposit(form, bad);
                    Assert.Single(opened);
                    Assert.IsNotType<FormGuYiPayProcess>(opened[0]);
                }

                List<Form> paid = Deposit(form, "250.5");
                FormGuYiPayProcess process = Assert.IsType<FormGuYiPayProcess>(Assert.Single(paid));
                // The text "250.5" arrives as the decimal 250.5.
                Assert.Equal(250.5m, process.Money);
                Assert.Equal("USD", process.Currency);
                Assert.Equal("C001", process.ClientNo);
                // The payment URL ends with a query string made of the client number, the currency
                // and the amount as typed.
                Assert.EndsWith("?clientNo=C001&currency=USD&amount=250.5", process.PayUrl);
            }
        }
    }
}
