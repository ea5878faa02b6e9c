/*
 * Runs the sell side and the instrument selection of this futures order form. Choosing an exchange
 * rebuilds the commodity list, and choosing a commodity rebuilds the contract list. Choosing a
 * contract sets the stock property, feeds it to the price boxes and may publish it as the global
 * selection through SynchroStockInfo. DoOrderSale checks the inputs, wraps a serialized OrderInfo
 * in a NetInfo, optionally asks for confirmation and then raises InfoHandler. The other handlers
 * adjust price and quantity text from spinners, toggle quick-order locking and keep the
 * follow-price checkbox, the saved common_order_sameprice_flag setting and the order price in
 * step. Each method catches its own exceptions and only logs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using TelnoRio.Common;
using ZalveVia.Trading.CTP;
using FenneLio;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld : DummyDoc, FormInterface
    {
        #region  初始化数据

        /// <summary>
        /// 下卖单
        /// </summary>
        private void DoOrderSale()
        {
            // Any exception inside ends in the catch and is only logged, so the order is simply
            // not sent. One example is a null SelectedItem in the order-type or validity combo,
            // whose cast gives null and whose .value then throws.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下卖单操作");
                // When isCanMakeOrder refuses, the method returns before validation and changes no
                // form state.
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                // checkData receives "2", the same sell code later placed in buySale. If it
                // rejects the input, the only effect is the doEnterFlag reset in the else branch.
                if (checkData("2"))
                {
                    // NetInfo is the outer envelope holding account, command, client, exchange and
                    // a local sequence number. The OrderInfo built below is serialized into its
                    // infoT field.
                    NetInfo info = new NetInfo();
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.code = CommandCode.ORDER;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    info.todayCanUse = FormTradeFutures.userType;
                    info.exchangeCode = this.stock.jiaoyisuo;
                    // A new local number is drawn for every order that passes validation, even
                    // when the user later cancels the confirmation dialog.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    OrderInfo infoOrder = new OrderInfo();
                    infoOrder.exchangeCode = stock.jiaoyisuo;
                    infoOrder.code = this.stock.code;
                    // Thousands separators are stripped from the three quantity fields, so "1,200"
                    // becomes "1200". The order and trigger prices are passed exactly as typed.
                    infoOrder.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    infoOrder.MaxShow = textBox_showVol.Text.Replace(",", "");
                    infoOrder.MinQty = textBox_minFilledVol.Text.Replace(",", "");
                    infoOrder.orderPrice = textBox_OrderPrice.Text;
                    // Order type and validity are taken from the value of the selected
                    // ComboboxInfo, not from the displayed text.
                    infoOrder.priceType = ((ComboboxInfo)comboBox_OrderType_TradeFutures_1.SelectedItem).value;
                    infoOrder.triggerPrice = textBox_triggerPrice.Text;
                    infoOrder.validDate = ((ComboboxInfo)comboBox_ValidDate_TradeFutures_1.SelectedItem).value;
                    // The sell direction is fixed here. The confirmation text turns it back into a
                    // label through getBuySaleByCode.
                    infoOrder.buySale = "2";
                    infoOrder.FIsRiskOrder = "C";
                    // addReduce is filled only for the "NY-INE" exchange code and stays unset for
                    // every other exchange. Its text is read from comboBox_KaiPing_Buy, which the
                    // exchange handler makes editable only for this exchange.
                    if (this.stock.jiaoyisuo == "NY-INE")
                    {
                        infoOrder.addReduce = comboBox_KaiPing_Buy.Text;
                        // An auto choice is resolved by setKaiPingByStockInfo from the sell
                        // direction and the order quantity. The returned label then goes through
                        // the same mapping below.
                        if (infoOrder.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                        {
                            infoOrder.addReduce = GlobalFunctions.setKaiPingByStockInfo(this.stock, GlobalConstants.TRADE_BUYSALE_SALE, GlobalConstants.TRADE_KAIPING_AUTO, infoOrder.orderNumber);
                        }
                        // Maps the label to a code: TRADE_KAIPING_KAICANG gives "1",
                        // TRADE_KAIPING_PINGCANG gives "2" and TRADE_KAIPING_PINGJIN gives "3".
                        // Any other text is passed through unchanged and kaipingName keeps
                        // whatever value it had before.
                        if (infoOrder.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                        {
                            infoOrder.addReduce = "1";
                            kaipingName = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                        else if (infoOrder.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                        {
                            infoOrder.addReduce = "2";
                            kaipingName = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                        else if (infoOrder.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            infoOrder.addReduce = "3";
                            kaipingName = GlobalConstants.TRADE_KAIPING_PINGJIN;
                        }
                    }
                    // Account and user are copied from the envelope, so the inner order and the
                    // outer NetInfo carry the same identity.
                    infoOrder.accountNo = info.accountNo;
                    infoOrder.userId = info.clientNo;
                    // Stocks with productType "S" are the ones the exchange handler groups under
                    // KUAQI_NAME. Only these get an htsType.
                    if (this.stock.productType == "S")
                    {
                        infoOrder.htsType = "STARTEGY";
                    }
                    // The order is serialized before the confirmation dialog, so nothing in the
                    // dialog can change what is sent.
                    info.infoT = infoOrder.MyToString();
                    // The confirmation dialog appears only when common_order_notice_flag is "1".
                    // With any other value the order goes out at once.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        UseContract con = GlobalFunctions.getContractInfoByStockInfo(this.stock);
                        string title = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string msg = title + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + this.stock.name + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + infoOrder.code + "\r\n";
                        if (this.stock.jiaoyisuo == "NY-INE")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + kaipingName + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(infoOrder.buySale) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        // The order price is listed for price types "1" and "3", and the trigger
                        // price for "4" and "3". Type "3" shows both and type "2" shows neither,
                        // which matches the boxes the order-type handler enables.
                        if (infoOrder.priceType == "1" || infoOrder.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + infoOrder.orderPrice + "\r\n";
                        }
                        if (infoOrder.priceType == "4" || infoOrder.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + infoOrder.triggerPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + infoOrder.orderNumber + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(infoOrder.validDate) + "\r\n\r\n" +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Only Cancel stops the send. In that case the entered values stay in the
                        // form and no clearing happens.
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // The InfoType TradeFutures_Send_OrderInfo separates an outgoing order from
                    // the sync notices that SynFollowPrice and SynchroStockInfo raise through the
                    // same event.
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    // The order is handed to InfoHandler. The form does not send it
                    // itself.
                    InfoHandler(this, new InfoEvent(data));
                    // After sending, the inputs are cleared unless common_order_keep_data_flag is
                    // "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // doEnterFlag is reset only on this failed-validation path. A successful send
                    // or a cancelled confirmation leaves it unchanged.
                    doEnterFlag = false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 进入卖单页面按钮松开鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Releasing the mouse over the sell panel places the order at once. DoOrderSale
                // already logs its own exceptions.
                DoOrderSale();
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }
        /// <summary>
        /// 初始化Combox
        /// </summary>
        public void initCombox()
        {
            // The three steps must run in this order. Setting comboBox_exchange.DataSource can
            // raise its SelectedIndexChanged, which fills the commodity combo, which in turn fills
            // the contract combo. initCommodity and initContract have empty bodies.
            try
            {
                //交易所
                initExchange();
                //商品
                initCommodity();
                //合约
                initContract();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 初始化交易所combox
        /// </summary>
        private void initExchange()
        {
            try
            {
                // Exchanges for which isInnerFuturesContract returns true are left out. The list
                // is not cleared first, so each call appends the entries to comboxJiaoYiSuoList
                // again.
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    JiaoYiSuoInfo one = GlobalValues.ExchangeList[i];
                    if (!GlobalFunctions.isInnerFuturesContract(one.code))
                    {
                        comboxJiaoYiSuoList.Add(one);
                    }
                }
                // The combo shows each exchange's code, while ValueMember is set to the name.
                comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "name";
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 初始化商品combox
        /// </summary>
        private void initCommodity()
        {
        }
        /// <summary>
        /// 初始化合约combox
        /// </summary>
        private void initContract()
        {
        }
        /// <summary>
        /// 交易所改变，触发商品改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版交易所选择操作");
                // The selected exchange decides the commodity filter. The KUAQI_NAME entry lists
                // every commodity of type "S" from any exchange. Any other entry lists that
                // exchange's commodities except those of type "S".
                JiaoYiSuoInfo one = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                if (one != null)
                {
                    List<UseContract> list = null;
                    if (one.code == GlobalConstants.KUAQI_NAME)
                    {
                        list = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                    }
                    else
                    {
                        list = GlobalValues.CommondityListFutures.FindAll(p => (p.FExchangeNo == one.code && p.FCommodityType != "S"));
                    }
                    // The open/close combo is editable only for "NY-INE", the one exchange for
                    // which DoOrderSale reads it.
                    if (one.code == "NY-INE")
                    {
                        comboBox_KaiPing_Buy.ReadOnly = false;
                    }
                    else
                    {
                        comboBox_KaiPing_Buy.ReadOnly = true;
                    }
                    // A placeholder with the Common_PleaseSelect text and an empty FCommodityNo
                    // goes to index 0, so the list is never empty even when nothing matches.
                    // FindAll returns a new list, so this insert leaves
                    // GlobalValues.CommondityListFutures untouched.
                    UseContract one0 = new UseContract();
                    one0.CommodityFName = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                    one0.FCommodityNo = "";
                    list.Insert(0, one0);
                    // DataSource is cleared before the member names change and then set again, so
                    // the combo rebinds to the new list. The rebinding can itself raise the
                    // commodity handler.
                    this.comboBox_commondity.DataSource = null;
                    this.comboBox_commondity.DisplayMember = "CommodityFName";
                    this.comboBox_commondity.ValueMember = "FCommodityNo";
                    this.comboBox_commondity.DataSource = list;
                    GlobalFunctions.SetComBoboxWith(this.comboBox_commondity, FormTradeTable_TradeFutures_Buy, 1);
                    // When a stock is already current, its commodity is selected again, so the
                    // cascade ends on the same contract after the exchange list changes.
                    if (this.stock != null)
                    {
                        UseContract con = list.FirstOrDefault(p => p.FCommodityNo == this.stock.commodityNo);
                        if (con != null)
                        {
                            // commodityMoved stays false when the right commodity is already selected. The
                            // commodity handler then does not run, so the contract is selected
                            // directly here instead.
                            bool commodityMoved = false;
                            // For example, if the stock's commodity is X and the combo already
                            // shows X, nothing is assigned and commodityMoved stays false. If the
                            // combo shows the placeholder, X is assigned and commodityMoved
                            // becomes true.
                            if (comboBox_commondity.SelectedItem != null)
                            {
                                if ((comboBox_commondity.SelectedItem as UseContract).FCommodityNo != this.stock.commodityNo)
                                {
                                    comboBox_commondity.SelectedItem = con;
                                    commodityMoved = true;
                                }
                            }
                            else
                            {
                                comboBox_commondity.SelectedItem = con;
                                commodityMoved = true;
                            }
                            if (!commodityMoved)
                            {
                                // The contract is looked up in ContractDataDicFutures by
                                // stock.code. If the key is missing, the contract combo is left as
                                // it is.
                                if (GlobalValues.ContractDataDicFutures.ContainsKey(this.stock.code))
                                {
                                    UseContract con1 = GlobalValues.ContractDataDicFutures[this.stock.code];
                                    if (comboBox_contract.SelectedItem != null)
                                    {
                                        if ((comboBox_contract.SelectedItem as UseContract).code != this.stock.code)
                                        {
                                            comboBox_contract.SelectedItem = con1;
                                        }
                                    }
                                    else
                                    {
                                        comboBox_contract.SelectedItem = con1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 商品改变，触发合约改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版商品选择操作");
                // The contract list keeps only contracts whose exchange and commodity both match
                // the selected commodity.
                UseContract one = comboBox_commondity.SelectedItem as UseContract;
                if (one != null)
                {
                    List<UseContract> list = GlobalValues.ContractListFutures.FindAll(p => (p.FExchangeNo == one.FExchangeNo && p.FCommodityNo == one.FCommodityNo));
                    // The contract placeholder stores the Common_PleaseSelect text in code, which
                    // is both the display and the value member. The contract handler ignores index
                    // 0, so choosing the placeholder changes no stock.
                    UseContract one0 = new UseContract();
                    one0.code = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                    list.Insert(0, one0);
                    this.comboBox_contract.DataSource = null;
                    this.comboBox_contract.DisplayMember = "code";
                    this.comboBox_contract.ValueMember = "code";
                    this.comboBox_contract.DataSource = list;
                    GlobalFunctions.SetComBoboxWith(this.comboBox_contract, FormTradeTable_TradeFutures_Buy, 2);
                    // As in the exchange handler, the current stock's contract is selected again
                    // after rebinding. This happens only if the contract is in the new list and
                    // not already selected.
                    if (this.stock != null)
                    {
                        UseContract con = list.FirstOrDefault(p => p.code == this.stock.code);
                        if (con != null)
                        {
                            if (comboBox_contract.SelectedItem != null)
                            {
                                if ((comboBox_contract.SelectedItem as UseContract).code != this.stock.code)
                                {
                                    comboBox_contract.SelectedItem = con;
                                }
                            }
                            else
                            {
                                comboBox_contract.SelectedItem = con;
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 股票信息相关属性
        /// </summary>
        public StockInfo stock
        {
            get
            {
                return this.stockInfo;
            }
            // Assigning the same reference does nothing. A stock with IsMain set is replaced by
            // its MainReferenceStockInfo, so reading stock back can return a different object than
            // the one assigned. Because the stored reference is what gets compared, assigning the
            // same main stock again is handled again each time.
            set
            {
                if (this.stockInfo != value)
                {
                    this.stockInfo = value;
                    if (stockInfo != null && stockInfo.IsMain)
                    {
                        this.stockInfo = stockInfo.MainReferenceStockInfo;
                    }
                }
            }
        }
        /// <summary>
        /// 合约改变，触发数据显示刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版合约选择操作");
                // contractchangeflag is set on every selection, including the placeholder, before
                // the index check.
                contractchangeflag = true;
                // Index 0 is the placeholder, and a list with one item holds only the placeholder,
                // so real contracts start at index 1.
                if (this.comboBox_contract.Items.Count > 1 && comboBox_contract.SelectedIndex > 0)
                {
                    var one = comboBox_contract.SelectedItem as UseContract;
                    // The stock is looked up by contract code and given to both price boxes, so
                    // they work on the same instrument as the order. If the lookup returns null,
                    // the boxes receive null.
                    this.stock = GlobalFunctions.getStockInfoFutures(one.code);
                    textBox_OrderPrice.stockInfo = this.stock;
                    textBox_triggerPrice.stockInfo = this.stock;
                    initDataByCode(one.code);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initDataByCode(string code)
        {
            try
            {
                // A stock becomes the global selection and is broadcast only if it is outer
                // futures (MarketType_FuturesOut), differs from GlobalValues.currSelectedStockInfo
                // and InfoHandler has a subscriber. Selecting the contract that is already current
                // sends nothing.
                if (!string.IsNullOrEmpty(code))
                {
                    var stockT = GlobalFunctions.getStockInfoFutures(code);
                    if (stockT != null && stockT.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        if (InfoHandler != null && stockT != GlobalValues.currSelectedStockInfo)
                        {
                            GlobalValues.currSelectedStockInfo = stockT;
                            SynchroStockInfo();
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 改变跟价设置
        /// </summary>
        private void do_ChangeFollowPriceSet()
        {
            try
            {
                // The setting is read once on the calling thread. The checkbox update and price
                // refresh then run on the UI thread. Changing Checked raises
                // checkBox_FollowPrice_CheckedChanged, which writes the value back and sends a
                // follow-price sync. If the value does not change, that event does not fire.
                string same_flag = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (same_flag == "1")
                        {
                            checkBox_FollowPrice.Checked = true;
                        }
                        else
                        {
                            checkBox_FollowPrice.Checked = false;
                        }
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    if (same_flag == "1")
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
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 同步跟价
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                // The notice carries an empty string as Info. The caller has already saved the
                // checkbox state in SelfParamSetConfig before raising it.
                if (InfoHandler != null)
                {
                    InfoData data0 = new InfoData();
                    data0.InfoType = InfoType.Common_SynchroFollowPrice;
                    data0.Info = "";
                    InfoHandler(this, new InfoEvent(data0));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 外部触发的同步功能
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // When linkage is off, nothing is broadcast at all.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo acts as a global re-entry guard. It is false while the event
                // runs, so a call that reaches this method again during the handler chain sends
                // nothing. It is set back to true after the call, and in the catch as well, so a
                // handler exception does not leave syncing switched off.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    data.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// 方向改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版买/卖方向双击操作");
                // A double-click cycles the direction: empty becomes buy, buy becomes sale and
                // sale becomes buy. Any other text is left alone.
                if (textBox_direct.Text == "")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 下单类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下单类型改变操作");
                // Type "2" clears and disables the order price and hides the trigger. Type "4"
                // clears the price but enables the trigger. Type "3" enables both. Any other value
                // enables the price only. A null SelectedItem throws and is logged.
                if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "2")
                {
                    //市价单
                    textBox_OrderPrice.Text = "";
                    textBox_OrderPrice.Enabled = false;
                    numericUpDown_OrderPrice.Enabled = false;
                    showHideConditions(0);
                }
                else if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "4")
                {
                    textBox_OrderPrice.Text = "";
                    textBox_OrderPrice.Enabled = false;
                    numericUpDown_OrderPrice.Enabled = false;
                    showHideConditions(1);
                }
                else if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "3")
                {
                    textBox_OrderPrice.Enabled = true;
                    numericUpDown_OrderPrice.Enabled = true;
                    showHideConditions(1);
                }
                else
                {
                    textBox_OrderPrice.Enabled = true;
                    numericUpDown_OrderPrice.Enabled = true;
                    showHideConditions(0);
                }
                // The maximum order quantity is recalculated after every order-type change.
                updateMaxOrderQuantity();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 根据下单类型显示条件
        /// </summary>
        /// <param name="showHideFlag"></param>
        private void showHideConditions(int showHideFlag)
        {
            try
            {
                // Flag 1 enables the trigger inputs and keeps their text. Any other value clears
                // the text and disables both, so DoOrderSale then reads an empty trigger price.
                if (showHideFlag == 1)
                {
                    textBox_triggerPrice.Enabled = true;
                    numericUpDown_triggerPrice.Enabled = true;
                }
                else
                {
                    textBox_triggerPrice.Text = "";
                    textBox_triggerPrice.Enabled = false;
                    numericUpDown_triggerPrice.Enabled = false;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 委托价上下 变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null && this.stock != null)
                {
                    ZDTextBoxWithUpDown textBoxZDs = textBox_OrderPrice;
                    // CanFuShu is set true only for productType "S" stocks and false otherwise. It
                    // is reset on every spin, before the shared price helper rewrites the text.
                    if (stock.productType == "S")
                    {
                        textBoxZDs.CanFuShu = true;
                    }
                    else
                    {
                        textBoxZDs.CanFuShu = false;
                    }
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBoxZDs, numericUpDown, this.stock, true);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 委托量上下 变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null)
                {
                    ZDTextBoxWithUpDown textBoxZDs = textBox_orderQuantity;
                    // The quantity spinner points its text box at the current stock and hands over
                    // to NumericUpDownValueChangedNumber with arguments 1 and false. The max-show
                    // and min-fill spinners below follow the same pattern on their own text boxes.
                    textBoxZDs.stockInfo = this.stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBoxZDs, numericUpDown, 1, false);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 最大显示数上下 变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_maxShow_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版最大数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null)
                {
                    ZDTextBoxWithUpDown textBoxZDs = textBox_showVol;
                    textBoxZDs.stockInfo = this.stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBoxZDs, numericUpDown, 1, false);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 最小成交数上下 变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_minFillVol_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版最小数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null)
                {
                    ZDTextBoxWithUpDown textBoxZDs = textBox_minFilledVol;
                    textBoxZDs.stockInfo = this.stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBoxZDs, numericUpDown, 1, false);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 触发价格上下 变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_triggerPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版触发价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                // An empty trigger box is first filled from stock.currPrice, then from
                // oldTradePrice if that gives empty text. No step is applied on that first spin.
                if (numericUpDown != null && stock != null)
                {
                    ZDTextBoxWithUpDown textBoxZDs = textBox_triggerPrice;
                    if (string.IsNullOrEmpty(textBoxZDs.Text))
                    {
                        if (string.IsNullOrEmpty(textBoxZDs.Text))
                        {
                            textBoxZDs.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBoxZDs.Text))
                        {
                            textBoxZDs.Text = GlobalFunctions.getMarketHideData(this.stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        // Otherwise the value moves by one minimum price change and is formatted
                        // to getMoneyDotLength decimals. For example, with a step of 0.5, 100.5
                        // going up becomes 101.0. Going down from 0.5 gives 0, and a zero result
                        // empties the box.
                        decimal d = GlobalFunctions.PaseDecimal(textBoxZDs.Text);
                        int moneyDotLength = GlobalFunctions.getMoneyDotLength(this.stock, d);
                        decimal minpricechange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(d.ToString(), this.stock, true));
                        // The direction comes from comparing the spinner's Value with its parsed
                        // Text. Greater means up; anything else, including equal, means down.
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBoxZDs.Text = GlobalFunctions.getFormatMoney((d + minpricechange).ToString(), moneyDotLength);
                        }
                        else
                        {
                            textBoxZDs.Text = GlobalFunctions.getFormatMoney((d - minpricechange).ToString(), moneyDotLength);
                        }
                        if (GlobalFunctions.PaseDecimal(textBoxZDs.Text) == 0)
                        {
                            textBoxZDs.Text = "";
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 初始化跟价
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Unlike do_ChangeFollowPriceSet, this neither moves to the UI thread nor
                // refreshes the order price, so it has to be called on the UI thread.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        private void FormTradeFuturesOld_Load(object sender, EventArgs e)
        {
            try
            {
                // The form's data is prepared by initData when the form loads, and any exception
                // from it is only logged.
                initData();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        public bool showLogin()
        {
            // Returns false with no side effects, so do_login_success only performs the thread
            // switch.
            return false;
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 登录失败
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                // Maps the four known login error codes to message texts. Any other code leaves
                // msg empty. The message is always passed on through Invoke, with no
                // InvokeRequired check as in do_login_success.
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
                this.Invoke(new Action(() =>
                {
                    showFailMsg(msg);
                }));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 登陆成功
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                        {
                            showLogin();
                        })
                    );
                }
                else
                {
                    showLogin();
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        public void showFailMsg(string msg)
        {
        }

        private void checkBox_quick_order_futures_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版快速下单选择操作");
                // Quick-order mode locks all five input text boxes and shows the quick quantity
                // panel. Turning it off reruns the order-type handler with null arguments, so the
                // price and trigger boxes get their enabled state back from the current order
                // type.
                bool b = checkBox_quick_order_futures.Checked;
                textBox_OrderPrice.textBox.IsLock = b;
                textBox_orderQuantity.textBox.IsLock = b;
                textBox_showVol.textBox.IsLock = b;
                textBox_minFilledVol.textBox.IsLock = b;
                textBox_triggerPrice.textBox.IsLock = b;
                this.panel_quickorder_num.Visible = b;
                if (!b)
                {
                    comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版跟价选择操作");
                // The new state is saved as "1" or "0" before the sync notice is raised and the
                // price is refreshed.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                SynFollowPrice();
                updateFollowPrice();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 更新跟价的显示
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                // updateFollowPriceReal runs on the UI thread, through a blocking Invoke when the
                // caller is on another thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 更新跟价的显示
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (this.stock != null)
                {
                    // With follow-price on, a buy takes stock.salePrice and a sale takes
                    // stock.buyPrice, passed through getMarketHideData. With follow-price off, or
                    // with any other direction text, the order price is left as it is.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    }
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                }
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }
        /// <summary>
        /// 行情订阅时推送的数据
        /// </summary>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // Here the parameter stockInfo hides the field of the same name. A null stock or
                // market record, or a stock with displayFlag false, clears the price labels.
                // Otherwise marketData is used only for the null check, and the refresh reads
                // this.stock, not the parameter.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    clearLblPrice();
                    return;
                }
                updateFollowPrice();
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }
        #endregion
    }
}
