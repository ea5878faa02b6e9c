/*
 * Shows how much can be moved out of the selected stock account whenever the currency combo
 * changes. The base account's transferable balance is the ceiling. The selected account's own
 * transferable amount is capped at that ceiling, formatted to two decimals and written to
 * lbl_stock_money. The form's components are released on disposal.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.Bean;
using System;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStockMoney : ZDBaseForm, FormInterface
    {
        void cmb_stock_biType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                {
                    decimal balance = GlobalFunctions.getCanTransferMoneyStockHK(GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo));
                    // A negative base balance is clamped to zero, so the cap can never go below
                    // zero.
                    if (balance < 0)
                    {
                        balance = 0;
                    }

                    string _currency_biType = "";
                    if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                    {
                        _currency_biType = cmb_stock_biType.SelectedValue.ToString();
                    }
                    // Only the moneyList tab fills this value; on any other tab the handler
                    // returns without touching tmpAccount or the label.
                    if (_currency_biType == "")
                    {
                        return;
                    }

                    if (tabControl_MoneyApply.SelectedTab == tabPage_moneyList)
                    {
                        tmpAccount = cmb_stock_biType.SelectedValue.ToString();
                    }

                    for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                    {
                        ZiJinInfo info = GlobalValues.ZiJinDataListStockHK[i];
                        // The base account itself is skipped, and if several entries match, the
                        // last one's figure is what the label keeps.
                        if (tmpAccount == info.accountNo && info.accountNo != GlobalConstants.baseAccountNo)
                        {
                            {
                                string _money = "";
                                decimal balance2 = GlobalFunctions.getCanTransferMoneyStockHK(info);
                                // When the cap applies, it is expressed in the account's currency:
                                // a base balance of 1000 with currencyRate 8 shows 125.00.
                                if (GlobalFunctions.transferMoneyToBase(balance2.ToString(), info.currencyRate) > balance)
                                {
                                    _money = GlobalFunctions.getFormatMoney((balance / info.currencyRate).ToString(), 2);
                                }
                                else
                                {
                                    _money = GlobalFunctions.getFormatMoney(balance2.ToString(), 2);
                                }

                                lbl_stock_money.Text = GlobalFunctions.getTextFomatting(_money);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the label keeps its previous text.
                GlobalFunctions.logException(ex);
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The components are freed only on an explicit Dispose call, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
