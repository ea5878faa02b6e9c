/*
 * Builds and sends stock orders from the older trade form for two markets: HK buys and sells, and
 * US buys, sells, a sell of a whole holding, short sales and short covers. Apart from
 * DoOrderSaleAM2, which skips the input check and the field clearing, each method runs the same
 * way. It checks input through checkDataHK or checkDataAM and builds a NetInfo envelope holding
 * account, user, exchange and a fresh local number. It fills an OrderInfo body from the form
 * controls and serializes it into infoT, shows an optional confirmation box, then raises an
 * InfoEvent through InfoHandler. The methods share the form's quantity and price boxes, the buy
 * order-type combo box, the settings dictionary and doEnterFlag, and each one catches and logs its
 * own exceptions.
 */
using System;
using CommonClassLib;
using BaseLib;
using System.Windows.Forms;
using BaseLib.Bean;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;

namespace VelnoVik
{
    public partial class FormTradeStockOld : DummyDoc, FormInterface
    {

        /// <summary>
        /// Places an HK buy. The steps run in this order: input check, holding and pending-order
        /// check, build the request, optional confirmation, send, then optionally clear the fields.
        /// </summary>
        private void DoOrderBuyHK()
        {
            // All steps sit in one try block, so an exception before InfoHandler is called means
            // no order event is raised. For example, if the order-type combo box has no selection,
            // the as-cast yields null and reading value throws into the catch below.
            try
            {
                // The operation log entry is written before any check runs, so every attempt is
                // logged, including ones the checks later reject.
                GlobalFunctions.logOperation("港股交易窗体老版下买单操作");
                // checkDataHK takes the direction as a BuySellDirection value, while the US paths
                // pass checkDataAM a string code plus a short-side flag.
                if (checkDataHK(BuySellDirection.Buy))
                {
                    // Stock-specific buy rules are checked against the current HK holds and
                    // pending orders. A failure aborts the order without resetting doEnterFlag.
                    if (!GlobalFunctions.StcokBuyValidate(this.stock, TradeDataManager.StockHKEX.ChiCangDataList, TradeDataManager.StockHKEX.GuaDanDataList))
                    {
                        return;
                    }

                    // NetInfo is the envelope passed to InfoHandler. It carries the routing fields
                    // (account, user, exchange, local number), and the order body travels inside
                    // it as the serialized string in infoT.
                    NetInfo detailInfo = new NetInfo();
                    // The account number comes from the fund record matched to this stock. It is
                    // copied into orderDetails.accountNo below, so the envelope and the body
                    // always name the same account.
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    // Every path in this file sets OrderStockHK, the US ones included. What
                    // differs between markets here is the InfoType, the client user and the
                    // local-number sequence.
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    // todayCanUse is filled from FormTradeStockHK.userType on every path in this
                    // file, the US ones as well.
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    detailInfo.exchangeCode = this.stock.jiaoyisuo;
                    // A local sequence number is taken for every attempt that passes validation,
                    // including ones the user later cancels.
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    OrderInfo orderDetails = new OrderInfo();

                    // HK orders set the exchange code on both the envelope and the body. The US
                    // paths set it only on the envelope.
                    orderDetails.exchangeCode = this.stock.jiaoyisuo;
                    orderDetails.code = this.stock.code;
                    // Thousands separators are stripped so the quantity goes out as plain digits,
                    // for example "1,000" becomes "1000".
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    // The price text is copied as typed, without the comma stripping applied to
                    // the quantity, so a value such as "1,250.5" goes out unchanged.
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    // The order carries the selected item's value, while the prompt below shows
                    // the combo box's display Text for the same selection.
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    // validDate "1" and FIsRiskOrder "C" are the same on every order path in this
                    // form.
                    orderDetails.validDate = "1";
                    // "1" is the buy code. getBuySaleByCode turns it into the direction text shown
                    // in the prompt.
                    orderDetails.buySale = "1";
                    orderDetails.FIsRiskOrder = "C";
                    // Copied from the envelope so the body and the envelope hold the same account
                    // number.
                    orderDetails.accountNo = detailInfo.accountNo;
                    // HK paths read the user straight from the global, while the US paths copy
                    // clientNo. Both give the same value here, because clientNo was set from this
                    // same global above.
                    orderDetails.userId = GlobalValues.CurrentUserStockHK;

                    // The order is serialized here, before the confirmation prompt. Any change
                    // made to orderDetails after this line is not sent.
                    detailInfo.infoT = orderDetails.MyToString();

                    // The confirmation dialog appears only when the notice setting is exactly "1".
                    // Any other value sends the order at once.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockHK(orderDetails.code);

                        // The prompt is built as a header, a blank line, four-space indented rows
                        // each ending in CRLF, then a footer line. The dialog title is passed
                        // separately to MessageBox.Show.
                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        // The name comes from the form's stock field. The other rows are read from
                        // the order body.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        // This row shows the combo box's display text, not the value code sent in
                        // priceType.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // For HK orders the price line is left out of the prompt when the selected
                        // value is "2" or "6". The order itself still carries whatever text is in
                        // the price box.
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        // The quantity shown is the comma-stripped value, so a typed "1,000"
                        // appears as "1000", the same string the order carries.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns before anything is sent and before the fields are
                        // cleared. The local number reserved above is still used up.
                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    // InfoData pairs the envelope with an InfoType so the subscriber can tell what
                    // kind of message it received.
                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    // HK orders are tagged TradeStockHK_Send_OrderInfo. Every US path below uses
                    // TradeStockAM_Send_OrderInfo instead.
                    infoDataOrder.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    // This hands the request to the subscriber. HK orders use ORDER_REQ and US
                    // orders use ORDER_REQ_AM, and that type is what separates the two markets
                    // downstream.
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // The fields are cleared only when the keep-data setting is anything other
                        // than "1". A missing setting also clears them.
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed input check resets doEnterFlag, so the next Enter key press can
                    // trigger an order again.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged. The user sees no message, and doEnterFlag is left
                // unchanged.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Places a US buy. If a short position blocks the buy, that position is covered instead.
        /// </summary>
        private void DoOrderBuyAM()
        {
            // As on the HK path, an exception anywhere in this block is only logged, and no order
            // event is raised if it happens before InfoHandler.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下买单操作");
                // Direction "1" (buy) with false checks a normal long-side buy. The cover path
                // uses the same direction with true.
                if (checkDataAM("1", false))
                {
                    // Unlike the HK buy, the US overload of StcokBuyValidate takes this out
                    // argument. The value it leaves here decides whether a cover is sent.
                    HoldInfoDispStockHK holdInfoDispStockHK = null; // 股票部分需要清空卖空， 使用holdInfoDispStockHK来应付
                    // When the buy check fails, it can hand back a hold record through the out
                    // parameter. In that case the existing short position is covered first, and
                    // this buy is still not sent.
                    if (!GlobalFunctions.StcokBuyValidate(this.stock, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out holdInfoDispStockHK))
                    {
                        // When validation fails and the record is null, nothing is sent and
                        // doEnterFlag keeps its current value.
                        if (holdInfoDispStockHK != null)
                        {
                            //清空卖空
                            DoOrderClearShortSellAM(this.stock, holdInfoDispStockHK);
                        }
                        return;
                    }


                    // The US envelope is built like the HK one except for the client user and the
                    // US local-number sequence.
                    NetInfo detailInfo = new NetInfo();
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockAM;
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    // US orders draw from the US local number sequence, while HK orders use
                    // getNextLocalNumberStockHK. Both still use CommandCode.OrderStockHK.
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    detailInfo.exchangeCode = this.stock.jiaoyisuo;

                    OrderInfo orderDetails = new OrderInfo();
                    // No exchangeCode is set on the US order body. The exchange travels only in
                    // the envelope.
                    orderDetails.code = this.stock.code;
                    orderDetails.buySale = "1";
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderDetails.FIsRiskOrder = "C";
                    orderDetails.accountNo = detailInfo.accountNo;
                    orderDetails.validDate = "1";
                    // The user id is taken from clientNo, the current US user, so the two always
                    // match.
                    orderDetails.userId = detailInfo.clientNo;

                    detailInfo.infoT = orderDetails.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockAM(orderDetails.code);

                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        // As on the HK path, the combo box's display text is shown while the value
                        // code is what gets sent.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // For US orders the price line is shown only when the selected price type
                        // is "1". This rule differs from the HK rule, so keep the two apart when
                        // editing.
                        if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns with nothing sent and the fields left as they are. The
                        // local number reserved above is not given back.
                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    // The US InfoType is what separates these orders from HK ones in the event the
                    // subscriber receives.
                    infoDataOrder.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Runs only after the event has been raised, so a cancelled or failed
                        // order keeps what the user typed.
                        clearOrderData();
                    }
                }
                else
                {
                    // Same reset as on the HK paths, so Enter can trigger another attempt after a
                    // failed US input check.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Only logged. The user gets no message and the form state is left as it was when
                // the exception occurred.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Places an HK sell. No holding or pending-order validation runs before the order is
        /// built.
        /// </summary>
        private void DoOrderSaleHK()
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下卖单操作");
                // The same HK input check as the buy path, now called with the sell direction.
                if (checkDataHK(BuySellDirection.Sell))
                {


                    // Only checkDataHK guards this sell. It goes straight from the input check to
                    // building the envelope.
                    NetInfo detailInfo = new NetInfo();
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    detailInfo.exchangeCode = this.stock.jiaoyisuo;
                    // HK sells draw from the same HK local-number sequence as HK buys.
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    OrderInfo orderDetails = new OrderInfo();

                    orderDetails.exchangeCode = this.stock.jiaoyisuo;
                    orderDetails.code = this.stock.code;
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    // Every path reads the price type from the buy combo box, including sells,
                    // short sales and covers.
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderDetails.validDate = "1";
                    // "2" is the sell code, which getBuySaleByCode renders as the sell direction
                    // in the prompt.
                    orderDetails.buySale = "2";
                    orderDetails.FIsRiskOrder = "C";
                    orderDetails.accountNo = detailInfo.accountNo;
                    orderDetails.userId = GlobalValues.CurrentUserStockHK;

                    detailInfo.infoT = orderDetails.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockHK(orderDetails.code);

                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // The price row is skipped for values "2" and "6" and shown for any other
                        // value, such as "1". This is the same rule as on the HK buy path.
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel leaves the typed quantity and price in place, because
                        // clearOrderData is only reached after sending.
                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    // Tagged as an HK order, like the HK buy.
                    infoDataOrder.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Same keep-data rule as the other paths: any setting other than "1",
                        // including a missing one, clears the fields.
                        clearOrderData();
                    }
                }
                else
                {
                    // Resets the Enter guard after a failed HK sell check, as on the buy path.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Places a US sell of the quantity typed by the user.
        /// </summary>
        private void DoOrderSaleAM()
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版下卖单操作");
                // Direction "2" with false checks a plain sell. The short-sale path calls the same
                // direction with true.
                if (checkDataAM("2", false))
                {

                    // A US sell runs no holding or pending-order validation. Only checkDataAM
                    // guards it.
                    NetInfo detailInfo = new NetInfo();
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockAM;
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    detailInfo.exchangeCode = this.stock.jiaoyisuo;

                    OrderInfo orderDetails = new OrderInfo();
                    orderDetails.code = this.stock.code;
                    // buySale "2" with no addReduce set is what marks this as a plain sell rather
                    // than a short sale.
                    orderDetails.buySale = "2";
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderDetails.FIsRiskOrder = "C";
                    orderDetails.accountNo = detailInfo.accountNo;
                    orderDetails.validDate = "1";
                    orderDetails.userId = detailInfo.clientNo;

                    detailInfo.infoT = orderDetails.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {

                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockAM(orderDetails.code);

                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // Under the US rule, a selected value of "1" adds the price row. Any other
                        // value, such as "2", leaves it out of the prompt.
                        if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    infoDataOrder.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    // Sent as a US order event, like every other US path in this file.
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Cleared only when the keep-data setting is not "1", as on the other
                        // paths.
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed US sell check resets the Enter guard.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 针对持仓直接卖出
        private void DoOrderSaleAM2()
        {
            // This method calls no checkDataAM, never calls clearOrderData and never touches
            // doEnterFlag. The hold record alone decides the quantity.
            try
            {
                // Writes the same log text as DoOrderSaleAM, so the operation log does not tell
                // the two kinds of sell apart.
                GlobalFunctions.logOperation("美股交易窗体老版下卖单操作");
                // Only holds on this stock code whose direction is the buy-side hold constant are
                // matched. The first match is the one that gets sold.
                HoldInfoDispStockHK holdInfo = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);

                // FirstOrDefault yields null when no buy-side hold matches this code. Reading
                // FCanTradeVol below then throws, the catch logs it, and nothing is sent.
                NetInfo detailInfo = new NetInfo();
                detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                detailInfo.code = CommandCode.OrderStockHK;
                detailInfo.clientNo = GlobalValues.CurrentUserStockAM;
                detailInfo.todayCanUse = FormTradeStockHK.userType;
                detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                detailInfo.exchangeCode = this.stock.jiaoyisuo;

                OrderInfo orderDetails = new OrderInfo();
                orderDetails.code = this.stock.code;
                // Sell code "2" with no addReduce, the same shape as a plain US sell apart from
                // where the quantity comes from.
                orderDetails.buySale = "2";
                // The quantity comes from the hold's tradable volume, not from the quantity box,
                // so this order sells the whole holding that can be traded.
                orderDetails.orderNumber = holdInfo.FCanTradeVol;
                // Only the quantity comes from the hold. The price box and the order-type combo
                // box are still read from the form.
                orderDetails.orderPrice = textBox_OrderPrice.Text;
                orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                orderDetails.FIsRiskOrder = "C";
                orderDetails.accountNo = detailInfo.accountNo;
                orderDetails.validDate = "1";
                orderDetails.userId = detailInfo.clientNo;

                detailInfo.infoT = orderDetails.MyToString();

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {

                    ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockAM(orderDetails.code);

                    string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                    prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n";
                    prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                    prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                    prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                    if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                    {
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                    }
                    // The prompt shows the hold's tradable volume. For example, with FCanTradeVol
                    // "300" and "50" in the quantity box, the prompt and the order both say 300.
                    prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                    prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                    if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;
                }

                InfoData infoDataOrder = new InfoData();
                infoDataOrder.Info = detailInfo;
                infoDataOrder.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                // After sending, the fields are left as they are, whatever the keep-data setting
                // says.
                InfoHandler(this, new InfoEvent(infoDataOrder));
            }
            catch (Exception ex)
            {
                // Any exception, including the one from a missing hold record, is only logged.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 卖空操作
        /// </summary>
        /// <param name="stock"></param>
        private void DoOrderShortSellAM(StockInfo stock)
        {
            try
            {
                // This log text is shared with the cover path below, so the log does not separate
                // short sales from covers.
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");

                // The second argument true marks this as a short-side check. Plain sells call
                // checkDataAM("2", false) instead.
                if (checkDataAM("2", true))
                {

                    NetInfo detailInfo = new NetInfo();
                    // The parameter stock shadows the form's field, so code, exchange, name and
                    // account all come from the argument. Quantity, price and order type still
                    // come from the form controls.
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockAM;
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    // Short sales draw from the US local-number sequence like the other US orders.
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    detailInfo.exchangeCode = stock.jiaoyisuo;

                    OrderInfo orderDetails = new OrderInfo();
                    orderDetails.code = stock.code;
                    // Sell code "2", the same as a plain sell. Only addReduce below makes it a
                    // short sale.
                    orderDetails.buySale = "2";
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderDetails.FIsRiskOrder = "C";
                    orderDetails.accountNo = detailInfo.accountNo;
                    orderDetails.validDate = "1";
                    orderDetails.userId = detailInfo.clientNo;
                    // The addReduce flag is what tells this order apart from a plain sell, since
                    // both use buySale "2". Here "1" opens or adds to a short position.
                    orderDetails.addReduce = "1"; // 卖空表示增加空仓
                    detailInfo.infoT = orderDetails.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {

                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockAM(orderDetails.code);

                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        // The name row uses the passed stock, which can differ from the form's
                        // current stock.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        // Adds an extra line to the prompt so the user can tell a short sale apart
                        // from a plain sell.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_Order_TradeType_Sell_Confirm") + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns before sending and before any clearing, the same as on
                        // the other paths.
                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    // Sent as an ordinary US order event. The short intent travels only inside the
                    // serialized body.
                    infoDataOrder.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // The keep-data setting applies to short sales too.
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed short-side check resets the Enter guard.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 卖空平仓操作
        /// </summary>
        /// <param name="stock"></param>
        private void DoOrderClearShortSellAM(StockInfo stock)
        {
            try
            {
                // Writes the same log text as DoOrderShortSellAM even though this order covers a
                // short position.
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");

                // The buy direction "1" is checked in short-side mode, which matches the cover
                // order built below.
                if (checkDataAM("1", true))
                {
                    NetInfo detailInfo = new NetInfo();
                    // As in DoOrderShortSellAM, the parameter stock shadows the form's field for
                    // account, code, exchange and name.
                    detailInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    detailInfo.code = CommandCode.OrderStockHK;
                    detailInfo.clientNo = GlobalValues.CurrentUserStockAM;
                    detailInfo.todayCanUse = FormTradeStockHK.userType;
                    detailInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    detailInfo.exchangeCode = stock.jiaoyisuo;

                    OrderInfo orderDetails = new OrderInfo();
                    orderDetails.code = stock.code;
                    // Because the code is "1", getBuySaleByCode shows a buy in the prompt. The
                    // extra confirmation row added below is what marks it as a cover.
                    orderDetails.buySale = "1"; // 卖空平仓，方向为买入
                    // The cover quantity comes from the quantity box, not from a hold record as in
                    // DoOrderSaleAM2.
                    orderDetails.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderDetails.orderPrice = textBox_OrderPrice.Text;
                    orderDetails.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderDetails.FIsRiskOrder = "C";
                    orderDetails.accountNo = detailInfo.accountNo;
                    orderDetails.validDate = "1";
                    orderDetails.userId = detailInfo.clientNo;
                    // With addReduce "2" and buySale "1", this buy reduces the short position
                    // instead of opening a long one.
                    orderDetails.addReduce = "2"; // 减少空仓

                    // addReduce must be set before this line, because the body is serialized here
                    // and later changes would not be sent.
                    detailInfo.infoT = orderDetails.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfoHK = GlobalFunctions.getContractInfoStockAM(orderDetails.code);

                        string prompt = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n";

                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderDetails.code + "\r\n";
                        // The direction row reads the buy code "1", so it shows a buy.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderDetails.buySale) + "\r\n";
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        if ((this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderDetails.orderPrice + "\r\n";
                        }
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderDetails.orderNumber + "\r\n";
                        // Adds an extra line to the prompt so the user can tell a cover apart from
                        // a plain buy.
                        prompt += "    " + GlobalFunctions.getTxtByKey("Common_Order_TradeType_ClearSell_Confirm") + "\r\n";
                        prompt += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel sends nothing and keeps the fields. The local number reserved
                        // above stays used.
                        if (MessageBox.Show(prompt, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            return;
                    }

                    InfoData infoDataOrder = new InfoData();
                    infoDataOrder.Info = detailInfo;
                    infoDataOrder.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    // The cover goes out as an ordinary US order event, and only addReduce inside
                    // the body marks it as a reduction.
                    InfoHandler(this, new InfoEvent(infoDataOrder));

                    //保持下单数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // The keep-data setting applies to covers too.
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed cover check resets the Enter guard.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Only logged. No order event is raised if the exception happens before
                // InfoHandler.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
