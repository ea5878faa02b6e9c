using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using VelnoVik;
using Xunit;

namespace Tests.VelnoVik
{
    /// <summary>
    /// The classic ticket the default layout's trade panel hosts, on a foreign futures contract:
    /// what its buy button refuses, and the order request it hands to the main window.
    /// </summary>
    public class OrderTicketTests : IDisposable
    {
        /// <summary>The layout window that hosts the ticket, as the default layout does.</summary>
        private class Layout : FormLayoutBase
        {
            public override void SynchroSmartSearchStockInfo() { }
            public override void ReceiveKey(object sender, KeyEventArgs e) { }
        }

        private readonly AccountState login = AccountManager.Futures.LoginState;
        private readonly BindingList<ZiJinInfo> funds = GlobalValues.ZiJinDataList;
        private readonly List<InfoData> sent = new List<InfoData>();
        private readonly Layout layout = new Layout();
        private readonly FormTradeClassic ticket;

        public OrderTicketTests()
        {
            // the order types and validities the program reads from its language resource
            foreach (string key in new[] { "comboBox_OrderType_TradeFutures", "comboBox_ValidDate_TradeFutures" })
            {
                GlobalValues.multiLanDicCommon[key] = new[] { "1", "2", "3", "4" }.ToDictionary(
                    v => "Common_" + key + "_" + v, v => new MultiLanTxt { key = "Common_" + key + "_" + v, txt_zh_CN = v, txt_zh_TW = v, txt_en_US = v });
            }
            // a logged-in futures account with funds in the contract's currency
            AccountManager.Futures.LoginState = AccountState.Login;
            GlobalValues.ZiJinDataList = new BindingList<ZiJinInfo> { new ZiJinInfo { accountNo = "F1", currencyNo = "USD" } };
            // the holdings list the main window makes at start (no holding: no stop-loss prompt)
            GlobalValues.ChiCangDataList = GlobalValues.ChiCangDataList ?? new BindingList<ChiCangInfo>();
            UseContract contract = new UseContract { code = "CLZ6", FExchangeNo = "NYMEX", FCommodityNo = "CL", FCommodityType = "F", FDotNum = 2, FLowerTick = 1, FUpperTick = 0.01m };
            GlobalValues.ContractDataDicFutures[contract.code] = contract;
            StockInfo stock = GlobalFunctions.generateStockInfoByContractInfo(contract);
            stock.currencyNo = "USD";

            FormTradeClsLogic.EventHandler += Sent;
            ticket = layout.handler.CreateInstance<FormTradeClassic>();
            ticket.Show();
            ticket.StockInfo = stock;
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            FormTradeClsLogic.EventHandler -= Sent;
            ticket.Dispose();
            layout.Dispose();
            AccountManager.Futures.LoginState = login;
            GlobalValues.ZiJinDataList = funds;
            GlobalValues.ContractDataDicFutures.TryRemove("CLZ6", out _);
            GlobalValues.multiLanDicCommon.TryRemove("comboBox_OrderType_TradeFutures", out _);
            GlobalValues.multiLanDicCommon.TryRemove("comboBox_ValidDate_TradeFutures", out _);
        }

        private void Sent(object sender, InfoEvent e)
        {
            sent.Add(e.EventArg);
        }

        private object Field(string name)
        {
            return typeof(FormTradeClassic).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ticket);
        }

        /// <summary>
        /// Fills the price and quantity as typed and presses buy; every message box it opens is
        /// counted and closed by a timer that runs inside the modal loop.
        /// </summary>
        private int Buy(string price, string quantity)
        {
            ((ZDPriceSpinEdit)Field("ZDTxtOrderPrice")).EditValue = price;
            ((ZDSpinEdit)Field("ZDTxtOrderQuantity")).EditValue = quantity;
            int messages = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages++;
                    modal.Close();
                }
            };
            timer.Start();
            try
            {
                typeof(FormTradeClassic).GetMethod("zdButton_buy_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ticket, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        [Fact]
        public void BuyRefusesAnEmptyOrNonPositiveQuantityAndAnEmptyLimitPrice()
        {
            Assert.Equal(1, Buy("71.50", ""));
            Assert.Equal(1, Buy("71.50", "0"));
            Assert.Equal(1, Buy("", "2"));
            Assert.Empty(sent);
        }

        [Fact]
        public void BuyHandsTheMainWindowAFuturesOrderBuiltFromTheTicketsFields()
        {
            Assert.Equal(0, Buy("71.50", "2"));

            InfoData order = Assert.Single(sent);
            Assert.Equal(1055, order.InfoType);
            OrderInfo request = new OrderInfo();
            request.MyReadString(((NetInfo)order.Info).infoT);
            Assert.Equal("F1", request.accountNo);
            Assert.Equal("NYMEX", request.exchangeCode);
            Assert.Equal("CLZ6", request.code);
            Assert.Equal("1", request.buySale);
            Assert.Equal("2", request.orderNumber);
            Assert.Equal("71.50", request.orderPrice);
            // a limit order (the first order type), as the ticket shows it
            Assert.Equal("1", request.priceType);
        }
    }
}
