/*
 * Builds and submits futures buy and sell orders from the order panel, and fills that panel from
 * positions, quotes and user settings. DoOrderBuy and DoOrderSale validate the inputs, copy them
 * into an OrderInfo, serialize it into a NetInfo envelope, optionally ask for confirmation, and
 * hand the envelope to InfoHandler. FillHold and FillINEHold preload an order that closes a given
 * position. doWinActive runs fillStockData, then fillOrderData, which calls fillOrderPrice; these
 * share the stock field and the flags contractchangeflag, changeflag, oldHeyue, onfillingflag and
 * needInitStockInfo to decide what to overwrite. Contract selection and follow-price changes are
 * broadcast to other windows through InfoHandler, and most methods log and swallow any exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using CommonClassLib;
using System.Security.Cryptography;
using DevExpress.XtraEditors;
using TelnoRio.Common;
using BaseLib.Input;

namespace VelnoVik
{
    public partial class FormTradeFuturesNew :DummyDoc,FormInterface
    {
        #region 委托处理

        /// <summary>
        /// 执行买单
        /// </summary>
        private void DoOrderBuy()
        {
            // Any exception while building or raising the order is logged and swallowed, so the
            // caller never sees a failure.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下买单操作");
                // This early return happens before validation, so unlike a failed checkData it
                // leaves doEnterFlag as it is.
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                //检测数据是否符合 
                if (checkData("1"))
                {
                    // The envelope is addressed from the current contract's fund account and the
                    // logged-in futures user. Later, order.accountNo and order.userId are copied
                    // from it so that the envelope and the payload agree.
                    NetInfo netInfoSend = new NetInfo();
                    netInfoSend.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    netInfoSend.code = CommonClassLib.CommandCode.ORDER;
                    netInfoSend.clientNo = GlobalValues.CurrentUserFutures;
                    netInfoSend.todayCanUse = FormTradeFutures.userType;//用此值判断结构
                    netInfoSend.exchangeCode = stock.jiaoyisuo;

                    // The local number is requested here, before the confirmation dialog, so an
                    // order the user then cancels has still called getNextLocalNumberFutures.
                    netInfoSend.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();//二级代码
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    // Commas are stripped from the three volume boxes, so a box showing "1,200" is
                    // sent as "1200". The price and trigger price are sent exactly as typed.
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.MaxShow = textBox_showVol.Text.Replace(",", "");
                    order.MinQty = textBox_minFilledVol.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    // Order type and validity are sent as the value of the selected ComboboxInfo,
                    // while the confirmation text below shows the combo's display Text.
                    order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    order.triggerPrice = textBox_triggerPrice.Text;
                    order.validDate = (comboBox_ValidDate_TradeFutures_1.SelectedItem as BaseLib.Bean.ComboboxInfo).value;

                    // Buy is coded "1", the same code that was passed to checkData. DoOrderSale
                    // uses "2". Both send FIsRiskOrder as "C".
                    order.buySale = "1";
                    order.FIsRiskOrder = "C";

                    // Open/close (addReduce) is filled only for the NY-INE exchange, so for other
                    // exchanges it stays at its default. When the combo shows the auto entry,
                    // setKaiPingByStockInfo chooses the value from the contract, the buy direction
                    // and the quantity.
                    if (stock.jiaoyisuo == "NY-INE")
                    {
                        order.addReduce = comboBox_KaiPing_Buy.Text;
                        if (order.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                        {
                            order.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_KAIPING_AUTO, order.orderNumber);
                        }
                    }
                    order.accountNo = netInfoSend.accountNo;
                    order.userId = netInfoSend.clientNo;

                    // Contracts with productType "S" are tagged with the literal htsType string
                    // shown. All others leave htsType unset.
                    if (stock.productType == "S")
                    {
                        order.htsType = "STARTEGY";
                    }
                   

                    // The payload is serialized here, and the order is not modified afterwards, so
                    // the confirmation dialog only displays values and cannot change what is sent.
                    netInfoSend.infoT = order.MyToString();

                    InfoData info;
                    // A confirmation dialog is shown only when the setting is exactly "1". Any
                    // other value, or a missing one, sends without asking.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        var contractInfo = GlobalFunctions.getContractInfoByStockInfo(stock);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        // The message begins with the header text, then the name and code (plus
                        // open/close for NY-INE), the direction and the order type.
                        var infostr = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n";
                        infostr += "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";//所有交易所都要展示短名称
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";//所有交易所都要展示合约代码
                        if (stock.jiaoyisuo == "NY-INE")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n";//能源所展示开平
                        }
                        infostr += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n";
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        // Price lines depend on the type code. "1" shows only the order price, "4"
                        // shows only the trigger price, "3" shows both, and any other code shows
                        // neither.
                        if (order.priceType == "1" || order.priceType == "3")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        if (order.priceType == "4" || order.priceType == "3")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                        }
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                                          "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n";
                        infostr += "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns before anything is raised or cleared, so the typed fields
                        // and doEnterFlag stay as they were.
                        if (MessageBox.Show(infostr, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"),
                            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The form does not transmit anything itself. It passes the envelope to the
                    // InfoHandler subscriber, tagged TradeFutures_Send_OrderInfo.
                    info = new InfoData();
                    info.Info = netInfoSend;
                    info.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(info));
                    // The panel is cleared after sending unless the keep-data setting is exactly
                    // "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // A failed validation resets doEnterFlag. A successful submission leaves it
                    // untouched.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 执行持仓
        /// </summary>
        /// <param name="chicang"></param>
        public void FillHold(ChiCangInfo chicang)
        {
            // Prepares an order that closes the given position, using the stock field as the
            // current contract. A null position does nothing.
            try
            {
                if (chicang != null)
                {
                    // The contract is looked up again only when the code differs. The exchange is
                    // not compared, so a same-code contract from another exchange keeps the
                    // existing stock.
                    if (stock == null || stock.code != chicang.code)
                    {
                        stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(chicang.code,chicang.jiaoyisuo_code);
                    }
                    
                    zdTextBox_Code.Text = stock.code;
                    // The direction is the opposite of the position. A buy position produces a
                    // sell order, and any other buySale value produces a buy.
                    if (chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                      textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                      textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                   
                    // The default order-type setting is 1-based. "2" selects index 1, while an
                    // empty value or a number outside 1..Items.Count selects the first item.
                    string strPriceType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                    if (string.IsNullOrEmpty(strPriceType))
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                    }
                    else
                    {
                        int index = GlobalFunctions.PaseInt(strPriceType) - 1;
                        if (index >= 0 && index < comboBox_OrderType_TradeFutures_1.Items.Count)
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = index;
                        }
                        else
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                        }
                    }

                    // The quantity is the held amount on the side being closed. For example, a buy
                    // position with totalHoldBuyNumber 5 gives a sell order for 5.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldSaleNumber);
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldBuyNumber);
                    }
                    // Validity is always reset to the first entry.
                    comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 执行持仓
        /// </summary>
        /// <param name="chicang"></param>
        public void FillINEHold(BaseLib.Bean.HoldInfoInner chicang)
        {
            // Same flow as FillHold, but for the inner hold type used for open/close exchanges.
            // Quantities here are numeric and are converted to text before formatting.
            try
            {
                if (chicang != null)
                {
                    if (stock == null || stock.code != chicang.code)
                    {
                        stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(chicang.code, chicang.jiaoyisuo_code);
                    }

                    zdTextBox_Code.Text = stock.code;
                    // The direction is chosen by quantity, not by a buySale field. Any buy hold
                    // above zero makes this a sell, even if sell holds also exist. Otherwise it is
                    // a buy.
                    if (chicang.totalHoldBuyNumber > 0)
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }

                    string strPriceType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                    if (string.IsNullOrEmpty(strPriceType))
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                    }
                    else
                    {
                        int index = GlobalFunctions.PaseInt(strPriceType) - 1;
                        if (index >= 0 && index < comboBox_OrderType_TradeFutures_1.Items.Count)
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = index;
                        }
                        else
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                        }
                    }

                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // A buy closes the sell-side total, and a sell closes the buy-side total.
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldSaleNumber.ToString());
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldBuyNumber.ToString());
                    }
                    
                    //开平，能源所开平默认平仓 
                    comboBox_KaiPing_Buy.SelectedIndex = 2; 
                    // The line above sets open/close to index 2 by default. On exchanges where
                    // isSupportPingJin is true, a non-zero today's hold on the side being closed
                    // replaces the quantity and selects index 3. For example, long 10 with 4 today
                    // gives sell 4 at index 3, while long 10 with 0 today stays at 10 and index 2.
                    if (GlobalFunctions.isSupportPingJin(chicang.jiaoyisuo_code))
                    {
                        //对应平持仓方向，当日持仓情况
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (chicang.todayHoldSaleNumber > 0)
                            {
                                // This quantity is written with ToString, without
                                // getTextFomatting, unlike the total quantity above.
                                textBox_orderQuantity.Text = chicang.todayHoldSaleNumber.ToString();
                                comboBox_KaiPing_Buy.SelectedIndex = 3;
                            }
                        }
                        else
                        {
                            if (chicang.todayHoldBuyNumber > 0)
                            {
                                textBox_orderQuantity.Text = chicang.todayHoldBuyNumber.ToString();
                                comboBox_KaiPing_Buy.SelectedIndex = 3;
                            }
                        }
                    }

                    // Validity is reset to the first entry after the open/close choice.
                    comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the panel when the window is activated, but only while linkage is on.
        /// </summary>
        public void doWinActive()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                // Runs the quick-order checkbox handler with null sender and args, so that handler
                // must not depend on them.
                checkBox_quick_order_futures_Click(null, null);
                // fillStockData runs first so that fillOrderData works with the newly received
                // contract and its contractchangeflag.
                fillStockData();
                // With autofill set to "1", direction, type, price and quantity are recomputed.
                // Otherwise price and quantity are simply blanked.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    fillOrderData();
                }

                else
                {
                    textBox_OrderPrice.Text = "";
                    textBox_orderQuantity.Text = "";
                }            

                // Reapplies the stored panel visibility after the fields change.
                SwitchPanelVisible(panelVisible);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves receivedStockInfo into the stock field when the contract changed, and binds the
        /// input boxes to it.
        /// </summary>
        public void fillStockData()
        {
            try
            {
                // Guards against re-entry, for example from change events raised while the code
                // box is written. The finally block clears the guard on every exit after it is
                // set.
                if (onfillingflag)
                {
                    return;
                }
                onfillingflag = true;
                if (receivedStockInfo == null)
                {
                    return;
                }

                // The contract counts as changed when the received code differs from the current
                // one, or when the code box no longer shows the current code.
                if (stock == null || stock.code != receivedStockInfo.code || stock.code!= zdTextBox_Code.Text)
                {
                    // Each input box gets the contract so it can apply that contract's own rules.
                    // contractchangeflag tells fillOrderPrice and fillOrderData to recompute the
                    // price and quantity.
                    stock = receivedStockInfo;
                    textBox_OrderPrice.stockInfo = stock;
                    textBox_triggerPrice.stockInfo = stock;
                    textBox_orderQuantity.stockInfo = stock;
                    textBox_showVol.stockInfo = stock;
                    textBox_minFilledVol.stockInfo = stock;
                    needInitStockInfo = false;
                    contractchangeflag = true;//合约变化时设置为true
                }
                else
                {
                    // If nothing changed, the pending re-init request is dropped and the fields
                    // are left alone.
                    needInitStockInfo = false;
                    return;
                }

                // Pushes the contract's current market data into the price display before the code
                // box is updated.
                if (stock != null) updateMarketPrice(stock, stock.marketData);


                if (stock == null)
                {
                    return;
                }
                zdTextBox_Code.Text = stock.code;
                // oldHeyue records the code now shown. fillOrderData and fillOrderPrice blank the
                // price when stock.code no longer matches it.
                oldHeyue = zdTextBox_Code.Text;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                onfillingflag = false;
                // If needInitStockInfo is still set when the method exits, the whole fill runs
                // again after the guard is cleared.
                if (needInitStockInfo)
                {
                    fillStockData();
                }
            }
        }
        /// <summary>
        /// 填充委托价格
        /// </summary>
        private void fillOrderPrice()
        {
            // Chooses the default order price for the current contract and direction. It does
            // nothing without a contract.
            try
            {
                if (stock == null)
                {
                    return;
                }

                // Only order-type indexes 0 and 2 get an automatic price. Other types keep the
                // typed price unless the contract changed.
                if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                {
                    //委托价格
                    string strPriceType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    // Price mode "1" uses the last price. "2" uses the opposite side, so a buy
                    // takes salePrice and a sell takes buyPrice. "3" uses the same side. "4" only
                    // blanks the price on a contract change. Any other value behaves like "2".
                    if (strPriceType == "1")
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (strPriceType == "2")
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (strPriceType == "3")
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (strPriceType == "4")
                    {
                        if (contractchangeflag)
                        {
                            textBox_OrderPrice.Text = "";
                        }

                    }
                    else
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                else
                {
                    // For the remaining order types, a contract change still clears the price so a
                    // price from another contract is never kept.
                    if (oldHeyue != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Recomputes direction, order type, price, quantity and validity from the current contract
        /// and settings. It does nothing without a contract.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                // The direction is set first because both fillOrderPrice and the quantity step
                // below read textBox_direct.
                GlobalFunctions.fillDirect(textBox_direct);

                //委托类型
                string strPriceType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                // Unlike FillHold, an empty or out-of-range setting leaves the current order type
                // selected instead of resetting it to the first item.
                if (!string.IsNullOrEmpty(strPriceType))
                {
                    int index = GlobalFunctions.PaseInt(strPriceType) - 1;
                    if (index >= 0 && index < comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = index;
                    }
                }

                // The price is cleared before fillOrderPrice, which may refill it. In mode "4" or
                // for non-automatic types it stays blank.
                if (oldHeyue != stock.code)
                {
                    textBox_OrderPrice.Text = "";
                }

                //自动填充下单价格
                fillOrderPrice();

                // The quantity is recomputed only when a change flag is set or the box is empty
                // (commas ignored). getDefaultOrderNumber receives "1" or "2" for the direction
                // and the current quantity.
                if (changeflag || contractchangeflag || string.IsNullOrEmpty(textBox_orderQuantity.Text.Replace(",",""))
                    )
                {
                    //委托数量
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_orderQuantity.Text.Replace(",", "")));
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_orderQuantity.Text.Replace(",", "")));
                    }
                    // Both branches clear changeflag and contractchangeflag, so after a normal
                    // return both are false until the next change sets them.
                    changeflag = false;
                    contractchangeflag = false;
                }
                else
                {
                    changeflag = false;
                    contractchangeflag = false;
                }

                comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;

                // The maximum quantity is refreshed last, once contract, direction and quantity
                // are final.
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Resets the order fields to a blank buy. The contract code, open/close choice and
        /// contractchangeflag are left as they were.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                textBox_triggerPrice.Text = "";
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                textBox_minFilledVol.Text = "";
                textBox_showVol.Text = "";
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
                changeflag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 执行卖单
        /// </summary>
        private void DoOrderSale()
        {
            // Mirrors DoOrderBuy with the sell code "2", and exceptions are likewise logged and
            // swallowed.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下卖单操作");
                // As in the buy path, this early return skips the doEnterFlag reset done on failed
                // validation.
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                //检测数据是否符合 
                if (checkData("2"))
                {
                    NetInfo netInfoSend = new NetInfo();
                    netInfoSend.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    netInfoSend.code = CommonClassLib.CommandCode.ORDER;
                    netInfoSend.clientNo = GlobalValues.CurrentUserFutures;
                    netInfoSend.todayCanUse = FormTradeFutures.userType;//用此值判断结构
                    netInfoSend.exchangeCode = stock.jiaoyisuo;

                    // The local number is taken before the confirmation dialog here as well.
                    netInfoSend.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();//二级代码
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.MaxShow = textBox_showVol.Text.Replace(",", "");
                    order.MinQty = textBox_minFilledVol.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    order.triggerPrice = textBox_triggerPrice.Text;
                    order.validDate =  (comboBox_ValidDate_TradeFutures_1.SelectedItem as BaseLib.Bean.ComboboxInfo).value;

                    order.FIsRiskOrder = "C";

                    // The sell code "2" matches the value passed to checkData above.
                    order.buySale = "2";
                    if (stock.jiaoyisuo == "NY-INE")
                    {
                        order.addReduce = comboBox_KaiPing_Buy.Text;
                        if (order.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                        {
                            // The automatic open/close value is chosen for the sell direction,
                            // using the same quantity that is sent.
                            order.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, GlobalConstants.TRADE_KAIPING_AUTO, order.orderNumber);
                        }
                    }
                    order.accountNo = netInfoSend.accountNo;
                    order.userId = netInfoSend.clientNo;

                    if (stock.productType == "S")
                    {
                        order.htsType = "STARTEGY";
                    }
                    

                    // Serialized before confirmation, so the dialog cannot alter the sent payload.
                    netInfoSend.infoT = order.MyToString();

                    InfoData info;


                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        var contractInfo = GlobalFunctions.getContractInfoByStockInfo(stock);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        var infostr = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n";
                        infostr += "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";//所有交易所都要展示短名称
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";//所有交易所都要展示合约代码
                        if (stock.jiaoyisuo == "NY-INE")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n";//能源所展示开平
                        }
                        infostr += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n";
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        // Code "3" lists both the order and trigger price, "1" only the order
                        // price, and "4" only the trigger price.
                        if (order.priceType == "1" || order.priceType == "3")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        if (order.priceType == "4" || order.priceType == "3")
                        {
                            infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                        }
                        infostr += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                                          "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n";
                        infostr += "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel returns before raising or clearing, leaving the entered sell
                        // fields intact.
                        if (MessageBox.Show(infostr, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"),
                            MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    info = new InfoData();
                    info.Info = netInfoSend;
                    info.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(info));
                    // As for buys, anything other than "1" clears the panel after sending.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 登录用户名改变
        public void initCombox()
        {
            try
            {
                initHistoryLoginedUser();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化登录历史记录
        /// </summary>
        private void initHistoryLoginedUser()
        {
        }
        #endregion
        #region 合约变更
        /// <summary>
        /// 根据合约编码从本地持仓、自选股选择对应的合约信息初始化界面
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            // The local stock variable shadows the form's stock field, so this only changes the
            // global selection and never touches the panel's contract.
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFutures(code);
                    // Broadcasts only for a known external-futures contract that differs by
                    // reference from the current global selection and when a handler is attached.
                    // This avoids repeating a broadcast for the same contract.
                    if (stock != null && stock.MarketType == GlobalConstants.MarketType_FuturesOut && InfoHandler != null && stock != GlobalValues.currSelectedStockInfo)
                    {
                        GlobalValues.currSelectedStockInfo = stock;
                        SynchroStockInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 跟盘模式及同步价格

        /// <summary>
        /// The setting is read on the calling thread, then the checkbox is updated on the UI thread
        /// through Invoke when needed. Both branches apply the same rule.
        /// </summary>
        private void do_ChangeFollowPriceSet()
        {
            try
            {
                string common_order_sameprice_flag = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // The checkbox is checked only for the value "1". updateFollowPriceReal
                        // then runs with the new state.
                        if (common_order_sameprice_flag == "1")
                        {
                            checkBox_FollowPrice.Checked = true;
                        }
                        else
                        {
                            checkBox_FollowPrice.Checked = false;
                        }
                        updateFollowPriceReal();
                    }
                    ));
                }
                else
                {
                    if (common_order_sameprice_flag == "1")
                    {
                        checkBox_FollowPrice.Checked = true;
                    }
                    else
                    {
                        checkBox_FollowPrice.Checked = false;
                    }
                    updateFollowPriceReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置参数中跟盘委托价
        /// </summary>
        private void SynFollowPrice()
        {
            // Notifies other windows to resync the follow price. The payload is an empty string,
            // and nothing happens without a handler.
            try
            {
                if (InfoHandler != null)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroFollowPrice;
                    info.Info = "";
                    InfoHandler(this, new InfoEvent(info));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 同步或接收同步的股票信息
        /// <summary>
        /// 同步当前选中的股票信息
        /// </summary>
        public void SynchroStockInfo()
        {
            // Publishes GlobalValues.currSelectedStockInfo to linked windows. It does nothing
            // while linkage is off.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo is cleared while the event runs, so a handler that calls back
                // into this method skips the broadcast instead of looping.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroStockInfo;
                    info.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(info));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // The flag is restored here too, so a throwing handler does not block later
                // synchronization.
                GlobalValues.needSynMarketInfo = true;
            }
        }
        #endregion
        #region 买卖方向双击
        /// <summary>
        /// 买卖方向鼠标双击切换委托方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking cycles the direction. Empty becomes buy, and buy and sell swap. Any
            // other text is left unchanged.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版买/卖方向双击操作");
                //买 卖
                if (textBox_direct.Text == "")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
