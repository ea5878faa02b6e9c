/*
 * Handles the input side of the YingSun setting form. The set button checks the inputs and builds
 * a YingSunRequestInfo from the form controls. It then derives the stop-loss and stop-profit order
 * prices and composes a confirmation text. After the user confirms, it either inserts a new
 * YingSunSetInfo at the head of GlobalValues.yingsunsetDataList or updates the matching entry,
 * then raises the request through InfoHandler. The other handlers keep the display in step: tab
 * switches save and restore per-tab control data through dicData, quantity edits recompute the
 * unset count, and the link raises an event and closes the form. Shared state includes
 * currYingSunNo (empty means a new setting), infoLoadYingSunSet, info, stock and
 * currentSelectedPage.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System.Reflection;
using BaseLib.Bean;
using BaseLib.bean;
using ZalveVia.Trading.CTP;
using FenneLio;
using System.Threading.Tasks;

namespace VelnoVik.search
{
    public partial class FormYingSunSet : ZDBaseForm, FormInterface
    {
        //保存按钮事件
        private void button_Set_Click(object sender, EventArgs e)
        {
            // Any exception in the handler is logged and not rethrown. If it happens before the
            // final InfoHandler call, no request goes out, even though the local list may already
            // have been changed.
            try
            {
                GlobalFunctions.logOperation("止损止盈设置窗体设置按钮操作");
                // When checkData returns false, nothing is built, shown, stored or sent.
                if (checkData())
                {

                    // This local info shadows the form's info field until the method ends. Every
                    // info below is therefore this contract object, not the position object used
                    // by the other handlers.
                    UseContract info = GlobalFunctions.getContractInfoByStockInfo(stock);

                    // Without a ZiJinInfo for the stock, the user gets a message built with the
                    // contract's CommodityFCurrencyNo and the method stops before any request
                    // exists.
                    ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (zj == null)
                    {
                        string content = GlobalFunctions.getTxtByKey("Msg_Content_100076", info.CommodityFCurrencyNo);
                        MessageBox.Show(content);
                        return;
                    }

                    // The envelope carries command SETYINGSUN for the current futures account and
                    // user type. Its infoT payload is only filled at the very end, from the
                    // serialized YingSunRequestInfo.
                    NetInfo request = new NetInfo();
                    request.code = CommandCode.SETYINGSUN;
                    request.accountNo = GlobalValues.CurrentUserFutures;
                    request.todayCanUse = FormTradeFutures.userType;

                    YingSunRequestInfo yingSunRequestInfo = new YingSunRequestInfo();
                    // setType "2" is also written to the local YingSunSetInfo in both the new and
                    // modify branches, so the stored entry and the request agree.
                    yingSunRequestInfo.setType = "2";
                    string buySale = textBox_direct.Text;
                    // The direction text shown in textBox_direct is turned into a code. Later
                    // getBuySaleByCode maps it back, which decides which comparison signs and
                    // price offsets apply.
                    yingSunRequestInfo.buySale = GlobalFunctions.getBuySaleByName(buySale);
                    yingSunRequestInfo.isPermanent = comboBox_ValidDate_TradeFutures_1.SelectedValue;
                    yingSunRequestInfo.contractNo = info.code;
                    yingSunRequestInfo.exchangeNo = info.FExchangeNo;
                    // An empty currYingSunNo means a new setting, so the global local-number
                    // counter is advanced and its value used. The counter moves even if the user
                    // cancels later, so numbers can be skipped. When editing, the existing entry's
                    // localNo is reused; if no entry matches, localNo is left unset.
                    if (currYingSunNo == "")
                    {
                        GlobalValues.maxYingSunLocalNo++;
                        yingSunRequestInfo.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                    }
                    else
                    {
                        YingSunSetInfo ys = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == currYingSunNo);
                        if (ys != null)
                        {
                            yingSunRequestInfo.localNo = ys.localNo;
                        }
                    }
                    // The four price and dot fields are copied as raw strings. A blank field stays
                    // blank and later decides whether that side is shown in full, shown as a
                    // single fixed line, or computed as 0.
                    yingSunRequestInfo.orderQuantity = textBox_orderQuantity.Text;
                    yingSunRequestInfo.status = "0";
                    yingSunRequestInfo.stopLossDot = textBox_stopLossDot.Text;
                    yingSunRequestInfo.stopLossPrice = textBox_stopLossPrice.Text;
                    yingSunRequestInfo.stopProfitDot = textBox_stopProfitDot.Text;
                    yingSunRequestInfo.stopProfitPrice = textBox_stopProfitPrice.Text;
                    // Only the auto-adjustment tab sets the tracing fields: traceFlag "1",
                    // tracePriceDiff as an int, and openPrice taken from textBox_profitTriggerDot.
                    // On the ordinary tab, tracePriceDiff and openPrice keep the defaults of a new
                    // YingSunRequestInfo.
                    if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment)
                    {
                        yingSunRequestInfo.traceFlag = "1";
                        yingSunRequestInfo.tracePriceDiff = GlobalFunctions.PaseInt(textBox_tracePriceDiff.Text);
                        yingSunRequestInfo.openPrice = GlobalFunctions.PaseDecimal(textBox_profitTriggerDot.Text);
                    }
                    else
                    {
                        yingSunRequestInfo.traceFlag = "0";
                    }
                    yingSunRequestInfo.triggerType = comboBox_triggerType_1.SelectedValue;
                    // The cast assumes the order-type combo holds ComboboxInfo items. Its value is
                    // kept in orderType because value "1" decides below whether the confirmation
                    // also lists a computed order price.
                    string orderType = ((ComboboxInfo)comboBox_OrderType_TradeFutures_1.SelectedItem).value;
                    yingSunRequestInfo.orderType = orderType;
                    yingSunRequestInfo.userId = request.accountNo;
                    yingSunRequestInfo.yingsunNo = currYingSunNo;

                    if (zj != null)
                    {
                        yingSunRequestInfo.accountNo = zj.accountNo;
                    }
                    // closeFlag keeps the combo's display text for the confirmation message, while
                    // the request gets the combo's SelectedValue.
                    string closeFlag = comboBox_closeFlag_1.Text;
                    yingSunRequestInfo.closeFlag = comboBox_closeFlag_1.SelectedValue;


                    string activeDateTime = "";
                    string activeDateTimeForShow = "";
                    string strTriggerTime = "";
                    // A trigger time is only used when the checkbox is both checked and enabled.
                    // Tab switching disables it outside the ordinary tab, so tracing requests
                    // never carry one. The request form is an eight-digit date, a space, then the
                    // time; the dashed form is only for display. The later Substring(0, 8) calls
                    // depend on this layout.
                    if (checkBox_triggerTime.Checked && checkBox_triggerTime.Enabled)
                    {
                        activeDateTime += dateTimePicker_triggerTime.Value.ToString("yyyyMMdd HH:mm:ss");
                        activeDateTimeForShow += dateTimePicker_triggerTime.Value.ToString("yyyy-MM-dd HH:mm:ss"); 

                        yingSunRequestInfo.activeDateTime = activeDateTime;

                        strTriggerTime += GlobalFunctions.getTxtByKey("Msg_Content_100108", activeDateTimeForShow);
                    }


                    // Every request from this form uses trigger condition 1. Its display text is
                    // computed once here and copied into the new or modified entry.
                    yingSunRequestInfo.triggerCondition = 1;
                    string triggerConditiondisplay = GlobalFunctions.getTriggerConditionDisplay(yingSunRequestInfo.triggerCondition);

                    string msg = GlobalFunctions.getTxtByKey("Msg_Content_100109");
                    msg += "\r\n\r\n";

                    string currency = stock.currencyName;

                    // triggerType "1", "2" and "3" map to localized texts. Any other value leaves
                    // triggerMethodStr empty in the confirmation.
                    string triggerMethodStr = "";
                    if (yingSunRequestInfo.triggerType == "1")
                    {
                        triggerMethodStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                    }
                    else if (yingSunRequestInfo.triggerType == "2")
                    {
                        triggerMethodStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    }
                    else if (yingSunRequestInfo.triggerType == "3")
                    {
                        triggerMethodStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    }

                    // For a buy position, the order side shown is SALE, the loss triggers on "<="
                    // and the profit on ">=". Each order price is the trigger price minus the dot
                    // count times the minimum tick. For a sale position, the side and signs are
                    // reversed and the offset is added. Example, if getRealPrice and
                    // getDisplayPrice leave the value unchanged: buy, stopLossPrice 100,
                    // stopLossDot 2, tick 0.5 gives 100 - 2 × 0.5 = 99.
                    string slMethod = "";
                    string spMethod = "";
                    decimal lossPrice = 0;
                    decimal profitPrice = 0;
                    string buySaleForShow = "";
                    StockInfo sInfo = stock;
                    // This starts as the stock's general tick. When sInfo is not null, it is
                    // recomputed from each side's own trigger price before that side's offset is
                    // applied.
                    string minPriceChange = GlobalFunctions.getMinPriceChange(sInfo);
                    if (GlobalFunctions.getBuySaleByCode(yingSunRequestInfo.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        buySaleForShow = GlobalConstants.TRADE_BUYSALE_SALE;
                        slMethod = "<=";
                        spMethod = ">=";

                        // A blank trigger price leaves lossPrice at 0. A blank dot count leaves
                        // the order price equal to the trigger price. The same rules hold for the
                        // profit side and for the sale branch.
                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopLossPrice))
                        {
                            lossPrice = GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopLossPrice);
                            if (!GlobalFunctions.isNull(yingSunRequestInfo.stopLossDot))
                            {
                                if (sInfo != null)
                                {
                                    minPriceChange = GlobalFunctions.getMinPriceChange(yingSunRequestInfo.stopLossPrice, sInfo, true);
                                }
                                lossPrice = GlobalFunctions.getDisplayPrice(sInfo, GlobalFunctions.getRealPrice(info, lossPrice) - GlobalFunctions.getRealPrice(info, GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                            }
                        }
                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopProfitPrice))
                        {
                            profitPrice = GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopProfitPrice);
                            if (!GlobalFunctions.isNull(yingSunRequestInfo.stopProfitDot))
                            {
                                if (sInfo != null)
                                {
                                    minPriceChange = GlobalFunctions.getMinPriceChange(yingSunRequestInfo.stopProfitPrice, sInfo, true);
                                }
                                profitPrice = GlobalFunctions.getDisplayPrice(sInfo, GlobalFunctions.getRealPrice(info, profitPrice) - GlobalFunctions.getRealPrice(info, GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                            }
                        }
                    }
                    else
                    {
                        buySaleForShow = GlobalConstants.TRADE_BUYSALE_BUY;
                        slMethod = ">=";
                        spMethod = "<=";
                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopLossPrice))
                        {
                            lossPrice = GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopLossPrice);
                            if (!GlobalFunctions.isNull(yingSunRequestInfo.stopLossDot))
                            {
                                if (sInfo != null)
                                {
                                    minPriceChange = GlobalFunctions.getMinPriceChange(yingSunRequestInfo.stopLossPrice, sInfo, true);
                                }
                                lossPrice = GlobalFunctions.getDisplayPrice(sInfo, GlobalFunctions.getRealPrice(info, lossPrice) + GlobalFunctions.getRealPrice(info, GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                            }
                        }
                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopProfitPrice))
                        {
                            profitPrice = GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopProfitPrice);
                            if (!GlobalFunctions.isNull(yingSunRequestInfo.stopProfitDot))
                            {
                                if (sInfo != null)
                                {
                                    minPriceChange = GlobalFunctions.getMinPriceChange(yingSunRequestInfo.stopProfitPrice, sInfo, true);
                                }
                                profitPrice = GlobalFunctions.getDisplayPrice(sInfo, GlobalFunctions.getRealPrice(info, profitPrice) + GlobalFunctions.getRealPrice(info, GlobalFunctions.PaseDecimal(yingSunRequestInfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                            }
                        }
                    }

                    // Both order prices are rounded to the stock's decimal places by formatting
                    // and parsing back, so a blank side yields 0. This step requires stock to be
                    // set, because getDotLen is called on it.
                    yingSunRequestInfo.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(lossPrice.ToString(), sInfo.getDotLen(0)));
                    yingSunRequestInfo.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(profitPrice.ToString(), sInfo.getDotLen(0)));

                    // On the ordinary tab, the message has a loss section and a profit section.
                    // Each section is either the full detail block for its trigger price or a
                    // single fixed line when that trigger price is blank.
                    if (tabControl_ParamSet.SelectedTabPage == tabPage_Ordinary)
                    {
                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopLossPrice))
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100110") + "\r\n";
                            if (!GlobalFunctions.isNull(strTriggerTime))
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100111", strTriggerTime) + "\r\n";
                            }
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100112", triggerMethodStr, yingSunRequestInfo.triggerCondition.ToString(), slMethod, yingSunRequestInfo.stopLossPrice, currency) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100113", yingSunRequestInfo.contractNo) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100114", buySaleForShow) + "\r\n";
                            // Only order type "1" adds a line with the computed order price. Any
                            // other type shows just the order type name.
                            if (orderType == "1")
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100116", GlobalFunctions.getFormatMoney(lossPrice.ToString(), sInfo.getDotLen(0)), currency) + "\r\n";
                            }
                            else
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                            }
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100117", yingSunRequestInfo.orderQuantity) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100119", closeFlag) + "\r\n\r\n";
                        }
                        else
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100120") + "\r\n\r\n";
                        }

                        if (!GlobalFunctions.isNull(yingSunRequestInfo.stopProfitPrice))
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100121") + "\r\n";
                            if (!GlobalFunctions.isNull(strTriggerTime))
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100111", strTriggerTime) + "\r\n";
                            }
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100112", triggerMethodStr, yingSunRequestInfo.triggerCondition.ToString(), spMethod, yingSunRequestInfo.stopProfitPrice, currency) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100113", yingSunRequestInfo.contractNo) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100114", buySaleForShow) + "\r\n";
                            if (orderType == "1")
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100116", GlobalFunctions.getFormatMoney(profitPrice.ToString(), sInfo.getDotLen(0)), currency) + "\r\n";
                            }
                            else
                            {
                                msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                            }
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100117", yingSunRequestInfo.orderQuantity) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100119", closeFlag) + "\r\n\r\n";
                        }
                        else
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100122") + "\r\n\r\n";
                        }
                    }
                    else
                    {
                        // On the tracing tab, two amounts come from the tick rounded to the
                        // stock's decimals. stopProfit is tracePriceDiff × tick and stopLoss is
                        // openPrice × tick. Example: tracePriceDiff 5, openPrice 3 and tick 0.2
                        // give 1.0 and 0.6. The tick here is derived from stopLossPrice, even when
                        // that field is blank.
                        if (sInfo != null)
                        {
                            minPriceChange = GlobalFunctions.getMinPriceChange(yingSunRequestInfo.stopLossPrice, sInfo, true);
                        }
                        decimal stopLoss = 0;
                        decimal stopProfit = 0;
                        stopProfit = stopProfit + ((decimal)yingSunRequestInfo.tracePriceDiff * GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(minPriceChange, sInfo.getDotLen(0))));
                        stopLoss = stopLoss + (yingSunRequestInfo.openPrice * GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(minPriceChange, sInfo.getDotLen(0))));
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100123") + "\r\n";
                        if (!GlobalFunctions.isNull(strTriggerTime))
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100111", strTriggerTime) + "\r\n";
                        }
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100124", triggerMethodStr, stopLoss.ToString(), currency, stopProfit.ToString(), currency) + "\r\n";
                        // The tracing section describes only the stop-loss trigger and its order
                        // price; no stop-profit trigger block is added.
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100125", triggerMethodStr, yingSunRequestInfo.triggerCondition.ToString(), slMethod, yingSunRequestInfo.stopLossPrice, currency) + "\r\n";
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100113", yingSunRequestInfo.contractNo) + "\r\n";
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100114", buySaleForShow) + "\r\n";
                        if (orderType == "1")
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100116", GlobalFunctions.getFormatMoney(lossPrice.ToString(), sInfo.getDotLen(0)), currency) + "\r\n";
                        }
                        else
                        {
                            msg += GlobalFunctions.getTxtByKey("Msg_Content_100115", GlobalFunctions.getOrderTypeByCd(orderType)) + "\r\n";
                        }
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100117", yingSunRequestInfo.orderQuantity) + "\r\n";
                        msg += GlobalFunctions.getTxtByKey("Msg_Content_100119", closeFlag) + "\r\n\r\n";
                    }
                    // A common footer with the validity text and fixed closing lines ends the
                    // message for both tabs before the OK/Cancel prompt.
                    msg += GlobalFunctions.getTxtByKey("Msg_Content_100126", GlobalFunctions.getValidityByCode(yingSunRequestInfo.isPermanent)) + "\r\n\r\n";
                    msg += GlobalFunctions.getTxtByKey("Msg_Content_100127") + "\r\n";
                    msg += GlobalFunctions.getTxtByKey("Msg_Content_100336") + "\r\n\r\n";
                    msg += GlobalFunctions.getTxtByKey("Msg_Content_100335");
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200010");
                    // isNew repeats the currYingSunNo test from the local-number step. It is
                    // captured before the dialog so both branches below follow the same decision.
                    bool isNew = false;
                    if (currYingSunNo == "")
                    {
                        isNew = true;
                    }
                    // Cancel returns before the label is cleared, the list is touched or the
                    // request is sent. The only lasting effect is the counter increment for a new
                    // setting.
                    if (MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    {
                        return;
                    }
                    label_msg.Text = "";
                    // For a new setting, the entry is copied field by field from the request.
                    // Quantities start at "0", the status shows the name for code "0", and
                    // yingsunNo stays empty because currYingSunNo was empty. The entry is inserted
                    // at index 0 under a lock on the shared list, and then
                    // LoadStopLossProfitDataList is called.
                    if (isNew)
                    {
                        YingSunSetInfo yingSunSetInfo = new YingSunSetInfo();
                        yingSunSetInfo.setType = "2";
                        yingSunSetInfo.buySale = GlobalFunctions.getBuySaleByCode(yingSunRequestInfo.buySale);
                        yingSunSetInfo.validity = yingSunRequestInfo.isPermanent;
                        yingSunSetInfo.canceledQuantity = "0";
                        yingSunSetInfo.contractName = sInfo.name;
                        yingSunSetInfo.contractNo = yingSunRequestInfo.contractNo;
                        yingSunSetInfo.exchangeName = sInfo.jiaoyisuo;
                        yingSunSetInfo.exchangeNo = yingSunRequestInfo.exchangeNo;
                        yingSunSetInfo.filledQuantity = "0";
                        yingSunSetInfo.localNo = yingSunRequestInfo.localNo;
                        yingSunSetInfo.orderQuantity = yingSunRequestInfo.orderQuantity;
                        yingSunSetInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(yingSunRequestInfo.status);
                        yingSunSetInfo.stopLossDot = yingSunRequestInfo.stopLossDot;
                        yingSunSetInfo.stopLossPrice = yingSunRequestInfo.stopLossPrice;
                        yingSunSetInfo.stopProfitDot = yingSunRequestInfo.stopProfitDot;
                        yingSunSetInfo.stopProfitPrice = yingSunRequestInfo.stopProfitPrice;
                        yingSunSetInfo.triggerType = yingSunRequestInfo.triggerType;
                        yingSunSetInfo.userId = yingSunRequestInfo.userId;
                        yingSunSetInfo.yingsunNo = yingSunRequestInfo.yingsunNo;
                        yingSunSetInfo.orderType = yingSunRequestInfo.orderType;
                        yingSunSetInfo.stopLossOrderPrice = yingSunRequestInfo.stopLossOrderPrice;
                        yingSunSetInfo.stopProfitOrderPrice = yingSunRequestInfo.stopProfitOrderPrice;
                        yingSunSetInfo.closeFlag = yingSunRequestInfo.closeFlag;
                        yingSunSetInfo.traceFlag = yingSunRequestInfo.traceFlag;
                        yingSunSetInfo.tracePriceDiff = yingSunRequestInfo.tracePriceDiff;
                        yingSunSetInfo.openPrice = yingSunRequestInfo.openPrice;
                        if (checkBox_triggerTime.Checked && checkBox_triggerTime.Enabled)
                        {
                            // The stored time keeps the request's layout: the first eight
                            // characters pass through getDateDisplay and the rest, a space and the
                            // time, is appended unchanged.
                            yingSunSetInfo.activeDateTime = GlobalFunctions.getDateDisplay(activeDateTime.Substring(0, 8)) + activeDateTime.Substring(8);
                        }
                        yingSunSetInfo.triggerCondition = yingSunRequestInfo.triggerCondition;
                        yingSunSetInfo.triggerConditionDisplay = triggerConditiondisplay;
                        lock (GlobalValues.yingsunsetDataList)
                        {
                            GlobalValues.yingsunsetDataList.Insert(0, yingSunSetInfo);
                        }
                        GlobalFunctions.LoadStopLossProfitDataList();
                    }
                    else
                    {
                        // The entry is looked up by yingsunNo, and its state before the edit is
                        // kept in oldInfo. If no entry matches, cloneYingSunSetInfo logs the null
                        // dereference and oldInfo becomes a blank object.
                        YingSunSetInfo ys = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == yingSunRequestInfo.yingsunNo);
                        oldInfo = cloneYingSunSetInfo(ys);
                        if (ys != null)
                        {
                            // Only an entry whose status equals the name for code "1" may be
                            // changed. Otherwise a message is shown and the method returns without
                            // sending, though oldInfo has already been replaced.
                            if (ys.status != GlobalFunctions.getYingSunSetStatusNameByCode("1"))
                            {
                                string content = GlobalFunctions.getTxtByKey("Msg_Content_100097");
                                MessageBox.Show(content);
                                return;
                            }
                            // Only the editable fields are overwritten. status, localNo and the
                            // filled and canceled quantities keep their values. activeDateTime
                            // keeps its old value when no trigger time is active.
                            ys.setType = "2";
                            ys.buySale = GlobalFunctions.getBuySaleByCode(yingSunRequestInfo.buySale);
                            ys.validity = yingSunRequestInfo.isPermanent;
                            ys.contractName = sInfo.name;
                            ys.contractNo = yingSunRequestInfo.contractNo;
                            ys.exchangeName = sInfo.jiaoyisuo;
                            ys.exchangeNo = yingSunRequestInfo.exchangeNo;
                            ys.orderQuantity = yingSunRequestInfo.orderQuantity;
                            ys.stopLossDot = yingSunRequestInfo.stopLossDot;
                            ys.stopLossPrice = yingSunRequestInfo.stopLossPrice;
                            ys.stopProfitDot = yingSunRequestInfo.stopProfitDot;
                            ys.stopProfitPrice = yingSunRequestInfo.stopProfitPrice;
                            ys.triggerType = yingSunRequestInfo.triggerType;
                            ys.userId = yingSunRequestInfo.userId;
                            ys.orderType = yingSunRequestInfo.orderType;
                            ys.stopLossOrderPrice = yingSunRequestInfo.stopLossOrderPrice;
                            ys.stopProfitOrderPrice = yingSunRequestInfo.stopProfitOrderPrice;
                            ys.closeFlag = yingSunRequestInfo.closeFlag;
                            ys.traceFlag = yingSunRequestInfo.traceFlag;
                            ys.tracePriceDiff = yingSunRequestInfo.tracePriceDiff;
                            ys.openPrice = yingSunRequestInfo.openPrice;
                            if (checkBox_triggerTime.Checked && checkBox_triggerTime.Enabled)
                            {
                                ys.activeDateTime = GlobalFunctions.getDateDisplay(activeDateTime.Substring(0, 8)) + activeDateTime.Substring(8);
                            }
                            ys.triggerCondition = yingSunRequestInfo.triggerCondition;
                            ys.triggerConditionDisplay = triggerConditiondisplay;
                        }


                    }

                    // This is reached for a new setting and for a modification, whether or not a
                    // matching entry was found. The request is serialized into infoT and raised
                    // synchronously to the InfoHandler subscribers.
                    request.infoT = yingSunRequestInfo.MyToString();
                    InfoData data = new InfoData();
                    data.Info = request;
                    data.InfoType = InfoType.YingSunSet_Send_Message_Set;
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Field-by-field copy of a YingSunSetInfo, including its four color fields. setType is not
        /// among the copied fields, so the copy keeps the default for a new object. A null argument
        /// throws at the first read; the exception is logged and a blank object is returned instead
        /// of null.
        /// </summary>
        public YingSunSetInfo cloneYingSunSetInfo(YingSunSetInfo info)
        {
            YingSunSetInfo ret = new YingSunSetInfo();
            try
            {
                ret.buySale = info.buySale;
                ret.canceledQuantity = info.canceledQuantity;
                ret.contractName = info.contractName;
                ret.contractNo = info.contractNo;
                ret.dataBackColor = info.dataBackColor;
                ret.dataFontColor = info.dataFontColor;
                ret.exchangeName = info.exchangeName;
                ret.exchangeNo = info.exchangeNo;
                ret.filledQuantity = info.filledQuantity;
                ret.headerBackColor = info.headerBackColor;
                ret.headerFontColor = info.headerFontColor;
                ret.localNo = info.localNo;
                ret.orderQuantity = info.orderQuantity;
                ret.status = info.status;
                ret.stopLossDot = info.stopLossDot;
                ret.stopLossPrice = info.stopLossPrice;
                ret.stopProfitDot = info.stopProfitDot;
                ret.stopProfitPrice = info.stopProfitPrice;
                ret.triggerType = info.triggerType;
                ret.userId = info.userId;
                ret.validity = info.validity;
                ret.yingsunNo = info.yingsunNo;
                ret.closeFlag = info.closeFlag;
                ret.stopLossOrderPrice = info.stopLossOrderPrice;
                ret.orderType = info.orderType;
                ret.stopProfitOrderPrice = info.stopProfitOrderPrice;
                ret.traceFlag = info.traceFlag;
                ret.openPrice = info.openPrice;
                ret.tracePriceDiff = info.tracePriceDiff;
                ret.activeDateTime = info.activeDateTime;
                ret.triggerCondition = info.triggerCondition;
                ret.triggerConditionDisplay = info.triggerConditionDisplay;
                
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
            return ret;
        }
        /// <summary>
        /// Compares the position's current price with its open price: red when higher, green when
        /// lower, blue when equal. A null info or an empty currPrice leaves the color unchanged.
        /// This uses the form's info field, not any contract object.
        /// </summary>
        private void textBox_currPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ( info != null && !string.IsNullOrEmpty(info.currPrice)) 
                {
                    if (GlobalFunctions.PaseDecimal(info.currPrice) > GlobalFunctions.PaseDecimal(info.openPrice))
                    {
                        textBox_currPrice.ForeColor = Color.Red;
                    }
                    else if (GlobalFunctions.PaseDecimal(info.currPrice) < GlobalFunctions.PaseDecimal(info.openPrice))
                    {
                        textBox_currPrice.ForeColor = Color.Green;
                    }
                    else
                    {
                        textBox_currPrice.ForeColor = Color.Blue;
                    }
                    
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Switching tabs moves the shared panel_Fill into the new page; adding it reparents it,
        /// because a control has one parent. The previous page's values are saved into dicData
        /// under currentSelectedPage before the new page is loaded, and only then is
        /// currentSelectedPage updated. Reversing these steps would store data under the wrong
        /// page. Trigger-time controls are enabled only on the ordinary tab.
        /// </summary>
        private void tabControl_ParamSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("止损止盈设置窗体止损止盈类型改变操作");
                if (tabControl_ParamSet.SelectedTabPage == null)
                {
                    return;
                }
                tabControl_ParamSet.SelectedTabPage.Controls.Add(panel_Fill);

                dicData[currentSelectedPage] = SaveControlData();
                LoadData(tabControl_ParamSet.SelectedTabPage);
                currentSelectedPage = tabControl_ParamSet.SelectedTabPage;
                bool tabSelected = tabControl_ParamSet.SelectedTabPage == tabPage_Ordinary;
                panel_middle_tab1.Visible = tabSelected;
                panel_middle_tab2.Visible = !tabSelected;
                checkBox_triggerTime.Enabled = tabSelected;
                dateTimePicker_triggerTime.Enabled = tabSelected;
                label_triggerTimeEnd.Enabled = tabSelected;
                if (tabSelected)
                {
                    // Replaying the checkbox click applies its current state to the dependent time
                    // controls once they are enabled again.
                    checkBox_triggerTime_Click(null, null);
                }
                comboBox_orderType_SelectedIndexChanged(null, null);
                // A new setting proposes the whole unset quantity, while editing restores the
                // loaded quantity. The already-set count is totalHoldNum minus the unset count.
                if (infoLoadYingSunSet == null)
                {
                    textBox_orderQuantity.Text = GetUnSetNum().ToString();
                }
                else
                {
                    textBox_orderQuantity.Text = infoLoadYingSunSet.orderQuantity;
                }
                textBox_setedNum.Text = (totalHoldNum - GetUnSetNum()).ToString();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        private void textBox_orderQuantity_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty or non-integer quantity counts as 0. The remaining unset count is
                // clamped at zero: with 5 unset, an order of 3 shows "2" and an order of 7 shows
                // "0". LossProfitCal then recomputes from the new quantity.
                int orderNum = 0;
                if (string.IsNullOrEmpty(textBox_orderQuantity.Text) 
                    || !GlobalFunctions.IsInteger(textBox_orderQuantity.Text))
                {
                    orderNum = 0;
                }
                else
                {
                    orderNum = Convert.ToInt32(textBox_orderQuantity.Text);
                }
                int UnOrderNum = GetUnSetNum();
                txt_UnOrderNum.Text = (UnOrderNum - orderNum) <= 0 ? "0" : (UnOrderNum - orderNum) + "" ;
                LossProfitCal();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Without a loaded setting, the position in info is sent as an open event, and a missing
        /// info stops with a message. With a loaded setting, that setting is sent as a modify event
        /// instead.
        /// </summary>
        private void linkLbl_SetSimple_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                InfoData data = new InfoData();
                if (infoLoadYingSunSet == null) 
                {
                    if (info == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100462"),
                            GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    data.Info = info;
                    data.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                }
                else
                {
                    data.Info = infoLoadYingSunSet;
                    data.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet;
                }
                // The event is raised on a started Task before Close runs. Subscribers therefore
                // run off the UI thread and may run after this form has closed. data is captured
                // by the lambda.
                Task task = new Task(() => { InfoHandler(this, new InfoEvent(data)); });
                task.Start();
                this.Close();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Selects the first item whose displayed text equals text. The kind of items is judged
        /// from the first item only. With no match, an empty combo or another item type, the
        /// selection stays unchanged.
        /// </summary>
        private void ComboxSetValueByText(ZDComboBox combox, string text) {
            try
            {
                if (combox == null || combox.Items == null || combox.Items.Count == 0) {
                    return;
                }
                if (combox.Items[0] is string)
                {
                    for (int i = 0; i < combox.Items.Count; i++)
                    {
                        if (combox.Items[i].ToString() == text)
                        {
                            combox.SelectedIndex = i;
                            return;
                        }
                    }
                }
                else if (combox.Items[0] is ComboboxInfo)
                {
                    for (int i = 0; i < combox.Items.Count; i++)
                    {

                        // All ComboboxInfo properties are scanned for each item, but only the one
                        // named by combox.DisplayMember can match. If DisplayMember names no
                        // property, nothing is selected. A null property value throws, and the
                        // exception is logged.
                        foreach (PropertyInfo pi in typeof(ComboboxInfo).GetProperties())
                        {
                            if (pi.Name == combox.DisplayMember && pi.GetValue(combox.Items[i], null).ToString() == text)
                            {
                                combox.SelectedIndex = i;
                                return;
                            }
                        }
                    }

                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
    }
}
