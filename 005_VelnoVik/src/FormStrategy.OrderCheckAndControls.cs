/*
 * Validates the order entry fields of the strategy trading form before an order goes out, and
 * handles the form's smaller UI jobs: resetting the entry panel, laying out the button rows above
 * the order grids, recolouring panels, binding tooltips, filling the entry panel from a
 * market-depth click string, and reacting to window activation. The validation and the depth-click
 * filler share state: the selected strategy in currentStockInfo, the direction box zdTextBoxBack3,
 * and the price and quantity text boxes. Login, price checking and form synchronisation are not
 * done here; they are raised as InfoData messages through this form's InfoHandler.
 */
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
using ZalveVia.Trading.CTP;
using DevExpress.Data;
using System.Media;
using FenneLio;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 用于策略交易的窗体。
    /// </summary>
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// 检查当前策略的下单数据是否有效。
        /// </summary>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            // Any exception during validation is logged and counts as a failed check, so callers
            // only ever see true or false.
            try
            {
                // With no selected strategy there is nothing to check, and it returns false
                // without showing a message.
                if (currentStockInfo == null)
                {
                    return false;
                }

                // 检查当前策略是否涉及国内交易,是否启动国内交易，是否有国内账户信息
                {
                    ObservableCollection<StrategyDetailDef> strategyDetails = currentStockInfo.strategyInfo.selfList;
                    // Every leg of the strategy is checked in turn, and the first leg that fails
                    // stops the whole validation with its own message.
                    foreach (StrategyDetailDef detail in strategyDetails)
                    {
                        string code = detail.code;
                        StockInfo stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                        // A leg whose instrument cannot be resolved is rejected, and the message
                        // includes the leg's code.
                        if (stock == null)
                        {
                            MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100486"), code));
                            return false;
                        }
                        CommonClassLib.UseContract contractSelected = GlobalFunctions.getContractInfoByStrategyDetailDef(detail);
                        // 查看当前需要下单产品的交易类型:如果为国内交易，则
                        if ((stock.MarketType == GlobalConstants.MarketType_FuturesInner))
                        {
                            // When inner trading is switched off, a domestic futures leg passes
                            // only if the domestic fund list holds an entry in the contract's
                            // currency. The continue then skips the generic account lookup below.
                            // When inner trading is on, the leg falls through to that lookup like
                            // any other market.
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

                        // Every leg that reaches this point needs fund information found through
                        // its instrument; a missing entry rejects the order and names the contract
                        // currency.
                        BaseLib.Bean.ZiJinInfo zjInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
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
                // The direction shown in the box conflicts with the requested flag when the box
                // shows buy with flag "2", or sale with flag "1". If the ini setting
                // common_order_auto_direct_flag is "1", the box is flipped to match and validation
                // carries on with the flipped direction. Otherwise the order is rejected. For
                // example, a box showing buy with flag "2" and the setting at "1" becomes sale in
                // the sale colour.
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") ||
                    (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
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
                // This must run after the direction is settled above.
                // SetPriceNameByDirectAndStockInfo may replace both the reference price and its
                // label by ref according to buySale, and the tick size is then derived from that
                // reference price, so the tick can depend on the price level.
                decimal currPrice = GlobalFunctions.PaseDecimal(currentStockInfo.currPrice);
                string priceName = "最新价";
                TradeUtils.SetPriceNameByDirectAndStockInfo(currentStockInfo, ref currPrice, ref priceName, buySale);
                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currPrice.ToString(), currentStockInfo, true));

                if (this.textBox_OrderPrice.Text.Trim().Equals(""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                    this.textBox_OrderPrice.Focus();
                    return false;
                }

                // The text must parse as a decimal under the current culture; something like "abc"
                // is rejected here before any tick arithmetic.
                if (!decimal.TryParse(this.textBox_OrderPrice.Text.Trim(), out price))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                    this.textBox_OrderPrice.Focus();
                    return false;
                }
                // The price must be a whole number of ticks. For example, with a tick of 0.2, the
                // price 3500.4 gives remainder 0 and passes, while 3500.3 gives 0.1, is logged
                // with the tick and the reference price, and is rejected. A tick of 0 makes
                // decimal % throw, and the catch turns that into false.
                if (price % minPriceChange != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + price + ";最小跳点=" + minPriceChange + ";行情价格=" + currPrice + ";合约跳点=" + currentStockInfo.minPriceChange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    this.textBox_OrderPrice.Focus();
                    return false;
                }
                // 价格类型为2且价格为0时，不允许下单
                    if (price == 0 && currentStockInfo.strategyInfo.priceTypeReal == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100556"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                // A price at least ten times the reference price in absolute value asks for
                // confirmation, with Cancel as the default button. For example, a reference of 350
                // triggers the question for any price of 3500 or more. The check is skipped when
                // the reference is 0, because 0 × 10 would otherwise flag every price.
                if (Math.Abs(price) >= Math.Abs(currPrice) * 10 && currPrice !=0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                }

                // Thousands separators are stripped, so "1,000" is accepted as 1000; the parsed
                // value must then be positive.
                string orderNumber = this.textBox_orderQuantity.Text.Replace(",", "").Trim();
                if (orderNumber == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(orderNumber) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }
                // Reached only when every leg, the direction, the price and the quantity have
                // passed.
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
                // The panel goes back to its default state: no strategy name, empty price and
                // quantity, buy direction, and the first open/close choice.
                this.label_strategyName.Text = "";
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = "";
                this.zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.zdTextBoxBack3.ForeColor = System.Drawing.Color.Red;
                comboBox_KaiPing_type.SelectedIndex = 0;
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
                // The sender's Tag must hold a TradeType; any other Tag makes the cast throw, and
                // the catch only logs it.
                TradeType tt = (TradeType)((sender as Control).Tag);
                FormLoginSystem login2 = new FormLoginSystem();
                login2.TradeType = tt;
                // The modal login dialog reports through this form's InfoHandler, so its messages
                // travel the same route as the form's own.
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
                // Only visible controls are laid out, so hidden ones leave no gaps. The first
                // control starts after the tab headers plus 25 pixels, and each later one sits 10
                // pixels right of the previous one. For example, with a header width of 200, the
                // first control lands at X = 0 + 10 + 225 = 235.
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
                controlList = controlList.Where(x => x.Visible == true).ToList();
                for (int i = 0; i < controlList.Count; i++)
                {
                    if (i == 0)
                    {
                        ChangeControlLocation(controlList[i], null, true, 10,
                            GlobalFunctions.getTabControlHeadWidth(tab_OrderList) + 25);
                    }
                    else
                    {
                        ChangeControlLocation(controlList[i], controlList[i - 1]);
                    }
                }

                controlList.Clear();
                // The second row, above the detail order grid, uses the same rule measured against
                // that tab control's headers.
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
            // Negating the gap lets one formula serve both directions. With no previous control
            // and right-to-left layout, the right edge aligns to the parent's right, and the
            // negated gap then moves it inward. For example, a parent width of 500, a control
            // width of 80 and a gap of 10 give left 420 and a final X of 410, before hOffset. The
            // Y position is kept unchanged.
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
                    // This branch reads targetCtrl.Parent, so the control must already be added to
                    // a container.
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
            targetCtrl.Location = new System.Drawing.Point(left + hInterval + hOffset, targetCtrl.Location.Y);

        }

        /// <summary>
        /// 把信息发送到数据处理端进行价格的检查
        /// </summary>
        public void doStrategyOrderDataCheck()
        {
            try
            {
                // The payload is only the needConfirm setting; the receiver does the price check
                // itself. If no handler is attached, the call throws and the catch only logs it.
                InfoData data = new InfoData();
                data.InfoType = InfoType.Strategy_Send_CheckData;
                data.Info = this.needConfirm;
                InfoHandler(this, new InfoEvent(data));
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
                // Colours are applied to every child of the containing panel, including the
                // control itself. The is-test also accepts types derived from Panel, and any other
                // parent leaves everything untouched.
                Control superControl = control.Parent as Control;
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
                // Each key names a text entry that ZDToolTip looks up; the grid entry also passes
                // an array of field names alongside its key.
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
                // Any text other than the buy constant, including empty text, gets the sale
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
                // The depth string must have exactly four '@'-separated fields: field 1 is two
                // characters long, and field 3 must equal the current instrument code. Strings for
                // any other instrument are ignored, so they cannot overwrite the panel.
                if (currentStockInfo == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                string[] fiveInfoArray = fiveInfo.Split(new char[] { '@' });
                if (fiveInfoArray.Length != 4 || fiveInfoArray[1].Length != 2 || fiveInfoArray[3] != currentStockInfo.code)
                {
                    return;
                }

                // The first character of field 1 picks the direction: "2" means buy, anything else
                // means sale.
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
                // The price comes from field 2 via getMarketHideData, and the quantity resets to 1
                // with the first open/close choice.
                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(fiveInfoArray[2]);
                this.textBox_orderQuantity.Text = "1";
                comboBox_KaiPing_type.SelectedIndex = 0;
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
                // Nothing happens while form linkage is turned off.
                if(GlobalValues.linkageFlag == false)
                {
                    return;
                }

                // A floating pane showing other content skips the refresh unless this form is
                // itself activated.
                if (this.IsFloat == true && this.FloatPane.ActiveContent != this)
                {
                    if (!IsActivated)
                    {
                        return;
                    }
                }
                // An empty strategy list clears the global selection and asks other forms to
                // synchronise, using this form's key as the message payload.
                if (this.dgv_StrategyList.Rows.Count == 0)
                {
                    GlobalValues.currSelectedStockInfo = null;
                    if (this.InfoHandler != null)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_SynchroForm;
                        info.Info = GetFromKey();
                        InfoHandler(this, new InfoEvent(info));
                    }
                }
                GlobalValues.activedMarketFormKey = FORM_KEY;
                // The selection handler is called with null sender and args, so it must not rely
                // on them. It runs before the market data request so that the request uses the
                // refreshed selection.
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
