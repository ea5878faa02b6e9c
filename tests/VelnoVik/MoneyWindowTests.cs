/*
 * Checks FormStockMoney opened for the stock account (TradeType.StockHA) in two ways: that its
 * currency lookup is bound to the stock funds list, and that a bank card list reply handled by
 * FrontServerLogic reaches the open form's bankList. Both tests set the static GlobalValues lists
 * the form reads before showing it. The first swaps in its own list and restores the old one in
 * finally; the second only fills lists that are still null. The second also registers the form
 * with GlobalFunctions so the reply can find it, and removes it again by its AddKey.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using VelnoVik;
using Xunit;

namespace Tests.VelnoVik
{
    public class MoneyWindowTests
    {
        // The Hong Kong stock account's status bar menu (TradeType.StockHA) opens 出金 on the stock account:
        // its currency list holds the stock account's funds.
        [Fact]
        public void TheStockAccountsMoneyWindowListsItsFunds()
        {
            // Saved so that the shared list can be put back after the test.
            BindingList<ZiJinInfo> funds = GlobalValues.ZiJinDataListStockHK;
            ZiJinInfo hkd = new ZiJinInfo { accountNo = "S1HKD", currencyNo = "HKD" };
            // A list holding only this account, so that finding hkd in the lookup proves it is
            // bound to this list.
            GlobalValues.ZiJinDataListStockHK = new BindingList<ZiJinInfo> { hkd };
            // Created only if no earlier test has set it, since the form also reads the futures
            // funds list.
            GlobalValues.ZiJinDataList = GlobalValues.ZiJinDataList ?? new BindingList<ZiJinInfo>();
            // Language entries cmbCategories_0 and cmbCategories_1, whose text in every language
            // is just the value.
            GlobalValues.multiLanDicCommon["cmbCategories"] = new[] { "0", "1" }.ToDictionary(
                v => "cmbCategories_" + v, v => new MultiLanTxt { key = "cmbCategories_" + v, txt_zh_CN = v, txt_zh_TW = v, txt_en_US = v });
            try
            {
                using (FormStockMoney form = new FormStockMoney())
                {
                    form.InfoHandler += (sender, e) => { };
                    // Both properties are set before Show, while the form is being laid out.
                    form.DefaultTabPageIndex = 0;
                    form.TradeType = TradeType.StockHA;
                    form.Show();
                    Application.DoEvents();
                    // The lookup is a private field, read by reflection; its DataSource is
                    // enumerated as plain objects.
                    ZDLookUpEdit currencies = (ZDLookUpEdit)typeof(FormStockMoney).GetField("cmb_stock_biType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Contains(hkd, ((IEnumerable)currencies.DataSource).Cast<object>());
                }
            }
            finally
            {
                GlobalValues.ZiJinDataListStockHK = funds;
                // The language entry added above is removed so later tests see the dictionary as
                // it was.
                GlobalValues.multiLanDicCommon.TryRemove("cmbCategories", out _);
            }
        }

        // 出金 asks for the account's bank cards; the front's reply goes to that window (1068), not only to the bank
        // card window (1036), which is not open.
        [Fact]
        public void TheBankCardReplyReachesTheOpenWithdrawalWindow()
        {
            // Lists are created only when null; existing ones are kept.
            GlobalValues.ZiJinDataListStockHK = GlobalValues.ZiJinDataListStockHK ?? new BindingList<ZiJinInfo>();
            GlobalValues.ZiJinDataList = GlobalValues.ZiJinDataList ?? new BindingList<ZiJinInfo>();
            using (FormStockMoney form = new FormStockMoney())
            {
                form.InfoHandler += (sender, e) => { };
                form.DefaultTabPageIndex = 0;
                form.TradeType = TradeType.StockHA;
                // Registers the open form so the reply can be routed to it; removed in finally by
                // its AddKey.
                GlobalFunctions.AddForm(form);
                try
                {
                    form.Show();
                    Application.DoEvents();
                    var card = new CommonClassLib.BankInfo { clientNo = "stock", bankId = "012", cardNo = "6222020200000002", name = "stock", id = "9002" };
                    // The reply is built like one from the front: the card list is serialised into
                    // infoT and handled by a FrontServerLogic created with a null argument.
                    new global::IxviVel.FrontServerLogic(null).doReceivedClientBankCardList(new CommonClassLib.NetInfo
                        { infoT = CommonFunction.CommonFunction.ObjectListToString(new List<CommonClassLib.NetParent> { card }) });
                    // The card reaches the open form's bankList.
                    Assert.Contains("6222020200000002", form.bankList.Select(b => b.cardNo));
                }
                finally
                {
                    GlobalFunctions.RemoveForm(form.AddKey);
                }
            }
        }
    }
}
