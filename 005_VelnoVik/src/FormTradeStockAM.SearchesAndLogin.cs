/*
 * Handles the trading form's order panel, menu tree, price and quantity steppers, code entry,
 * login panel and saved-user history. The shared state is the stock field: the buy and sell code
 * boxes and FillHold set it, while the steppers and updateMaxSaleQuantity read it and do nothing
 * while it is null. Actions that reach beyond the form, such as opening search screens, logging in
 * and logging out, go out as InfoData messages through InfoHandler. Login disables its button
 * before sending, and showFailMsg or exitLogin enable it again. All methods except Dispose catch
 * their own exceptions and log them through GlobalFunctions.logException.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

using CommonClassLib;
using BaseLib;

namespace VelnoVik
{
    public partial class FormTradeStockAM : BaseLib.DummyDoc, BaseLib.FormInterface
    {

        #region 下单框MenuPanel ND界面实现

        /// <summary>
        /// Shows the sellable quantity for the current stock by taking the first entry in
        /// TradeDataManager.StockNASD.ChiCangDataList whose FCommodityNo equals stock.code and
        /// copying its FCanTradeVol text. With no matching holding the box shows "0"; with stock
        /// null the box is left unchanged.
        /// </summary>
        public void updateMaxSaleQuantity()//更新可卖数量
        {
            try
            {
                if (stock != null)
                {
                    BaseLib.Bean.HoldInfoDispStockHK chicang = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (chicang != null)
                    {
                        textBox_StockHK_Sale_Max.Text = chicang.FCanTradeVol;
                    }
                    else
                    {
                        textBox_StockHK_Sale_Max.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Owner-draw handler for the menu tree. A selected node gets a blue fill over its node
        /// bounds and white text drawn in e.Bounds widened by 2 pixels on each side. Any other node
        /// falls back to default drawing through e.DrawDefault. The dotted focus rectangle is drawn
        /// in both cases.
        /// </summary>
        private void treeView_StockHK_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    //Draw a Filled Rectangle    
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);
                    //Retrieve the node font. If the node font has not been set,     
                    //use the TreeView font.    
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null) nodeFont = ((TreeView)sender).Font;
                    //Draw the node text.    
                    e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White,
                        Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    e.DrawDefault = true;
                }
                //Use the default background and node text.    
                //If a node is focused, draw a dotted focus rectangle around the     
                //bounds of the text    
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
                        // The size is reduced by one pixel because DrawRectangle outlines an area
                        // of width+1 by height+1; without this the right and bottom dotted edges
                        // would fall one pixel outside the node bounds.
                        focusBounds.Size = new Size(focusBounds.Width - 1,
                        focusBounds.Height - 1);
                        e.Graphics.DrawRectangle(focusPen, focusBounds);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Routes a menu selection by node Name using exact, case-sensitive comparison. "Buy" and
        /// "Sale" switch the order tab to index 0 or 1, the five search names call the matching
        /// open method, and any other name does nothing.
        /// </summary>
        private void treeView_StockHK_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Name == "Buy")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 0;
                }
                else
                    if (e.Node.Name == "Sale")
                    {
                        tabControl_StockHK_Trade.SelectedIndex = 1;
                    }
                    else
                        if (e.Node.Name == "Order")
                        {
                            openOrderSearch();
                        }
                        else
                            if (e.Node.Name == "GuaDan")
                            {
                                openGuaDanSearch();
                            }
                            else
                                if (e.Node.Name == "Fill")
                                {
                                    openFillSearch();
                                }
                                else
                                    if (e.Node.Name == "Hold")
                                    {
                                        openHoldSearch();
                                    }
                                    else
                                        if (e.Node.Name == "Account")
                                        {
                                            openAccountSearch();
                                        }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region ND项目窗体事件响应

        /// <summary>
        /// Each of the five open methods follows the same pattern: it builds an InfoData with its
        /// own InfoType and a fixed numeric Info, then raises InfoHandler with this form as sender.
        /// The screen that opens is decided by whoever handles that event, and any exception thrown
        /// there is logged here instead of propagating.
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                InfoData msg = new InfoData();
                msg.InfoType = BaseLib.InfoType.TradeStockHK_Send_OpenOrderSearch;
                msg.Info = 1004;//预处理委托查询界面
                InfoHandler.Invoke(this, new InfoEvent(msg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void openGuaDanSearch()
        {
            try
            {
                InfoData msg = new InfoData();
                msg.InfoType = BaseLib.InfoType.TradeStockHK_Send_OpenGuaDanSearch;
                msg.Info = 1005;
                InfoHandler.Invoke(this, new InfoEvent(msg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void openFillSearch()
        {
            try
            {
                InfoData msg = new InfoData();
                msg.InfoType = BaseLib.InfoType.TradeStockHK_Send_OpenFillSearch;
                msg.Info = 1006;
                InfoHandler.Invoke(this, new InfoEvent(msg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void openHoldSearch()
        {
            try
            {
                InfoData msg = new InfoData();
                msg.InfoType = BaseLib.InfoType.TradeStockHK_Send_OpenHoldSearch;
                msg.Info = 1007;
                InfoHandler.Invoke(this, new InfoEvent(msg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void openAccountSearch()
        {
            try
            {
                InfoData msg = new InfoData();
                msg.InfoType = BaseLib.InfoType.TradeStockHK_Send_OpenAccountSearch;
                msg.Info = 1008;
                InfoHandler.Invoke(this, new InfoEvent(msg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stepper for the buy price. When the price box is empty it fills the box instead of
        /// stepping: it tries stock.salePrice, then currPrice, then oldTradePrice, each passed
        /// through getMarketHideData, and stops at the first non-empty result. Otherwise it moves
        /// the current price by one tick.
        /// </summary>
        private void numericUpDown_StockHK_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体委托价格上下变动操作");
                System.Windows.Forms.NumericUpDown changeBox = sender as System.Windows.Forms.NumericUpDown;
                if (changeBox != null)
                {
                    if (stock != null)
                    {
                        if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                        {
                            textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                            { textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice); }
                            if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderPrice.Text))
                            {
                                textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                            }
                        }
                        else
                        {

                            decimal oldvalue = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);//先将textbox的值计算
                            // The tick is looked up for the current price; a null tick leaves the
                            // box unchanged.
                            UpperTick tick = stock.getUpperTickStockHK(oldvalue, true);
                            if (tick != null)
                            {
                                // lotSize here holds the parsed FDotNum of the tick and is passed
                                // as the second argument of getFormatMoney together with the raw
                                // sum or difference.
                                int lotSize = GlobalFunctions.PaseInt(tick.FDotNum);
                                // A Value greater than the number parsed from the control's Text
                                // counts as a step up, and anything else as a step down. Example:
                                // price 10.00 with FUpperTick 0.01 and FDotNum 2 gives 10.01 going
                                // up and 9.99 going down.
                                if (changeBox.Value > GlobalFunctions.PaseDecimal(changeBox.Text))
                                {
                                    textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getFormatMoney((oldvalue + GlobalFunctions.PaseDecimal(tick.FUpperTick)).ToString(), lotSize);
                                }
                                else
                                {
                                    textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getFormatMoney((oldvalue - GlobalFunctions.PaseDecimal(tick.FUpperTick)).ToString(), lotSize);
                                }
                                // Only a result that parses to exactly zero is shown as an empty
                                // box, so the next step fills it again from market prices instead
                                // of stepping.
                                if (GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text) == 0)
                                {
                                    textBox_StockHK_Buy_OrderPrice.Text = "";
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Quantity stepper for buys. An empty box is filled with stock.FLotSize; otherwise the
        /// quantity moves by one FLotSize, using the same up/down test as the price stepper.
        /// Example: 200 with lot size 100 becomes 300 going up or 100 going down; 100 going down
        /// becomes 0, which is then cleared to empty.
        /// </summary>
        private void numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体委托数量上下变动操作");
                System.Windows.Forms.NumericUpDown changeBox = sender as System.Windows.Forms.NumericUpDown;
                if (changeBox != null)
                {
                    if (stock != null)
                    {
                        if (string.IsNullOrEmpty(textBox_StockHK_Buy_OrderQuantity.Text))
                        {
                            textBox_StockHK_Buy_OrderQuantity.Text = stock.FLotSize;
                        }
                        else
                        {
                            int oldvalue = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text);
                            if (changeBox.Value > GlobalFunctions.PaseDecimal(changeBox.Text))
                            {
                                textBox_StockHK_Buy_OrderQuantity.Text = (oldvalue + GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            else
                            {
                                textBox_StockHK_Buy_OrderQuantity.Text = (oldvalue - GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }

                            if (GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderQuantity.Text) == 0)
                            {
                                textBox_StockHK_Buy_OrderQuantity.Text = "";
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sell-side version of the buy price stepper. It differs only in the fill order for an
        /// empty box: it starts from stock.buyPrice instead of salePrice, then falls back to
        /// currPrice and oldTradePrice. Tick stepping, formatting and clearing on zero are the
        /// same.
        /// </summary>
        private void numericUpDown_StockHK_Sale_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体卖出委托价格上下变动操作");
                System.Windows.Forms.NumericUpDown changeBox = sender as System.Windows.Forms.NumericUpDown;
                if (changeBox != null)
                {
                    if (stock != null)
                    {
                        if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                        {
                            textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                            { textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice); }
                            if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderPrice.Text))
                            {
                                textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);

                            }
                        }
                        else
                        {

                            decimal oldvalue = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text);//先将textbox的值计算
                            UpperTick tick = stock.getUpperTickStockHK(oldvalue, true);
                            if (tick != null)
                            {
                                int lotSize = GlobalFunctions.PaseInt(tick.FDotNum);
                                if (changeBox.Value > GlobalFunctions.PaseDecimal(changeBox.Text))
                                {
                                    textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getFormatMoney((oldvalue + GlobalFunctions.PaseDecimal(tick.FUpperTick)).ToString(), lotSize);
                                }
                                else
                                {
                                    textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getFormatMoney((oldvalue - GlobalFunctions.PaseDecimal(tick.FUpperTick)).ToString(), lotSize);
                                }
                                if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text) == 0)
                                {
                                    textBox_StockHK_Sale_OrderPrice.Text = "";
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Sell-side quantity stepper, with the same arithmetic as the buy one but writing to
        /// textBox_StockHK_Sale_OrderQuantity. An empty box is filled with one lot, and a result of
        /// exactly zero is cleared.
        /// </summary>
        private void numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体卖出委托数量上下变动操作");
                System.Windows.Forms.NumericUpDown changeBox = sender as System.Windows.Forms.NumericUpDown;
                if (changeBox != null)
                {
                    if (stock != null)
                    {
                        if (string.IsNullOrEmpty(textBox_StockHK_Sale_OrderQuantity.Text))
                        {
                            textBox_StockHK_Sale_OrderQuantity.Text = stock.FLotSize;
                        }
                        else
                        {
                            int oldvalue = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text);
                            if (changeBox.Value > GlobalFunctions.PaseDecimal(changeBox.Text))
                            {
                                textBox_StockHK_Sale_OrderQuantity.Text = (oldvalue + GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            else
                            {
                                textBox_StockHK_Sale_OrderQuantity.Text = (oldvalue - GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderQuantity.Text) == 0)
                            {
                                textBox_StockHK_Sale_OrderQuantity.Text = "";
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on every text change in the buy code box. txtbuychangeflag is set even when the
        /// lookup fails. Only a lookup result whose MarketType equals MarketType_StockAM replaces
        /// the shared stock field, so partial or non-matching codes leave the previous stock in
        /// place.
        /// </summary>
        private void textBox_StockHK_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtbuychangeflag = true;
                StockInfo si = GlobalFunctions.getStockInfoStockHK((sender as TextBox).Text.Trim());
                if (si != null && si.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    stock = si;
                    // Picks the first funds entry with the stock's currencyNo. If there is none,
                    // account and the displayed account info keep their previous values.
                    BaseLib.Bean.ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockAM.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                    if (zijinInfo != null)
                    {
                        account = zijinInfo;
                        updateAccountInfo();
                    }
                    // FillBuy receives an OrderInfo that carries only the code; its other fields
                    // stay at their defaults.
                    OrderInfo newOrder = new OrderInfo();
                    newOrder.code = stock.code;
                    this.FillBuy(newOrder);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sell-side twin of the buy code handler: it sets txtsalechangeflag and ends in FillSale
        /// instead of FillBuy. Both handlers write the same stock field, so the last accepted code
        /// from either box is the one the steppers and updateMaxSaleQuantity use.
        /// </summary>
        private void textBox_StockHK_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtsalechangeflag = true;
                StockInfo si = GlobalFunctions.getStockInfoStockHK((sender as TextBox).Text.Trim());
                if (si != null && si.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    stock = si;
                    BaseLib.Bean.ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockAM.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                    if (zijinInfo != null)
                    {
                        account = zijinInfo;
                        updateAccountInfo();
                    }
                    OrderInfo newOrder = new OrderInfo();
                    newOrder.code = stock.code;
                    this.FillSale(newOrder);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Checks the login panel in a fixed order and stops at the first failure, showing its
        /// localized message through showFailMsg and focusing the field to correct. The order is:
        /// empty user id, empty password, an existing entry for this user in the logged-in user
        /// config, then save-password checked without save-user. Both text checks use trimmed
        /// values.
        /// </summary>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体登录按钮操作");
                string msg = "";
                if (cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }
                if (textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }
                // Reloads the contents of LoginedUserFile on every attempt, so the check below
                // sees entries written since the form opened.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile);
                // The lookup uses userType and the trimmed user id, and any non-empty value blocks
                // this login.
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeStockAM.userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                if (checkBox_SavePwd.Checked == true && checkBox_SaveUser.Checked == false)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The button stays disabled until showFailMsg or exitLogin enables it again, so
                // further clicks cannot send another login message meanwhile.
                button_Login.Enabled = false;
                InfoData newMsg = new InfoData();
                newMsg.InfoType = InfoType.SystemLogin;
                NetInfo loginBean = new NetInfo();
                loginBean.todayCanUse = "C";//就表明为NET登录
                // The LoginInfo is kept in the form's info field. Its MyToString text becomes
                // infoT, and userType also sets clientNo and, through getLoginCodeByUserType, the
                // code field.
                info = new CommonClassLib.LoginInfo();
                info.userId = cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = userType;
                loginBean.infoT = info.MyToString();
                loginBean.clientNo = info.userType;
                loginBean.code = GlobalFunctions.getLoginCodeByUserType(info.userType);
                newMsg.Info = loginBean;
                // This method gets no result back; success or failure is reported later through
                // other calls such as showFailMsg.
                InfoHandler.Invoke(this, new InfoEvent(newMsg));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows a red failure message and enables the login button again. When called from another
        /// thread it passes msg to showFailMsgDelegate through Invoke, which blocks the caller
        /// until the UI thread has run it.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(showFailMsgDelegate, msg);
                else
                {
                    label_Msg.Text = msg;
                    label_Msg.ForeColor = Color.Red;
                    button_Login.Enabled = true;
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Logout: raises Common_Send_ExitInfo through InfoHandler first, then clears
        /// CurrentUserStockAM, shows the login panel through showLogin and enables the login button
        /// again.
        /// </summary>
        public void exitLogin()//退出登录
        {
            try
            {
                InfoData newMsg = new InfoData();
                newMsg.InfoType = InfoType.Common_Send_ExitInfo;
                InfoHandler.Invoke(this, new InfoEvent(newMsg));

                GlobalValues.CurrentUserStockAM = "";
                showLogin();
                button_Login.Enabled = true;
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        #region ND窗体登录界面

        /// <summary>
        /// Calls SaveHistoryLoginInfo with no arguments, then detaches the user combo's data source
        /// and turns off autocomplete so history entries no longer appear in the box.
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体清除用户名历史纪录操作");
                BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
                cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores saved settings when a history entry is picked; items that are not
        /// HistoryLoginInfo are ignored. Flags use "0" for saved, and any other value, null
        /// included, counts as not saved.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体选择历史记录用户名操作");
                BaseLib.Bean.HistoryLoginInfo historyLogin = cmb_userId.SelectedItem as BaseLib.Bean.HistoryLoginInfo;
                if (historyLogin != null)
                {
                    if (historyLogin.isSaveUserFlag == "0")
                    {
                        checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        checkBox_SaveUser.Checked = false;
                    }


                    // SaveUser is set before this point because unchecking it disables and
                    // unchecks SavePwd in checkBox_SaveUser_CheckedChanged. A saved password is
                    // filled in with focus moved to the login button; otherwise the password is
                    // cleared and focus goes to the password box.
                    if (historyLogin.isSavePwdFlag == "0")
                    {
                        textBox_pwd.Text = historyLogin.userPwd;
                        checkBox_SavePwd.Checked = true;
                        button_Login.Focus();
                    }
                    else
                    {
                        textBox_pwd.Text = null;
                        checkBox_SavePwd.Checked = false;
                        textBox_pwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// When focus leaves the user box, selects the first history item whose userId exactly
        /// equals the typed text. Setting SelectedIndex raises SelectedIndexChanged, which restores
        /// that user's flags and password. If nothing ends up selected, the password and both save
        /// boxes are cleared.
        /// </summary>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    BaseLib.Bean.HistoryLoginInfo historyLogin = cmb_userId.Items[i] as BaseLib.Bean.HistoryLoginInfo;
                    if (cmb_userId.Text == historyLogin.userId)
                    {
                        cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                if (cmb_userId.SelectedIndex < 0)
                {
                    textBox_pwd.Text = null;
                    checkBox_SaveUser.Checked = false;
                    checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps saving the password tied to saving the user name: unchecking SaveUser disables and
        /// unchecks SavePwd, while checking it only enables SavePwd again. button_Login_Click
        /// rejects the same combination.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体保存用户名选择操作");
                if (checkBox_SaveUser.Checked)
                {
                    checkBox_SavePwd.Enabled = true;
                }
                else
                {
                    checkBox_SavePwd.Enabled = false;
                    checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }
        #endregion

        #region 共用方法

        /// <summary>
        /// Prepares the form from a holding row. It reloads stock only when none is set or its code
        /// differs from FCommodityNo, calls getContractInfoStockAM with the stock code, and selects
        /// the first buy order type. A null holding changes nothing.
        /// </summary>
        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang)//就是外盘持仓的填单
        {
            try
            {
                if (chicang != null)
                {
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    GlobalFunctions.getContractInfoStockAM(stock.code);
                    comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;//限价盘
                }
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }
        #endregion

        /// <summary>
        /// Standard Windows Forms dispose pattern: the components container is disposed only when
        /// disposing is true, and the base class Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
