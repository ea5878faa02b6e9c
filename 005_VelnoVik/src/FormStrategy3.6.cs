using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BaseLib;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using CTPInvoke;
using DevExpress.Data;
using System.Media;
using FenneLio;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 用于策略交易的窗体。
    /// </summary>
    public partial class FormStrategy3 : DummyDoc, FormInterface
    {
        /// <summary>
        /// 买入开仓操作。
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体下买单操作");
                // checkData shows its own message and moves focus on failure, so nothing more is
                // needed here when it returns false.
                if (checkData("1"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.ORDER;
                    info.exchangeCode = GlobalConstants.STARTEGY_CODE;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.userId = currentStockInfo.strategyInfo.userId;
                    orderInfo.code = currentStockInfo.code;
                    orderInfo.buySale = "1";
                    orderInfo.exchangeCode = currentStockInfo.jiaoyisuo;
                    orderInfo.orderPrice = this.zdTextBoxBack2.Text;
                    orderInfo.orderNumber = this.zdTextBoxBack1.Text.Replace(",", "");
                    orderInfo.priceType = "1";
                    orderInfo.validDate = "1";
                    // The fixed codes here mark the order as a self-defined strategy order valid
                    // for the day code "1".
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.htsType = "SELFDEFINE";
                    orderInfo.strategyId = currentStockInfo.strategyInfo.fKeyId;

                    // The open/close choice is sent only when the strategy holds a domestic
                    // contract; for other strategies addReduce stays unset.
                    if (GlobalFunctions.hasInnerContract(currentStockInfo.strategyInfo))
                    {
                        orderInfo.addReduce = (comboBox_KaiPing_type1.SelectedItem as ComboboxInfo).value;
                    }


                    // The order is serialised before the confirmation dialog, so the dialog text
                    // and the sent order come from the same field values.
                    info.infoT = orderInfo.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        string orderConfirmMsgBegin = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string content = orderConfirmMsgBegin + "\r\n\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + currentStockInfo.name + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + orderInfo.code + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") +
                                        GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") +
                                        GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_1") + "\r\n";
                        // priceType is fixed to "1" above, so only the price line is added; the
                        // trigger branch is reached only by types "3" and "4".
                        if (orderInfo.priceType == "1" || orderInfo.priceType == "3")
                        {
                            content += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n";
                        }
                        if (orderInfo.priceType == "4" || orderInfo.priceType == "3")
                        {
                            content += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + orderInfo.triggerPrice + "\r\n";
                        }
                        content += "    " +
                                    GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n    " +
                                    GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(orderInfo.validDate) + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Cancel drops the order before it is handed on; no timer is started and
                        // the input is kept.
                        if (MessageBox.Show(content, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData info2 = new InfoData();
                    info2.Info = info;
                    info2.InfoType = InfoType.TradeFutures_Send_OrderInfo;

                    // The order is handed to the window's InfoHandler subscriber, which does the
                    // sending.
                    InfoHandler(this, new InfoEvent(info2));
					// Unless the keep-data setting is "1", the input panel is reset after each
					// order.
					if(GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }

                    // 开启定时器，每秒统计策略各合约的成交数量
                    QueryInfoOrder paramInfo = new QueryInfoOrder();
                    paramInfo.Strategy = currentStockInfo.strategyInfo;
                    // The quantity is read again here after the order was sent; the comma is
                    // stripped because the box shows thousands separators.
                    paramInfo.Num = Convert.ToDecimal(this.zdTextBoxBack1.Text.Replace(",", ""));
                    // Only one tally timer runs per window; a new order stops the previous one, so
                    // the label always follows the latest order.
                    if (m_timerGetStatick != null)
                    {
                        m_timerGetStatick.Dispose();
                    }
                    // The timer fires at once and then every 1000 ms, and it carries the strategy
                    // and the quantity read before clearOrderData could empty the box, so the
                    // tally targets stay fixed for this order.
                    m_timerGetStatick = new System.Threading.Timer(new TimerCallback(TimerCallBack), paramInfo, 0, 1000);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void TimerCallBack(Object state)
        {
            try
            {
                if(this.InvokeRequired)
                {
                    // System.Threading.Timer calls back on a pool thread, so the work is re-posted
                    // to the UI thread before touching the grid or the label; BeginInvoke queues
                    // it and does not wait.
                    this.BeginInvoke(new Action<Object>(TimerCallBack), new object[] { state });
                    return;
                }
                QueryInfoOrder info = (QueryInfoOrder)state;
                if(info == null)
                {
                    return;
                }

                ObservableCollection<StrategyDetailDef> contractList = info.Strategy.selfList;

                
                
                List<OrderInfoContract> infoContractList = new List<OrderInfoContract>();
                // 获取策略组成的合约和数量
                foreach(StrategyDetailDef detailInfo in contractList)
                {
                    OrderInfoContract infoContract = new OrderInfoContract();
                    infoContract.Ins = detailInfo.ConversionCode;
                    // Each leg's target is its ratio in the strategy times the order quantity,
                    // e.g. a leg quantity of 2 and an order of 3 gives a target of 6;
                    // Convert.ToInt32 rounds a fractional product to the nearest even integer.
                    infoContract.TargetNum = Convert.ToInt32(detailInfo.quantity * info.Num);
                    infoContract.RealNum = 0;    // 初始化合约成交数为0
                    infoContractList.Add(infoContract);
                }

                // 如果委托单列表不为空的话，获取每个合约当前的成交数量 
                if(this.dgv_OrderListDetail == null || this.dgv_OrderListDetail.Rows == null || this.dgv_OrderListDetail.Rows.Count <= 0)
                {
                    return;
                }
                foreach(DataGridViewRow row in this.dgv_OrderListDetail.Rows)
                {
                    WeiTuoInfo dataInfo = row.DataBoundItem as WeiTuoInfo;
                    foreach(OrderInfoContract infoContract in infoContractList)
                    {
                        if(infoContract.Ins == dataInfo.code)
                        {
                            // A later row with the same contract overwrites the earlier value, so
                            // the shown filled number comes from the last matching row in the
                            // grid, not a sum.
                            infoContract.RealNum = Convert.ToInt32(dataInfo.okNumber);
                        }
                    }
                }

                // 按策略格式组织字符串
                if(infoContractList.Count <= 2)
                {
                    this.zdLabelControl_StrategyStatick.Text = "";
                    this.zdLabelControl_StrategyStatick.Text = string.Format("{0}({1}/{2}) *| {3}({4}/{5})",
                                                                                infoContractList[0].Ins, infoContractList[0].RealNum, infoContractList[0].TargetNum,
                                                                                infoContractList[1].Ins, infoContractList[1].RealNum, infoContractList[1].TargetNum);
                }
                if(infoContractList.Count == 3)
                {
                    this.zdLabelControl_StrategyStatick.Text = "";
                    this.zdLabelControl_StrategyStatick.Text = string.Format("{0}({1}/{2}) *| {3}({4}/{5}) | {6}({7}/{8})",
                                                                                infoContractList[0].Ins, infoContractList[0].RealNum, infoContractList[0].TargetNum,
                                                                                infoContractList[1].Ins, infoContractList[1].RealNum, infoContractList[1].TargetNum,
                                                                                infoContractList[2].Ins, infoContractList[2].RealNum, infoContractList[2].TargetNum);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 卖出开仓操作。
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体下卖单操作");
                // Same steps as DoOrderBuy with direction "2".
                if (checkData("2"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.ORDER;
                    // Only the sell path sets todayCanUse on the request.
                    info.todayCanUse = FormTradeFutures.userType;
                    info.exchangeCode = GlobalConstants.STARTEGY_CODE;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.userId = currentStockInfo.strategyInfo.userId;
                    orderInfo.code = currentStockInfo.code;
                    orderInfo.buySale = "2";
                    orderInfo.exchangeCode = currentStockInfo.jiaoyisuo;
                    orderInfo.orderPrice = this.zdTextBoxBack2.Text;
                    orderInfo.orderNumber = this.zdTextBoxBack1.Text.Replace(",", "");
                    orderInfo.priceType = "1";
                    orderInfo.validDate = "1";
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.htsType = "SELFDEFINE";
                    orderInfo.strategyId = currentStockInfo.strategyInfo.fKeyId;

                    if (GlobalFunctions.hasInnerContract(currentStockInfo.strategyInfo))
                    {
                        orderInfo.addReduce = (comboBox_KaiPing_type1.SelectedItem as ComboboxInfo).value;
                    }

                    info.infoT = orderInfo.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        string orderConfirmMsgBegin = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string content = orderConfirmMsgBegin + "\r\n\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + currentStockInfo.name + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + orderInfo.code + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") +
                                        GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n    " +
                                        GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") +
                                        GlobalFunctions.getTxtByKey("Common_comboBox_OrderType_TradeFutures_1") + "\r\n";
                        if (orderInfo.priceType == "1" || orderInfo.priceType == "3")
                        {
                            content += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n";
                        }
                        if (orderInfo.priceType == "4" || orderInfo.priceType == "3")
                        {
                            content += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + orderInfo.triggerPrice + "\r\n";
                        }
                        content += "    " +
                                    GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n    " +
                                    GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(orderInfo.validDate) + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(content, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData info2 = new InfoData();
                    info2.Info = info;
                    info2.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(info2));
					// Unless the keep-data setting is "1", the input panel is reset after each
					// order.
					if(GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }

                    // 开启定时器，每秒统计策略各合约的成交数量
                    QueryInfoOrder paramInfo = new QueryInfoOrder();
                    paramInfo.Strategy = currentStockInfo.strategyInfo;
                    paramInfo.Num = Convert.ToDecimal(this.zdTextBoxBack1.Text.Replace(",", ""));
                    if (m_timerGetStatick != null)
                    {
                        m_timerGetStatick.Dispose();
                    }
                    // As with buying, any previous tally timer is replaced and the fixed quantity
                    // goes with the new one.
                    m_timerGetStatick = new System.Threading.Timer(new TimerCallback(TimerCallBack), paramInfo, 0, 1000);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 检查当前策略的下单数据是否有效。
        /// </summary>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                if (currentStockInfo == null)
                {
                    return false;
                }

                // 检查当前策略是否涉及国内交易,是否启动国内交易，是否有国内账户信息
                {
                    ObservableCollection<StrategyDetailDef> strategyDetails = currentStockInfo.strategyInfo.selfList;
                    foreach (StrategyDetailDef detail in strategyDetails)
                    {
                        string code = detail.code;
                        StockInfo stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                        // Every leg of the strategy must resolve to a known instrument before
                        // anything else is checked.
                        if (stock == null)
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100486"), code));
                            return false;
                        }
                        CommonClassLib.UseContract contractSelected = GlobalFunctions.getContractInfoByStrategyDetailDef(detail);
                        // 查看当前需要下单产品的交易类型:如果为国内交易，则
                        if ((stock.MarketType == GlobalConstants.MarketType_FuturesInner))
                        {
                            // A domestic futures leg with domestic trading not started passes only
                            // if a domestic fund record exists in the contract's currency; such a
                            // leg skips the account lookup below.
                            if (GlobalValues.InnerTradeFlag == false)
                            {
                                if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(i => i.currencyNo == contractSelected.CommodityFCurrencyNo) != null)
                                {
                                    continue;
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", contractSelected.CommodityFCurrencyNo));
                                    return false;
                                }
                            }
                        }

                        // Every other leg needs a fund account for its market, or the whole order
                        // is refused.
                        AccountInfo zjInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                        if (zjInfo == null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", contractSelected.CommodityFCurrencyNo));
                            return false;
                        }
                    }
                }

                if (string.IsNullOrEmpty(this.zdTextBoxBack3.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    this.zdTextBoxBack3.Focus();
                    return false;
                }
                string buySale = this.zdTextBoxBack3.Text;
                // The direction box must agree with the button pressed: "1" is buy and "2" is
                // sell.
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") ||
                    (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    // With the auto-direction setting on, the box is flipped to match the button
                    // and the check goes on; otherwise the order is refused.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            this.zdTextBoxBack3.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            this.zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;
                        }
                        this.zdTextBoxBack3.Text = buySale;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        this.zdTextBoxBack3.Focus();
                        return false;
                    }
                }

                decimal price = 0;
                decimal currPrice = GlobalFunctions.PaseDecimal(currentStockInfo.currPrice);
                string priceName = "最新价";
                // The reference price and its display name are switched by direction, so the tick
                // size and the tenfold check below compare against the side that matches the
                // order.
                TradeUtils.SetPriceNameByDirectAndStockInfo(currentStockInfo, ref currPrice, ref priceName, buySale);
                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currPrice.ToString(), currentStockInfo, true));

                if (this.zdTextBoxBack2.Text.Trim().Equals(""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                    this.zdTextBoxBack2.Focus();
                    return false;
                }

                if (!decimal.TryParse(this.zdTextBoxBack2.Text.Trim(), out price))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                    this.zdTextBoxBack2.Focus();
                    return false;
                }
                // The price must be a whole multiple of the tick size, e.g. 3512.5 with a tick of
                // 0.5 passes and 3512.3 fails; the tick is looked up from the reference price
                // because it can depend on the price level.
                if (price % minPriceChange != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + price + ";最小跳点=" + minPriceChange + ";行情价格=" + currPrice + ";合约跳点=" + currentStockInfo.minPriceChange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    this.zdTextBoxBack2.Focus();
                    return false;
                }
                // 价格类型为2且价格为0时，不允许下单
                    if (price == 0 && currentStockInfo.strategyInfo.priceTypeReal == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100556"));
                        this.zdTextBoxBack2.Focus();
                        return false;
                    }
                // A price at least ten times the reference in magnitude asks for confirmation,
                // with Cancel as the default button; a reference price of zero skips this check.
                if (Math.Abs(price) >= Math.Abs(currPrice) * 10 && currPrice !=0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        this.zdTextBoxBack2.Focus();
                        return false;
                    }
                }

                string orderNumber = this.zdTextBoxBack1.Text.Replace(",", "").Trim();
                if (orderNumber == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.zdTextBoxBack1.Focus();
                    return false;
                }
                // PaseInt is used to reject zero and negative quantities; the comma-free text is
                // what the order carries.
                if (GlobalFunctions.PaseInt(orderNumber) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.zdTextBoxBack1.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 清除信息面板的数据。
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                this.label_strategyName.Text = "";
                this.zdTextBoxBack1.Text = "";
                this.zdTextBoxBack2.Text = "";
                // After clearing, the direction returns to buy and the open/close choice to its
                // first item.
                this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.zdTextBoxBack3.ForeColor = System.Drawing.Color.Red;
                comboBox_KaiPing_type1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLabel_loginIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link's Tag must hold a TradeType; the login dialog reuses this window's
                // handler so its messages reach the same subscriber.
                TradeType tt = (TradeType)((sender as Control).Tag);
                FormLoginSystem login2 = new FormLoginSystem();
                login2.TradeType = tt;
                login2.InfoHandler += InfoHandler;
                login2.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ChangeControlLocation()
        {
            try
            {
                #region 委托选项和成交选项
                List<Control> controlList = new List<Control>();
                controlList.Add(btn_CancelAll);
                controlList.Add(btn_CancelSelected);
                controlList.Add(button_Modify);
                controlList.Add(button_ManualComplementOrder);
                controlList.Add(checkBox1);
                controlList.Add(checkBox_needConfirm);      // 需要再次确认
                controlList.Add(checkBox2);
                controlList.Add(chk_Qtzz);                  // Qtzz交易
                controlList.Add(checkBox_showOrderOnly);    // 只显示委托
                // Hidden controls are left out so the visible ones sit next to each other without
                // gaps.
                controlList = controlList.Where(x => x.Visible == true).ToList();
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first control starts after the tab headers plus 25 pixels, keeping
                        // it clear of the tab strip.
                        ChangeControlLocation(controlList[i], null, true, 10,
                            GlobalFunctions.getTabControlHeadWidth(tab_OrderList) + 25);
                    }
                    else
                    {
                        // Each later control is placed right of the one before it with a 10 pixel
                        // gap.
                        ChangeControlLocation(controlList[i], controlList[i - 1]);
                    }
                }

                controlList.Clear();
                controlList.Add(btn_CancelBeiDong);
                controlList.Add(button_ModifyBeiDong);
                controlList.Add(checkBox_showOrderDeatilOnly);
                controlList.Add(checkBox4);
                controlList = controlList.Where(x => x.Visible == true).ToList();
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (i == 0)
                    {
                        ChangeControlLocation(controlList[i], null, true, 10, 
                            GlobalFunctions.getTabControlHeadWidth(tab_OrderListDetail) + 25);
                    }
                    else
                    {
                        ChangeControlLocation(controlList[i], controlList[i - 1]);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变控件位置
        /// </summary>
        /// <param name="targetCtrl">目标控件</param>
        /// <param name="preCtrl">之前的控件</param>
        /// <param name="isLeftToRight">是否从左往右增大</param>
        /// <param name="hInterval">水平之间的间隔</param>
        /// <param name="hOffset">水平的偏移量(针对左边如果有控件挡住了,或者右边宽度不够的话)</param>
        private void ChangeControlLocation(Control targetCtrl, Control preCtrl, bool isLeftToRight = true, int hInterval = 10, int hOffset = 0)
        {
            // Right-to-left layout turns the gap negative so controls move leftwards.
            hInterval = (isLeftToRight == true ? hInterval : -hInterval);
            int left = 0;
            if(preCtrl == null)
            {
                if(isLeftToRight)
                {
                    left = 0;
                }
                else
                {
                    // With no previous control and right-to-left, the control starts against the
                    // parent's right edge.
                    left = targetCtrl.Parent.Width - targetCtrl.Width;
                }
            }
            else
            {
                if(isLeftToRight)
                {
                    left = preCtrl.Location.X + preCtrl.Width;
                }
                else
                {
                    left = preCtrl.Location.X - targetCtrl.Width;
                }
            }
            // Only the horizontal position changes; the vertical one stays as designed.
            targetCtrl.Location = new System.Drawing.Point(left + hInterval + hOffset, targetCtrl.Location.Y);

        }

        /// <summary>
        /// 把信息发送到数据处理端进行价格的检查
        /// </summary>
        public void doStrategyOrderDataCheck()
        {
            try
            {
                // The request carries only the needConfirm value; the data side does the price
                // check.
                InfoData info2 = new InfoData();
                info2.InfoType = InfoType.TradeStrategy_Send_OrderInfo;
                info2.Info = this.needConfirm;
                InfoHandler(this, new InfoEvent(info2));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 同时修改所在面板中所有控件的颜色
        /// </summary>
        /// <param name="control"></param>
        /// <param name="foreColor"></param>
        /// <param name="backColor"></param>
        private void SetMenuItemColor(Control control, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            try
            {

                if (control == null)
                {
                    return;
                }
                Control superControl = control.Parent as Control;
                // Colours are changed only when the control sits directly in a Panel, and then for
                // all its siblings too.
                if (!(superControl is Panel))
                {
                    return;
                }
                foreach (Control item in (superControl as Panel).Controls)
                {
                    item.ForeColor = foreColor;
                    item.BackColor = backColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定鼠标停驻标签的具体内容
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                GlobalValues.ZDToolTip.SetDescribe(this.button_SwitchServer, "FormStrategy_ControlTip_SwitchServer");
                GlobalValues.ZDToolTip.SetDescribe(this.btn_CancelAll, "FormStrategy_ControlTip_CancelOrderAll");
                GlobalValues.ZDToolTip.SetDescribe(this.btn_CancelSelected, "FormStrategy_ControlTip_CancelOrderSelected");
                GlobalValues.ZDToolTip.SetDescribe(this.button_Modify, "FormStrategy_ControlTip_ModifyOrder");
                GlobalValues.ZDToolTip.SetDescribe(this.button_ManualComplementOrder, "FormStrategy_ControlTip_ManualComplementOrder");
                GlobalValues.ZDToolTip.SetDescribe(this.chk_Qtzz, "FormStrategy_ControlTip_QtzzOrder");
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_showOrderOnly, "FormStrategy_ControlTip_ShowOrderOnly");
                GlobalValues.ZDToolTip.SetDescribe(this.btn_CancelBeiDong, "FormStrategy_ControlTip_CancelBeiDongOrder");
                GlobalValues.ZDToolTip.SetDescribe(this.button_ModifyBeiDong, "FormStrategy_ControlTip_ModifyBeiDongOrder");
                GlobalValues.ZDToolTip.SetDescribe(this.checkBox_showOrderDeatilOnly, "FormStrategy_ControlTip_ShowOrderDeatilOnly");
                GlobalValues.ZDToolTip.SetDescribe(this.chk_ShowFirstRow, "FormStrategy_ControlTip_ShowRunLogFirstRow");
                GlobalValues.ZDToolTip.SetDescribe(this.dgv_OrderList, new string[] { "status" }, "FormStrategy_ControlTip_StrategyOrderListStatus");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 开平仓.改变买卖组的颜色显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label7_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control txtb = sender as Control;
                // Any text other than the buy constant, including empty, is shown in the sell
                // colour.
                if (txtb.Text.Trim() == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    txtb.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    txtb.ForeColor = GlobalValues.saleForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 使用图片的方式填充盘口的数据
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (currentStockInfo == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                string[] fiveInfoArray = fiveInfo.Split(new char[] { '@' });
                // The order-book message must have four '@'-separated parts, a two-character
                // second part, and the current instrument code last; anything else is ignored.
                if (fiveInfoArray.Length != 4 || fiveInfoArray[1].Length != 2 || fiveInfoArray[3] != currentStockInfo.code)
                {
                    return;
                }

                // A leading "2" in the second part fills a buy; any other value fills a sell.
                if (fiveInfoArray[1].Substring(0, 1) == "2")
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.zdTextBoxBack3.ForeColor = GlobalValues.saleForeColor;
                }
                this.zdTextBoxBack2.Text = GlobalFunctions.getMarketHideData(fiveInfoArray[2]);
                // Quantity is set to 1 and the open/close choice reset whenever the book fills the
                // panel.
                this.zdTextBoxBack1.Text = "1";
                comboBox_KaiPing_type1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体激活时调用。
        /// </summary>
        /// <param name="isManualFlag">是否手动点击</param>
        public void WindowActived(bool isManualFlag=false)
        {
            try
            {
                // Activation does nothing while linkage is off.
                if(GlobalValues.linkageFlag == false)
                {
                    return;
                }

                // A floating window that is not the active content of its pane only proceeds when
                // it is itself activated.
                if (this.IsFloat == true && this.FloatPane.ActiveContent != this)
                {
                    if (!IsActivated)
                    {
                        return;
                    }
                }
                // An empty strategy list clears the globally selected instrument and announces the
                // activation through InfoHandler.
                if (this.dgv_StrategyList.Rows.Count == 0)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (this.InfoHandler != null)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = ITEM_REQUEST_ACTIVIEDEFORM;
                        info.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(info));
                    }
                }
                // This window is recorded as the active market window before the selection is
                // refreshed and market data requested.
                GlobalValues.activedMarketFormKey = this.FORM_KEY;
                this.DataGridView_Market_SelectionChanged(null, null);
                GlobalFunctions.logOperation("策略窗体激活后请求行情。");
                this.sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
