/*
 * Handles the buttons of the condition-order form: it turns the form's inputs into a condition-set
 * request, with an optional attached stop-loss/stop-profit part, asks the user to confirm, and
 * passes the request on through an event. button_set_Click reads the form controls and the shared
 * GlobalValues state (conditionDataList, maxConditionLocalNo, maxYingSunLocalNo) and uses
 * currentConditionNo to choose between creating a new condition and editing an existing one.
 * clearData resets every input and empties currentConditionNo, so the next Set creates a new
 * condition. cloneConditionSetInfo makes a field-by-field copy of a ConditionOrderInfo.
 */
#region 命名空间
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using TelnoRio.Common;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GroupTradeLib;
using BaseLib.Bean;
using DevExpress.XtraEditors.Repository;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
namespace VelnoVik.search
{
    public partial class FormConditionSet : ZDBaseForm, FormInterface
    { 
        #endregion

        #region
        /// <summary>
        /// 设置触发条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_set_Click(object sender, EventArgs e)
        {
            // Any exception from here on is logged by the catch below, and button_set is enabled
            // again; a null SelectedItem cast or an unparsable picker date ends the click there.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体除设置钮操作");
                // Clears any earlier message before checkData runs.
                label_msg.Text = "";

                // checkData gates the whole build. When it returns false, nothing is built or
                // sent, and the method goes straight to enabling button_set again.
                if (checkData())
                {
                    // moneyDotLength is the number of decimals used to round and display every
                    // price computed below, including the stop order prices and the trigger and
                    // order price texts.
                    UseContract contract = GlobalFunctions.getContractInfoByStockInfo(stock);
                    int moneyDotLength = GlobalFunctions.getMoneyDotLength(contract);

                    #region 服务端交互
                    // req is the outer envelope. Its infoT is filled near the end with the
                    // serialized req2, and req is what listeners receive in the event.
                    NetInfo req = new NetInfo();
                    req.code = CommandCode.ConditionSet;
                    
                    // The funds account is looked up by the stock's currency. If none is found, a
                    // message naming the currency is shown and the method returns with no request
                    // built.
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (ziJinInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[]{stock.currencyNo}));
                        return;
                    }
                    req.accountNo = GlobalValues.CurrentUserFutures;

                    // An empty currentConditionNo means a new condition. Any other value means an
                    // edit, and conditionInfo (found by tjSequence) then supplies tjLocalNo,
                    // localNo and the status checked before the confirmation.
                    bool isConditionNew = true;
                    ConditionOrderInfo conditionInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == currentConditionNo);
                    if (currentConditionNo != "")
                    {
                        isConditionNew = false;
                    }        
                    ConditionReqInfo req2 = new ConditionReqInfo();
                    req2.traceFlag = "0";
                    req2.tjSequence = currentConditionNo;
                    req2.tjStatus = "1";

                    // The counter is raised before it is used, so each new condition gets an
                    // unused number. For example, a counter of 4 becomes 5 and is combined with
                    // CONDITION_ORDER_LOCALNO_START. An edit keeps the stored tjLocalNo.
                    if (isConditionNew)
                    {
                        GlobalValues.maxConditionLocalNo++;
                        req2.tjLocalNo = GlobalConstants.CONDITION_ORDER_LOCALNO_START + GlobalValues.maxConditionLocalNo;
                    }
                    else
                    {
                        req2.tjLocalNo = conditionInfo.tjLocalNo;
                    }

                    req2.accountNo = ziJinInfo.accountNo;

                    // The currency name appears as the last argument of each stop text template
                    // below.
                    string triggerTypeName = stock.currencyName;
                    string orderBuySale = "";
                    string orderBuySale2 = "";
                    // orderBuySale is the side of the condition order. orderBuySale2 is always the
                    // opposite side and is used in the stop-loss and stop-profit texts. Index 0
                    // sends direction code "1" with the buy side; any other index sends "2" with
                    // the sell side.
                    if (comboBox_direct_condition.SelectedIndex == 0)
                    {
                        req2.tjOrderDirect = "1";
                        orderBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        orderBuySale2 = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        req2.tjOrderDirect = "2";
                        orderBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        orderBuySale2 = GlobalConstants.TRADE_BUYSALE_BUY;
                    }                    
                    req2.tjOrderPrice = GlobalFunctions.PaseDecimal(textBox_orderPrice.Text);
                    req2.tjOrderQuentity = GlobalFunctions.PaseInt(textBox_orderNumber.Text);
                    // The combo boxes hold ComboboxInfo items, and the request carries their value
                    // codes, not their visible text.
                    req2.tjOrderType = (comboBox_OrderType_TradeFutures_2.SelectedItem as ComboboxInfo).value;
                    req2.tjOrderValidate = (comboBox_ValidDate_TradeFutures_2.SelectedItem as ComboboxInfo).value;

                    // Index 0 fills only the price trigger fields (condition "1"), index 1 only
                    // the time (condition "2"), and index 2 both (condition "3"). Any other index
                    // leaves the trigger fields unset.
                    if (comboBox_condition_trigger_type_0.SelectedIndex == 0)
                    {
                        req2.tjTriggerCondition = "1";
                        req2.tjTriggerCompare = (comboBox_compare.SelectedItem as ComboboxInfo).value;
                        req2.tjTriggerMethod = (comboBox_triggerMethod_1.SelectedItem as ComboboxInfo).value;
                        req2.tjTriggerPrice = GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text);
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 1)
                    {
                        req2.tjTriggerCondition = "2";
                        // DateTime.Parse reads the picker's displayed text. If that text cannot be
                        // parsed, the exception goes to the catch and nothing is sent.
                        req2.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);    
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 2)
                    {
                        req2.tjTriggerCondition = "3";
                        req2.tjTriggerCompare = (comboBox_compare.SelectedItem as ComboboxInfo).value;
                        req2.tjTriggerMethod = (comboBox_triggerMethod_1.SelectedItem as ComboboxInfo).value;
                        req2.tjTriggerPrice = GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text);
                        req2.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);
                    }

                    req2.userId = GlobalValues.CurrentUserFutures;
                    req2.contractNo = contract.code;
                    req2.exchangeNo = contract.FExchangeNo;

                    string stopLossSetString = "";
                    string stopProfitSetString = "";
                    string orderTypeName = "";
                    // The stop part is filled only when a stop-loss or stop-profit price was
                    // entered. Later steps test req2.localNo to know whether this block ran.
                    if ((!GlobalFunctions.isNull(textBox_stopLossPrice.Text)) || (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text)))
                    {
                        //止损止盈设置
                        req2.triggerType = (comboBox_triggerType_1.SelectedItem as ComboboxInfo).value;
                        req2.yingsunNo = "";
                        // The stop part uses the same direction code as the condition order, and
                        // the buy/sell branch below is chosen from it.
                        req2.buySale = req2.tjOrderDirect;                        
                        req2.closeFlag = (comboBox_closeFlag_1.SelectedItem as ComboboxInfo).value;
                        req2.isPermanent = (comboBox_ValidDate_StopPL_1.SelectedItem as ComboboxInfo).value;
                        
                        // A new condition always takes the next stop number. An edit reuses the
                        // stored localNo, or takes a new number if the stored one is empty.
                        if (isConditionNew)
                        {
                            GlobalValues.maxYingSunLocalNo++;
                            req2.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                        }
                        else
                        {
                            if (!GlobalFunctions.isNull(conditionInfo.localNo))
                            {
                                req2.localNo = conditionInfo.localNo;
                            }
                            else
                            {
                                GlobalValues.maxYingSunLocalNo++;
                                req2.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                            }
                        }

                        req2.orderQuantity = textBox_orderQuantity.Text;
                        req2.orderType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                        // The display name of the order type is compared with
                        // TRADE_ORDERTYPE_LIMIT when choosing the text template, so it must match
                        // that constant's spelling.
                        orderTypeName = GlobalFunctions.getOrderTypeByCd(req2.orderType);
                        req2.status = "";
                        req2.stopLossDot = textBox_stopLossDot.Text;
                        req2.stopLossPrice = textBox_stopLossPrice.Text;
                        req2.stopProfitDot = textBox_stopProfitDot.Text;
                        req2.stopProfitPrice = textBox_stopProfitPrice.Text;

                        string stopLossTypeName = "";
                        // Trigger type codes "1" to "3" map to localized labels. Any other code
                        // leaves the label empty in the stop texts.
                        if (req2.triggerType == "1")
                        {
                            stopLossTypeName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                        }
                        else if (req2.triggerType == "2")
                        {
                            stopLossTypeName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                        }
                        else if (req2.triggerType == "3")
                        {
                            stopLossTypeName = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                        }   

                        string stopLossPriceSymbol = "";
                        string stopProfitPriceSymbol = "";

                        decimal stopLossNumber = 0;
                        decimal stopProfitNumber = 0;

                        StockInfo currentStock = stock;
                        // minPriceChange starts as the stock-wide tick. When the stock is known,
                        // it is replaced by the tick for the specific price being processed, so
                        // the stop-profit step may use a different tick than the stop-loss step.
                        string minPriceChange = GlobalFunctions.getMinPriceChange(currentStock);

                        // Buy direction: the stop texts use "<=" for loss and ">=" for profit, and
                        // each order price is the entered price minus dots × tick, worked in
                        // real-price terms and converted back for display. For example, a price of
                        // 100 with 3 dots and a 0.5 tick gives 98.5.
                        if (GlobalFunctions.getBuySaleByCode(req2.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            stopLossPriceSymbol = "<=";
                            stopProfitPriceSymbol = ">=";
                            if (!GlobalFunctions.isNull(req2.stopLossPrice))
                            {
                                stopLossNumber = GlobalFunctions.PaseDecimal(req2.stopLossPrice);
                                if (!GlobalFunctions.isNull(req2.stopLossDot))
                                {
                                    if (currentStock != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(req2.stopLossPrice, currentStock, true);
                                    }
                                    // The dot offset is applied only when a dot count was entered.
                                    // Without one, the order price stays equal to the entered
                                    // trigger price.
                                    stopLossNumber = GlobalFunctions.getDisplayPrice(currentStock,  
                                            GlobalFunctions.getRealPrice(contract, stopLossNumber) 
                                            - (GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(req2.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange))));
                                }
                            }
                            if (!GlobalFunctions.isNull(req2.stopProfitPrice))
                            {
                                stopProfitNumber = GlobalFunctions.PaseDecimal(req2.stopProfitPrice);
                                if (!GlobalFunctions.isNull(req2.stopProfitDot))
                                {
                                    if (currentStock != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(req2.stopProfitPrice, currentStock, true);
                                    }
                                    stopProfitNumber = GlobalFunctions.getDisplayPrice(currentStock,
                                            GlobalFunctions.getRealPrice(contract, stopProfitNumber) 
                                            - (GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(req2.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange))));
                                }
                            }
                        }
                        else
                        {
                            // Sell direction: the symbols are reversed, and dots × tick is added
                            // instead. For example, a price of 100 with 3 dots and a 0.5 tick
                            // gives 101.5.
                            stopLossPriceSymbol = ">=";
                            stopProfitPriceSymbol = "<=";
                            if (!GlobalFunctions.isNull(req2.stopLossPrice))
                            {
                                stopLossNumber = GlobalFunctions.PaseDecimal(req2.stopLossPrice);
                                if (!GlobalFunctions.isNull(req2.stopLossDot))
                                {
                                    if (currentStock != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(req2.stopLossPrice, currentStock, true);
                                    }
                                    stopLossNumber = GlobalFunctions.getDisplayPrice(currentStock, 
                                        GlobalFunctions.getRealPrice(contract, stopLossNumber)
                                        + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(req2.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                            if (!GlobalFunctions.isNull(req2.stopProfitPrice))
                            {
                                stopProfitNumber = GlobalFunctions.PaseDecimal(req2.stopProfitPrice);
                                if (!GlobalFunctions.isNull(req2.stopProfitDot))
                                {
                                    if (currentStock != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(req2.stopProfitPrice, currentStock, true);
                                    }
                                    stopProfitNumber = GlobalFunctions.getDisplayPrice(currentStock, 
                                        GlobalFunctions.getRealPrice(contract, stopProfitNumber)
                                        + GlobalFunctions.getRealPrice(contract, GlobalFunctions.PaseDecimal(req2.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                        }

                        // Each price is rounded by formatting it to moneyDotLength decimals and
                        // parsing it back. A stop price left empty stays 0 here.
                        req2.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopLossNumber.ToString(), moneyDotLength));
                        req2.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopProfitNumber.ToString(), moneyDotLength));

                        //止损单
                        if (!GlobalFunctions.isNull(req2.stopLossPrice))
                        {
                            // The text is built from a base template (label, comparison symbol,
                            // trigger price, currency), followed by a limit template that includes
                            // the order price or a non-limit template without it.
                            stopLossSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base"),
                                stopLossTypeName, stopLossPriceSymbol, req2.stopLossPrice, triggerTypeName);
                            if (orderTypeName == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                            {
                                stopLossSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit"),
                                    orderTypeName, req2.stopLossOrderPrice, orderBuySale2, req2.orderQuantity);                           
                            }
                            else
                            {
                                stopLossSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit"),
                                    orderTypeName, orderBuySale2, req2.orderQuantity);
                            }
                        }

                        //止盈单
                        if (!GlobalFunctions.isNull(req2.stopProfitPrice))
                        {
                            // The stop-profit text uses the same templates and the same trigger
                            // label as the stop-loss text, with its own symbol and price.
                            stopProfitSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base"),
                                stopLossTypeName, stopProfitPriceSymbol, req2.stopProfitPrice, triggerTypeName);
                            if (orderTypeName == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                            {
                                stopProfitSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit"),
                                    orderTypeName, req2.stopProfitOrderPrice, orderBuySale2, req2.orderQuantity);
                            }
                            else
                            {
                                stopProfitSetString += string.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit"),
                                    orderTypeName, orderBuySale2, req2.orderQuantity);
                            }
                        }                        
                    }

                    // req2 is serialized into the envelope before the local record is built, so
                    // later changes to req2 would not reach the request.
                    req.infoT = req2.MyToString();
                    #endregion

                    // Both branches create a fresh record. For an edit, this record only feeds the
                    // confirmation text, and the entry already in conditionDataList is not
                    // replaced.
                    ConditionOrderInfo newRecord = null;
                    if (isConditionNew)
                    {
                        newRecord = new ConditionOrderInfo();
                    }
                    else
                    {
                        newRecord = new ConditionOrderInfo();
                    }

                    // An existing condition can be changed only while its status is still
                    // CONDITION_ORDER_STATUS_WEICHUFA. Otherwise a message is shown, and nothing
                    // is added or sent.
                    if ((!isConditionNew) && (conditionInfo.tjStatus != GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA))
                    {
                        string msg = "";
                        msg = GlobalFunctions.getTxtByKey("Msg_Title_200012");
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128"), msg);
                        return;
                    }

                    newRecord.userId = req2.userId;
                    newRecord.tjLocalNo = req2.tjLocalNo;
                    newRecord.accountNo = req2.accountNo;
                    newRecord.contractName = stock.name;
                    newRecord.contractNo = req2.contractNo;
                    newRecord.exchangeNo = req2.exchangeNo;
                    newRecord.frontId = req2.frontId;

                    // Stop fields are copied only when the stop part was built. The record stores
                    // display forms, such as combo text and names from codes, rather than the
                    // codes sent in the request.
                    if (!GlobalFunctions.isNull(req2.localNo))
                    {
                        newRecord.buySale = GlobalFunctions.getBuySaleByCode(req2.buySale);
                        newRecord.closeFlag = comboBox_closeFlag_1.Text;
                        newRecord.isPermanent = comboBox_ValidDate_StopPL_1.Text;
                        newRecord.localNo = req2.localNo;
                        newRecord.orderQuantity = req2.orderQuantity;
                        newRecord.orderType = GlobalFunctions.getOrderTypeByCd(req2.orderType);
                        newRecord.status = GlobalFunctions.getYingSunSetStatusNameByCode(req2.status);
                        newRecord.stopLossDot = req2.stopLossDot;
                        newRecord.stopLossPrice = req2.stopLossPrice;
                        newRecord.stopProfitDot = req2.stopProfitDot;
                        newRecord.stopProfitPrice = req2.stopProfitPrice;
                        newRecord.triggerType = comboBox_triggerType_1.Text;
                        newRecord.zhisunSet = stopLossSetString;
                        newRecord.pingcangSet = stopProfitSetString;
                    }


                    // The direction code is stored on the record as its buy/sell name for display.
                    newRecord.tjOrderDirect = GlobalFunctions.getBuySaleByCode(req2.tjOrderDirect);
                    newRecord.tjOrderPrice = req2.tjOrderPrice;

                    // The display text of the order price is rounded to moneyDotLength decimals,
                    // for the same contract as the stop prices.
                    newRecord.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(newRecord.tjOrderPrice.ToString(), moneyDotLength);

                    newRecord.tjOrderQuentity = req2.tjOrderQuentity;
                    newRecord.tjOrderType = GlobalFunctions.getOrderTypeByCd(req2.tjOrderType);
                    newRecord.tjOrderValidate = comboBox_ValidDate_TradeFutures_2.Text;
                    // The local record always starts in the WEICHUFA status, whatever tjStatus the
                    // request carries.
                    newRecord.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;

                    if (comboBox_condition_trigger_type_0.SelectedIndex == 0)
                    {
                        newRecord.tjTriggerConditionType = "1";
                        newRecord.tjTriggerCompare = comboBox_compare.Text;
                        newRecord.tjTriggerMethod = comboBox_triggerMethod_1.Text;
                        newRecord.tjTriggerPrice = req2.tjTriggerPrice;
                        newRecord.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(newRecord.tjTriggerPrice.ToString(), moneyDotLength);
                        // The condition text joins the method, the comparison and the formatted
                        // price, for example method text + ">=" + "98.50".
                        newRecord.tjTriggerCondition = newRecord.tjTriggerMethod + newRecord.tjTriggerCompare + newRecord.tjTriggerPriceDisplay;
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 1)
                    {
                        newRecord.tjTriggerConditionType = "2";
                        newRecord.tjTime = dateTimePickerTriggerTime.Text;
                        // A time-only trigger uses a localized prefix followed by the parsed
                        // time's default ToString form, not the picker's text.
                        newRecord.tjTriggerCondition = GlobalFunctions.getTxtByKey("Msg_Content_100845") + req2.tjTriggerTime.ToString();
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 2)
                    {
                        newRecord.tjTriggerConditionType = "3";
                        newRecord.tjTriggerCompare = comboBox_compare.Text;
                        newRecord.tjTriggerMethod = comboBox_triggerMethod_1.Text;
                        newRecord.tjTriggerPrice = req2.tjTriggerPrice;
                        newRecord.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(newRecord.tjTriggerPrice.ToString(), moneyDotLength);
                        newRecord.tjTime = dateTimePickerTriggerTime.Text;
                        // The combined trigger joins the price text, a localized connector and the
                        // picker's time text.
                        newRecord.tjTriggerCondition = newRecord.tjTriggerMethod + newRecord.tjTriggerCompare + newRecord.tjTriggerPriceDisplay
                            + GlobalFunctions.getTxtByKey("Msg_Content_100846") + newRecord.tjTime;
                    }
                    
                    //交易方向
                    if (newRecord.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                    {
                        // A limit order text includes the formatted order price. Other order types
                        // omit the price.
                        newRecord.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_Limit"),
                            newRecord.tjOrderType, newRecord.tjOrderPriceDisplay, orderBuySale, newRecord.tjOrderQuentity);
                    }
                    else
                    {
                        newRecord.tjTriggerOrder = string.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_NotLimit"),
                            newRecord.tjOrderType, orderBuySale, newRecord.tjOrderQuentity);
                    }

                    // The confirmation lists the trigger, the order and the contract, then the
                    // validity. The stop section follows only when a stop part exists, and fixed
                    // closing lines end the message.
                    string msgToConfirm = GlobalFunctions.getTxtByKey("Msg_Content_100181") + "\r\n";
                    msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100182", new string[]{newRecord.tjTriggerCondition, newRecord.tjTriggerOrder, stock.name}) + "\r\n";
                    msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100183", new string[] { comboBox_ValidDate_TradeFutures_2.Text }) + "\r\n\r\n";

                    // Each stop leg shows either its text followed by the close flag text, or a
                    // localized "not set" line.
                    if (!GlobalFunctions.isNull(req2.localNo))
                    {
                        string closeFlag = comboBox_closeFlag_1.Text;
                        msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100184") + "\r\n";
                        if (!GlobalFunctions.isNull(newRecord.zhisunSet))
                        {                            
                            msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100110") + "\r\n";
                            msgToConfirm = msgToConfirm + "      " + newRecord.zhisunSet + "\r\n";
                            msgToConfirm = msgToConfirm + "      " + closeFlag + "\r\n\r\n";
                        }
                        else
                        {
                            msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100120") + "\r\n";
                            msgToConfirm = msgToConfirm + "\r\n";
                        }
                        if (!GlobalFunctions.isNull(newRecord.pingcangSet))
                        {
                            msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100121") + "\r\n";
                            msgToConfirm = msgToConfirm + "      " + newRecord.pingcangSet + "\r\n";
                            msgToConfirm = msgToConfirm + "      " + closeFlag + "\r\n\r\n";
                        }
                        else
                        {
                            msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100122") + "\r\n";
                            msgToConfirm = msgToConfirm + "\r\n";
                        }

                        // The stop part's own validity comes from comboBox_ValidDate_StopPL_1,
                        // which is separate from the condition order's validity.
                        msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100126", new string[] { comboBox_ValidDate_StopPL_1.Text }) + "\r\n\r\n";
                    }

                    msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100185") + "\r\n";
                    msgToConfirm = msgToConfirm + GlobalFunctions.getTxtByKey("Msg_Content_100336") + "\r\n\r\n";

                    msgToConfirm += GlobalFunctions.getTxtByKey("Msg_Content_100335");

                    // Cancel enables the button again and returns, so nothing is added to the list
                    // and no event is raised.
                    if (MessageBox.Show(msgToConfirm, GlobalFunctions.getTxtByKey("Msg_Title_200015"),
                              System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk,
                              System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    {
                        button_set.Enabled = true;
                        return;
                    }

                    if (isConditionNew)
                    {
                        // Only new conditions are added, inserted at index 0 so the newest comes
                        // first. The list is locked because it is a shared global.
                        lock (GlobalValues.conditionDataList)
                        {
                            GlobalValues.conditionDataList.Insert(0,newRecord);
                        }
                    }

                    #region 发出通知
                    // The form does not send the request itself. Listeners of TriggerEvent receive
                    // req under InfoType.ConditionSet_Send_Message_Set and handle it.
                    InfoData info = new InfoData();
                    info.Info = req;
                    info.InfoType = InfoType.ConditionSet_Send_Message_Set;
                    TriggerEvent(this, new InfoEvent(info));
                    #endregion
                }
                
                // Reached after a send, and also when checkData fails, so the button becomes
                // usable again on both paths.
                button_set.Enabled = true;
            }
            catch (Exception ex)
            {
                // The error is only logged. No message is shown to the user.
                GlobalFunctions.logException(ex);
                button_set.Enabled = true;
            }
        }
        #endregion       

        #region
        /// <summary>
        /// 复制条件单
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ConditionOrderInfo cloneConditionSetInfo(ConditionOrderInfo info)
        {
            // The copy is created before the try, so a caller always gets an object back. If info
            // is null, the exception is logged and an empty ConditionOrderInfo is returned.
            ConditionOrderInfo orderSetInfo = new ConditionOrderInfo();
            try
            {
                // The copy is shallow and assigns each value or reference as it stands.
                // isPermanent, tjTriggerConditionType and tjTime, which button_set_Click sets, are
                // not among the copied fields, so the copy keeps their defaults.
                orderSetInfo.buySale = info.buySale;
                orderSetInfo.contractName = info.contractName;
                orderSetInfo.contractNo = info.contractNo;
                orderSetInfo.dataBackColor = info.dataBackColor;
                orderSetInfo.dataFontColor = info.dataFontColor;
                orderSetInfo.exchangeNo = info.exchangeNo;
                orderSetInfo.headerBackColor = info.headerBackColor;
                orderSetInfo.headerFontColor = info.headerFontColor;
                orderSetInfo.localNo = info.localNo;
                orderSetInfo.orderQuantity = info.orderQuantity;
                orderSetInfo.status = info.status;
                orderSetInfo.stopLossDot = info.stopLossDot;
                orderSetInfo.stopLossPrice = info.stopLossPrice;
                orderSetInfo.stopProfitDot = info.stopProfitDot;
                orderSetInfo.stopProfitPrice = info.stopProfitPrice;
                orderSetInfo.triggerType = info.triggerType;
                orderSetInfo.userId = info.userId;
                orderSetInfo.yingsunNo = info.yingsunNo;
                orderSetInfo.closeFlag = info.closeFlag;
                orderSetInfo.accountNo = info.accountNo;
                orderSetInfo.cellFontColor = info.cellFontColor;
                orderSetInfo.frontId = info.frontId;
                orderSetInfo.stopLossOrderPrice = info.stopLossOrderPrice;
                orderSetInfo.orderType = info.orderType;
                orderSetInfo.stopProfitOrderPrice = info.stopProfitOrderPrice;
                orderSetInfo.pingcangSet = info.pingcangSet;

                // The condition-specific tj fields follow, including tjSequence and tjStatus,
                // which button_set_Click relies on to find a record and to allow edits.
                orderSetInfo.tjLocalNo = info.tjLocalNo;
                orderSetInfo.tjOrderDirect = info.tjOrderDirect;
                orderSetInfo.tjOrderPrice = info.tjOrderPrice;
                orderSetInfo.tjOrderPriceDisplay = info.tjOrderPriceDisplay;
                orderSetInfo.tjOrderQuentity = info.tjOrderQuentity;
                orderSetInfo.tjOrderType = info.tjOrderType;
                orderSetInfo.tjOrderValidate = info.tjOrderValidate;
                orderSetInfo.tjSequence = info.tjSequence;
                orderSetInfo.tjStatus = info.tjStatus;
                orderSetInfo.tjTriggerCompare = info.tjTriggerCompare;
                orderSetInfo.tjTriggerCondition = info.tjTriggerCondition;
                orderSetInfo.tjTriggerMethod = info.tjTriggerMethod;
                orderSetInfo.tjTriggerOrder = info.tjTriggerOrder;
                orderSetInfo.tjTriggerPrice = info.tjTriggerPrice;
                orderSetInfo.tjTriggerPriceDisplay = info.tjTriggerPriceDisplay;
                orderSetInfo.yingsunTriggerCondition = info.yingsunTriggerCondition;
                orderSetInfo.zhisunSet = info.zhisunSet;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return orderSetInfo;
        }
        #endregion

        #region
        /// <summary>
        /// 清除数据
        /// </summary>
        public void clearData()
        {
            try
            {
                // Every input goes back to its default. The stop-part order type and close flag
                // default to index 1, while the other combos default to index 0.
                textBox_conditionPrice.Text = "";
                comboBox_direct_condition.SelectedIndex = 0;
                comboBox_condition_trigger_type_0.SelectedIndex = 0;
                comboBox_triggerMethod_1.SelectedIndex = 0;
                comboBox_OrderType_TradeFutures_2.SelectedIndex = 0;
                textBox_orderPrice.Text = "";
                textBox_orderNumber.Text = "";

                comboBox_ValidDate_TradeFutures_2.SelectedIndex = 0;
                comboBox_triggerType_1.SelectedIndex = 0;
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 1;
                comboBox_ValidDate_StopPL_1.SelectedIndex = 0;
                comboBox_closeFlag_1.SelectedIndex = 1;

                textBox_orderQuantity.Text = "";
                textBox_stopLossDot.Text = "";
                textBox_stopLossPrice.Text = "";
                textBox_stopProfitDot.Text = "";
                textBox_stopProfitPrice.Text = "";

                // Puts the Set button's caption back to its default localized text.
                button_set.Text = GlobalFunctions.getTxtByKey("panel11_button_set");

                label_msg.Text = "";

                // An empty currentConditionNo makes the next Set click treat the input as a new
                // condition.
                currentConditionNo = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_clear_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体清除按钮操作");
                // Clearing is left entirely to clearData. This handler only adds the operation log
                // entry.
                clearData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体关闭按钮操作");

                // Close runs the form's normal closing sequence. An exception raised there is
                // logged, and the form stays open.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
