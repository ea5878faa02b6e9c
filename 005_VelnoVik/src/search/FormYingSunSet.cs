/*
 * Checks a stop-loss/take-profit request on this form before any order is placed, and returns true
 * only when every check passes. It reads the form's controls and fields such as `stock`, `info`,
 * `totalHoldNum` and the counts of stops already set, and changes nothing but focus. Checks run in
 * a fixed order: contract and position lookup, the fields of the selected tab, the quantity, a
 * reference price, price direction, volume against holdings, loss against profit price, order-type
 * support, and a final warning. A hard failure shows a localized message, focuses the control at
 * fault and returns false. A soft check asks OK/Cancel and stops only on Cancel. Any exception is
 * logged and also gives false.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace VelnoVik.search
{
    public partial class FormYingSunSet : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// 下单时参数检查
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Stays true unless the catch runs; each failed check returns false straight away
            // instead of changing this flag.
            bool result = true;
            try
            {
                // The contract is resolved from the form's `stock` field, and the same object is
                // reused below as `selectStockInfo` for tick sizes and quotes.
                UseContract heyue = GlobalFunctions.getContractInfoByStockInfo(stock);
                var selectStockInfo = stock;
                // The position is matched by contract code and by the direction text shown on the
                // form. The `heyue != null` guard makes the lookup yield null for an unknown
                // contract, so the null check on `heyue` just below reports that case first.
                var selectChicangInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => heyue != null && p.code == heyue.code && p.buySale == textBox_direct.Text);

                if (heyue == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100073"));//提示语
                    return false;
                }
                if (selectChicangInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100070"));//提示语
                    return false;
                }
                // A position on the exchange code "LME" is refused here, before any price field is
                // read.
                if (selectChicangInfo.jiaoyisuo_code == "LME")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100074"));//提示语
                    return false;
                }

                //普通止损止盈设置检查
                if (tabControl_ParamSet.SelectedTabPage == tabPage_Ordinary)
                {
                    // On the ordinary tab at least one of the two trigger prices must be given;
                    // either one alone is enough.
                    if (GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100103"));//提示语
                        textBox_stopLossPrice.Focus();
                        return false;
                    }

                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                    {
                        // The numeric test runs before the tick test, so the `PaseDecimal` call on
                        // the next check only ever sees text that passed `IsDouble`.
                        if (!GlobalFunctions.IsDouble(textBox_stopLossPrice.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));//提示语
                            textBox_stopLossPrice.Focus();
                            return false;
                        }
                        // The price must be a whole multiple of the tick that `getMinPriceChange`
                        // returns for this price and contract. For example, 3512.5 % 0.5 is 0 and
                        // passes, but 3512.3 % 0.5 is 0.3 and fails. If the tick parses to 0, the
                        // decimal `%` throws, and the outer catch turns that into false.
                        if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, selectStockInfo, true)) != 0)
                        {
                            // The raw price and tick go to the operation log before the localized
                            // message is shown.
                            GlobalFunctions.logOperation(string.Format("止损触发价必须是该合约价格最小变动数的整数倍.止损触发价={0};最小跳点={1}"
                                , textBox_stopLossPrice.Text
                                , GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, selectStockInfo, true)));

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));//提示语
                            textBox_stopLossPrice.Focus();
                            return false;
                        }
                    }
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        if (!GlobalFunctions.IsDouble(textBox_stopProfitPrice.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100086"));//提示语
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }
                        // Same whole-tick rule as the stop-loss price, applied to the take-profit
                        // price.
                        if (GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, selectStockInfo, true)) != 0)
                        {
                            GlobalFunctions.logOperation(string.Format("平仓触发价必须是该合约价格最小变动数的整数倍.平仓触发价={0};最小跳点={1}"
                                , textBox_stopProfitPrice.Text
                                , GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, selectStockInfo, true)));

                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100085"));//提示语
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }
                    }

                    // The stop-loss dot count is optional, but when given it must be an integer.
                    // The take-profit dot count below follows the same rule.
                    if (!GlobalFunctions.isNull(textBox_stopLossDot.Text))
                    {
                        if (!GlobalFunctions.IsInteger(textBox_stopLossDot.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));//提示语
                            textBox_stopLossDot.Focus();
                            return false;
                        }
                    }

                    if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text))
                    {
                        if (!GlobalFunctions.IsInteger(textBox_stopProfitDot.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100082"));//提示语
                            textBox_stopProfitDot.Focus();
                            return false;
                        }
                    }

                    // A non-zero dot count is an offset in ticks and needs a base price to offset
                    // from. A missing stop-loss price or a price of 0 is therefore refused, and
                    // the dot box gets focus.
                    if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                    {
                        //止损触发价
                        if (GlobalFunctions.isNull(textBox_stopLossPrice.Text) || (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) == 0))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100104"));//提示语
                            textBox_stopLossDot.Focus();
                            return false;
                        }
                    }

                    // Same dependency for the take-profit side, written as one condition: a
                    // non-zero dot count needs a non-zero take-profit price.
                    if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0 &&
                        (GlobalFunctions.isNull(textBox_stopProfitPrice.Text) || (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) == 0)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100087"));//提示语
                        textBox_stopProfitDot.Focus();
                        return false;
                    }
                }
                //自动止损止盈
                else
                {
                    //期权不支持
                    if (heyue.FCommodityType == "O" || heyue.FCommodityType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        // The auto-adjust tab refuses contracts whose commodity type is "O" or the
                        // option constant.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100067"));//提示语
                        tabControl_ParamSet.Focus();
                        return false;
                    }
                    // On this tab the stop-loss price is required, unlike on the ordinary tab
                    // where either price may be left empty.
                    if (GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100353"));//提示语
                        textBox_stopLossPrice.Focus();
                        return false;
                    }

                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.IsDouble(textBox_stopLossPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));//提示语
                        textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // Same whole-tick rule as on the ordinary tab. The `isNull` test is repeated
                    // here even though an empty field has already returned.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, selectStockInfo, true)) != 0)
                    {
                        GlobalFunctions.logOperation(string.Format("止损触发价必须是该合约价格最小变动数的整数倍.止损触发价={0};最小跳点={1}"
                            , textBox_stopLossPrice.Text
                            , GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, selectStockInfo, true)));

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));//提示语
                        textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // The profit trigger dot is trimmed before the empty test, but the `IsNumber`
                    // test below receives the untrimmed text.
                    if (GlobalFunctions.isNull(textBox_profitTriggerDot.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100089"));//提示语
                        textBox_profitTriggerDot.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsNumber(textBox_profitTriggerDot.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100094"));//提示语
                        textBox_profitTriggerDot.Focus();
                        return false;
                    }
                    if (GlobalFunctions.isNull(textBox_tracePriceDiff.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100090"));//提示语
                        textBox_tracePriceDiff.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsNumber(textBox_tracePriceDiff.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100105"));//提示语
                        textBox_tracePriceDiff.Focus();
                        return false;
                    }
                }
                //下单数量检查
                if (GlobalFunctions.isNull(textBox_orderQuantity.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100088"));//提示语
                    textBox_orderQuantity.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsInteger(textBox_orderQuantity.Text) || GlobalFunctions.PaseInt(textBox_orderQuantity.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100093"));//提示语
                    textBox_orderQuantity.Focus();
                    return false;
                }

                //验证平仓触发价
                string priceMsg = "";//哪个价格验证没通过
                decimal spingDownPrice = 0;
                decimal spingUpPrice = 0;
                decimal nowPrice = 0;
                decimal oldPrice = 0;
                // Each quote is passed through `getMarketHideData` and parsed. A failed parse
                // leaves 0, which the fallback below treats as "no quote".
                decimal.TryParse(GlobalFunctions.getMarketHideData(selectStockInfo.lastBuyPrice), out spingUpPrice);
                decimal.TryParse(GlobalFunctions.getMarketHideData(selectStockInfo.lastSalePrice), out spingDownPrice);
                decimal.TryParse(GlobalFunctions.getMarketHideData(selectStockInfo.lastPrice), out nowPrice);
                decimal.TryParse(GlobalFunctions.getMarketHideData(selectStockInfo.oldTradePrice), out oldPrice);


                decimal comparePrice = 0;
                bool isTradeTrigger = true;
                // The trigger-type combo picks the reference price. Index 0 uses the last price,
                // index 1 the value parsed from `lastBuyPrice`, and index 2 the value parsed from
                // `lastSalePrice`. Any other index leaves 0.
                if (comboBox_triggerType_1.SelectedIndex == 0)
                {
                    comparePrice = nowPrice;//现价
                    priceMsg = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                }
                else if (comboBox_triggerType_1.SelectedIndex == 1)
                {
                    comparePrice = spingUpPrice;//卖一价
                    priceMsg = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                }
                else if (comboBox_triggerType_1.SelectedIndex == 2)
                {
                    comparePrice = spingDownPrice;//买一价
                    priceMsg = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                }

                // With no usable live quote, the previous settlement price is used instead.
                // `isTradeTrigger` is then cleared, which turns off the direction checks further
                // down and turns on the final warning dialog.
                if (comparePrice == 0)
                {
                    comparePrice = oldPrice;//昨结算价
                    priceMsg = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    isTradeTrigger = false;
                }

                // When both the chosen quote and the settlement price are 0, there is nothing to
                // compare the triggers with, so the request is refused and the message names the
                // price that was missing.
                if (comparePrice == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100072", priceMsg));
                    comboBox_triggerType_1.Focus();
                    return false;
                }

                //验证止损止盈==============================================
                //止损止盈价格保护
                if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                {
                    //触发价偏移的终极验证
                    if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text)) >= Math.Abs(comparePrice) * 10)
                    {
                        DialogResult dialog = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100079", priceMsg), GlobalFunctions.getTxtByKey("Msg_Title_200010"), MessageBoxButtons.OKCancel);
                        if (dialog == DialogResult.Cancel)
                        {
                            textBox_stopLossPrice.Focus();
                            return false;
                        }
                    }
                    #region===
                    decimal stopLossPrice = 0;
                    // A failed parse leaves 0. The earlier checks have already required numeric
                    // text whenever this field is filled.
                    decimal.TryParse(textBox_stopLossPrice.Text, out stopLossPrice);
                    // A buy position's stop-loss must sit below the reference price. With a
                    // reference of 3500, a stop at 3510 gives 3500 <= 3510 and is refused. The
                    // test is skipped when the settlement fallback is in use.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //偏移值修改
                        decimal stopDot = 0;
                        if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopLossPrice) - GlobalFunctions.getRealPrice(selectStockInfo, GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selectStockInfo)));
                        }
                        else
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopLossPrice);
                        }

                        if (comparePrice <= stopLossPrice && isTradeTrigger == true)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100064", new string[] { stopLossPrice.ToString(), priceMsg, comparePrice.ToString() }));
                            textBox_stopLossPrice.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        //偏移值修改
                        decimal stopDot = 0;
                        if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopLossPrice) + GlobalFunctions.getRealPrice(selectStockInfo, GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selectStockInfo)));
                        }
                        else
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopLossPrice);
                        }

                        // For the other direction the rule is mirrored. With a reference of 3500,
                        // a stop at 3490 gives 3500 >= 3490 and is refused.
                        if (comparePrice >= stopLossPrice && isTradeTrigger == true)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100066", new string[] { stopLossPrice.ToString(), priceMsg, comparePrice.ToString() }));
                            textBox_stopLossPrice.Focus();
                            return false;
                        }
                    }
                    #endregion
                }

                // This block runs whenever the take-profit text is filled, on either tab, and
                // mirrors the stop-loss block: first the tenfold confirmation, then the direction
                // test.
                if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                {
                    #region===
                    //触发价偏移的终极验证
                    if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text)) >= Math.Abs(comparePrice) * 10)
                    {
                        DialogResult dialog = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100078", priceMsg), GlobalFunctions.getTxtByKey("Msg_Title_200010"), MessageBoxButtons.OKCancel);
                        if (dialog == DialogResult.Cancel)
                        {
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }
                    }
                    decimal stopProfitPrice = 0;
                    decimal.TryParse(textBox_stopProfitPrice.Text, out stopProfitPrice);
                    //买开的情况下，止盈价格必须大于最后价
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //偏移值修改
                        decimal stopDot = 0;
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopProfitPrice) - GlobalFunctions.getRealPrice(selectStockInfo, GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selectStockInfo)));
                        }
                        else
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopProfitPrice);
                        }

                        // A buy position's take-profit must sit above the reference price. With a
                        // reference of 3500, a target of 3490 is refused. Equality is refused as
                        // well.
                        if (comparePrice >= stopProfitPrice && isTradeTrigger == true)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100063", new string[] { stopProfitPrice.ToString(), priceMsg, comparePrice.ToString() }));
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        //偏移值修改
                        decimal stopDot = 0;
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopProfitPrice) + GlobalFunctions.getRealPrice(selectStockInfo, GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(selectStockInfo)));
                        }
                        else
                        {
                            stopDot = GlobalFunctions.getRealPrice(selectStockInfo, stopProfitPrice);
                        }

                        // Mirrored for the other direction: the take-profit must sit strictly
                        // below the reference price.
                        if (comparePrice <= stopProfitPrice && isTradeTrigger == true)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100065", new string[] { stopProfitPrice.ToString(), priceMsg, comparePrice.ToString() }));
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }
                    }
                    #endregion
                }
                // A held quantity that parses to 0 is refused. This check comes after all the
                // price checks.
                if (GlobalFunctions.PaseInt(textBox_holdNum.Text) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100081"));//提示语
                    return false;
                }
                //当下单数量大于平仓数量时，暂时满足不了，需要作出提示
                bool limitMsg = false;
                //假设全成
                int limitStopLoss = stopLossSetedNum;
                int limitStopProfit = stopProfitSetedNum;
                int limitTrace = traceSetedNum;

                //自动调整
                if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment)
                {
                    limitTrace = GlobalFunctions.PaseInt(textBox_orderQuantity.Text) + traceSetedNum;
                    if (limitTrace > totalHoldNum)
                        limitMsg = true;
                }
                else
                {
                    // On the ordinary tab each filled price raises its own total. One side going
                    // over the holding is enough to ask.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                    {
                        limitStopLoss = GlobalFunctions.PaseInt(textBox_orderQuantity.Text) + stopLossSetedNum;
                        if (limitStopLoss > totalHoldNum)
                            limitMsg = true;
                    }
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        limitStopProfit = GlobalFunctions.PaseInt(textBox_orderQuantity.Text) + stopProfitSetedNum;
                        if (limitStopProfit > totalHoldNum)
                            limitMsg = true;
                    }
                }

                if (limitMsg)
                {
                    // Format arguments are, in order: contract code, direction label, holding,
                    // profit, loss and trace totals, then a line break. The default button is
                    // Cancel, so pressing Enter stops the request.
                    if (MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100521"), info.code, lbl_BuySale.Text, totalHoldNum, limitStopProfit, limitStopLoss, limitTrace, "\r\n"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                }

                #region ==大小比较==
                // This test runs only when both prices are filled. It is a soft check: a reversed
                // pair asks for confirmation instead of refusing outright.
                if (
                    !GlobalFunctions.isNull(textBox_stopLossPrice.Text)
                    && !GlobalFunctions.isNull(textBox_stopProfitPrice.Text)
                    )
                {


                    //卖平：止损价要小于止盈价
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // For a buy position, a stop-loss above the take-profit asks for
                        // confirmation. The reverse holds for the other direction.
                        if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) > GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100068", new string[] { textBox_stopLossPrice.Text, textBox_stopProfitPrice.Text }), GlobalFunctions.getTxtByKey("Msg_Title_200010"), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                textBox_stopLossPrice.Focus();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) < GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100069", new string[] { textBox_stopLossPrice.Text, textBox_stopProfitPrice.Text }),
                                GlobalFunctions.getTxtByKey("Msg_Title_200010"), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                textBox_stopLossPrice.Focus();
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region ==检查手数==
                // Support is checked for the selected order type with a fixed minimum quantity of
                // "1", against the contract's exchange and commodity numbers.
                string MinQty = "1";
                string FOrderType = GlobalFunctions.getOrderTypeByName(comboBox_OrderType_TradeFutures_1.Text);
                if (!GlobalFunctions.checkIsSupportOrderType(heyue.FExchangeNo, heyue.FCommodityNo, FOrderType, MinQty))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));//提示语
                    comboBox_OrderType_TradeFutures_1.Focus();
                    return false;
                }
                #endregion

                #region ==重要提示==
                string warnMessage = GlobalFunctions.getTxtByKey("Msg_Content_100107") + "\r\n";
                warnMessage = warnMessage + GlobalFunctions.getTxtByKey("Msg_Content_100334") + "\r\n\r\n";//止损，止盈设置，需要锁单，止损单将会被冻结、锁定。
                warnMessage += GlobalFunctions.getTxtByKey("Msg_Content_100335");//下单前,您最好先关闭或撤消之前之前已经设置过的止损、止盈设置和预埋单。
                // The warning dialog appears only when the settlement fallback was used. With a
                // live quote, reaching this point returns true without further prompts.
                if (!isTradeTrigger)
                {
                    if (MessageBox.Show(warnMessage, GlobalFunctions.getTxtByKey("Msg_Title_200008"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                #endregion

            }
            catch (Exception e)
            {
                // Exceptions from any step, including parsing or lookups, are logged and turn into
                // a plain false, with no message shown to the user.
                GlobalFunctions.logException(e);
                result = false;
            }
            return result;
        }
    }
}
