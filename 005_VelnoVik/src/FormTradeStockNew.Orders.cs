/*
 * Builds and dispatches stock orders from the trading form for two markets: the HK paths draw on
 * the HK user and sequence counter, and the AM paths on the US ones. Each order method follows the
 * same sequence. It validates the panel input, fills a NetInfo header and an OrderInfo body from
 * the text boxes and the order-type combo, and serializes the body into request.infoT. Then it
 * optionally shows a confirmation dialog, raises InfoHandler with a market-specific InfoType, and
 * optionally clears the panel through clearOrderData. A US buy that fails its buy validation but
 * returns a holding is redirected into the short-cover overload, which orders the holding's whole
 * tradable volume.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using System.ComponentModel;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using FenneLio;


namespace VelnoVik
{
    /// <summary>
    /// 股票交易窗体
    /// </summary>
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {
    
        #region --公开--

        #region 港股交易下单买的相关处理

        /// <summary>
        /// 点击港股买进按钮的相关操作
        /// </summary>
        private void DoOrderBuyHK()
        {
            // Every step runs inside this try, and any exception is only logged. A failure
            // part-way, for example a null combo selection, leaves the panel contents as they were
            // and sends nothing if it happens before InfoHandler.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下买单操作");

                // checkDataHK receives the buy direction. If it fails, control falls through to
                // the else branch and no request object is built at all.
                if (checkDataHK(BuySellDirection.Buy)) //检查输入的数据是否正确
                {
                    //相关交易验证处理
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockHKEX.ChiCangDataList, TradeDataManager.StockHKEX.GuaDanDataList))
                    {
                        // StcokBuyValidate checks the stock against the HK position and
                        // pending-order lists held by TradeDataManager. Returning here skips the
                        // doEnterFlag reset that the checkDataHK failure branch performs.
                        return;
                    }

                    // The header carries routing data (account, command code, user, trader type,
                    // exchange), while the order fields go into the OrderInfo body that is later
                    // serialized into infoT.
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo();
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo; //账户名（席位号）
                    request.code = CommonClassLib.CommandCode.OrderStockHK; //请求交易指令的指令码
                    request.clientNo = GlobalValues.CurrentUserStockHK; //登录用户名
                    request.todayCanUse = FormTradeStockHK.userType; //交易员类型
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码
                    // The local order number is fetched before the confirmation dialog, so it is
                    // requested even when the user later cancels.
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();  //获取本地委托序号

                    // The body repeats the exchange code and account number already placed on the
                    // header, so both parts of the message carry them.
                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.exchangeCode = stock.jiaoyisuo;
                    info.code = stock.code; //合约编码    
                    // Only thousands separators are removed from the quantity, so "1,000" is sent
                    // as "1000". The price text goes out exactly as typed.
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", ""); //委托数量
                    info.orderPrice = textBox_OrderPrice.Text; //委托价格
                    // If nothing is selected in the combo, the as-cast yields null and reading
                    // .value throws, which the catch below logs, and no order is sent.
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value; //价格类型
                    info.validDate = "1"; // 有效期类型
                    info.buySale = "1"; //买    
                    info.FIsRiskOrder = "C"; //普通交易（主）
                    info.accountNo = request.accountNo; //账户名    
                    info.userId = GlobalValues.CurrentUserStockHK; //用户名           
                    // infoT holds a string snapshot of the body taken here, so changes made to
                    // info after this line would not reach the request.
                    request.infoT = info.MyToString();

                    // The confirmation dialog appears only when the common_order_notice_flag
                    // setting is exactly "1". Any other value, including a missing one, sends the
                    // order without asking.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockHK(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        // The summary is assembled from localized label keys followed by the stock
                        // name, code, direction text and the combo's display text, each on its own
                        // indented line.
                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            // The price line is added unless the combo's SelectedValue is "2" or
                            // "6". This check reads SelectedValue, whereas the order body takes
                            // the price type from SelectedItem's value field.
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Cancel ends the method with nothing sent and the panel untouched. OK
                        // continues to dispatch.
                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Sending is handed to whoever subscribes to InfoHandler.
                    // TradeStockHK_Send_OrderInfo is the only thing that marks this request as an
                    // HK order.
                    InfoData data = new InfoData();
                    data.Info = request;
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    // If InfoHandler has no subscriber, this call throws and the exception is
                    // logged by the catch, so the panel is not cleared.
                    InfoHandler(this, new InfoEvent(data));

                    // The panel is cleared after sending unless common_order_keep_data_flag is
                    // exactly "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // doEnterFlag is set to false only on this input-check failure path. The
                    // success, cancel and buy-validation return paths leave it unchanged.
                    doEnterFlag = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged, not shown to the user or rethrown.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        /// <summary>
        /// 点击美股前段买进的相关操作
        /// </summary>
        private void DoOrderBuyAM()
        {
            try
            {
                // Every US path logs before its checks run, so an entry appears even for orders
                // that are rejected or cancelled.
                GlobalFunctions.logOperation("美股交易窗体老版下买单操作");

                // The first argument matches the buySale code this method sends ("1"). The false
                // second argument marks this as a plain buy, unlike the short-sell paths, which
                // pass true.
                if (checkDataAM("1", false)) //检查输入的数据是否正确
                {
                    // The holding is filled by the buy validation through its out parameter and
                    // decides which branch runs after a failed validation.
                    BaseLib.Bean.HoldInfoDispStockHK holdInfoHK = null;
                    //相关交易验证处理
                    if (!GlobalFunctions.StcokBuyValidate(stock, TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, out holdInfoHK))
                    {
                        // With no holding returned, the rejection simply ends the method.
                        if (holdInfoHK == null)
                        {
                            return;
                        }
                        else
                        {
                            // A returned holding turns the rejected buy into a short cover for the
                            // holding's full tradable volume. That overload skips checkDataAM and
                            // never clears the panel.
                            DoOrderClearShortSellAM(stock, holdInfoHK);
                            return;
                        }
                    }

                    // The header is built the same way as on the HK path, but with the US user and
                    // the US sequence counter.
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo();
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo; //账户名（席位号）
                    request.code = CommonClassLib.CommandCode.OrderStockHK; //请求交易指令的指令码
                    request.clientNo = GlobalValues.CurrentUserStockAM; //登录用户名
                    request.todayCanUse = FormTradeStockHK.userType; //交易员类型 
                    // The sequence here is the US one, separate from the HK counter. US orders
                    // still go out with CommandCode.OrderStockHK, and only InfoType.TradeStockAM_Send_OrderInfo
                    // marks them as US.
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM(); //获取本地委托序号
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码

                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    // Unlike the HK builders, this body sets no exchange code. Only the request
                    // header carries stock.jiaoyisuo.
                    info.code = stock.code; //合约编码     
                    info.buySale = "1";
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", ""); // 委托数量   
                    info.orderPrice = textBox_OrderPrice.Text; // 委托价格       
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value; //价格类型
                    info.FIsRiskOrder = "C"; // 是否风险报单 C普通 2风险
                    info.accountNo = request.accountNo; // 账户名       
                    info.validDate = "1";//有效期类型     
                    // userId is copied from the header's clientNo, which was set from
                    // CurrentUserStockAM just above.
                    info.userId = request.clientNo; //委托用户,下的单属于哪个人（比如风控人员下单的时候）
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // Contract data and the opening text are looked up through the US
                        // variants, but the dialog text below is built independently of these two
                        // locals.
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            // On US paths the price line appears only when the selected type's
                            // value is "1". Every other type, not only the market types, omits the
                            // price from the dialog.
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    InfoData data = new InfoData();
                    data.Info = request;
                    // TradeStockAM_Send_OrderInfo is what routes this request to the US handling,
                    // since the command code is shared with HK.
                    data.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));

                    // The keep-data rule is the same as on the HK paths: the panel is cleared
                    // unless the flag is exactly "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // The doEnterFlag reset happens only on the checkDataAM failure. The
                    // buy-validation exits above return without touching it.
                    doEnterFlag = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        

        /// <summary>
        /// 卖出开空点击事件
        /// </summary>
        /// <param name="stock"></param>
        private void DoOrderShortSellAM(StockInfo stock)
        {
            try
            {
                // Opens a short position. The direction is sell ("2"), and addReduce marks the
                // order as increasing the position.
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");

                // The check receives sell ("2") together with the short-sell marker true, so it
                // can apply rules that differ from a plain sale.
                if (checkDataAM("2", true))
                {
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo(); 
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    request.code = CommonClassLib.CommandCode.OrderStockHK;
                    request.clientNo = GlobalValues.CurrentUserStockAM;
                    request.todayCanUse = FormTradeStockHK.userType;
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码

                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.code = stock.code;
                    // buySale "2" together with addReduce "1" distinguishes a short-sell opening
                    // from a plain sale, which sends "2" with no addReduce set.
                    info.buySale = "2"; //卖空
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    info.orderPrice = textBox_OrderPrice.Text;
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    info.FIsRiskOrder = "C";
                    info.accountNo = request.accountNo;
                    info.validDate = "1";//有效期类型
                    info.userId = request.clientNo;
                    // addReduce "1" marks the order as adding to the position. The two cover paths
                    // below send "2" for reducing.
                    info.addReduce = "1"; //增仓
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";
                        // An extra localized line under the Common_Order_TradeType_Sell_Confirm
                        // key is appended so the user can tell this dialog apart from a plain sale
                        // confirmation.
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_Order_TradeType_Sell_Confirm") + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = request;
                    // Short sells share the US InfoType with ordinary US orders. Only buySale and
                    // addReduce inside infoT tell them apart.
                    data.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // As on the other paths, the flag reset happens only when the input check
                    // fails.
                    doEnterFlag = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入平空点击事件
        /// </summary>
        /// <param name="stock"></param>
        private void DoOrderClearShortSellAM(StockInfo stock)
        {
            try
            {
                // This path writes the same operation log text as the short-sell path.
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");

                // The check runs with buy ("1") and the short-sell marker true, matching the
                // buy-to-cover order built below.
                if (checkDataAM("1", true))
                {
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo(); 
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    request.code = CommonClassLib.CommandCode.OrderStockHK;
                    request.clientNo = GlobalValues.CurrentUserStockAM;
                    request.todayCanUse = FormTradeStockHK.userType;
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码

                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.code = stock.code;
                    // Buy direction combined with addReduce "2" (reduce) makes this a short cover
                    // and not a new long position.
                    info.buySale = "1"; //买
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    info.orderPrice = textBox_OrderPrice.Text;
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    info.FIsRiskOrder = "C";
                    info.accountNo = request.accountNo;
                    info.validDate = "1";//有效期类型
                    info.userId = request.clientNo;
                    // addReduce "2" marks the order as reducing the existing short position.
                    info.addReduce = "2"; //减仓
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";
                        // The cover confirmation gets its own extra line under the
                        // Common_Order_TradeType_ClearSell_Confirm key, separate from the
                        // short-sell line.
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_Order_TradeType_ClearSell_Confirm") + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = request;
                    data.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    // Covers use the same US InfoType as every other US order.
                    InfoHandler(this, new InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
                    {
                        // This cover path, started from the panel, follows the keep-data setting.
                        // The holding-driven overload below does not clear the panel.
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

        /// <summary>
        /// 买入平空点击事件
        /// </summary>
        /// <param name="stock"></param>
        private void DoOrderClearShortSellAM(StockInfo stock, HoldInfoDispStockHK hold)
        {
            // Reached only from DoOrderBuyAM when its buy validation fails and returns a holding.
            // The quantity therefore comes from that holding, not from the quantity box.
            try
            {
                GlobalFunctions.logOperation("美股交易窗体老版卖空操作");

                // In place of checkDataAM, the cover is checked against the holding's tradable
                // volume parsed to an integer, and a rejection here resets doEnterFlag.
                if (GlobalFunctions.StockTradeValidateClearShortSellAM(stock, GlobalFunctions.PaseInt(hold.FCanTradeVol)))
                {
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo(); 
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    request.code = CommonClassLib.CommandCode.OrderStockHK;
                    request.clientNo = GlobalValues.CurrentUserStockAM;
                    request.todayCanUse = FormTradeStockHK.userType;
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码
                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.code = stock.code;
                    info.buySale = "1"; //买
                    // The quantity is the holding's FCanTradeVol string passed through unchanged,
                    // without the comma stripping the other paths apply to the text box.
                    info.orderNumber = hold.FCanTradeVol;
                    // The price and the price type still come from the panel, so only the quantity
                    // is taken from the holding.
                    info.orderPrice = textBox_OrderPrice.Text;
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    info.FIsRiskOrder = "C";
                    info.accountNo = request.accountNo;
                    info.validDate = "1";//有效期类型
                    info.userId = request.clientNo;
                    info.addReduce = "2"; //减仓
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_Order_TradeType_ClearSell_Confirm") + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // The dialog shows the holding's volume as the quantity, so the user sees
                        // the full cover size before confirming.
                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = request;
                    data.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    // After dispatch this overload neither checks the keep-data setting nor calls
                    // clearOrderData, so the panel keeps its contents.
                    InfoHandler(this, new InfoEvent(data));
                }
                else
                {
                    doEnterFlag = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the parse or the dispatch are logged like everywhere else in
                // this form.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Description:清除下单的面板数据
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // The order-type combo returns to its default through
                // SetDefaultSelectedStockOrderType, not to whatever was selected before.
                SetDefaultSelectedStockOrderType(comboBox_OrderType_StockHK_Buy);
                // Quantity and price are emptied, so the next order must have them entered again
                // before its input check passes.
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                // The direction display always resets to buy, with its text and colour, even after
                // a sell or short-sell order.
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
                // changeflag is set to false only here among the methods shown.
                changeflag = false;
            }
            catch (Exception ex)
            {
                // A failure while resetting is logged and leaves the remaining fields as they
                // were.
                GlobalFunctions.logException(ex);
            }
        }

        #region 港股交易下单卖的相关处理

        /// <summary>
        /// 点击股票卖出后的相关处理
        /// </summary>
        private void DoOrderSaleHK()
        {
            try
            {
                // Plain HK sale: it uses the HK user and the HK sequence counter and, unlike the
                // HK buy, runs no extra validation against positions or pending orders.
                GlobalFunctions.logOperation("港股交易窗体老版下卖单操作");

                // The input check receives the sell direction. Failing it is the only way
                // doEnterFlag gets reset on this path.
                if (checkDataHK(BuySellDirection.Sell)) //检查输入的数据是否正确
                {
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo();
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    request.code = CommonClassLib.CommandCode.OrderStockHK;
                    request.clientNo = GlobalValues.CurrentUserStockHK;
                    request.todayCanUse = FormTradeStockHK.userType;
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();  //获取本地委托序号

                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.exchangeCode = stock.jiaoyisuo;
                    info.code = stock.code; //合约编码    
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", ""); //委托数量
                    info.orderPrice = textBox_OrderPrice.Text; //委托价格
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value; //价格类型
                    info.validDate = "1"; // 有效期类型
                    // "2" is the sell code, shown through getBuySaleByCode in the confirmation
                    // dialog.
                    info.buySale = "2"; //卖    
                    info.FIsRiskOrder = "C"; //普通交易（主）
                    info.accountNo = request.accountNo;//账户名     
                    info.userId = GlobalValues.CurrentUserStockHK; //用户名        
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // The contract and the opening text are looked up through the HK variants,
                        // matching the HK buy path.
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockHK(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            // The price line follows the same HK rule as the buy path: it is left
                            // out when SelectedValue is "2" or "6".
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = request;
                    // The HK InfoType routes this sale to the HK handling, just as on the HK buy
                    // path.
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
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

        /// <summary>
        /// 点击美股前段卖出的相关操作
        /// </summary>
        private void DoOrderSaleAM()
        {
            try
            {
                // Plain US sale: it builds the same kind of body as the US buy path, with no
                // addReduce set and no validation against positions or pending orders.
                GlobalFunctions.logOperation("美股交易窗体老版下卖单操作");

                // Sell ("2") with the short-sell marker false distinguishes a plain sale from the
                // short-sell opening, which passes true.
                if (checkDataAM("2", false)) //检查输入的数据是否正确
                {

                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo(); 
                    request.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    request.code = CommonClassLib.CommandCode.OrderStockHK;
                    request.clientNo = GlobalValues.CurrentUserStockAM;
                    request.todayCanUse = FormTradeStockHK.userType;
                    request.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    request.exchangeCode = stock.jiaoyisuo; //交易所代码

                    CommonClassLib.OrderInfo info = new CommonClassLib.OrderInfo();
                    info.code = stock.code;
                    // Only the "2" direction separates this body from the US buy body. Leaving out
                    // addReduce separates it from the short-sell order.
                    info.buySale = "2";
                    info.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    info.orderPrice = textBox_OrderPrice.Text;
                    info.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    info.FIsRiskOrder = "C";
                    info.accountNo = request.accountNo;
                    info.validDate = "1";//有效期类型
                    info.userId = request.clientNo;
                    request.infoT = info.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // The contract lookup uses the US variant, consistent with the other US
                        // paths.
                        ContractStockHK contract = GlobalFunctions.getContractInfoStockAM(info.code);
                        string strTemp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string strContinue = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                                + "\r\n\r\n" + "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + info.code + "\r\n"

                                + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(info.buySale) + "\r\n"
                                + "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n"
                                ;

                        //敲击市价单时不显示委托价格
                        if ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value == "1")
                        {
                            // The price appears in the dialog only when the selected type's value
                            // is "1", following the US rule.
                            strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + info.orderPrice + "\r\n";
                        }
                        strContinue = strContinue + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + info.orderNumber + "\r\n";

                        strContinue = strContinue + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(strContinue, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = request;
                    // The US InfoType routes the sale to the US handling, and the panel-clearing
                    // rule that follows is the same as on the other panel-driven paths.
                    data.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")  //下单后清空数据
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
    }
}
