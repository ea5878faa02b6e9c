/*
 * Computes and shows the money and percentage result of a stop-loss and a take-profit price for a
 * held position, and supports the settings form around it. LossProfitCal reads the code, quantity
 * and price text boxes, takes the first matching holding from GlobalValues.ChiCangDataList, and
 * writes its results into four labels; the stop-loss box's change handler reruns it. GetUnSetNum
 * compares the form's total held count with the counts already set for the selected tab,
 * SetColWidth lays out the holdings grid, IsCanOrderType asks whether a contract supports an order
 * type, and Dispose releases designer components.
 */
using BaseLib;
using CommonClassLib;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using System;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
namespace VelnoVik.search
{
    /// <summary>
    /// 比较简化的止损止盈设置
    /// </summary>
    public partial class FormYingSunSet : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Puts the name, buy and sell hold columns at visible positions 0, 1 and 2. A column that
        /// is not found is skipped, but its position is still used up, so a missing "name" column
        /// leaves the other two at 1 and 2.
        /// </summary>
        private void SetColWidth()
        {
            try
            {
                string[] arr = new string[] { "name", "totalHoldBuyNumber", "totalHoldSaleNumber" };
                for (int i = 0; i < arr.Length; i++)
                {
                    GridColumn col = this.gv_dataGrid_HoldFutures.Columns[arr[i]];
                    if (col != null)
                    {
                        col.VisibleIndex = i;
                        // With more than 16 rows the columns are 95 pixels wide instead of 100.
                        if (this.gv_dataGrid_HoldFutures.RowCount > 16)
                        {
                            col.Width = 95;
                        }
                        else
                        {
                            col.Width = 100;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void LossProfitCal()
        {
            try
            {
                // Only the first holding with this code is used, so if a code has several holdings
                // the later ones are ignored.
                ChiCangInfo holdInfo = GlobalValues.ChiCangDataList.FirstOrDefault(x => x.code == textBox_code.Text);
                // A missing holding, a non-integer quantity or a zero quantity clears all four
                // result labels and returns.
                if (holdInfo == null || !GlobalFunctions.IsInteger(textBox_orderQuantity.Text) || GlobalFunctions.PaseInt(textBox_orderQuantity.Text) == 0)
                {
                    label5.Text = "";
                    label6.Text = "";
                    label8.Text = "";
                    label7.Text = "";
                    return;
                }
                int orderQty = GlobalFunctions.PaseInt(textBox_orderQuantity.Text);
                UseContract curContractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(holdInfo.code, holdInfo.jiaoyisuo_code);
                decimal unitVal = GlobalFunctions.getRealUnitValue(curContractInfo);
                decimal kaiCangPri = GlobalFunctions.getRealPrice(curContractInfo, GlobalFunctions.PaseDecimal(holdInfo.openPrice));
                //止损
                if (GlobalFunctions.isNull(textBox_stopLossPrice.Text) || !GlobalFunctions.IsDecimal(textBox_stopLossPrice.Text))
                {
                    label5.Text = "";
                    label6.Text = "";
                }
                else
                {
                    decimal stopLossPrc = GlobalFunctions.getRealPrice(curContractInfo, GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text));
                    decimal priceAbs1 = new decimal(0);
                    // The sign follows the direction. A buy holding opened at 100 with stop 95,
                    // quantity 2 and unit value 10 gives priceAbs1 -5, money -5 × 2 × 10 = -100
                    // and percentage -5 / 100 × 100 = -5. The same numbers on a sell holding give
                    // +100 and +5.
                    if (holdInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        priceAbs1 = stopLossPrc - kaiCangPri;
                    }
                    else
                    {
                        priceAbs1 = kaiCangPri - stopLossPrc;
                    }
                    string lossAbs = (priceAbs1 * new decimal(orderQty) * unitVal).ToString();
                    lossAbs = GlobalFunctions.getFormatMoney(lossAbs, GlobalValues.moneyDotLen);
                    label5.Text = GlobalFunctions.getTextFomatting(lossAbs);
                    // The percentage is taken against the converted opening price and rounded to
                    // two decimals.
                    label6.Text = GlobalFunctions.FormatDecimal(priceAbs1 / kaiCangPri * 100, 2, 0).ToString();
                }
                //止盈
                if (GlobalFunctions.isNull(textBox_stopProfitPrice.Text) || !GlobalFunctions.IsDecimal(textBox_stopProfitPrice.Text))
                {
                    label8.Text = "";
                    label7.Text = "";
                }
                else
                {
                    decimal stopProfitPrc = GlobalFunctions.getRealPrice(curContractInfo, GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text));
                    decimal priceAbs2 = new decimal(0);
                    if (holdInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        priceAbs2 = stopProfitPrc - kaiCangPri;
                    }
                    else
                    {
                        priceAbs2 = kaiCangPri - stopProfitPrc;
                    }
                    string lossAbs = (priceAbs2 * new decimal(orderQty) * unitVal).ToString();
                    lossAbs = GlobalFunctions.getFormatMoney(lossAbs, GlobalValues.moneyDotLen);
                    label8.Text = GlobalFunctions.getTextFomatting(lossAbs);
                    label7.Text = GlobalFunctions.FormatDecimal(priceAbs2 / kaiCangPri * 100, 2, 0).ToString();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //获得未设置的数量
        private int GetUnSetNum()
        {
            try
            {
                int needSetNum = 0;
                // Ordinary mode subtracts only the larger of the loss and profit counts, so a
                // total of 10 with loss 3 and profit 5 gives 5 unset.
                if (tabControl_ParamSet.SelectedTabPage == tabPage_Ordinary) //常规模式
                {
                    needSetNum = this.totalHoldNum - Math.Max(stopLossSetedNum, stopProfitSetedNum);
                }

                else if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment) //高级模式
                {
                    needSetNum = this.totalHoldNum - traceSetedNum;
                }
                else
                {
                    needSetNum = 0;
                }

                // Set counts above the total would make the result negative, so it is clamped to
                // 0.
                if (needSetNum < 0)
                {
                    needSetNum = 0;
                }

                return needSetNum;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }
        /// <summary>
        /// Returns false when the contract lookup or the support check throws, including when the
        /// lookup returns null and its fields are then read.
        /// </summary>
        private bool IsCanOrderType(ChiCangInfo holdInfo, string orderType)
        {
            try
            {
                string bottomOrder = "1";
                UseContract curContractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(holdInfo.code, holdInfo.jiaoyisuo_code);
                // The fourth argument is always "1".
                return GlobalFunctions.checkIsSupportOrderType(curContractInfo.FExchangeNo, curContractInfo.FCommodityNo, orderType, bottomOrder);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        private void textBox_stopLossPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only this box's change event is handled here, and any exception is already
                // logged inside LossProfitCal.
                LossProfitCal();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 清理所用资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, before the base form
            // does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
