/*
 * Drives the strategy trading window: it opens the create or modify dialogs for a strategy, fills
 * the order panel from the selected strategy, and sends buy or sell orders. Everything that leaves
 * the window goes out as an InfoData raised through InfoHandler, either the selected-instrument
 * sync or an order wrapped in NetInfo. fillOrderData must run before ordering, because the order
 * methods read currentStockInfo and the price and quantity text boxes that it fills. The four
 * dialog openers share one shape and differ only in the form class they build. Shared state lives
 * in BaseLib.GlobalValues, including the strategy list, the local-strategy flag and the sync
 * guard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;
using CommonClassLib;
using VelnoVik;
using TelnoRio.Common;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using WeifenLuo.WinFormsUI.Docking;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using BaseLib;


namespace VelnoVik
{
    public partial class FormStrategy : BaseLib.DummyDoc, FormInterface
    {
        #region 交易

        /// <summary>
        /// Raises a Common_SynchroStockInfo event that carries GlobalValues.currSelectedStockInfo,
        /// but only when linkage is on and a handler is attached.
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // When linkage is off, the method returns before the flag is touched, so nothing
                // is sent and the guard flag stays as it was.
                if (BaseLib.GlobalValues.linkageFlag == false)
                    return;

                if (InfoHandler != null && BaseLib.GlobalValues.needSynMarketInfo)
                {
                    // The guard is cleared while the handler runs, so any sync request made from
                    // inside that handler finds needSynMarketInfo false and does nothing. This
                    // stops a loop of events calling back into each other.
                    BaseLib.GlobalValues.needSynMarketInfo = false;
                    InfoData in_infoData = new InfoData();
                    in_infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    in_infoData.Info = BaseLib.GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(in_infoData));
                    BaseLib.GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
                // The guard is reset here as well, so an exception thrown by a handler does not
                // leave sync switched off for good.
                BaseLib.GlobalValues.needSynMarketInfo = true;
            }
        }

        private void linkLabel_AddStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Type 1 means create: the dialog opens empty and no grid row is needed.
                OpenStrategySetForm(1);
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        private void linkLabel_ModifyStrategy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Type 2 means modify: the dialog gets the strategy of the selected grid row.
                // Because type is not 3, its second argument is false.
                OpenStrategySetForm(2);
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }
        /// <summary>
        /// 打开策略设置窗口
        /// </summary>
        private void OpenStrategySetForm(int type)
        {
            try
            {
                // GlobalValues.isStrategyOnLocalFlag picks the dialog. When true,
                // FormStrategyCreateNew is used through OpenStrategySetFormFullTest; otherwise
                // FormStrategyCreateSimple is used. The same flag is saved when the form closes.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    OpenStrategySetFormFullTest(type);
                }
                else
                {
                    OpenStrategySetFormSimple(type);
                }
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 打开策略设置窗口
        /// </summary>
        private void OpenStrategySetFormFull(int type)
        {
            try
            {
                // Each of the four openers follows this pattern. Type 1 builds an empty dialog.
                // Any other type needs a selected row in dgv_StrategyList whose bound StockInfo
                // has a strategyInfo, and returns silently without one. The second constructor
                // argument is true only for type 3.
                FormStrategyCreate f;
                if (type == 1)
                {
                    f = new FormStrategyCreate(null, false);
                }
                else
                {
                    if (null == dgv_StrategyList)
                        return;
                    if (null == dgv_StrategyList.SelectedRows)
                        return;
                    if (dgv_StrategyList.SelectedRows.Count == 0)
                        return;
                    // Only the first selected row is used, even when several rows are selected.
                    StrategyCombination strategyCombination = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (strategyCombination == null)
                        return;

                    f = new FormStrategyCreate(strategyCombination, type == 3);
                }
                // The dialog's events are sent on to this form's current InfoHandler subscribers,
                // so whatever it raises takes the same path as this window's own events.
                f.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                BaseLib.GlobalFunctions.AddForm(f);
                // ShowDialog is modal, so control comes back here only after the user closes the
                // dialog.
                f.ShowDialog();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 打开策略创建页面，全新模式
        /// </summary>
        /// <param name="type"></param>
        private void OpenStrategySetFormFullTest(int type)
        {
            try
            {
                // Same flow as OpenStrategySetFormFull, but built on FormStrategyCreateNew. This
                // is the dialog OpenStrategySetForm picks when the local-strategy flag is true.
                FormStrategyCreateNew f;
                if (type == 1)
                {
                    f = new FormStrategyCreateNew(null, false);
                }
                else
                {
                    if (null == dgv_StrategyList)
                        return;
                    if (null == dgv_StrategyList.SelectedRows)
                        return;
                    if (dgv_StrategyList.SelectedRows.Count == 0)
                        return;
                    StrategyCombination strategyCombination = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (strategyCombination == null)
                        return;

                    f = new FormStrategyCreateNew(strategyCombination, type == 3);
                }
                f.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                BaseLib.GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 打开策略创建页面，全新模式
        /// </summary>
        /// <param name="type"></param>
        private void OpenStrategySetFormFullTest2(int type)
        {
            try
            {
                // Same create-or-modify flow again, built on FormStrategyCreateNew2.
                FormStrategyCreateNew2 f;
                if (type == 1)
                {
                    f = new FormStrategyCreateNew2(null, false);
                }
                else
                {
                    if (null == dgv_StrategyList)
                        return;
                    if (null == dgv_StrategyList.SelectedRows)
                        return;
                    if (dgv_StrategyList.SelectedRows.Count == 0)
                        return;
                    StrategyCombination strategyCombination = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (strategyCombination == null)
                        return;

                    f = new FormStrategyCreateNew2(strategyCombination, type == 3);
                }
                f.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                BaseLib.GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 打开策略创建页面，全新模式
        /// </summary>
        /// <param name="type"></param>
        private void OpenStrategySetFormFullTest0703(int type)
        {
            try
            {
                // Same create-or-modify flow again, built on FormStrategyCreateNew0703.
                FormStrategyCreateNew0703 f;
                if (type == 1)
                {
                    f = new FormStrategyCreateNew0703(null, false);
                }
                else
                {
                    if (null == dgv_StrategyList)
                        return;
                    if (null == dgv_StrategyList.SelectedRows)
                        return;
                    if (dgv_StrategyList.SelectedRows.Count == 0)
                        return;
                    StrategyCombination strategyCombination = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (strategyCombination == null)
                        return;

                    f = new FormStrategyCreateNew0703(strategyCombination, type == 3);
                }
                f.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                BaseLib.GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 打开策略设置窗口
        /// </summary>
        private void OpenStrategySetFormSimple(int type)
        {
            try
            {
                // Built on FormStrategyCreateSimple. OpenStrategySetForm picks this dialog when
                // the local-strategy flag is false.
                FormStrategyCreateSimple f;
                if (type == 1)
                {
                    f = new FormStrategyCreateSimple(null, false);
                }
                else
                {
                    if (null == dgv_StrategyList)
                        return;
                    if (null == dgv_StrategyList.SelectedRows)
                        return;
                    if (dgv_StrategyList.SelectedRows.Count == 0)
                        return;
                    StrategyCombination strategyCombination = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                    if (strategyCombination == null)
                        return;

                    f = new FormStrategyCreateSimple(strategyCombination, type == 3);
                }
                f.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                BaseLib.GlobalFunctions.AddForm(f);
                f.ShowDialog();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        private void FormStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On close, the column layout of all six grids is saved: the strategy, order,
                // order-detail, hold, fill and run-log grids. Each grid's strFilePath names both
                // the target and, through GetConfigFileOrDefaultFile, the file to start from.
                BaseLib.GlobalFunctions.logOperation("策略窗体关闭操作");
                //保存表格配置
                ///保存数据表的表头信息
                GlobalFunctions.SavehangqingheadInfo(dgv_StrategyList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_StrategyList.strFilePath), dgv_StrategyList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_OrderList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_OrderList.strFilePath), dgv_OrderList.strFilePath);

                GlobalFunctions.SavehangqingheadInfo(dgv_OrderListDetail, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_OrderListDetail.strFilePath), dgv_OrderListDetail.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_HoldList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_HoldList.strFilePath), dgv_HoldList.strFilePath);

                GlobalFunctions.SavehangqingheadInfo(dgv_FillList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_FillList.strFilePath), dgv_FillList.strFilePath);
                GlobalFunctions.SavehangqingheadInfo(dgv_RunLog, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_RunLog.strFilePath), dgv_RunLog.strFilePath);
                //记录用户使用的本地设置
                BaseLib.GlobalFunctions.updateDictionaryValue("common", "common_strategy_server_type_flag", BaseLib.GlobalValues.isStrategyOnLocalFlag ? "0" : "1", BaseLib.GlobalValues.SelfParamSetConfig, true);
                // The local-strategy choice is saved under common_strategy_server_type_flag as "0"
                // when local and "1" otherwise. The form is then removed from the global registry
                // by AddKey, so it is no longer looked up after closing.
                BaseLib.GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 提示消息
        /// </summary>
        /// <param name="msg">需要提示的消息</param>
        public void ShowMsg(string msg)
        {

        }

        /// <summary>
        /// Handles the reply to a strategy delete request. It looks for the entry in
        /// GlobalValues.StrategyMarketDataList whose strategyInfo has the same userId and fCode.
        /// </summary>
        public void DeleteStrategyCallbackHandle(string userId, string fCode, bool success = true)
        {
            try
            {
                //找到该策略
                var item = BaseLib.GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode).FirstOrDefault();
                // An unknown strategy is ignored without any log entry or message. If several
                // entries match, FirstOrDefault picks only the first, so only that one is removed.
                if (item == null)
                    return;
                if (success)
                {
                    BaseLib.GlobalFunctions.logOperation(String.Format("策略删除成功userId={0}，fcode={1}", item.strategyInfo.userId, item.strategyInfo.fCode));
                    // On success, the entry is removed from the shared list that the strategy grid
                    // reads from.
                    BaseLib.GlobalValues.StrategyMarketDataList.Remove(item);
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation(String.Format("策略删除失败userId={0}，fcode={1}", item.strategyInfo.userId, item.strategyInfo.fCode));
                    // On failure the list is left as it is, the failure is logged and the user is
                    // shown a message box.
                    MessageBox.Show("删除失败");
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击买按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation, the optional confirmation and the send all happen inside DoOrderBuy.
                // This handler only logs any exception.
                DoOrderBuy();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 点击卖按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the buy button, but it runs DoOrderSale.
                DoOrderSale();
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }
        //价格上下箭头
        private void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("策略交易窗体委托价格上下变动操作");
                // When the sender is not a ZDNumericUpDown, the event does nothing. Otherwise the
                // price box moves up or down using the StockInfo that fillOrderData last attached
                // to it.
                BaseLib.ZDNumericUpDown thisNumeric = sender as BaseLib.ZDNumericUpDown;
                if (thisNumeric != null)
                {
                    var thisTextBox = textBox_OrderPrice;
                    GlobalFunctions.NumericUpDownValueChangedPrice(thisTextBox, thisNumeric, thisTextBox.stockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdNumericUpDown2_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("策略交易窗体委托数量上下变动操作");
                BaseLib.ZDNumericUpDown thisNumeric = sender as BaseLib.ZDNumericUpDown;
                // The quantity box is stepped by NumericUpDownValueChangedNumber. Unlike the price
                // handler, no StockInfo is passed.
                if (thisNumeric != null)
                    BaseLib.GlobalFunctions.NumericUpDownValueChangedNumber(textBox_orderQuantity, thisNumeric);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击报单栏某个信息，变更交易信息自动填充
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                // Nothing changes when no instrument with a code is current, or when it has no
                // strategy behind it.
                if (currentStockInfo == null || BaseLib.GlobalFunctions.isNull(currentStockInfo.code))
                    return;
                if (currentStockInfo.strategyInfo == null)
                    return;

                BaseLib.GlobalValues.currMouseDoubleClickFlag = true;//当前窗体可以智能跟踪委托价格
                //只有组合合约类型涉及内外套利的时候才出现开平方向
                this.label_OpenClose.Visible = comboBox_KaiPing_type.Visible = GlobalFunctions.hasInnerContract(currentStockInfo.strategyInfo);

                // The price and quantity boxes keep the StockInfo, so the up/down handlers can
                // step values for this instrument.
                textBox_OrderPrice.stockInfo = currentStockInfo;
                textBox_orderQuantity.stockInfo = currentStockInfo;
                //填写合约显示名称
                label_strategyName.Text = currentStockInfo.name;
                BaseLib.GlobalFunctions.fillDirect(zdTextBoxBack3);
                // fillDirect sets the direction text first. A buy starts at the ask (salePrice)
                // and a sell at the bid (buyPrice), both shown through getMarketHideData.
                if (zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_OrderPrice.Text = BaseLib.GlobalFunctions.getMarketHideData(currentStockInfo.salePrice);
                }
                else
                {
                    textBox_OrderPrice.Text = BaseLib.GlobalFunctions.getMarketHideData(currentStockInfo.buyPrice);
                }
                // The quantity always resets to 1 and the open/close selector to its first item.
                textBox_orderQuantity.Text = "1";
                comboBox_KaiPing_type.SelectedIndex = 0;

                StrategyCombination thisStrategyCombination = currentStockInfo.strategyInfo;
                // priceTypeReal 1 gives the PRICETYPE_CHAJIA prefix; any other value gives
                // PRICETYPE_BIJIA. The prefix is joined to priceFormula with a space.
                label_difference.Text = thisStrategyCombination.priceTypeReal == 1 ? GlobalConstants.PRICETYPE_CHAJIA : GlobalConstants.PRICETYPE_BIJIA;
                string thisText = label_difference.Text + " " + thisStrategyCombination.priceFormula;

                // The text is wrapped to fit the panel width minus the label's left and right
                // padding.
                label_difference.Text = CalWrap(thisText, panel_FormStrategy1.Width - label_difference.Padding.Left - label_difference.Padding.Right, label_difference.Font);

                // The panel height is 16 per wrapped line plus 4. For example, text wrapped onto 3
                // lines gives 3*16+4 = 52.
                var thisHeight = label_difference.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length * 16 + 4;
                SetPanelHeight(thisHeight);
                // label2 is shown when SuportQuantity + safeDeep + mainRange is above zero. When
                // those values are not negative, that means at least one of them is set.
                if (currentStockInfo.strategyInfo.SuportQuantity + currentStockInfo.strategyInfo.safeDeep + currentStockInfo.strategyInfo.mainRange > 0)
                {
                    label2.Visible = true;
                }
                else
                {
                    label2.Visible = false;
                }
                // label3 and label31 are shown when the sum of the auto-order settings and the two
                // parsed manual thresholds is above zero. Values that cancel out to zero or less
                // hide them.
                if (currentStockInfo.strategyInfo.autoGuaDanSeconds + currentStockInfo.strategyInfo.autoZhuiBeiDongDots + currentStockInfo.strategyInfo.autoPingZhuDongDots + currentStockInfo.strategyInfo.autoZhiSunDot + currentStockInfo.strategyInfo.autoZhiSunZhuiBeiDongDots + currentStockInfo.strategyInfo.autoZhiSunPingZhuDongDots
                    + GlobalFunctions.PaseInt(currentStockInfo.strategyInfo.manualZhuiDanBeyondNum) + GlobalFunctions.PaseInt(currentStockInfo.strategyInfo.manualPingZhuDongBeyondNum) > 0)
                {
                    label3.Visible = label31.Visible = true;
                }
                else
                {
                    label3.Visible = label31.Visible = false;
                }
                //固定显示腿数据
                var thisLeg = currentStockInfo.strategyInfo.selfList[0];
                label6.Text = thisLeg.code;
                label7.Text = thisLeg.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                label8.Text = thisLeg.quantity.ToString();

                thisLeg = currentStockInfo.strategyInfo.selfList[1];
                label13.Text = thisLeg.code;
                label12.Text = thisLeg.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                label11.Text = thisLeg.quantity.ToString();
                //处理世界特殊组合合约第三条腿
                if (currentStockInfo.strategyInfo.selfList.Count > 2)
                {
                    panel_passive2.Visible = true;
                    thisLeg = currentStockInfo.strategyInfo.selfList[2];
                    label36.Text = thisLeg.code;
                    label35.Text = thisLeg.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    label33.Text = thisLeg.quantity.ToString();
                }
                else
                {
                    panel_passive2.Visible = false;
                }

            }
            catch (Exception ev)
            {
                GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 订单买入
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("策略交易窗体下买单操作");
                // checkData("1") must pass, or nothing is sent. "1" is also the buySale code
                // written into the order below.
                if (checkData("1"))
                {
                    NetInfo in_netInfo = new NetInfo();
                    in_netInfo.code = CommandCode.ORDER;
                    in_netInfo.exchangeCode = GlobalConstants.STARTEGY_CODE;
                    // Each order gets a new local number from getNextLocalNumberStrategy, and
                    // exchangeCode is set to STARTEGY_CODE.
                    in_netInfo.localSystemCode = BaseLib.GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo in_data = new OrderInfo();
                    in_data.userId = currentStockInfo.strategyInfo.userId;
                    in_data.code = currentStockInfo.code;
                    in_data.buySale = "1";
                    in_data.exchangeCode = currentStockInfo.jiaoyisuo;
                    in_data.orderPrice = textBox_OrderPrice.Text;
                    // Thousands separators are removed from the quantity, so "1,000" is sent as
                    // "1000".
                    in_data.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    // priceType, validDate, FIsRiskOrder and htsType are fixed values here, so the
                    // user does not choose them. strategyId ties the order to the selected
                    // strategy.
                    in_data.priceType = "1";
                    in_data.validDate = "1";
                    in_data.FIsRiskOrder = "C";
                    in_data.htsType = "SELFDEFINE";
                    in_data.strategyId = currentStockInfo.strategyInfo.fKeyId;
                    if (GlobalFunctions.hasInnerContract(currentStockInfo.strategyInfo))
                    {
                        // The open/close value is read from the selected combo item only when the
                        // selector was made visible. With no selected item, the cast gives null
                        // and the access throws, which the catch logs.
                        in_data.addReduce = (this.comboBox_KaiPing_type.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    }
                    // The order is turned into a string with MyToString and carried in infoT. It
                    // leaves this form only through InfoHandler.
                    in_netInfo.infoT = in_data.MyToString();
                    //界面提示委托
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        string thisResult = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                            + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + currentStockInfo.name
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + in_data.code
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + BaseLib.GlobalFunctions.getBuySaleByCode(in_data.buySale)
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_1")
                           + "\r\n";
                        // priceType is always "1" here, so the order price line is always added
                        // and the trigger price line below is never reached.
                        if (in_data.priceType == "1" || in_data.priceType == "3")
                        {
                            thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + in_data.orderPrice + "\r\n";
                        }
                        if (in_data.priceType == "4" || in_data.priceType == "3")
                        {
                            thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + in_data.triggerPrice + "\r\n";
                        }
                        thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + in_data.orderNumber
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(in_data.validDate)
                            + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(thisResult, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData in_infoData = new InfoData();
                    in_infoData.Info = in_netInfo;
                    in_infoData.InfoType = InfoType.TradeStrategy_Send_OrderInfo;
                    // InfoHandler is called without a null check. If no subscriber is attached,
                    // this throws and the catch logs it.
                    InfoHandler(this, new InfoEvent(in_infoData));//发送订单 
                    // The panel is cleared after sending unless common_order_keep_data_flag is
                    // "1".
                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", BaseLib.GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }

                }
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }

        /// <summary>
        /// 订单卖出
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("策略交易窗体下卖单操作");
                // Mirrors DoOrderBuy with buySale "2", using the same validation, fixed fields,
                // confirmation and send path.
                if (checkData("2"))
                {
                    NetInfo in_netInfo = new NetInfo();
                    in_netInfo.code = CommandCode.ORDER;
                    // Unlike the buy path, the sell path also copies FormTradeFutures.userType
                    // into todayCanUse.
                    in_netInfo.todayCanUse = FormTradeFutures.userType;
                    in_netInfo.exchangeCode = GlobalConstants.STARTEGY_CODE;
                    in_netInfo.localSystemCode = BaseLib.GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo in_data = new OrderInfo();

                    in_data.userId = currentStockInfo.strategyInfo.userId;
                    in_data.code = currentStockInfo.code;
                    in_data.buySale = "2";
                    in_data.exchangeCode = currentStockInfo.jiaoyisuo;
                    in_data.orderPrice = textBox_OrderPrice.Text;
                    in_data.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    in_data.priceType = "1";
                    in_data.validDate = "1";
                    in_data.FIsRiskOrder = "C";
                    in_data.htsType = "SELFDEFINE";
                    in_data.strategyId = currentStockInfo.strategyInfo.fKeyId;
                    // The open/close value is sent only for strategies with an inner contract, the
                    // same rule used on the buy side and by the selector's visibility.
                    if (GlobalFunctions.hasInnerContract(currentStockInfo.strategyInfo))
                    {
                        in_data.addReduce = (this.comboBox_KaiPing_type.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                    }
                    in_netInfo.infoT = in_data.MyToString();
                    //界面提示委托
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        string thisResult = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                            + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + currentStockInfo.name
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + in_data.code
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + BaseLib.GlobalFunctions.getBuySaleByCode(in_data.buySale)
                            + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_1")
                            + "\r\n";
                        if (in_data.priceType == "1" || in_data.priceType == "3")
                        {
                            thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + in_data.orderPrice + "\r\n";
                        }
                        if (in_data.priceType == "4" || in_data.priceType == "3")
                        {
                            thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + in_data.triggerPrice + "\r\n";
                        }
                        thisResult += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + in_data.orderNumber
                           + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(in_data.validDate)
                           + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(thisResult, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData in_infoData = new InfoData();
                    in_infoData.Info = in_netInfo;
                    in_infoData.InfoType = InfoType.TradeStrategy_Send_OrderInfo;
                    // The sell order is raised as TradeStrategy_Send_OrderInfo, the same event
                    // type the buy order uses.
                    InfoHandler(this, new InfoEvent(in_infoData));//发送订单 
                    //下单以后是否保留下单数据配置
                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", BaseLib.GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
            }
            catch (Exception ev)
            {
                BaseLib.GlobalFunctions.logException(ev);
            }
        }
        #endregion
    }
}
