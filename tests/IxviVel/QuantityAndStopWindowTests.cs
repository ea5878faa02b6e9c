using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using VelnoVik;
using VelnoVik.search;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// After demo's trade login on ES2712: 易操盘's quantity emptied and typed again, and 止盈止损 opened on a
    /// position as the toolbar opens it.
    /// </summary>
    public class QuantityAndStopWindowTests
    {
        private class Layout : FormLayoutBase
        {
            public override void SynchroSmartSearchStockInfo() { }
            public override void ReceiveKey(object sender, KeyEventArgs e) { }
        }

        [Fact]
        public void TheLightningFormBuysANewQuantityAfterItsQuantityWasEmptied()
        {
            ProgramInDomain.Run("LightningQuantity", LightningQuantity);
        }

        [Fact]
        public void TheStopWindowOpensOnAPositionShowingItsCountsAndNoMessage()
        {
            ProgramInDomain.Run("StopWindow", StopWindow);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static StockInfo LoggedIn(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            program.TradeLogin("0", "demo", "demo123");
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
            WaitFor(() => AccountManager.Futures.LoginState == AccountState.Login, "the account's data did not load");
            return GlobalValues.currSelectedStockInfo = es;
        }

        private static void LightningQuantity(ProgramInDomain program)
        {
            LoggedIn(program);
            FormLightningHandOrder form = null;
            string emptied = null;
            program.OnUi(() =>
            {
                form = new Layout().handler.CreateInstance<FormLightningHandOrder>();
                form.Show();
                form.SendInfoToFrom(new InfoData { InfoType = FormLightningHandOrder.FORM_KEY });
                // the quantity clicked (which hooks its formatting) and emptied, which ended the program, then 3 and a price
                // typed (the stand-in's ES2712 runs below 6060)
                ZDSpinEdit quantity = Field<ZDSpinEdit>(form, "textBox_orderNumber");
                Call(form, "textBox_orderNumber_Click");
                quantity.Text = "";
                emptied = quantity.Text;
                quantity.Text = "3";
                Field<ZDLookUpSpinEdit>(form, "comboBox_orderPrice_lightningHang").Text = "6060";
            });
            Assert.Equal("", emptied);
            // 买入 posted, so that a message box on the way fails the wait instead of holding the test
            program.Main.BeginInvoke(new Action(() => Call(form, "btn_Buy_Click")));
            WaitFor(() => GlobalValues.ChiCangDataList.Any(h => h.code == "ES2712" && h.totalHoldBuyNumber == "3"), "the three lots were not bought");
        }

        private static void StopWindow(ProgramInDomain program)
        {
            StockInfo es = LoggedIn(program);
            // two lots bought from the ticket, then 止盈止损 as the toolbar opens it, on the selected contract's position
            program.OnUi(() => new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es }
                .DoOrder(BuySellDirection.Buy, "6060", "2", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChiCangDataList.Any(h => h.code == "ES2712"), "no position of ES2712");
            string message = null;
            bool[] drawn = null;
            program.OnUi(() =>
            {
                using (FormYingSunSet form = new FormYingSunSet())
                {
                    form.Show();
                    message = Field<Control>(form, "label_msg").Text;
                    // 已设置数 and 剩余可设置数量's values: a label drawn with nothing in it is of one colour
                    drawn = new[] { "textBox_setedNum", "txt_UnOrderNum" }.Select(name =>
                    {
                        Control label = Field<Control>(form, name);
                        using (Bitmap bitmap = new Bitmap(label.Width, label.Height))
                        {
                            label.DrawToBitmap(bitmap, new Rectangle(Point.Empty, label.Size));
                            return label.Text.Length > 0 && Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width)).Distinct().Count() > 1;
                        }
                    }).ToArray();
                }
            });
            Assert.Equal("", message);
            Assert.Equal(new[] { true, true }, drawn);

            // 1 of the 2 lots typed, a stop of 1 lot saved (the list as the reply fills it), then 清空: 1 set, none remaining
            string[] counts = null;
            program.OnUi(() =>
            {
                using (FormYingSunSet form = new FormYingSunSet())
                {
                    form.Show();
                    Field<Control>(form, "textBox_orderQuantity").Text = "1";
                    GlobalValues.yingsunsetDataList.Add(new YingSunSetInfo { yingsunNo = "1", contractNo = es.code, orderQuantity = "1", traceFlag = "0", stopLossPrice = "6000",
                        buySale = GlobalValues.ChiCangDataList.First(h => h.code == es.code).buySale, status = GlobalFunctions.getYingSunSetStatusNameByCode("1") });
                    Call(form, "button_Clear_Click");
                    counts = new[] { "textBox_orderQuantity", "textBox_setedNum", "txt_UnOrderNum" }.Select(name => Field<Control>(form, name).Text).ToArray();
                }
            });
            Assert.Equal(new[] { "1", "1", "0" }, counts);
        }
    }
}
