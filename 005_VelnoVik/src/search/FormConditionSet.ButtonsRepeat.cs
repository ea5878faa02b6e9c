/*
 * Handles the buttons of the condition-order settings form. The set button validates the form with
 * checkData, reads its controls into a ConditionReqInfo request and a ConditionOrderInfo display
 * row, and asks the user to confirm. Only after confirmation does it raise an InfoEvent carrying
 * the serialized request. Whether it creates or modifies depends on the form field
 * currentConditionNo: empty means a new order numbered from counters in GlobalValues, otherwise
 * numbers are reused from the matching entry in GlobalValues.conditionDataList. New rows go to the
 * front of that shared list under a lock, and clearData resets the controls and empties
 * currentConditionNo so the next set creates a new order.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using System.Linq;
using ComboboxInfo = BaseLib.Bean.ComboboxInfo;
using ZiJinInfo = BaseLib.Bean.ZiJinInfo;

namespace VelnoVik.search
{
    public partial class FormConditionSet : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
       #region 条件单设置逻辑

        /// <summary>
        /// Builds the request and the display row from the current controls in a fixed order. First
        /// it checks data, account and direction, then the trigger and the optional stop block,
        /// then serializes the request. After that it checks the existing status, fills the display
        /// row, shows a confirmation, inserts the row if the order is new, and raises the event.
        /// Any exception goes to the catch at the end, which logs it and re-enables the button.
        /// </summary>
        private void button_set_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体除设置钮操作");
                // Cleared before checkData so a message from an earlier attempt does not stay on
                // screen. Nothing below runs unless checkData returns true.
                label_msg.Text = "";
                if (checkData())
                {
                    // 请求设置条件单
                    CommonClassLib.UseContract fcontract = GlobalFunctions.getContractInfoByStockInfo(stock);
                    // Used later to format the stop order prices, the order price and the trigger
                    // price for display, so they all share the contract's decimal length.
                    int priceDotLength = GlobalFunctions.getMoneyDotLength(fcontract);
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.ConditionSet;
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);

                    // Without a ZiJinInfo for the stock there is no account number for the
                    // request, so the method shows a message naming the stock's currency and
                    // returns. At that point no counter has been advanced and nothing has been
                    // built.
                    if (zijin == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[]{stock.currencyNo}));
                        return;
                    }
                    // The outer NetInfo carries the current user, while rinfo.accountNo is filled
                    // from zijin further down.
                    info.accountNo = GlobalValues.CurrentUserFutures;
                    bool isInsert = true;

                    // FirstOrDefault yields null when no entry has this tjSequence. cInfo is only
                    // read on the modify path, where it supplies tjLocalNo, localNo and tjStatus.
                    BaseLib.bean.ConditionOrderInfo cInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == currentConditionNo);
                    
                      // A non-empty currentConditionNo marks an edit of an existing order.
                      // clearData sets it back to empty, which makes the next set an insert.
                      if (currentConditionNo != "")
                        {
                            isInsert = false;
                        }
                    
                    // The request keeps codes and values taken from the combo box items, while
                    // setInfo2 further down keeps the display texts of the same controls.
                    ConditionReqInfo rinfo = new ConditionReqInfo();
                    rinfo.traceFlag = "0";
                    rinfo.tjSequence = currentConditionNo;
                    rinfo.tjStatus = "1";
                    if (isInsert)
                    {
                        // The shared counter is advanced before use, so each new order gets the
                        // next number. For example, a counter of 7 becomes 8 and tjLocalNo becomes
                        // CONDITION_ORDER_LOCALNO_START followed by "8".
                        GlobalValues.maxConditionLocalNo++;
                        rinfo.tjLocalNo = GlobalConstants.CONDITION_ORDER_LOCALNO_START + GlobalValues.maxConditionLocalNo.ToString();
                    }
                    else
                    {
                        // On modify the existing local number is kept, so the request refers to
                        // the same order as the list entry.
                        rinfo.tjLocalNo = cInfo.tjLocalNo;
                    }
                    rinfo.accountNo = zijin.accountNo;
                    string currencyName = stock.currencyName;
                    string buySale = "";
                    string pingCangbuySale = "";
                    // Index 0 sends direction code "1" and uses BUY for the order text.
                    // pingCangbuySale takes the opposite side, and that side appears in the
                    // stop-loss and stop-profit descriptions.
                    if (comboBox_direct_condition.SelectedIndex == 0)
                    {
                        rinfo.tjOrderDirect = "1";
                        buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        pingCangbuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        rinfo.tjOrderDirect = "2";
                        buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        pingCangbuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    // Order price and quantity are parsed from the text boxes by PaseDecimal and
                    // PaseInt.
                    rinfo.tjOrderPrice = GlobalFunctions.PaseDecimal(textBox_orderPrice.Text);
                    rinfo.tjOrderQuentity = GlobalFunctions.PaseInt(textBox_orderNumber.Text);
                    // If SelectedItem is not a ComboboxInfo, the as cast gives null and reading
                    // value throws, which the outer catch logs.
                    rinfo.tjOrderType = (comboBox_OrderType_TradeFutures_2.SelectedItem as ComboboxInfo).value;
                    rinfo.tjOrderValidate = (comboBox_ValidDate_TradeFutures_2.SelectedItem as ComboboxInfo).value;
                    // Index 0 is a price trigger and sends code "1" with compare, method and
                    // price. Index 1 is a time trigger and sends "2" with the time only. Index 2
                    // sends "3" with both. Any other index leaves all trigger fields unset.
                    if (comboBox_condition_trigger_type_0.SelectedIndex == 0)
                    {
                        rinfo.tjTriggerCondition = "1";
                        rinfo.tjTriggerCompare = (comboBox_compare.SelectedItem as ComboboxInfo).value;
                        rinfo.tjTriggerMethod = (comboBox_triggerMethod_1.SelectedItem as ComboboxInfo).value;
                        rinfo.tjTriggerPrice = GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text);
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 1)
                    {
                        rinfo.tjTriggerCondition = "2";
                        // DateTime.Parse throws on text it cannot read, and the outer catch
                        // handles that.
                        rinfo.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 2)
                    {
                        rinfo.tjTriggerCondition = "3";
                        rinfo.tjTriggerCompare = (comboBox_compare.SelectedItem as ComboboxInfo).value;
                        rinfo.tjTriggerMethod = (comboBox_triggerMethod_1.SelectedItem as ComboboxInfo).value;
                        rinfo.tjTriggerPrice = GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text);
                        rinfo.tjTriggerTime = DateTime.Parse(dateTimePickerTriggerTime.Text);
                    }
                    rinfo.userId = GlobalValues.CurrentUserFutures;
                    rinfo.contractNo = fcontract.code;
                    rinfo.exchangeNo = fcontract.FExchangeNo;
                    string stopLossParamSetStr = "";
                    string stopProfitParamSetStr = "";
                    string orderType0 = "";
                    // The stop block runs only when a stop-loss or stop-profit price is entered.
                    // Dot values on their own do not enable it.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) || !GlobalFunctions.isNull(textBox_stopProfitPrice.Text)) // 设置了止损或止盈参数
                    {
                        // buySale copies the direction code of the condition order, so the stop
                        // calculations below follow the same side.
                        rinfo.triggerType = (comboBox_triggerType_1.SelectedItem as ComboboxInfo).value;
                        rinfo.yingsunNo = "";
                        rinfo.buySale = rinfo.tjOrderDirect;
                        rinfo.closeFlag = (comboBox_closeFlag_1.SelectedItem as ComboboxInfo).value;
                        rinfo.isPermanent = (comboBox_ValidDate_StopPL_1.SelectedItem as ComboboxInfo).value;
                        // A new order takes the next stop counter value. On modify the existing
                        // localNo is kept if it is present, and a fresh number is drawn only when
                        // the existing entry had none.
                        if (isInsert)
                        {
                            GlobalValues.maxYingSunLocalNo++;
                            rinfo.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                        }
                        else
                        {
          
                            if (!GlobalFunctions.isNull(cInfo.localNo))
                            {
                                rinfo.localNo = cInfo.localNo;
                            }
                            else
                            {
                                GlobalValues.maxYingSunLocalNo++;
                                rinfo.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                            }
                        }
                        // Quantity is stored as text here, unlike tjOrderQuentity, which was
                        // parsed to an int.
                        rinfo.orderQuantity = textBox_orderQuantity.Text;
                        rinfo.orderType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                        // orderType0 is the name for the selected code. It is compared with
                        // TRADE_ORDERTYPE_LIMIT to choose the limit or non-limit text template.
                        orderType0 = GlobalFunctions.getOrderTypeByCd(rinfo.orderType);
                        rinfo.status = "";
                        rinfo.stopLossDot = textBox_stopLossDot.Text;
                        rinfo.stopLossPrice = textBox_stopLossPrice.Text;
                        rinfo.stopProfitDot = textBox_stopProfitDot.Text;
                        rinfo.stopProfitPrice = textBox_stopProfitPrice.Text;
                        string triggerTypeStr = "";
                        // Codes "1" to "3" map to resource texts. Any other code leaves
                        // triggerTypeStr empty in the descriptions.
                        if (rinfo.triggerType == "1")
                        {
                            triggerTypeStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1", null);
                        }
                        else if (rinfo.triggerType == "2")
                        {
                            triggerTypeStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2", null);
                        }
                        else if (rinfo.triggerType == "3")
                        {
                            triggerTypeStr = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3", null);
                        }
                        string triggerCompareL = "";
                        string triggerCompareP = "";
                        decimal stopLossPrice0 = 0;
                        decimal stopProfitPrice0 = 0;
                        StockInfo stockInfo = stock;
                        // Starts with the stock-wide tick size. Inside the branches it is replaced
                        // with the price-specific value only when stockInfo is not null.
                        string minPriceChange = GlobalFunctions.getMinPriceChange(stockInfo);
                        // On the buy side the loss comparison is "<=" and the profit comparison is
                        // ">=". Each entered price is then shifted down by its dot count times the
                        // tick size.
                        if (GlobalFunctions.getBuySaleByCode(rinfo.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            triggerCompareL = "<=";
                            triggerCompareP = ">=";
                            if (!GlobalFunctions.isNull(rinfo.stopLossPrice))
                            {
                                stopLossPrice0 = GlobalFunctions.PaseDecimal(rinfo.stopLossPrice);
                                if (!GlobalFunctions.isNull(rinfo.stopLossDot))
                                {
                                    if (stockInfo != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(rinfo.stopLossPrice, stockInfo, true);
                                    }
                                    // Worked example, ignoring the real/display price conversions:
                                    // a stop-loss price of 100, a dot value of 4 and a tick of 0.5
                                    // give 100 - 4 * 0.5 = 98. With no dot value the entered price
                                    // is used unchanged.
                                    stopLossPrice0 = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(fcontract, stopLossPrice0) - GlobalFunctions.getRealPrice(fcontract, GlobalFunctions.PaseDecimal(rinfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                            if (!GlobalFunctions.isNull(rinfo.stopProfitPrice))
                            {
                                stopProfitPrice0 = GlobalFunctions.PaseDecimal(rinfo.stopProfitPrice);
                                if (!GlobalFunctions.isNull(rinfo.stopProfitDot))
                                {
                                    if (stockInfo != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(rinfo.stopProfitPrice, stockInfo, true);
                                    }
                                    stopProfitPrice0 = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(fcontract, stopProfitPrice0) - GlobalFunctions.getRealPrice(fcontract, GlobalFunctions.PaseDecimal(rinfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                        }
                        else
                        {
                            // On the sell side the comparisons are reversed, and each price is
                            // shifted up by its dot count times the tick size. With the same
                            // numbers as the buy example, 100 + 4 * 0.5 = 102.
                            triggerCompareL = ">=";
                            triggerCompareP = "<=";
                            if (!GlobalFunctions.isNull(rinfo.stopLossPrice))
                            {
                                stopLossPrice0 = GlobalFunctions.PaseDecimal(rinfo.stopLossPrice);
                                if (!GlobalFunctions.isNull(rinfo.stopLossDot))
                                {
                                    if (stockInfo != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(rinfo.stopLossPrice, stockInfo, true);
                                    }
                                    stopLossPrice0 = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(fcontract, stopLossPrice0) + GlobalFunctions.getRealPrice(fcontract, GlobalFunctions.PaseDecimal(rinfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                            if (!GlobalFunctions.isNull(rinfo.stopProfitPrice))
                            {
                                stopProfitPrice0 = GlobalFunctions.PaseDecimal(rinfo.stopProfitPrice);
                                if (!GlobalFunctions.isNull(rinfo.stopProfitDot))
                                {
                                    if (stockInfo != null)
                                    {
                                        minPriceChange = GlobalFunctions.getMinPriceChange(rinfo.stopProfitPrice, stockInfo, true);
                                    }
                                    stopProfitPrice0 = GlobalFunctions.getDisplayPrice(stockInfo, GlobalFunctions.getRealPrice(fcontract, stopProfitPrice0) + GlobalFunctions.getRealPrice(fcontract, GlobalFunctions.PaseDecimal(rinfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));
                                }
                            }
                        }
                        // Both order prices pass through getFormatMoney with the contract's
                        // decimal length and are parsed back. A price that was not entered keeps
                        // its initial 0.
                        rinfo.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopLossPrice0.ToString(), priceDotLength));
                        rinfo.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopProfitPrice0.ToString(), priceDotLength));
                        // Each description is a base template with trigger text, comparison, price
                        // and currency. It is followed by the limit template, which includes the
                        // computed order price, or the non-limit template, which leaves it out. An
                        // empty stop price leaves its string empty.
                        if (!GlobalFunctions.isNull(rinfo.stopLossPrice))
                        {
                            stopLossParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base", null), triggerTypeStr, triggerCompareL, rinfo.stopLossPrice, currencyName);
                            if (orderType0 == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                            {
                                stopLossParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit", null), orderType0, rinfo.stopLossOrderPrice, pingCangbuySale, rinfo.orderQuantity);
                            }
                            else
                            {
                                stopLossParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit", null), orderType0, pingCangbuySale, rinfo.orderQuantity);
                            }                          
                        }
                        if (!GlobalFunctions.isNull(rinfo.stopProfitPrice))
                        {
                            stopProfitParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Base", null), triggerTypeStr, triggerCompareP, rinfo.stopProfitPrice, currencyName);
                            if (orderType0 == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                            {
                                stopProfitParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_Limit", null), orderType0, rinfo.stopProfitOrderPrice, pingCangbuySale, rinfo.orderQuantity);
                            }
                            else
                            {
                                stopProfitParamSetStr += String.Format(GlobalFunctions.getTxtByKey("ConditionSet_StopLossProfit_NotLimit", null), orderType0, pingCangbuySale, rinfo.orderQuantity);
                            }
                        }
                    }               
                    // The request is serialized here, before setInfo2 is built, so anything set on
                    // setInfo2 afterwards does not change what is sent.
                    info.infoT = (rinfo as NetParent).MyToString();
                    BaseLib.bean.ConditionOrderInfo setInfo2 = null;
                    if (isInsert)
                    {
                        setInfo2 = new BaseLib.bean.ConditionOrderInfo() ;
                    }
                    else
                    {

                        setInfo2 = new BaseLib.bean.ConditionOrderInfo();
                    }
                    // An existing order can be changed only while its status is
                    // CONDITION_ORDER_STATUS_WEICHUFA. Otherwise a message is shown and the method
                    // returns before the confirmation, so nothing is sent or inserted.
                    if (( !isInsert) && (cInfo.tjStatus != GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA))
                    {
                        String sTitle = "";
                        sTitle = GlobalFunctions.getTxtByKey("Msg_Title_200012", null);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128", null), sTitle);
                        return;
                    }

                    // setInfo2 is the row kept in the list. It stores names and display texts, for
                    // example combo box Text and the results of getBuySaleByCode and
                    // getOrderTypeByCd, rather than the raw codes in rinfo.
                    setInfo2.userId = rinfo.userId;
                    setInfo2.tjLocalNo = rinfo.tjLocalNo;
                    setInfo2.accountNo = rinfo.accountNo;
                    setInfo2.contractName = stock.name;
                    setInfo2.contractNo = rinfo.contractNo;
                    setInfo2.exchangeNo = rinfo.exchangeNo;
                    setInfo2.frontId = rinfo.frontId;
                    // rinfo.localNo is set only inside the stop block, so this test copies stop
                    // fields only when stop parameters were entered.
                    if (!GlobalFunctions.isNull(rinfo.localNo))
                    {
                        setInfo2.buySale = GlobalFunctions.getBuySaleByCode(rinfo.buySale);
                        setInfo2.closeFlag = comboBox_closeFlag_1.Text;
                        setInfo2.isPermanent = comboBox_ValidDate_StopPL_1.Text;
                        setInfo2.localNo = rinfo.localNo;
                        setInfo2.orderQuantity = rinfo.orderQuantity;
                        setInfo2.orderType = GlobalFunctions.getOrderTypeByCd(rinfo.orderType);
                        setInfo2.status = GlobalFunctions.getYingSunSetStatusNameByCode(rinfo.status);
                        setInfo2.stopLossDot = rinfo.stopLossDot;
                        setInfo2.stopLossPrice = rinfo.stopLossPrice;
                        setInfo2.stopProfitDot = rinfo.stopProfitDot;
                        setInfo2.stopProfitPrice = rinfo.stopProfitPrice;
                        setInfo2.triggerType = comboBox_triggerType_1.Text;
                        setInfo2.zhisunSet = stopLossParamSetStr;
                        setInfo2.pingcangSet = stopProfitParamSetStr;
                    }
                    setInfo2.tjOrderDirect = GlobalFunctions.getBuySaleByCode(rinfo.tjOrderDirect);
                    setInfo2.tjOrderPrice = rinfo.tjOrderPrice;
                    // The display copy of the price uses the same decimal length as the stop
                    // prices above.
                    setInfo2.tjOrderPriceDisplay = GlobalFunctions.getFormatMoney(setInfo2.tjOrderPrice.ToString(), priceDotLength);
                    setInfo2.tjOrderQuentity = rinfo.tjOrderQuentity;
                    setInfo2.tjOrderType = GlobalFunctions.getOrderTypeByCd(rinfo.tjOrderType);
                    setInfo2.tjOrderValidate = comboBox_ValidDate_TradeFutures_2.Text;
                    // The stored row always starts as CONDITION_ORDER_STATUS_WEICHUFA, the status
                    // that the modify check above requires.
                    setInfo2.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                    if (comboBox_condition_trigger_type_0.SelectedIndex == 0)
                    {
                        setInfo2.tjTriggerConditionType = "1";
                        setInfo2.tjTriggerCompare = comboBox_compare.Text;
                        setInfo2.tjTriggerMethod = comboBox_triggerMethod_1.Text;
                        setInfo2.tjTriggerPrice = rinfo.tjTriggerPrice;
                        setInfo2.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(setInfo2.tjTriggerPrice.ToString(), priceDotLength);
                        // The condition text is method, comparison and price joined together. For
                        // example, method text, ">=" and "1234.50" are concatenated with no
                        // separators added here.
                        setInfo2.tjTriggerCondition = setInfo2.tjTriggerMethod + setInfo2.tjTriggerCompare + setInfo2.tjTriggerPriceDisplay;
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 1)
                    {
                        setInfo2.tjTriggerConditionType = "2";
                        setInfo2.tjTriggerCondition = rinfo.tjTriggerTime.ToString();
                    }
                    else if (comboBox_condition_trigger_type_0.SelectedIndex == 2)
                    {
                        setInfo2.tjTriggerConditionType = "3";
                        setInfo2.tjTriggerCompare = comboBox_compare.Text;
                        setInfo2.tjTriggerMethod = comboBox_triggerMethod_1.Text;
                        setInfo2.tjTriggerPrice = rinfo.tjTriggerPrice;
                        setInfo2.tjTriggerPriceDisplay = GlobalFunctions.getFormatMoney(setInfo2.tjTriggerPrice.ToString(), priceDotLength);
                        setInfo2.tjTime = dateTimePickerTriggerTime.Text;
                        // The combined type appends a resource text and the picker's time text to
                        // the price condition.
                        setInfo2.tjTriggerCondition = setInfo2.tjTriggerMethod + setInfo2.tjTriggerCompare + setInfo2.tjTriggerPriceDisplay + GlobalFunctions.getTxtByKey("Msg_Content_100846", null) + setInfo2.tjTime;
                    }
                    // The limit template includes the order price. The non-limit template omits it
                    // and only names type, side and quantity.
                    if (setInfo2.tjOrderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                    {
                        setInfo2.tjTriggerOrder = String.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_Limit", null), setInfo2.tjOrderType,
                            setInfo2.tjOrderPriceDisplay, buySale, setInfo2.tjOrderQuentity);
                    }
                    else
                    {
                        setInfo2.tjTriggerOrder = String.Format(GlobalFunctions.getTxtByKey("ConditionSet_TriggerOrder_NotLimit",null),setInfo2.tjOrderType,
                            buySale, setInfo2.tjOrderQuentity);
                    }

                    // The confirmation lists the condition, the triggered order and the stock,
                    // then the validity. The stop section is added only when stop parameters were
                    // set, and fixed notice texts follow it.
                    string msgStr = GlobalFunctions.getTxtByKey("Msg_Content_100181", null)+"\r\n";
                    msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100182",new string[]{setInfo2.tjTriggerCondition,setInfo2.tjTriggerOrder,stock.name})+"\r\n"; 
                    msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100183", new string[] { comboBox_ValidDate_TradeFutures_2.Text }) + "\r\n\r\n";
                    if (!GlobalFunctions.isNull(rinfo.localNo))
                    {
                        string closeFlag = comboBox_closeFlag_1.Text;
                        msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100184", null)+"\r\n";

                        // Each stop line is followed by the close-flag text. An empty description
                        // is replaced by a resource text.
                        if (!GlobalFunctions.isNull(setInfo2.zhisunSet))
                        {
                            msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100110", null) +"\r\n";
                            msgStr += "      " + setInfo2.zhisunSet + "\r\n";
                            msgStr += "      " +closeFlag+"\r\n\r\n";
                        }
                        else
                        {
                            msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100120", null)+"\r\n\r\n";
                        }
                        if (!GlobalFunctions.isNull(setInfo2.pingcangSet))
                        {
                            msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100121", null)+ "\r\n";
                            msgStr += "      " + setInfo2.pingcangSet +"\r\n";
                            msgStr += "      "+ closeFlag+"\r\n\r\n";
                        }
                        else
                        {
                            msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100122", null)+"\r\n\r\n";
                        }
                        msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100126",new string[]{comboBox_ValidDate_StopPL_1.Text})+"\r\n\r\n";
                    }
                    msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100185", null)+"\r\n";
                    msgStr += GlobalFunctions.getTxtByKey("Msg_Content_100336", null)+"\r\n\r\n";
                    msgStr+=GlobalFunctions.getTxtByKey("Msg_Content_100335", null);
                    // Cancel re-enables the button and returns, so the row is not inserted and no
                    // event is raised, even though counters may already have advanced.
                    if (MessageBox.Show(msgStr, GlobalFunctions.getTxtByKey("Msg_Title_200015", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    {
                        button_set.Enabled = true;
                        return;
                    }
                    if(isInsert){
                        // conditionDataList is a shared global list, so the insert is done under a
                        // lock on it. Index 0 puts the newest order first. On the modify path this
                        // method leaves the list unchanged.
                        lock (BaseLib.GlobalValues.conditionDataList)
                        {
                            BaseLib.GlobalValues.conditionDataList.Insert(0, setInfo2);
                        }
                              
                    }
          
                    // The serialized request is wrapped in InfoData and passed on through
                    // ZDBaseForm.TriggerEvent with this form as the sender.
                    InfoData infoData = new InfoData();
                    infoData.Info = info;
                    infoData.InfoType = 1127;
                    ZDBaseForm.TriggerEvent(this, new InfoEvent(infoData));
                }
                button_set.Enabled = true;
            }
            catch (System.Exception ex)
            {
                // Failures are only logged, with no message to the user. The button is re-enabled
                // so the user can try again.
                GlobalFunctions.logException(ex);
                button_set.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the listed properties one by one into a new instance. If info is null or a
        /// property access throws, the exception is logged and the new object is returned with only
        /// the fields copied so far.
        /// </summary>
        public BaseLib.bean.ConditionOrderInfo cloneConditionSetInfo(BaseLib.bean.ConditionOrderInfo info)
        {
            BaseLib.bean.ConditionOrderInfo setInfo = new BaseLib.bean.ConditionOrderInfo();
            try
            {
                setInfo.buySale = info.buySale;
                setInfo.contractName = info.contractName;
                setInfo.contractNo = info.contractNo;
                setInfo.dataBackColor = info.dataBackColor;
                setInfo.dataFontColor = info.dataFontColor;
                setInfo.exchangeNo = info.exchangeNo;
                setInfo.headerBackColor = info.headerBackColor;
                setInfo.headerFontColor = info.headerFontColor;
                setInfo.localNo = info.localNo;
                setInfo.orderQuantity = info.orderQuantity;
                setInfo.status = info.status;
                setInfo.stopLossDot = info.stopLossDot;
                setInfo.stopLossPrice = info.stopLossPrice;
                setInfo.stopProfitDot = info.stopProfitDot;
                setInfo.stopProfitPrice = info.stopProfitPrice;
                setInfo.triggerType = info.triggerType;
                setInfo.userId = info.userId;
                setInfo.yingsunNo = info.yingsunNo;
                setInfo.closeFlag = info.closeFlag;
                setInfo.accountNo = info.accountNo;
                setInfo.cellFontColor = info.cellFontColor;
                setInfo.frontId = info.frontId;
                setInfo.stopLossOrderPrice = info.stopLossOrderPrice;
                setInfo.orderType = info.orderType;
                setInfo.stopProfitOrderPrice = info.stopProfitOrderPrice;
                setInfo.pingcangSet = info.pingcangSet;
                setInfo.tjLocalNo = info.tjLocalNo;
                setInfo.tjOrderDirect = info.tjOrderDirect;
                setInfo.tjOrderPrice = info.tjOrderPrice;
                setInfo.tjOrderPriceDisplay = info.tjOrderPriceDisplay;
                setInfo.tjOrderQuentity = info.tjOrderQuentity;
                setInfo.tjOrderType = info.tjOrderType;
                setInfo.tjOrderValidate = info.tjOrderValidate;
                setInfo.tjSequence = info.tjSequence;
                setInfo.tjStatus = info.tjStatus;
                setInfo.tjTriggerCompare = info.tjTriggerCompare;
                setInfo.tjTriggerCondition = info.tjTriggerCondition;
                setInfo.tjTriggerMethod = info.tjTriggerMethod;
                setInfo.tjTriggerOrder = info.tjTriggerOrder;
                setInfo.tjTriggerPrice = info.tjTriggerPrice;
                setInfo.tjTriggerPriceDisplay = info.tjTriggerPriceDisplay;
                setInfo.yingsunTriggerCondition = info.yingsunTriggerCondition;
                setInfo.zhisunSet = info.zhisunSet;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return setInfo;
        }
        #endregion
    
        
        /// <summary>
        /// Resets every input on the form to its default selection or empty text and restores the
        /// set button's caption. Emptying currentConditionNo makes the next set click create a new
        /// order instead of modifying one.
        /// </summary>
        public void clearData()
        {
            try
            {               
                textBox_conditionPrice.Text = "";
           
                comboBox_direct_condition.SelectedIndex = 0;
                comboBox_condition_trigger_type_0.SelectedIndex = 0;

                comboBox_triggerMethod_1.SelectedIndex = 0;

                comboBox_OrderType_TradeFutures_2.SelectedIndex = 0;
                textBox_orderPrice.Text = "";
                textBox_orderNumber.Text = "";
                comboBox_ValidDate_TradeFutures_2.SelectedIndex = 0;

                comboBox_triggerType_1.SelectedIndex = 0;
                // These two combo boxes default to their second entry, while the others default to
                // their first.
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 1;
                comboBox_ValidDate_StopPL_1.SelectedIndex = 0;
                comboBox_closeFlag_1.SelectedIndex = 1;
                textBox_orderQuantity.Text = "";
                textBox_stopLossDot.Text = "";
                textBox_stopLossPrice.Text = "";
                textBox_stopProfitDot.Text = "";
                textBox_stopProfitPrice.Text = "";

                button_set.Text = GlobalFunctions.getTxtByKey("panel11_button_set", null);

                label_msg.Text = "";
                currentConditionNo = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Logs the click and delegates to clearData, so clearing by button and by code behave the
        /// same.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体清除按钮操作");
                clearData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Logs the click and closes the form. Any exception from closing is logged and not
        /// rethrown.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体关闭按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
