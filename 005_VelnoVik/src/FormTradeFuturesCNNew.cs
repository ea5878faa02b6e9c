/*
 * Runs a docked order-entry form for domestic futures. The user, or another form through
 * SendInfoToFrom, picks an exchange, commodity and contract, then sets direction, open/close type,
 * order type, price and quantity; the form sends finished orders upward by raising InfoHandler.
 * Selection cascades from the exchange box to the commodity box to the contract box. A real
 * contract pick ends in initDataByCode, which sets the shared stock field and
 * GlobalValues.currSelectedStockInfo and broadcasts the change. Buy and sell run checkData, then
 * send either one open order or a close that DoOrderPingCang splits into close-today and
 * close-yesterday legs sent through Order. Quick mode swaps that path for configured hot keys
 * handled by the key-up handler and do_Quick, and most handlers log and swallow their own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using VelnoVik.search;
using BaseLib.Bean;

namespace VelnoVik {
	/// <summary>
	/// Form key 1051 identifies this window to GlobalValues.activedTradeFormKey and to the main
	/// form's sync messages. The stock field is this form's single idea of the current contract,
	/// and most handlers below read it or return early when it is null.
	/// </summary>
	public class FormTradeFuturesCNNew : DummyDoc, FormInterface {
		/// <summary>
		/// Returned by GetFromKey. The key-up handler acts only when
		/// GlobalValues.activedTradeFormKey equals this value, and SynchroForm sends it as the
		/// payload of Common_SynchroForm.
		/// </summary>
		public const int FORM_KEY = 1051;
		public delegate void ShowFailMsg(String msg);
		
		public delegate void ShowFailMsgInner(String msg);
		
        int tradeHeight;
        /// <summary>
        /// Current contract. It is set by SendInfoToFrom, initDataByCode and fillHoldData, and
        /// cleared by a Common_ClearStockInfo message. While it is null, the fill, follow-price and
        /// quick-order paths return without touching the inputs.
        /// </summary>
        public StockInfo stock;
        public ShowFailMsg showFailMsgDelegate;
        public ShowFailMsgInner showFailMsgInnerDelegate;

        #region 背景色
        private Image WinBackImage;
        #endregion

        /// <summary>
        /// 当前登录用户信息
        /// </summary>
        public LoginInfo info;

        public List<ServerInfo> frontServerList = new List<ServerInfo>();
        /// <summary>
        /// Holds the exchanges whose code passes isInnerFuturesContract. initExchange appends them
        /// in GlobalValues.ExchangeList order and binds the list as the data source of
        /// comboBox_exchange.
        /// </summary>
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();
        private bool clickFlag = false;
        /// <summary>
        /// Set true by a user contract pick and cleared by fillOrderData or by an incoming stock
        /// message. While it is true, fillStockData leaves the commodity and contract boxes alone,
        /// so a contract the user just chose is not overwritten from the stock field.
        /// </summary>
        private bool changeflag = false;
        /// <summary>
        /// Starts true. When checkData fails in DoOrderBuy or DoOrderSale, this flag is set false.
        /// The next Tab or Return key-up then only resets it to true and returns, so that key-up
        /// does not also move focus.
        /// </summary>
        private bool doEnterFlag = true;
        /// <summary>
        /// Stays -1 until setAddKey is called. FormClosing passes it to GlobalFunctions.RemoveForm
        /// to unregister the form.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Assigning a different image repaints through changeFormBackGround. Assigning the same
        /// reference does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
			// GlobalFunctions.changeFormBackGround works on controls, so a call from a non-UI
			// thread is marshalled with a blocking Invoke and returns only after the repaint.
			if (this.InvokeRequired) {
				this.Invoke(new Action(() => {
           		    GlobalFunctions.changeFormBackGround(this);
				}));
			} else {
           	 	GlobalFunctions.changeFormBackGround(this);
			}
        }
		
        public override void changeFormDisplay()
        {
            try
            {
                // Off the UI thread, the language change is queued with BeginInvoke and this
                // method returns at once. changeFormBackGround instead waits. The delegate comes
                // from the base class.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(this.ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
		
        public override void changeFormSkinNo()
        {
            // After the base skin change, the two max-volume labels are recoloured from the
            // current buy and sell colours. The direction box is recoloured only when it holds the
            // buy or sell constant; any other text keeps its colour.
            base.changeFormSkinNo();
            this.lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            this.lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
				this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
				this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Single entry point for messages from other forms, dispatched on InfoType. A stock
        /// message is accepted only for MarketType_FuturesInner, and it refreshes the inputs only
        /// when this form is the pane's active content. Depth clicks fill direction and price, and
        /// market updates for the current code refresh the follow price. Main-form keys go to the
        /// key-up handler, and a clear message with null Info drops the current stock here and
        /// globally.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // 股票详情页传过来的数据
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo tempStock = obj.Info as StockInfo;
                    // Any other market type, or a null stock, returns here and leaves stock and
                    // the open/close box unchanged.
                    if (tempStock != null && tempStock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        stock = tempStock;
                        if (this.PanelPane.ActiveContent == this)
                        {
                            // changeflag is cleared first so that fillStockData, called from
                            // doWinActive, re-selects the exchange, commodity and contract boxes
                            // for the incoming stock.
                            changeflag = false;
                            doWinActive();
                        }
                    }
                    else { return;}

                    if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        // The open/close choices are rebuilt for the new contract even when this
                        // form is not the active pane.
                        GlobalFunctions.InitComboBoxKaiPing(stock, comboBox_KaiPing_Buy, GlobalValues.currentLanguage);
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    //行情信息
                    PopupInfo markInfo = obj.Info as PopupInfo;
                    fillFiveOrderData(markInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    // 更新行情价格
                    MarketInfo markInfo = obj.Info as MarketInfo;

                    // Updates for other codes are ignored. Only a matching update reaches
                    // updateMarketPrice, which refreshes the follow price.
                    if (stock != null && markInfo.code == stock.code)
                    {
                        updateMarketPrice(stock, markInfo);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // Key presses forwarded by the main form go to the same handler as local
                    // key-ups, with this form as the sender.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    FormTradeFuturesCNOld_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    // doLoginFail turns the error code into text and shows it on the UI thread.
                    NetInfo netInfoObj = obj.Info as NetInfo;
                    doLoginFail(netInfoObj);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginFail)
                {
                    string msg = obj.Info as string;
                    this.showFailMsgInner(msg);
                }
                else if(obj.InfoType == InfoType.FuturesInner_LoginSuccess)
                {
                    String msg = obj.Info as String;
                    this.showOkMsgInner(msg);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo && obj.Info == null)
                {
                    // Reached only when the clear message carries null Info. It empties both this
                    // form's stock and the shared selection, so follow-price and quick orders stop
                    // until a new contract arrives.
                    stock = null;
                    GlobalValues.currSelectedStockInfo = null;
                }
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public FormTradeFuturesCNNew()
        {
            try
            {
                // Controls exist only after InitializeComponent, so the language and background
                // assignments must come after it. The winBackImage setter repaints immediately
                // through changeFormBackGround.
                InitializeComponent();

                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;

            }
            catch (Exception e)// 程序块
            {
                GlobalFunctions.logException(e);
            }
        }

        public void initData()
        {
            try
            {
                // Subscribes GlobalValues_HistoryLoginInfoClear. FormClosing unsubscribes it by
                // calling the same method with false.
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, true);
                
                lbl_Exit.Visible = GlobalValues.ShowLoginControl;	//退出
                // Stores a fixed trade-area height of 320.
                tradeHeight = 320;
               //把订单类型的值存起来，给获取订单类型描述的时候使用
               if (GlobalValues.kaipinglistAll.Count == 0 || GlobalValues.kaipinglist.Count == 0)
               {
                   // Fills the shared kaipinglistAll and kaipinglist from this form's open/close
                   // box while either list is empty. The All list takes every item, and the other
                   // list skips index 3. Example: items at indexes 0 to 3 add four entries to
                   // kaipinglistAll and three to kaipinglist.
                   for (int i = 0; i < comboBox_KaiPing_Buy.Items.Count; i++)
                   {
				       GlobalValues.kaipinglistAll.Add(comboBox_KaiPing_Buy.Items[i] as ComboboxInfo);
                       if (i != 3)
                           GlobalValues.kaipinglist.Add(comboBox_KaiPing_Buy.Items[i] as ComboboxInfo);
                   }
               }
                initCombox();
                // Called with null arguments to set the starting direction. An empty direction box
                // becomes buy with the buy colour. It also writes the double-click operation log
                // entry.
                textBox_direct_MouseDoubleClick(null, null);
                // Restores the saved quick-order multiple from the same key that
                // textBox_quickorder_rate_UserControlValueChanged writes.
                textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                                   "quick_Multiple_FuturesCN",
                                                                                   GlobalValues.SelfParamSetConfig);
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                
                #region 附值类型
                BindingList<ComboboxInfo> comboboxs = comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                // Walks backwards from the last index down to 1, so RemoveAt never shifts an index
                // the loop still has to visit. Only the first order type remains. With four
                // entries it removes indexes 3, 2 and 1; with one entry the loop does not run.
                for(int i = comboboxs.Count - 1;i>0;i--)
                {
                	comboboxs.RemoveAt(i);
                }
                #endregion
                #region 附值 开平
                // stock is non-null here only if it was assigned before Load, for example by a
                // SendInfoToFrom stock message. Otherwise the open/close box is rebuilt later,
                // when a contract arrives.
                if(null != stock && stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    GlobalFunctions.InitComboBoxKaiPing(stock, comboBox_KaiPing_Buy, GlobalValues.currentLanguage);
                }
                #endregion

                showLogin();

                // Applies the quick-order checkbox's current state to the price and quantity locks
                // and the multiple panel, as if the user had toggled it.
                checkBox_quick_order_futuresCN_CheckedChanged(null, null);
                // Loads the follow-price checkbox from config; see initFollowPrice.
                initFollowPrice();
             }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

		private void FormTradeFuturesCNNew_Load(object sender, EventArgs e)
		{
			try
			{
				// All form setup runs here on Load, after the constructor has built the controls.
				initData();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
        /// <summary>
        /// 初始化下拉列表框
        /// </summary>
        public void initCombox()
        {
            try
            {
                initHistoryLoginedUser();
                initExchange();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 初始化历史登录用户名下拉列表
        /// </summary>
        private void initHistoryLoginedUser()
        {                
        }

        /// <summary>
        /// 初始化交易所下拉列表
        /// </summary>
        private void initExchange()
        {
            try
            {
                // Keeps only exchanges whose code passes isInnerFuturesContract, in
                // GlobalValues.ExchangeList order.
                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++) 
                { 
                    JiaoYiSuoInfo entity = GlobalValues.ExchangeList[i];
                    if (GlobalFunctions.isInnerFuturesContract(entity.code))
                    {
                        comboxJiaoYiSuoList.Add(entity);
                    }
                }
                // The box shows each exchange's code and uses its name as the value. Selection
                // changes are handled by comboBox_exchange_SelectedIndexChanged, which rebuilds
                // the commodity list.
                comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "name";
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void initFollowPrice()
        { 
              try
           {
            // Only the exact string "1" checks the box; any other value unchecks it.
            // checkBox_FollowPrice_CheckedChanged writes the same key, and WindowActived rereads
            // it on every activation.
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

        /// <summary>
        /// 根据传入值选中下拉列表框的值
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            try
            {
                // An empty code is ignored. The local stock shadows the field, and the field is
                // assigned through this.stock. The lookup result replaces the current stock only
                // if it is a FuturesInner contract, InfoHandler has a subscriber, and it is not
                // already the shared selection, so picking the same contract again does not
                // broadcast again.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesInner(code);
                    if (stock != null
                        && stock.MarketType == GlobalConstants.MarketType_FuturesInner
                        && InfoHandler != null
                        && stock != GlobalValues.currSelectedStockInfo)
                    {
                        this.stock = stock;
                        GlobalValues.currSelectedStockInfo = stock;
                        // Broadcasts the new shared selection to linked forms.
                        SynchroStockInfo();
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 同步股票
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // With linkage off, selections stay local to this form and nothing is broadcast.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo is lowered while InfoHandler runs, so any SynchroStockInfo
                // call made during the broadcast finds it false and sends nothing. It is raised
                // again afterwards and also in the catch, so a throwing receiver cannot leave
                // stock sync switched off.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData rs = new InfoData();
                    rs.InfoType = InfoType.Common_SynchroStockInfo;
                    rs.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(rs));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                GlobalValues.needSynMarketInfo = true;
            }
        }

        #region 菜单事件，主窗体菜单状态随着子窗体变化

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            try
            {
                // Without a subscriber the click is dropped. Otherwise the sender goes out as Info
                // with Common_SwitchSynchroForm.
                if (InfoHandler == null)
                {
                    return;
                }
                InfoData rs = new InfoData();
                rs.Info = sender;
                rs.InfoType = InfoType.Common_SwitchSynchroForm;
                InfoHandler(this, new InfoEvent(rs));
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        #endregion

        /// <summary>
        /// 双击改变委托方向
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版买/卖方向双击操作");
                // Cycles the direction: empty becomes buy, buy becomes sell, sell becomes buy,
                // each with its side colour. Any other text is left unchanged.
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
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        #region 登录相关

        public bool showLogin()
        {
            return false;
        }

        public void InitFrontServerList()
        {
        }
        #endregion

        #region 窗体相关方法
        /// <summary>
        /// 窗口变为活动状态
        /// </summary>
		public void WindowActived()
        {
            try
            {
                // Activation sync is skipped entirely while linkage is off.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // A floating window that is neither the floating pane's active content nor
                // activated returns here, so it neither takes focus nor adopts the shared
                // selection.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                this.Focus();
                // Only in trade model 2 does activation register this form as the active trade
                // form and request a form sync through SynchroForm.
                if (GlobalValues.CurrentTradeModel == 2)
                {
                    GlobalValues.activedTradeFormKey = GetFromKey();
                    GlobalValues.FormTradeFuturesCN = this;

                    SynchroForm();
                }

                // When another form changed the shared selection, this form adopts it through
                // initDataByCode.
                if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }

                // Same rule as initFollowPrice: a config value of "1" checks follow price.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }

				// Follow price is refreshed before doWinActive. When auto-fill is on,
				// fillOrderData may then write the price box again.
				updateFollowPrice();
                doWinActive();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 送同步请求
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // Same guard pattern as SynchroStockInfo, using needSynForm and sending this
                // form's key instead of the stock.
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData rs = new InfoData();
                    rs.InfoType = InfoType.Common_SynchroForm;
                    rs.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(rs));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 修改Tab显示内容
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {

                // Each loaded form is matched by its key, 1004 to 1008, and cast to the matching
                // search form type so its tab captions are refreshed. Forms with other keys are
                // skipped.
                foreach (var kvp in GlobalValues.LoadFormList)
                {
                    if (kvp.Value.GetFromKey() == 1004)
                    {
                        (kvp.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1005)
                    {
                        (kvp.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1006)
                    {
                        (kvp.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1007)
                    {
                        (kvp.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (kvp.Value.GetFromKey() == 1008)
                    {
                        (kvp.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 勾选快速下单时可以下单量只读
        private void checkBox_quick_order_futuresCN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版快速下单操作");
                // Quick mode locks the price and quantity boxes and shows the multiple panel,
                // because do_Quick takes price and volume from config and market data rather than
                // from these inputs.
                bool isEnable = checkBox_quick_order_futuresCN.Checked;
                textBox_OrderPrice.textBox.IsLock = isEnable;// 价格框不可输入
                textBox_orderQuantity.textBox.IsLock = isEnable;
                panel_quickorder_num.Visible = isEnable;
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try {
                GlobalFunctions.logOperation("港股交易窗体老版下单量倍数上下变动操作");
                // Acts only on a ZDNumericUpDown sender. The multiple box's stockInfo is cleared
                // before NumericUpDownValueChangedNumber steps it, so the step runs with no
                // contract attached.
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxWithUpDown textBoxWithUpDown = textBox_quickorder_rate;
                    textBoxWithUpDown.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBoxWithUpDown, numericUpDown);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 退出
        private void lbl_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版退出登录操作");
                // Only OK goes on. The exit message is sent first, and then the inner futures user
                // is cleared locally.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData infoData = new InfoData();
					infoData.InfoType = InfoType.Common_Send_ExitInfo;
					InfoHandler(this, new InfoEvent(infoData));
                    exitLogin();
                }
            }
            catch(Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        public void exitLogin()
        {
            try
            {
                // Logging out here only empties GlobalValues.CurrentUserFuturesInner.
                GlobalValues.CurrentUserFuturesInner = "";
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion
        
        #region 交易相关

        /// <summary>
        /// 选择交易所
        /// </summary>
        public void comboBox_exchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版交易所选择操作");
                JiaoYiSuoInfo exchangeInfo = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                if (exchangeInfo != null)
                {
					// Takes the commodities of the chosen exchange from the shared list. A blank
					// CommodityFName is filled with FCommodityNo in place; FindAll returns the
					// same objects, so the shared entries change for every later reader.
					List<UseContract> commondityListCC = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == exchangeInfo.code);

					foreach (UseContract commodity in commondityListCC)
					{
						if (string.IsNullOrEmpty(commodity.CommodityFName))
						{
							commodity.CommodityFName = commodity.FCommodityNo;
						}
					}
					UseContract tempObj = new UseContract();
					tempObj.CommodityFName = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
					tempObj.FCommodityNo = "";
					// A placeholder with an empty FCommodityNo goes first, so real commodities
					// start at index 1.
					commondityListCC.Insert(0, tempObj);
					// The data source is cleared first and the new list is bound last, after
					// DisplayMember and ValueMember point at the commodity fields.
					comboBox_commondity.DataSource = null;
					comboBox_commondity.DisplayMember = "CommodityFName";
					comboBox_commondity.ValueMember = "FCommodityNo";
					comboBox_commondity.DataSource = commondityListCC;

                        // If a contract is current, its commodity is selected in the new list
                        // unless it is already selected. commodityMoved records whether this code
                        // changed the commodity selection.
                        if (stock != null)
                        {
                            UseContract tempData = commondityListCC.FirstOrDefault(p => p.FCommodityNo == stock.commodityNo);
                            if (tempData != null)
                            {
                                bool commodityMoved = false;
                                if (comboBox_commondity.SelectedItem != null)
                                {
                                if ((comboBox_commondity.SelectedItem as UseContract).FCommodityNo != stock.commodityNo)
                                    {
                                        comboBox_commondity.SelectedItem = tempData;
                                        commodityMoved = true;
                                    }
                                }
                                else
                                {
                                    comboBox_commondity.SelectedItem = tempData;
                                    commodityMoved = true;
                                }

                                // Only when the commodity was already right is the contract box
                                // set here, from ContractDataDicFuturesInner. Example: the stock's
                                // commodity is already shown, so commodityMoved stays false, and
                                // the contract for stock.code is selected unless it is already
                                // selected.
                                if (!commodityMoved && GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                                {
                                    UseContract tempData1 = GlobalValues.ContractDataDicFuturesInner[stock.code];
                                    if (comboBox_contract.SelectedItem != null)
                                    {
                                    if ((comboBox_contract.SelectedItem as UseContract).code != stock.code)
                                        {
                                            comboBox_contract.SelectedItem = tempData1;
                                        }
                                    }
                                    else
                                    {
                                        comboBox_contract.SelectedItem = tempData1;
                                    }
                                }
                            }
                        }
				}

            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版商品选择操作");
                UseContract selectedCommodity = comboBox_commondity.SelectedItem as UseContract;
                if (selectedCommodity != null)
				{
				List<UseContract> contractList = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == selectedCommodity.FExchangeNo && p.FCommodityNo == selectedCommodity.FCommodityNo);
					UseContract useContract = new UseContract();
					useContract.code = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
					// Contracts with the same exchange and commodity follow a placeholder whose
					// code is the localised please-select text. Index 0 is therefore never a real
					// contract, and both comboBox_contract_SelectedIndexChanged and checkData rely
					// on that.
					contractList.Insert(0, useContract);
					comboBox_contract.DataSource = null;
					comboBox_contract.DataSource = contractList;
					comboBox_contract.DisplayMember = "code";
					comboBox_contract.ValueMember = "code";
					
                    // Re-selects stock's contract in the rebuilt list when it is present there. If
                    // the current stock belongs to another commodity, nothing is selected here.
                    if (stock != null)
                    {
                        UseContract tempData = contractList.FirstOrDefault(p => p.code == stock.code);
                        if (tempData != null)
                        {
                        if (comboBox_contract.SelectedItem != null)
                        {
                            if ((comboBox_contract.SelectedItem as UseContract).code != stock.code)
                            {
                                comboBox_contract.SelectedItem = tempData;
                            }
                        }
                        else
                        {
                            comboBox_contract.SelectedItem = tempData;
                        }
                    }
				}
                }
            }
            catch(Exception e1)
            { 
                GlobalFunctions.logException(e1);
            }
        }

		/// <summary>
		/// 选择合约
		/// </summary>
		private void comboBox_contract_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
                    GlobalFunctions.logOperation("国内期货交易窗体新版合约选择操作");
                    // Marks a user-driven contract change; see changeflag.
                    changeflag = true;
                    // Index 0 is the placeholder, so only a real contract in a list with more than
                    // one item switches the stock. initDataByCode then updates stock and the
                    // shared selection.
                    if(comboBox_contract.Items.Count >1 && comboBox_contract.SelectedIndex >0)
                    {
                        // 切换股票并附值
						initDataByCode((comboBox_contract.SelectedItem as UseContract).code);
                    }
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        private void numericUpDown_OrderPrice_NumericUpDownValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国际期货交易窗体新版委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null && stock != null) {
                    ZDTextBoxWithUpDown textBoxWithUpDown = textBox_OrderPrice;
                    // CanFuShu is set true only for product type "S" before
                    // NumericUpDownValueChangedPrice applies the step against stock. Without a
                    // current stock the step is ignored.
                    if (stock.productType == "S") {
                        textBoxWithUpDown.CanFuShu = true;
                    } else {
                        textBoxWithUpDown.CanFuShu = false;
                    }
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBoxWithUpDown, numericUpDown, stock);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内期货交易窗体新版跟价选择操作");
                // Persists "1" or "0" under common_order_sameprice_flag, which initFollowPrice and
                // WindowActived read back, then refreshes the price for the new state.
                GlobalFunctions.updateDictionaryValue(
                    "common",
				    "common_order_sameprice_flag",
				    checkBox_FollowPrice.Checked ? "1" : "0",
				    GlobalValues.SelfParamSetConfig, true);     // 保存配置
                updateFollowPrice();
            }
            catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

		private void updateFollowPrice() {
            try {
                // A call from a non-UI thread is marshalled with a blocking Invoke before the
                // price box is written.
                if (this.InvokeRequired) {
				    this.Invoke(new Action(() => {
               		    updateFollowPriceReal();
				    }));
			    } else {
           		    updateFollowPriceReal();
			    }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
		}
		
		private void updateFollowPriceReal() {
			try {
                // Follow price takes the side the order trades against: a buy takes salePrice and
                // a sell takes buyPrice, each through getMarketHideData. With follow price off, no
                // stock, or a direction that is neither constant, the price box keeps its text.
                if (stock != null) {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked) {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    } else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked) {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
		}

        private void numericUpDown_orderQuantity_NumericUpDownValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国际期货交易窗体新版委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxWithUpDown textBoxWithUpDown = textBox_orderQuantity;
                    // The quantity step gets the current stock, which may be null, unlike the
                    // multiple step, which gets none.
                    textBoxWithUpDown.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBoxWithUpDown, numericUpDown);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        #region 校验数据  checkData
        /// <summary>
        /// 校验数据  checkData
        /// </summary>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            try
            {
				// Returns true only when every check passes. Each failure shows a message, usually
				// focuses the offending control and returns false; any exception is logged and
				// also gives false. buySaleFlag is "1" from the buy path and "2" from the sell
				// path. Both branches here require a FuturesInner trade login.
				if (GlobalValues.InnerTradeFlag)
				{
					if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
					{
						return false;
					}
				}
				else
				{
					if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
					{
						return false;
					}
				}
				
                // Index 0 is the please-select placeholder, so it counts as no contract.
                if (comboBox_contract.SelectedIndex == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    comboBox_contract.Focus();
                    return false;
                }

                UseContract heyue = comboBox_contract.SelectedItem as UseContract;
				// Funds must exist before ordering. With InnerTradeFlag they come from
				// getZiJinInfoByStockInfo(stock). Otherwise they come from the first
				// ZiJinDataListFuturesCNInner row whose currency equals the contract's
				// CommodityFCurrencyNo.
				if (GlobalValues.InnerTradeFlag)
				{
					ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock);
					if (zjinfo == null)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
						comboBox_contract.Focus();
						return false;
					}
				}
				else
				{
					AccountInfoInner zjinfo = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(x => x.currencyNo == heyue.CommodityFCurrencyNo);
					if (zjinfo == null)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
						comboBox_contract.Focus();
						return false;
					}
				}

                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
					textBox_direct.Focus();
                    return false;
                }
                string direct = textBox_direct.Text;
                // The button pressed decides the side. Example: the box shows sell and the buy
                // button passes "1". With common_order_auto_direct_flag set to "1", the box
                // switches to buy with the buy colour and checking continues; otherwise the user
                // is told the sides disagree and the order stops.
                if ((direct == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") //按钮“买卖方式”和传入的“买卖方向”不一致
                || (direct == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common",
                                                           "common_order_auto_direct_flag",
                                                           GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            direct = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            direct = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }

                        textBox_direct.Text = direct;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }

				// The selected order type's value must be supported for the stock's exchange and
				// commodity.
				if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, comboBox_OrderType_TradeFutures_1.SelectedValue.ToString(), "1")) {
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
					comboBox_OrderType_TradeFutures_1.Focus();
					return false;
				}

                decimal p = 0;
                // The reference price for the tick size falls back in order: last price, then the
                // opposite best price (the sale price for a buy), then the same-side best price,
                // then oldTradePrice. Example: a buy with no last price and no sale price uses
                // buyPrice.
                StockInfo StockInfoTemp = GlobalFunctions.getStockInfoFuturesInner(heyue.code);
                decimal stockCurrentPrice = GlobalFunctions.PaseDecimal(StockInfoTemp.currPrice);
                if (stockCurrentPrice == 0) {
                    if (direct == GlobalConstants.TRADE_BUYSALE_BUY) {
                        stockCurrentPrice = GlobalFunctions.PaseDecimal(
                            GlobalFunctions.getMarketHideData(StockInfoTemp.salePrice));
                    } else {
                        stockCurrentPrice = GlobalFunctions.PaseDecimal(
                            GlobalFunctions.getMarketHideData(StockInfoTemp.buyPrice));
                    }
                    
                    if (stockCurrentPrice == 0) {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY) {
                            stockCurrentPrice = GlobalFunctions.PaseDecimal(
                                GlobalFunctions.getMarketHideData(StockInfoTemp.buyPrice));
                        } else {
                            stockCurrentPrice = GlobalFunctions.PaseDecimal(
                                GlobalFunctions.getMarketHideData(StockInfoTemp.salePrice));
                        }
                    }

                    if (stockCurrentPrice == 0) {
                        stockCurrentPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(StockInfoTemp.oldTradePrice));
                    }
                }
                // priceTick is looked up with that reference price and the contract's info.
                decimal priceTick = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockCurrentPrice.ToString(),
                                                                                                           StockInfoTemp, true));
                if (textBox_OrderPrice.Text.Trim().Equals(""))
                {
                    // Order types at index 0 and 2 need a price; the other types may leave it
                    // empty.
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                    {
                        if (!decimal.TryParse(textBox_OrderPrice.Text.Trim(), out p))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        // The price must be a whole multiple of priceTick. Example: a tick of 0.5
                        // accepts 3501.5 (remainder 0) and rejects 3501.3 (remainder 0.3). A tick
                        // of 0 makes decimal % throw DivideByZeroException, which the catch turns
                        // into false.
                        if (p % priceTick != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + p + ";最小跳点=" + priceTick + ";行情价格=" + stockCurrentPrice + ";合约跳点=" + StockInfoTemp.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        // Prices of zero or below are rejected, except for product types "S" and
                        // "D".
                        if (StockInfoTemp.productType != "S" && StockInfoTemp.productType != "D")
                        {
                            if (p <= 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                                textBox_OrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }

                // p is still 0 when the price box was empty or the order type needs no price, and
                // TradeUtils.checkOrderPrice receives that 0.
                if (!TradeUtils.checkOrderPrice(stock, p)) {
                    textBox_OrderPrice.Focus();
                    return false;
                }

                if (textBox_orderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // The trimmed quantity must be present and must parse to a positive integer.
                if (GlobalFunctions.PaseInt(textBox_orderQuantity.Text.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // Close and close-today need a hold row for stock.code in ChiCangDataCNList. A buy
                // closes short holdings and a sell closes long ones, so the opposite side's counts
                // are checked. Close-today uses the today counts and is refused when the exchange
                // lacks close-today support; a plain close uses the total counts.
                if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGCANG || comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)//平仓
                {
                    HoldInfoInner chicangItem = GlobalValues.ChiCangDataCNList.FirstOrDefault(x=>x.code == stock.code);
                    if(chicangItem == null) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"));
                        return false;
                    }
                    if (comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)//平今
                    {
                        if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                        {
                            if (direct == GlobalConstants.TRADE_BUYSALE_BUY)//平今仓，买单需要卖仓
                            {
                                if (chicangItem.todayHoldSaleNumber < 1)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                    return false;
                                }
                            }
                            else
                            {
                                if (chicangItem.todayHoldBuyNumber < 1)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518"));
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100517"));
                            return false;
                        }
                    }
                    else//平仓   本地自动判断平仓，实际是服务器端处理的。
                    {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY)//买单对卖仓
                        {
                            if (chicangItem.totalHoldSaleNumber < 1)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                return false;
                            }
                        }
                        else
                        {
                            if (chicangItem.totalHoldBuyNumber < 1)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519"));
                                return false;
                            }
                        }
                    }

                }

                // Reaching this line means every check passed; an open order skips the hold
                // checks.
                return true;
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
                return false;
            }
        }

		#endregion//#region 校验数据  checkData

        /// <summary>
        /// 买入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Validates with buySaleFlag "1", builds a NetInfo carrying the serialised OrderInfo, then
        /// sends one open order or hands a close to DoOrderPingCang. A failed check clears
        /// doEnterFlag, so the following Tab or Return key-up is swallowed.
        /// </summary>
        private void DoOrderBuy() {
            try {
                GlobalFunctions.logOperation("国内期货交易窗体老版下买单操作");
                if (!checkData("1")) {
                    doEnterFlag = false;
					return;
				}

                NetInfo netInfo = new NetInfo();

				// Account choice matches checkData: the funds record for the stock when
				// InnerTradeFlag is set, otherwise the userID of the first inner account with the
				// stock's currency. If no account matches, accountNo stays unset.
				if (GlobalValues.InnerTradeFlag)
				{
					netInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
				}
				else
				{
					foreach (AccountInfoInner o in GlobalValues.ZiJinDataListFuturesCNInner) {
						if (o.currencyNo == stock.currencyNo) {
							netInfo.accountNo = o.userID;
							break;
						}
					}
				}
                netInfo.code = CommandCode.ORDER;
				//期货下单交易时需要填写为客户号
				if(GlobalValues.InnerTradeFlag)
				{
					// The client number follows the same flag: CurrentUserFutures when
					// InnerTradeFlag is set, CurrentUserFuturesInner otherwise.
					netInfo.clientNo = GlobalValues.CurrentUserFutures;
				}
				else
				{
					netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
				}						
                netInfo.todayCanUse = FormTradeFuturesCNOld.userType;

                netInfo.exchangeCode = stock.jiaoyisuo;
                // Each call draws a new local number, even if the confirmation below is cancelled.
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                order.orderNumber = textBox_orderQuantity.Text;
                order.orderPrice = textBox_OrderPrice.Text;
                // priceType is the selected order-type item's value. validDate "1" and
                // FIsRiskOrder "C" are the same on every order this form builds.
                order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                order.validDate = "1";//有效期为当天有效
                order.buySale = "1";
                order.FIsRiskOrder = "C";
                order.addReduce = comboBox_KaiPing_Buy.Text;
                // An automatic open/close choice is resolved here from the stock, side and
                // quantity. The confirmation and the routing below therefore see the concrete
                // value.
                if (order.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                {
                    order.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock,
						GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_KAIPING_AUTO, order.orderNumber);
                }

                order.accountNo = netInfo.accountNo;
                //期货下单交易时需要填写为客户号
                order.userId = netInfo.clientNo;
                netInfo.infoT = order.MyToString();

                // With common_order_notice_flag set to "1", the user confirms a summary first. The
                // price line appears for price types "1" and "3", and the trigger line for "4" and
                // "3". Cancel stops before anything is sent.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // 查询合约
                    UseContract contract = GlobalFunctions.getContractInfoFuturesInner(order.code);

                    string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n" +
                        "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + comboBox_OrderType_TradeFutures_1.Text + "\r\n";

                    if (order.priceType == "1" || order.priceType == "3")
                    {
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                    }

                    if (order.priceType == "4" || order.priceType == "3")
                    {
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                    }

                    msg += 
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n" +
                    "\r\n" +
                    GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                    if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Anything other than an open goes to DoOrderPingCang, which sends its own legs
                // with price type "1". Only an open sends the NetInfo built above.
                if (order.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    DoOrderPingCang(netInfo.accountNo, GlobalConstants.TRADE_BUYSALE_BUY, order.orderNumber, order.orderPrice);
                }
                else
                {
                    InfoData sendInfo = new InfoData();
                    sendInfo.Info = netInfo;
					if (GlobalValues.InnerTradeFlag)
					{
						sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
					}
					else
					{
						sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
					}
					
                    InfoHandler(this, new InfoEvent(sendInfo));

                    // The inputs are reset after an open unless common_order_keep_data_flag is
                    // "1". The close path leaves them as they are.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
            } catch (Exception e1) {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Resets the order type to index 0, empties quantity and price, and sets the direction
        /// back to buy. Exchange, commodity, contract and open/close keep their values.
        /// </summary>
        public void clearOrderData() {
            try {
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// Follows DoOrderBuy with buySaleFlag "2" and the sell side. Account, client number,
        /// confirmation and open/close routing follow the same rules.
        /// </summary>
        private void DoOrderSale() {
            try {
                GlobalFunctions.logOperation("国内期货交易窗体老版下卖单操作");
                if (!checkData("2")) {
                    doEnterFlag = false;
					return;
				}
				
                NetInfo netInfo = new NetInfo();
				if (GlobalValues.InnerTradeFlag)
				{
					netInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
				}
				else
				{
					foreach (AccountInfoInner o in GlobalValues.ZiJinDataListFuturesCNInner) {
						if (o.currencyNo == stock.currencyNo) {
							netInfo.accountNo = o.userID;
							break;
						}
					}
				}
                netInfo.code = CommandCode.ORDER;
				//期货下单交易时需要填写为客户号
				if(GlobalValues.InnerTradeFlag)
				{
					netInfo.clientNo = GlobalValues.CurrentUserFutures;
				}
				else
				{
					netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
				}	
                
                netInfo.todayCanUse = FormTradeFuturesCN.userType;

                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                order.orderNumber = textBox_orderQuantity.Text;
                order.orderPrice = textBox_OrderPrice.Text;
                order.priceType = (comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                order.validDate = "1";//有效期为当天有效
                order.buySale = "2";
                order.FIsRiskOrder = "C";
                order.addReduce = comboBox_KaiPing_Buy.Text;
                if (order.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                {
					// The automatic open/close choice is resolved for the sell side.
					order.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, 
						GlobalConstants.TRADE_BUYSALE_SALE, GlobalConstants.TRADE_KAIPING_AUTO, order.orderNumber);
                }
                order.accountNo = netInfo.accountNo;
                //期货下单交易时需要填写为客户号
                order.userId = netInfo.clientNo;
                netInfo.infoT = order.MyToString();

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // 查询合约
                    UseContract contract = GlobalFunctions.getContractInfoFuturesInner(order.code);

                    string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n" +
                        "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n" +
                        "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + comboBox_OrderType_TradeFutures_1.Text + "\r\n";

                    if (order.priceType == "1" || order.priceType == "3")
                    {
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                    }

                    if (order.priceType == "4" || order.priceType == "3")
                    {
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                    }

                    msg +=
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                    "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n" +
                    "\r\n" +
                    GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                    // 确认
                    if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // A sell that is not an open is split by DoOrderPingCang against long holdings.
                if (order.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    DoOrderPingCang(netInfo.accountNo, GlobalConstants.TRADE_BUYSALE_SALE, order.orderNumber, order.orderPrice);
                }
                else
                {
                    InfoData sendInfo = new InfoData();
                    sendInfo.Info = netInfo;
					if (GlobalValues.InnerTradeFlag)
					{
						sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
					}
					else
					{
						sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
					}
                    InfoHandler(this, new InfoEvent(sendInfo));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        #endregion

        #region 自动登录和记住用户信息时间
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 数据刷新
        /// <summary>
        /// Takes a string of four '@'-separated fields and ignores it unless the second field has
        /// exactly two characters and the fourth equals the current stock code. A second field
        /// starting with "2" sets buy; anything else sets sell. The third field becomes the price
        /// through getMarketHideData. The quantity is recomputed by getDefaultOrderNumber for that
        /// side from the box's text with commas removed.
        /// </summary>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                string[] arr = fiveInfo.Split('@');
                if (arr.Length != 4 || arr[1].Length != 2 || arr[3] != stock.code)
                {
                    return;
                }
                if (arr[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(arr[2]);
                //判断买卖方向，判断默认下单数量。
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1",                                             
                                               textBox_orderQuantity.Text.Replace(",", ""), false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2",                                                 
                                                textBox_orderQuantity.Text.Replace(",", ""), false));
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 清空登录选择框中历史记录
        /// </summary>
        private void lbl_historyClear_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体新版清除用户名历史记录操作");
				HistoryLoginInfo.SaveHistoryLoginInfo();
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        #endregion

        #region 登录相关
        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
        }

        private void doLoginFail(NetInfo obj)
        {
            try
            {
                String msg = "";
                // An error code other than the four listed leaves msg empty.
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

                // The message is shown through a blocking Invoke, which needs the window handle to
                // exist.
                this.Invoke(new Action(() => {
                    showFailMsg(msg);
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void do_login_success()
        {
            try
            {
				// showLogin and saveUser run on the UI thread; a call from another thread waits
				// for them through Invoke.
				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() => {
						showLogin();
						saveUser();
					}));
				}
				else
				{
					showLogin();
					saveUser();
				}
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void saveUser()
        {
        }

        public void showFailMsg(String msg)
        {
        }
        #endregion

        #region 内部账户登录
        #region 内部账户切换监听


        private void checkBox_SaveUserInner_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void FormLoginPanel_button_LoginInner_Click(object sender, EventArgs e)
        {
        }

        private bool checkDataInner()
        {
            return true;
        }

        private void saveUserInner()
        {
        }

        /// <summary>
        /// 内盘账户登录
        /// </summary>
        public void do_LoginSuccessInner()
        {
            try
            {
                // Uses the same UI-thread marshalling as do_login_success, with saveUserInner
                // called before showLogin.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
                        saveUserInner();
                        showLogin();
                    }));
                }
                else
                {
                    saveUserInner();
                    showLogin();
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void showFailMsgInner(String msg)
        {
        }

        public void showOkMsgInner(String msg)
        {
        }

        #endregion

        /// <summary>
        /// 填充五档行情信息
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
            
                // Does nothing until a contract is current. BuyOrSale 0 selects buy and any other
                // value selects sell.
                if (stock == null)
                {
                    return;
                }
                if(fiveInfo.BuyOrSale == 0)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                // Asterisks are removed from the price text. The quantity is then recomputed for
                // the chosen side in the same way as fillFiveOrderDataPic.
                textBox_OrderPrice.Text = fiveInfo.price.Replace("*","");
                //判断买卖方向，判断默认下单数量。
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1",
                                               textBox_orderQuantity.Text.Replace(",", ""), false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2",
                                                textBox_orderQuantity.Text.Replace(",", ""), false));
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        /// <summary>
        /// 更新股票行情信息
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // Missing data, or a stock with displayFlag off, goes to clearLblPrice, which
                // returns without changing anything. Otherwise only the follow price is refreshed.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    clearLblPrice();
                    return;
                }

				updateFollowPrice();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 计算最大可委托量
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null)
                {
                    // Recomputes the max-quantity labels from the price box and the direction. For
                    // market and stop-market order types the price box is ignored: the last price
                    // is used, falling back to the opposite best price and then oldTradePrice.
                    string price = textBox_OrderPrice.Text;
                    String direct = textBox_direct.Text;
                    if (comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET
                     || comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        price = stock.currPrice;
						if (GlobalFunctions.isNull(price))
						{
							if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
							{
								price = GlobalFunctions.getMarketHideData(stock.salePrice);
							}
							else
							{
								price = GlobalFunctions.getMarketHideData(stock.buyPrice);
							}
							if (GlobalFunctions.isNull(price))
							{
								price = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
							}
						}
                    }
                    long max = 0;
                    long maxCanUse = 0;
                    // calMaxOrderNumberFuturesCN fills max and maxCanUse by ref. The buy label is
                    // blanked when max is 0 or less, while the sell label always shows maxCanUse,
                    // even 0.
                    GlobalFunctions.calMaxOrderNumberFuturesCN(stock, price, ref max, ref maxCanUse);
                    if (max > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + max;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + maxCanUse;
                    lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                    lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void clearLblPrice()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }

        #region 刷新交易窗口数据

        #region 判断输入框是否有焦点

        public bool isInput()
        {
            try
            {
                // True while the user is typing in direction, price or quantity. The key-up
                // handler uses it to stop B, S and K from acting as shortcuts during typing.
                if (textBox_direct.Focused
                    || textBox_OrderPrice.Focused
                    || textBox_orderQuantity.Focused)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return false;
        }
        #endregion

        /// <summary>
        /// 处理快键键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeFuturesCNOld_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //交易窗口快键键有效时刷新交易数据
                if (checkBox_quick_order_futuresCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    //取消快捷下单
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版K键操作");
                        checkBox_quick_order_futuresCN.Checked = false;
                        checkBox_quick_order_futuresCN_CheckedChanged(null, null);
                        return;
                    }
                    #region 买入一
                    //买入一快键键不为空时
                    String quick_Buy1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                               "quick_buy_1_key_futurescn",
                                                                               GlobalValues.SelfParamSetConfig);
                    // An empty binding is skipped. The configured key name is looked up first in
                    // keybordMap and then in littleKeybordMap, and the order is placed only when
                    // the pressed key matches. All four bindings are checked on every key-up, so a
                    // key bound to two actions runs both.
                    if (!quick_Buy1_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                        Keys rsK = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_Buy1_key, out rsK) && e.KeyCode == rsK)
                        {
                            do_Quick("buy1");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(quick_Buy1_key, out rsK) && e.KeyCode == rsK) {
                            do_Quick("buy1");
                        }
                    }
                    #endregion

                    #region 买入二
                    //买入二快键键不为空时
                    String quick_Buy2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                               "quick_buy_2_key_futurescn",
                                                                               GlobalValues.SelfParamSetConfig);
                    if (!quick_Buy2_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                        Keys rsK = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_Buy2_key, out rsK) && e.KeyCode == rsK)
                        {
                            do_Quick("buy2");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(quick_Buy2_key, out rsK) && e.KeyCode == rsK) {
                            do_Quick("buy2");
                        }
                    }
                    #endregion

                    #region 卖出一
                    //卖出一快键键不为空时
                    String quick_Sale1_key = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                                "quick_sale_1_key_futurescn",
                                                                               GlobalValues.SelfParamSetConfig);
                    if (!quick_Sale1_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                        Keys rsK = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_Sale1_key, out rsK) && e.KeyCode == rsK)
                        {
                            do_Quick("sale1");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(quick_Sale1_key, out rsK) && e.KeyCode == rsK) {
                            do_Quick("sale1");
                        }
                    }
                    #endregion

                    #region 卖出二
                    //卖出二快键键不为空时
                    String quick_Sale2_key = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                                "quick_sale_2_key_futurescn",
                                                                                GlobalValues.SelfParamSetConfig);
                    if (!quick_Sale2_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                        Keys rsK = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_Sale2_key, out rsK) && e.KeyCode == rsK)
                        {
                            do_Quick("sale2");
                        } else if (GlobalValues.littleKeybordMap.TryGetValue(quick_Sale2_key, out rsK) && e.KeyCode == rsK) {
                            do_Quick("sale2");
                        }
                    }
                    #endregion
                }
                else if (!checkBox_quick_order_futuresCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    // B and S run the same paths as the buttons, including checking and
                    // confirmation.
                    if (e.KeyCode == Keys.B && !isInput())//现有文本框
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput())
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    //快速交易勾选框
                    else if (e.KeyCode == Keys.K && !isInput())
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版K键操作");
                        checkBox_quick_order_futuresCN.Checked = true;
                        checkBox_quick_order_futuresCN_CheckedChanged(null, null);

                    }
                    //键盘的Tab和Return快键操作相同  首先判断防止双触发问题
                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        // An earlier failed order cleared doEnterFlag; this key-up only restores
                        // it and returns without moving focus.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true; 
                            return;
                        }
                        // Focus order: exchange, commodity, contract, direction, open/close, order
                        // type, price, quantity, then the buy or sell button that matches the
                        // direction. On a button, Return places the order and Tab does not; either
                        // way focus goes back to the exchange box.
                        if (comboBox_exchange.Focused)
                        {
                            this.comboBox_commondity.Focus();
                        }
                        else if (comboBox_commondity.Focused)
                        {
                            this.comboBox_contract.Focus();
                        }
                        else if (comboBox_contract.Focused)
                        {
                            this.textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            this.comboBox_KaiPing_Buy.Focus();
                        }
                        else if (comboBox_KaiPing_Buy.Focused)
                        {
                            this.comboBox_OrderType_TradeFutures_1.Focus();
                        }
                        else if (comboBox_OrderType_TradeFutures_1.Focused)
                        {
                            this.textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            this.textBox_orderQuantity.Focus();
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            // If the direction box holds neither side, focus stays on quantity.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                this.zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused)
                        {
                            //只有当触发Enter时候才下单
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderBuy();
                                this.comboBox_exchange.Focus();
                            }
                            else
                            {
                                this.comboBox_exchange.Focus();
                            }
                        }
                        else if (zdButton_sale.Focused)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderSale();
                                this.comboBox_exchange.Focus();
                            }
                            else
                            {
                                this.comboBox_exchange.Focus();
                            }
                        }
                        // Every Tab or Return is marked handled, whichever branch ran.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception e1)
            {
                GlobalFunctions.logException(e1);
            }
        }
        /// <summary>
        /// 快量下单方法
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type)
        {
            // Places an order with no checkData and no confirmation. It needs a current stock, a
            // FuturesInner login and an account for the stock's currency. The type picks the side
            // and the config keys for order type and price offset. Volume is the default volume
            // times the multiple, price comes from getFuturesQuickPrice, and open/close is always
            // resolved automatically.
            try
            {
                // 股票信息
                if (stock == null)
                {
                    return;
                }
				if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
				{
					return;
				}
                NetInfo netInfo = new NetInfo();
				if (GlobalValues.InnerTradeFlag)
				{
					ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock);
					if (zjinfo == null)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
						return;
					}
					// Uses the same account choice as the manual paths, but a missing funds record
					// shows the currency message and stops here.
					netInfo.accountNo = zjinfo.accountNo;
				}
				else
				{
					AccountInfoInner zjinfo = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
					if (zjinfo == null)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
						return;
					}
					netInfo.accountNo = zjinfo.userID;
				}
                //国内期货跟单框选择中，选择交易所控制报文中正确的填写交易所代码
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.ORDER;
                netInfo.todayCanUse = FormTradeFuturesCN.userType;
				//期货下单交易时需要填写为客户号
				if(GlobalValues.InnerTradeFlag)
				{
					netInfo.clientNo = GlobalValues.CurrentUserFutures;
				}
				else
				{
					netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
				}	
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();

                OrderInfo order = new OrderInfo();
                // 国内期货跟单框选择中，选择交易所控制报文中正确的填写交易所代码
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                // Only types starting with buy or sale get past this point; anything else is
                // logged and ignored.
                if (type.StartsWith("buy"))
                {
                    order.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                string vol = "0";
                string dujiawei = "";
                string orderType = "";
                // buy1 and sale1 read the DuiJia keys, and buy2 and sale2 read the GuaPan keys. A
                // type such as "buy3" passes the prefix check but keeps vol "0", so it stops
                // before sending.
                if (type == "buy1")
                {
                    vol = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                   "quick_buy_1_ordertype_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                    dujiawei = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                  "quick_DuiJiabuy_Num_futurescn",
                                                                  BaseLib.GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    vol = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                   "quick_buy_2_ordertype_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                    dujiawei = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                  "quick_GuaPanbuy_Num_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    vol = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                   "quick_sale_1_ordertype_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                    dujiawei = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                  "quick_DuiJiasale_Num_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    vol = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                   "quick_sale_2_ordertype_futurescn",
                                                                    BaseLib.GlobalValues.SelfParamSetConfig);
                    dujiawei = GlobalFunctions.getIniValueFromDic("quickfuturescn",
                                                                  "quick_GuaPansale_Num_futurescn",
                                                                   BaseLib.GlobalValues.SelfParamSetConfig);
                }
                // An empty multiple box is set to "1" in the box itself, and a value of zero or
                // below stops with a message.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                if (GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) <= 0) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // The multiple and the default volume are both read with PaseInt, multiplied, and
                // rounded by ChinaRound. Example: a multiple of "3" and a default of "2" give "6".
                // A zero product stops with the invalid-quantity message.
                vol = ((int)GlobalFunctions.ChinaRound(GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) *
                      GlobalFunctions.PaseInt(vol), 0)).ToString();
                if (vol == "0") {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_quickorder_rate.Focus();
                    return;
                }

                order.orderNumber = vol.ToString();

                // The price is derived from the stock, the type and the configured value. An empty
                // result is logged and nothing is sent.
                string priceCC = GlobalFunctions.getFuturesQuickPrice(stock, type, dujiawei);
                if (priceCC == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }

                order.orderPrice = priceCC;
                order.priceType = orderType;
                order.FIsRiskOrder = "C";
                order.accountNo = netInfo.accountNo;
                order.validDate = "1";//有效期为当天有效
                order.userId = netInfo.clientNo;//根据客户代码设置userID，根据期货和国内期货来判断取客户几
                // getBuySaleByCode turns "1" or "2" back into direction text for
                // setKaiPingByStockInfo and DoOrderPingCang.
                order.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, 
					GlobalFunctions.getBuySaleByCode(order.buySale), GlobalConstants.TRADE_KAIPING_AUTO, order.orderNumber);
                netInfo.infoT = order.MyToString();

                // As with manual orders, any result other than open is split by DoOrderPingCang,
                // and an open is sent directly.
                if (order.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    DoOrderPingCang(netInfo.accountNo, GlobalFunctions.getBuySaleByCode(order.buySale), order.orderNumber, order.orderPrice);
                }
                else
                {
                    InfoData sendInfo = new InfoData();
                    sendInfo.Info = netInfo;
                    //国内期货
					if (GlobalValues.InnerTradeFlag)
					{
						sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
					}
					else
					{
						sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
					}
                    InfoHandler(this, new InfoEvent(sendInfo));
                }

            }
            catch(Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        #endregion

		#region 平昨,平今
		/// <summary>
		/// 
		/// </summary>
		/// <param name="accountNo">账号</param>
		/// <param name="BuySale">买入卖出</param>
		/// <param name="orderNum">下单数量</param>
		/// <param name="orderPrice">下单价格</param>
		private void DoOrderPingCang(string accountNo, string BuySale, string orderNum, string orderPrice)
		{
			try
			{
                // Splits a close against the opposite holdings of the current contract. When the
                // exchange supports close-today and today holdings exist, a close-today leg
                // (kaiping "3") covers what is free after pending close-today orders, and any
                // remainder becomes a close-yesterday leg (kaiping "2"). Otherwise one
                // close-yesterday leg is capped at the total. Each leg gets its own local number
                // and goes through Order with price type "1".
                string localNo = "";
                string orderCommand = "";
                string Buy_sale = "";
                string ordervol = "";
                string priceType = "";
                string kaiping = "";
                string userType = "";
                // 还挂了多少给平今仓
                int pingJinGuaDanNum = 0;
                // The hold row is looked up by stock.code; manual closes have already checked in
                // checkData that it exists.
                HoldInfoInner chicangInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p=>p.code == stock.code);
                userType = FormTradeFuturesCN.userType;
                orderCommand = CommandCode.ORDER;
                priceType = "1";//面报类型限价委托
                // pingJinGuaDanNum is the pending close-today amount for this stock and side,
                // which is subtracted from today's holdings before the split.
                pingJinGuaDanNum = GlobalFunctions.getGuaDanPingJinNum(stock, BuySale);
                //买单先平卖仓
                if (BuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (chicangInfo.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(chicangInfo.jiaoyisuo_code))
                    {
                        //先平今仓
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        Buy_sale = "1";//买单应该对应卖仓
                        kaiping = "3";
                        //  新买委托数<=平今仓，全部平仓；
                        if (chicangInfo.todayHoldSaleNumber - pingJinGuaDanNum >= GlobalFunctions.PaseInt(orderNum))
                        {
							ordervol = orderNum;
						    Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);

                        }
                        else
                        {//否则先平今，然后平昨仓
                            // Example: 5 today, 2 pending, 10 total, order 6. The close-today leg
                            // is 5 - 2 = 3. The total of 10 exceeds today's 5 and covers 6, so the
                            // close-yesterday leg is 6 - 5 + 2 = 3, making six. With order 12 the
                            // total falls short and that leg becomes 10 - 5 + 2 = 7, so ten are
                            // closed. A free today amount of 0 skips the close-today leg.
                            ordervol = (chicangInfo.todayHoldSaleNumber - pingJinGuaDanNum).ToString();
							if (ordervol != "0")
							{
							    Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
							}
                            if (chicangInfo.totalHoldSaleNumber > chicangInfo.todayHoldSaleNumber)
                            {
                                //平昨仓
                                localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                Buy_sale = "1";//买单应该对应卖仓
                                kaiping = "2";
                                if (chicangInfo.totalHoldSaleNumber >= GlobalFunctions.PaseInt(orderNum))
                                {
                                    ordervol = (GlobalFunctions.PaseInt(orderNum) - chicangInfo.todayHoldSaleNumber + pingJinGuaDanNum).ToString();
                                }
                                else
                                {
                                    ordervol = (chicangInfo.totalHoldSaleNumber - chicangInfo.todayHoldSaleNumber + pingJinGuaDanNum).ToString();
                                }
                                Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
                            }
                        }
                    }
                    else if (chicangInfo.totalHoldSaleNumber > 0)//没有今仓，直接按平昨计算
                    {
                        // Reached when there are no today holdings or no close-today support: one
                        // close-yesterday leg, capped at the total short holding. Example: total
                        // 4, order 6 sends 4. With no short holding at all, nothing is sent.
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        Buy_sale = "1";
                        kaiping = "2";
                        if (chicangInfo.totalHoldSaleNumber >= GlobalFunctions.PaseInt(orderNum))
                        {
                            ordervol = orderNum;
                        }
                        else
                        {
                            ordervol = chicangInfo.totalHoldSaleNumber.ToString();
                        }
                        Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
                    }
                }
                else//卖
                {
                    // The sell side mirrors the buy side, using the long counts todayHoldBuyNumber
                    // and totalHoldBuyNumber with Buy_sale "2" and the same worked arithmetic.
                    if (chicangInfo.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(chicangInfo.jiaoyisuo_code))
                    {
                        //有今仓
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        Buy_sale = "2";
                        kaiping = "3";
                        if(chicangInfo.todayHoldBuyNumber - pingJinGuaDanNum >= GlobalFunctions.PaseInt(orderNum))
                        {
							ordervol = orderNum;
							Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
						}
						else
						{
							ordervol = (chicangInfo.todayHoldBuyNumber - pingJinGuaDanNum).ToString();
							if (ordervol != "0")
							{
							    Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
							}
							if (chicangInfo.totalHoldBuyNumber > chicangInfo.todayHoldBuyNumber)
							{
								//有平昨
								localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
								Buy_sale = "2";
								kaiping = "2";
								if (chicangInfo.totalHoldBuyNumber >= GlobalFunctions.PaseInt(orderNum))
								{
									ordervol = (GlobalFunctions.PaseInt(orderNum) - chicangInfo.todayHoldBuyNumber + pingJinGuaDanNum).ToString();
								}
								else
								{
									ordervol = (chicangInfo.totalHoldBuyNumber - chicangInfo.todayHoldBuyNumber + pingJinGuaDanNum).ToString();
								}
								Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);
							}
						}
                    }
                    else if (chicangInfo.totalHoldBuyNumber > 0)
                    {
                        // Single close-yesterday leg for a sell, capped at the total long holding.
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        Buy_sale = "2";
                        kaiping = "2";
                        if (chicangInfo.totalHoldBuyNumber >= GlobalFunctions.PaseInt(orderNum))
                        {
                            ordervol = orderNum;
                        }
                        else
                        {
                            ordervol = chicangInfo.totalHoldBuyNumber.ToString();
                        }
                        Order(accountNo, orderCommand, localNo, Buy_sale, orderPrice, ordervol, priceType, userType, kaiping);

                    }
                }

			}
			catch (Exception e)
			{
				GlobalFunctions.logException(e);
			}
		}

        //发送下单请求
        public void Order(string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, 
                          string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                // Builds and sends one order message. For user type "2", isTradeStockCN decides
                // between the passed account with GetUserIdByUserType, and CurrentUserStockCN with
                // the user type string as client number. Other user types use the passed account.
                // The order's userId is always GetUserIdByUserType(userType).
                NetInfo netInfo = new NetInfo();

                if (userType == "2")//根据客户代码设置userID，根据期货和国内期货来判断取客户几
                {
                    if (GlobalValues.isTradeStockCN)//如果是国内期货登录，账户使用当前登录账户
                    {
						netInfo.accountNo = accountNo;
                        netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else//这个账户是国内股票的账户
                    {
                        netInfo.accountNo = GlobalValues.CurrentUserStockCN;
						netInfo.clientNo = userType;
                    }
                }
                else
                {
					netInfo.accountNo = accountNo;
                    netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = orderCommand;
                netInfo.localSystemCode = localNo;
                OrderInfo order = new OrderInfo();
                
                // The order's exchange code is left unset for MarketType_StockAM, while the
                // NetInfo still carries stock.jiaoyisuo.
                if (stock.MarketType != GlobalConstants.MarketType_StockAM)//为了区分上海人民币市场
                {
                    order.exchangeCode = stock.jiaoyisuo;
                }
                order.code = stock.code;
                order.buySale = buySale;
                order.orderNumber = orderVol;
                order.orderPrice = orderPrice;
                
                order.priceType = priceType;
                order.FIsRiskOrder = "C";//是否风险警示股票
                order.accountNo = netInfo.accountNo;
                order.validDate = "1";//有效期为当天有效
                order.addReduce = kaiping;
				order.userId = GlobalFunctions.GetUserIdByUserType(userType);//根据客户代码设置userID  兼容清仓账号

                netInfo.infoT = order.MyToString();

                InfoData sendInfo = new InfoData();
                sendInfo.Info = netInfo;
                // InnerTradeFlag picks between the two send message types, the same choice the buy
                // and sell paths make.
                if (GlobalValues.InnerTradeFlag)
                {
                    sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                }
                else
                {
                    sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                }
                InfoHandler(this, new InfoEvent(sendInfo));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
		#endregion

        /// <summary>
        /// 填充持仓数据
        /// </summary>
        /// <param name="chicang"></param>
        public void fillHoldData(HoldInfoInner chicang)
        {
            try
            {
            // Prepares a close of one holding. It switches to the holding's contract if needed and
            // selects its exchange, commodity and contract. It then sets the opposite direction
            // with the opposite best price and order type index 0, and fills the quantity and
            // open/close choice.
            if (chicang == null)
            {
                return;
            }
            // stock is replaced with the holding's contract when it is missing or is another
            // contract.
            if(stock == null || stock.code != chicang.code)
                stock = GlobalFunctions.getStockInfoFuturesInner(chicang.code);

            JiaoYiSuoInfo jysTemp = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
            if (jysTemp != null)
            {
                comboBox_exchange.SelectedItem = jysTemp;
            }

            if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
            {
                comboBox_commondity.SelectedItem = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];
            }

            if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
            {
			    UseContract contractinfo = GlobalValues.ContractDataDicFuturesInner[stock.code];
			    comboBox_contract.SelectedItem = contractinfo;
            }

            // Any long holding makes this a sell; only purely short holdings give a buy. Example:
            // 3 long and 2 short give a sell.
            if (chicang.totalHoldBuyNumber > 0)
            {
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                textBox_direct.ForeColor =GlobalValues.saleForeColor;
            }
            else
            {
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor =GlobalValues.buyForeColor;
            }

            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
            
            // The price is the opposite best price: a buy takes salePrice and a sell takes
            // buyPrice.
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
            }
            else
            {
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
            }

            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_orderQuantity.Text = chicang.totalHoldSaleNumber.ToString();
            }
            else
            {
                textBox_orderQuantity.Text = chicang.totalHoldBuyNumber.ToString();
            }

            // Index 2 is taken as plain close and index 3 as close-today, so this depends on the
            // item order of the open/close box.
            comboBox_KaiPing_Buy.SelectedIndex = 2;
            //支持平今仓
            if (GlobalFunctions.isSupportPingJin(chicang.jiaoyisuo_code))
            {
                // When the exchange supports close-today and there are today holdings on the side
                // being closed, the quantity becomes just the today amount and index 3 is chosen.
                // Example: 5 long, 2 of them today, gives a sell of 2 at index 3; with none today
                // it is a sell of 5 at index 2.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (chicang.todayHoldSaleNumber > 0)
                    {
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
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充买卖单
        /// </summary>
        public void fillOrderData()
        {
            try
            {
            // Refreshes the inputs for the current stock. contractCode is read before the boxes
            // are re-selected, so it holds the contract shown before this call, and a different
            // code clears the price before the default is applied.
            if (stock == null)
            {
                return;
            }

            string contractCode = "";
            if (comboBox_contract.SelectedIndex > 0)
            {
                contractCode = comboBox_contract.SelectedValue.ToString();
            }

            JiaoYiSuoInfo jysTemp = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
			if (jysTemp != null)
			{
				comboBox_exchange.SelectedItem = jysTemp;
			}
            
            if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
            {
                comboBox_commondity.SelectedItem = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];
            }

            if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
            {
                UseContract contractinfo = GlobalValues.ContractDataDicFuturesInner[stock.code];
                comboBox_contract.SelectedItem = contractinfo;
            }

            // fillDirect sets the direction box.
            GlobalFunctions.fillDirect(textBox_direct);

            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
            // instance is 1, so the default-price block below runs.
            int instance = 1;

            //默认出现勾选跟价的情况下，下单价格不跟随切换，其他情况则要刷新下单价格
            if (contractCode != stock.code) {
                textBox_OrderPrice.Text = "";
            } 

            if (instance != 0)
            {
                // The order type was just reset to index 0, so this branch runs. For
                // common_order_default_orderPrice: "1" takes the last price, "2" the opposite best
                // (salePrice for a buy), "3" the same-side best, and "4" empties the box. Any
                // other non-empty value leaves the box as it is, and an empty setting falls back
                // to the opposite best.
                if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 3)
                {

                    String quickKey = GlobalFunctions.getIniValueFromDic("common", 
                                                                        "common_order_default_orderPrice", 
                                                                        GlobalValues.SelfParamSetConfig);
                    if (!string.IsNullOrEmpty(quickKey)) {
                        // 处理跟价问题
                        if (quickKey == "1"){//为最新价
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        } else if (quickKey == "2") {//为卖一价
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            } else {
                                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                        } else if (quickKey == "3") {//为买一价
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            } else {
                                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
						} else if (quickKey == "4") {
							textBox_OrderPrice.Text = "";
						}
                    } else {
	                     if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
	                     {
	                         textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
	                     }
	                     else
	                     {
	                         textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
	                     }
                    }
                } else {
                    if (contractCode != stock.code) {
                        textBox_OrderPrice.Text = "";
                    }
                }
            }

            // The quantity is recomputed from the current text for the direction's side.
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1",                                            
                                           textBox_orderQuantity.Text.Replace(",", ""), false));

            }
            else
            {
                textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2",                                            
                                            textBox_orderQuantity.Text.Replace(",", ""), false));

            }
			// Both branches clear changeflag, so after a fill the next fillStockData may re-select
			// the commodity and contract boxes.
			if (changeflag)
			{
				changeflag = false;
			}
			else
			{
				changeflag = false;
			}
			
            // The max-quantity labels follow the new price and direction.
            updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当窗体成为焦点时
        /// </summary>
        public void doWinActive()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                // fillStockData syncs the selection boxes first, so fillOrderData sees the stock's
                // contract already selected and keeps the price. When common_order_autofill_flag
                // is not "1", price and quantity are emptied instead.
                fillStockData();

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    fillOrderData();
                }
                else
                {
                    // 禁用自动刷新
                    textBox_OrderPrice.Text = "";
                    textBox_orderQuantity.Text = "";
                }
            }
            catch(Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //是用当前股票信息包数据刷新
        public void fillStockData()
        {
            try
            {
            if (stock != null)
            {
                // The follow price is refreshed first, before the null check below returns.
                updateMarketPrice(stock, stock.marketData);
            }

            if (stock == null)
            {
                return;
            }
            textBox_OrderPrice.stockInfo = stock;
            textBox_orderQuantity.stockInfo = stock;
            JiaoYiSuoInfo jysTemp = null;
            // Product type "S" selects the exchange whose code is GlobalConstants.KUAQI_NAME
            // instead of the stock's own exchange.
            if(stock.productType == "S")
            {
                jysTemp = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == GlobalConstants.KUAQI_NAME);
            }
            else
            {
                jysTemp = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
            }
            
            if(jysTemp != null)
            {
				// For type "S" the exchange is assigned again each time. Otherwise it is assigned
				// only when the selected exchange differs from stock.jiaoyisuo or nothing is
				// selected.
				if(comboBox_exchange.SelectedItem != null) {
					JiaoYiSuoInfo selectedExchange = (comboBox_exchange.SelectedItem as JiaoYiSuoInfo);
					if (stock.productType == "S") {
						comboBox_exchange.SelectedItem = jysTemp;
					}

					if (selectedExchange.code != stock.jiaoyisuo)
					{
						comboBox_exchange.SelectedItem = jysTemp;
					}
				} else {
					comboBox_exchange.SelectedItem = jysTemp;
				}
            }
            
            // Skipped while changeflag is set after a user contract pick. Otherwise the commodity
            // and contract boxes are set to the stock's entries only when they differ or are
            // empty.
            if (!changeflag && GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
            {
                UseContract tempTradeStock = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];
                if (comboBox_commondity.SelectedItem != null)
                {
                    if ((comboBox_commondity.SelectedItem as UseContract).FCommodityNo != stock.commodityNo)
                    {
					    comboBox_commondity.SelectedItem = tempTradeStock;
                    }
                }
                else
                {
                    comboBox_commondity.SelectedItem = tempTradeStock;
                }
            }
		
            if (!changeflag && GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
            {
                UseContract contractinfo = GlobalValues.ContractDataDicFuturesInner[stock.code];
                if (comboBox_contract.SelectedItem != null)
                {
                    if ((comboBox_contract.SelectedItem as UseContract).code != stock.code)
                    {
					    comboBox_contract.SelectedItem = contractinfo;
                    }
                }
                else
                {
                    comboBox_contract.SelectedItem = contractinfo;
                }
            }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void textBox_OrderPrice_Leave(object sender, EventArgs e) {
            try {
                // On leaving the box, the price text is reformatted by GetTextFomatting for the
                // stock and the max quantities are recomputed.
                textBox_OrderPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
                updateMaxOrderQuantity();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e) {
            try {
                updateMaxOrderQuantity();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFuturesCNNew_Activated(object sender, EventArgs e) {
            // Records this form as the active trade form, which the key-up handler checks before
            // acting on shortcuts.
            GlobalValues.activedTradeFormKey = GetFromKey();
        }

        private void textBox_quickorder_rate_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e) {
            try {
                // Persists the multiple, then pushes it to the form with key 1021, cast to
                // FormTradeFuturesCNOld, through its paramSet, so that window shows the same
                // value.
                GlobalFunctions.updateDictionaryValue(
                    "quickfuturescn",
				    "quick_Multiple_FuturesCN",
				    textBox_quickorder_rate.Text,
				    GlobalValues.SelfParamSetConfig, true);

                // 如果老版交易窗体存在
                if (GlobalFunctions.FormIsExist(1021)) {
                    (GlobalFunctions.getFormByFormKey(1021) as FormTradeFuturesCNOld).paramSet();
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        public void paramSet() {
            try {
                // Reloads the multiple from config; this is the counterpart of the change handler
                // above.
                textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic(
                    "quickfuturescn", "quick_Multiple_FuturesCN",
                    GlobalValues.SelfParamSetConfig);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

		private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void textBox_UserName_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		#region 登录历史账户
		//广播登录历史账户信息清空
		private void GlobalValues_HistoryLoginInfoClear(TradeType type)
		{
			try
			{
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		#endregion
		
		#region 窗体事件
        private void FormTradeFuturesCNNew_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内期货交易窗体新版关闭操作");
                // Unregisters this form by AddKey and removes the history-clear listener that
                // initData added.
                GlobalFunctions.RemoveForm(AddKey);
									
				GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            
            // Lays the controls out again after a font change. Follow price sits just right of the
            // price box, sell sits one pixel right of buy, and each max-volume label sits under
            // its button at the same width.
            checkBox_FollowPrice.Top = textBox_OrderPrice.Top;
            checkBox_FollowPrice.Left = textBox_OrderPrice.Left + textBox_OrderPrice.Width + 1;
            
            FormTradeTable_TradeFutures_Buy.AutoSize = true;
            zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 1;
            
            lbl_BuyMaxVol.Width = zdButton_buy.Width;
            lbl_BuyMaxVol.Top = zdButton_buy.Top + zdButton_buy.Height + 1;
            lbl_BuyMaxVol.Left = zdButton_buy.Left;
            lbl_SaleMaxVol.Width = zdButton_sale.Width;
            lbl_SaleMaxVol.Top = lbl_BuyMaxVol.Top;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;
        }
        #endregion
        
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Components are released only when disposing is true and the container exists; the
            // base class then disposes the form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent() {
	        this.panel_tradeFuturesCN = new System.Windows.Forms.Panel();
	        this.panel_trade = new System.Windows.Forms.Panel();
	        this.panel_trade_btn = new System.Windows.Forms.Panel();
	        this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
	        this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
	        this.zdButton_sale = new BaseLib.ZDButton();
	        this.zdButton_buy = new BaseLib.ZDButton();
	        this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
	        this.lbl_Exit = new System.Windows.Forms.LinkLabel();
	        this.panel_quickorder = new System.Windows.Forms.Panel();
	        this.panel_quickorder_num = new System.Windows.Forms.Panel();
	        this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
	        this.numericUpDown_quickorder_rate = new BaseLib.ZDNumericUpDown();
	        this.lbl_Multiple = new System.Windows.Forms.Label();
	        this.checkBox_quick_order_futuresCN = new BaseLib.ZDCheckBoxEX();
	        this.label_exchange = new System.Windows.Forms.Label();
	        this.label_commondity = new System.Windows.Forms.Label();
	        this.label_contractNo = new System.Windows.Forms.Label();
	        this.label_direct = new System.Windows.Forms.Label();
	        this.label_kaiping = new System.Windows.Forms.Label();
	        this.label_orderType = new System.Windows.Forms.Label();
	        this.label_orderPrice = new System.Windows.Forms.Label();
	        this.label_orderQuantity = new System.Windows.Forms.Label();
	        this.comboBox_exchange = new BaseLib.ZDComboBoxBack();
	        this.comboBox_commondity = new BaseLib.ZDComboBoxBack();
	        this.comboBox_contract = new BaseLib.ZDComboBoxBack();
	        this.panel_OrderPrice = new System.Windows.Forms.Panel();
	        this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
	        this.numericUpDown_OrderPrice = new BaseLib.ZDNumericUpDown();
	        this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
	        this.textBox_direct = new BaseLib.ZDTextBoxBack();
	        this.comboBox_KaiPing_Buy = new BaseLib.ZDComboBoxBack();
	        this.comboBox_OrderType_TradeFutures_1 = new BaseLib.ZDComboBoxBack();
	        this.panel_OrderQuantity = new System.Windows.Forms.Panel();
	        this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
	        this.numericUpDown_orderQuantity = new BaseLib.ZDNumericUpDown();
	        this.switchMenu1 = new BaseLib.SwitchMenu();
	        this.panel_tradeFuturesCN.SuspendLayout();
	        this.panel_trade.SuspendLayout();
	        this.panel_trade_btn.SuspendLayout();
	        this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
	        this.panel_quickorder.SuspendLayout();
	        this.panel_quickorder_num.SuspendLayout();
	        this.panel_OrderPrice.SuspendLayout();
	        this.panel_OrderQuantity.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // panel_tradeFuturesCN
	        // 
	        this.panel_tradeFuturesCN.BackColor = System.Drawing.Color.Transparent;
	        this.panel_tradeFuturesCN.Controls.Add(this.panel_trade);
	        this.panel_tradeFuturesCN.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.panel_tradeFuturesCN.Location = new System.Drawing.Point(90, 0);
	        this.panel_tradeFuturesCN.Name = "panel_tradeFuturesCN";
	        this.panel_tradeFuturesCN.Size = new System.Drawing.Size(326, 657);
	        this.panel_tradeFuturesCN.TabIndex = 1;
	        // 
	        // panel_trade
	        // 
	        this.panel_trade.Controls.Add(this.panel_trade_btn);
	        this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
	        this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
	        this.panel_trade.Location = new System.Drawing.Point(0, 0);
	        this.panel_trade.Name = "panel_trade";
	        this.panel_trade.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
	        this.panel_trade.Size = new System.Drawing.Size(326, 317);
	        this.panel_trade.TabIndex = 1;
	        // 
	        // panel_trade_btn
	        // 
	        this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
	        this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
	        this.panel_trade_btn.Controls.Add(this.zdButton_sale);
	        this.panel_trade_btn.Controls.Add(this.zdButton_buy);
	        this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.panel_trade_btn.Location = new System.Drawing.Point(0, 231);
	        this.panel_trade_btn.Name = "panel_trade_btn";
	        this.panel_trade_btn.Size = new System.Drawing.Size(326, 86);
	        this.panel_trade_btn.TabIndex = 116;
	        // 
	        // lbl_SaleMaxVol
	        // 
	        this.lbl_SaleMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lbl_SaleMaxVol.Location = new System.Drawing.Point(136, 60);
	        this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
	        this.lbl_SaleMaxVol.Size = new System.Drawing.Size(115, 20);
	        this.lbl_SaleMaxVol.TabIndex = 26;
	        this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // lbl_BuyMaxVol
	        // 
	        this.lbl_BuyMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lbl_BuyMaxVol.Location = new System.Drawing.Point(7, 60);
	        this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
	        this.lbl_BuyMaxVol.Size = new System.Drawing.Size(123, 20);
	        this.lbl_BuyMaxVol.TabIndex = 25;
	        this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
	        // 
	        // zdButton_sale
	        // 
	        this.zdButton_sale.alpha = ((byte)(240));
	        this.zdButton_sale.arc = 6;
	        this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
	        this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
	        this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
	        this.zdButton_sale.Location = new System.Drawing.Point(150, 6);
	        this.zdButton_sale.Name = "zdButton_sale";
	        this.zdButton_sale.needDrawXuXian = false;
	        this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
	        this.zdButton_sale.TabIndex = 24;
	        this.zdButton_sale.Tag = "sale";
	        this.zdButton_sale.Text = "卖(S)";
	        this.zdButton_sale.UseVisualStyleBackColor = true;
	        this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
	        // 
	        // zdButton_buy
	        // 
	        this.zdButton_buy.alpha = ((byte)(240));
	        this.zdButton_buy.arc = 6;
	        this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
	        this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
	        this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
	        this.zdButton_buy.Location = new System.Drawing.Point(34, 6);
	        this.zdButton_buy.Name = "zdButton_buy";
	        this.zdButton_buy.needDrawXuXian = false;
	        this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
	        this.zdButton_buy.TabIndex = 23;
	        this.zdButton_buy.Tag = "buy";
	        this.zdButton_buy.Text = "买(B)";
	        this.zdButton_buy.UseVisualStyleBackColor = true;
	        this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
	        // 
	        // FormTradeTable_TradeFutures_Buy
	        // 
	        this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
	        this.FormTradeTable_TradeFutures_Buy.ColumnCount = 4;
	        this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
	        this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
	        this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
	        this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 1, 0);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 0, 1);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_commondity, 0, 2);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_contractNo, 0, 3);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 0, 4);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 0, 5);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType, 0, 6);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 0, 7);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 0, 8);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 1);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_commondity, 1, 2);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_contract, 1, 3);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 1, 7);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 4);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Buy, 1, 5);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 1, 6);
	        this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 1, 8);
	        this.FormTradeTable_TradeFutures_Buy.Dock = System.Windows.Forms.DockStyle.Top;
	        this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
	        this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 4);
	        this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
	        this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
	        this.FormTradeTable_TradeFutures_Buy.RowCount = 10;
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
	        this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle());
	        this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(326, 227);
	        this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
	        // 
	        // lbl_Exit
	        // 
	        this.lbl_Exit.AutoSize = true;
	        this.lbl_Exit.Dock = System.Windows.Forms.DockStyle.Top;
	        this.lbl_Exit.LinkColor = System.Drawing.Color.Red;
	        this.lbl_Exit.Location = new System.Drawing.Point(3, 0);
	        this.lbl_Exit.Name = "lbl_Exit";
	        this.lbl_Exit.Size = new System.Drawing.Size(81, 12);
	        this.lbl_Exit.TabIndex = 14;
	        this.lbl_Exit.TabStop = true;
	        this.lbl_Exit.Text = "退出交易";
	        this.lbl_Exit.Click += new System.EventHandler(this.lbl_Exit_Click);
	        // 
	        // panel_quickorder
	        // 
	        this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
	        this.panel_quickorder.Controls.Add(this.checkBox_quick_order_futuresCN);
	        this.panel_quickorder.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.panel_quickorder.Location = new System.Drawing.Point(87, 0);
	        this.panel_quickorder.Margin = new System.Windows.Forms.Padding(0);
	        this.panel_quickorder.Name = "panel_quickorder";
	        this.panel_quickorder.Size = new System.Drawing.Size(147, 25);
	        this.panel_quickorder.TabIndex = 11;
	        // 
	        // panel_quickorder_num
	        // 
	        this.panel_quickorder_num.Controls.Add(this.textBox_quickorder_rate);
	        this.panel_quickorder_num.Controls.Add(this.numericUpDown_quickorder_rate);
	        this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
	        this.panel_quickorder_num.Location = new System.Drawing.Point(72, 0);
	        this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
	        this.panel_quickorder_num.Name = "panel_quickorder_num";
	        this.panel_quickorder_num.Size = new System.Drawing.Size(77, 28);
	        this.panel_quickorder_num.TabIndex = 45;
	        // 
	        // textBox_quickorder_rate
	        // 
	        this.textBox_quickorder_rate.AutoSelectDigit = false;
	        this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
	        this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.DarkGray;
	        this.textBox_quickorder_rate.CanFuShu = false;
	        this.textBox_quickorder_rate.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
	        this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
	        this.textBox_quickorder_rate.IsIntData = true;
	        this.textBox_quickorder_rate.Location = new System.Drawing.Point(39, 1);
	        this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
	        this.textBox_quickorder_rate.MinChangedValue = 0M;
	        this.textBox_quickorder_rate.MouseWheelChangeValue = true;
	        this.textBox_quickorder_rate.MultiLine = false;
	        this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
	        this.textBox_quickorder_rate.needSelectAll = false;
	        this.textBox_quickorder_rate.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
	        this.textBox_quickorder_rate.PassworChar = '\0';
	        this.textBox_quickorder_rate.ReadOnly = false;
	        this.textBox_quickorder_rate.Size = new System.Drawing.Size(39, 22);
	        this.textBox_quickorder_rate.stockInfo = null;
	        this.textBox_quickorder_rate.TabIndex = 34;
	        this.textBox_quickorder_rate.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_quickorder_rate_UserControlValueChanged);
	        // 
	        // numericUpDown_quickorder_rate
	        // 
	        this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
	        this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
	        this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
	        this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(57, 0);
	        this.numericUpDown_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
	        this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
	        this.numericUpDown_quickorder_rate.ReadOnly = false;
	        this.numericUpDown_quickorder_rate.Size = new System.Drawing.Size(14, 22);
	        this.numericUpDown_quickorder_rate.TabIndex = 33;
	        this.numericUpDown_quickorder_rate.Value = 0;
	        this.numericUpDown_quickorder_rate.Visible = false;
	        this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_NumericUpDownValueChanged);
	        // 
	        // lbl_Multiple
	        // 
	        this.lbl_Multiple.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.lbl_Multiple.Location = new System.Drawing.Point(0, 0);
	        this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0);
	        this.lbl_Multiple.Name = "lbl_Multiple";
	        this.lbl_Multiple.Size = new System.Drawing.Size(43, 22);
	        this.lbl_Multiple.TabIndex = 45;
	        this.lbl_Multiple.Text = "倍数";
	        this.lbl_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // checkBox_quick_order_futuresCN
	        // 
	        this.checkBox_quick_order_futuresCN.AutoSize = true;
	        this.checkBox_quick_order_futuresCN.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBox_quick_order_futuresCN.Location = new System.Drawing.Point(0, -2);
	        this.checkBox_quick_order_futuresCN.Margin = new System.Windows.Forms.Padding(0);
	        this.checkBox_quick_order_futuresCN.Name = "checkBox_quick_order_futuresCN";
	        this.checkBox_quick_order_futuresCN.ReadOnly = false;
	        this.checkBox_quick_order_futuresCN.Size = new System.Drawing.Size(72, 27);
	        this.checkBox_quick_order_futuresCN.TabIndex = 44;
	        this.checkBox_quick_order_futuresCN.Text = "快速(K)";
	        this.checkBox_quick_order_futuresCN.UseVisualStyleBackColor = true;
	        this.checkBox_quick_order_futuresCN.CheckedChanged += new System.EventHandler(this.checkBox_quick_order_futuresCN_CheckedChanged);
	        // 
	        // label_exchange
	        // 
	        this.label_exchange.AutoSize = true;
	        this.label_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_exchange.Location = new System.Drawing.Point(0, 27);
	        this.label_exchange.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_exchange.Name = "label_exchange";
	        this.label_exchange.Size = new System.Drawing.Size(85, 20);
	        this.label_exchange.TabIndex = 122;
	        this.label_exchange.Text = "交易所";
	        this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_commondity
	        // 
	        this.label_commondity.AutoSize = true;
	        this.label_commondity.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_commondity.Location = new System.Drawing.Point(0, 52);
	        this.label_commondity.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_commondity.Name = "label_commondity";
	        this.label_commondity.Size = new System.Drawing.Size(85, 20);
	        this.label_commondity.TabIndex = 123;
	        this.label_commondity.Text = "商品";
	        this.label_commondity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_contractNo
	        // 
	        this.label_contractNo.AutoSize = true;
	        this.label_contractNo.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_contractNo.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_contractNo.Location = new System.Drawing.Point(0, 77);
	        this.label_contractNo.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_contractNo.Name = "label_contractNo";
	        this.label_contractNo.Size = new System.Drawing.Size(85, 20);
	        this.label_contractNo.TabIndex = 124;
	        this.label_contractNo.Text = "合约";
	        this.label_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_direct
	        // 
	        this.label_direct.AutoSize = true;
	        this.label_direct.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_direct.Location = new System.Drawing.Point(0, 102);
	        this.label_direct.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_direct.Name = "label_direct";
	        this.label_direct.Size = new System.Drawing.Size(85, 20);
	        this.label_direct.TabIndex = 125;
	        this.label_direct.Text = "买/卖";
	        this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_kaiping
	        // 
	        this.label_kaiping.AutoSize = true;
	        this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_kaiping.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_kaiping.Location = new System.Drawing.Point(0, 127);
	        this.label_kaiping.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_kaiping.Name = "label_kaiping";
	        this.label_kaiping.Size = new System.Drawing.Size(85, 20);
	        this.label_kaiping.TabIndex = 126;
	        this.label_kaiping.Text = "开/平";
	        this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_orderType
	        // 
	        this.label_orderType.AutoSize = true;
	        this.label_orderType.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_orderType.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_orderType.Location = new System.Drawing.Point(0, 152);
	        this.label_orderType.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_orderType.Name = "label_orderType";
	        this.label_orderType.Size = new System.Drawing.Size(85, 20);
	        this.label_orderType.TabIndex = 127;
	        this.label_orderType.Text = "订单类型";
	        this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_orderPrice
	        // 
	        this.label_orderPrice.AutoSize = true;
	        this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_orderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_orderPrice.Location = new System.Drawing.Point(0, 177);
	        this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_orderPrice.Name = "label_orderPrice";
	        this.label_orderPrice.Size = new System.Drawing.Size(85, 20);
	        this.label_orderPrice.TabIndex = 128;
	        this.label_orderPrice.Text = "委托价格";
	        this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // label_orderQuantity
	        // 
	        this.label_orderQuantity.AutoSize = true;
	        this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.label_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.label_orderQuantity.Location = new System.Drawing.Point(0, 202);
	        this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0, 2, 2, 3);
	        this.label_orderQuantity.Name = "label_orderQuantity";
	        this.label_orderQuantity.Size = new System.Drawing.Size(85, 20);
	        this.label_orderQuantity.TabIndex = 129;
	        this.label_orderQuantity.Text = "委托数量";
	        this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // comboBox_exchange
	        // 
	        this.comboBox_exchange.arc = 4;
	        this.comboBox_exchange.BackColor = System.Drawing.Color.White;
	        this.comboBox_exchange.Color1 = System.Drawing.Color.White;
	        this.comboBox_exchange.Color2 = System.Drawing.Color.Gainsboro;
	        this.comboBox_exchange.Color3 = System.Drawing.Color.White;
	        this.comboBox_exchange.Color4 = System.Drawing.Color.PaleGoldenrod;
	        this.comboBox_exchange.ColorBorder = System.Drawing.Color.White;
	        this.comboBox_exchange.ColorDropButton = System.Drawing.Color.White;
	        this.comboBox_exchange.DrawMode = System.Windows.Forms.DrawMode.Normal;
	        this.comboBox_exchange.DropDownHeight = 200;
	        this.comboBox_exchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBox_exchange.DropDownWidth = 84;
	        this.comboBox_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.comboBox_exchange.IsDroppedDown = false;
	        this.comboBox_exchange.Location = new System.Drawing.Point(87, 25);
	        this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0);
	        this.comboBox_exchange.MaxDropDownItems = 8;
	        this.comboBox_exchange.Name = "comboBox_exchange";
	        this.comboBox_exchange.ReadOnly = false;
	        this.comboBox_exchange.SelectedIndex = -1;
	        this.comboBox_exchange.SelectedItem = null;
	        this.comboBox_exchange.Size = new System.Drawing.Size(84, 22);
	        this.comboBox_exchange.Soreted = false;
	        this.comboBox_exchange.TabIndex = 131;
	        this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
	        // 
	        // comboBox_commondity
	        // 
	        this.comboBox_commondity.arc = 4;
	        this.comboBox_commondity.BackColor = System.Drawing.Color.White;
	        this.comboBox_commondity.Color1 = System.Drawing.Color.White;
	        this.comboBox_commondity.Color2 = System.Drawing.Color.Gainsboro;
	        this.comboBox_commondity.Color3 = System.Drawing.Color.White;
	        this.comboBox_commondity.Color4 = System.Drawing.Color.PaleGoldenrod;
	        this.comboBox_commondity.ColorBorder = System.Drawing.Color.White;
	        this.comboBox_commondity.ColorDropButton = System.Drawing.Color.White;
	        this.comboBox_commondity.DrawMode = System.Windows.Forms.DrawMode.Normal;
	        this.comboBox_commondity.DropDownHeight = 200;
	        this.comboBox_commondity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBox_commondity.DropDownWidth = 130;
	        this.comboBox_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.comboBox_commondity.IsDroppedDown = false;
	        this.comboBox_commondity.Location = new System.Drawing.Point(87, 50);
	        this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0);
	        this.comboBox_commondity.MaxDropDownItems = 8;
	        this.comboBox_commondity.Name = "comboBox_commondity";
	        this.comboBox_commondity.ReadOnly = false;
	        this.comboBox_commondity.SelectedIndex = -1;
	        this.comboBox_commondity.SelectedItem = null;
	        this.comboBox_commondity.Size = new System.Drawing.Size(130, 22);
	        this.comboBox_commondity.Soreted = false;
	        this.comboBox_commondity.TabIndex = 132;
	        this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
	        // 
	        // comboBox_contract
	        // 
	        this.comboBox_contract.arc = 4;
	        this.comboBox_contract.BackColor = System.Drawing.Color.White;
	        this.comboBox_contract.Color1 = System.Drawing.Color.White;
	        this.comboBox_contract.Color2 = System.Drawing.Color.Gainsboro;
	        this.comboBox_contract.Color3 = System.Drawing.Color.White;
	        this.comboBox_contract.Color4 = System.Drawing.Color.PaleGoldenrod;
	        this.comboBox_contract.ColorBorder = System.Drawing.Color.White;
	        this.comboBox_contract.ColorDropButton = System.Drawing.Color.White;
	        this.comboBox_contract.DrawMode = System.Windows.Forms.DrawMode.Normal;
	        this.comboBox_contract.DropDownHeight = 200;
	        this.comboBox_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBox_contract.DropDownWidth = 84;
	        this.comboBox_contract.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.comboBox_contract.IsDroppedDown = false;
	        this.comboBox_contract.Location = new System.Drawing.Point(87, 75);
	        this.comboBox_contract.Margin = new System.Windows.Forms.Padding(0);
	        this.comboBox_contract.MaxDropDownItems = 8;
	        this.comboBox_contract.Name = "comboBox_contract";
	        this.comboBox_contract.ReadOnly = false;
	        this.comboBox_contract.SelectedIndex = -1;
	        this.comboBox_contract.SelectedItem = null;
	        this.comboBox_contract.Size = new System.Drawing.Size(84, 22);
	        this.comboBox_contract.Soreted = false;
	        this.comboBox_contract.TabIndex = 133;
	        this.comboBox_contract.SelectedIndexChanged += new System.EventHandler(this.comboBox_contract_SelectedIndexChanged);
	        // 
	        // panel_OrderPrice
	        // 
	        this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_OrderPrice, 2);
	        this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
	        this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
	        this.panel_OrderPrice.Controls.Add(this.checkBox_FollowPrice);
	        this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
	        this.panel_OrderPrice.Location = new System.Drawing.Point(87, 175);
	        this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
	        this.panel_OrderPrice.Name = "panel_OrderPrice";
	        this.panel_OrderPrice.Size = new System.Drawing.Size(242, 25);
	        this.panel_OrderPrice.TabIndex = 30;
	        // 
	        // textBox_OrderPrice
	        // 
	        this.textBox_OrderPrice.AutoSelectDigit = true;
	        this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
	        this.textBox_OrderPrice.BorderColor = System.Drawing.Color.DarkGray;
	        this.textBox_OrderPrice.CanFuShu = false;
	        this.textBox_OrderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.textBox_OrderPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
	        this.textBox_OrderPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
	        this.textBox_OrderPrice.IsIntData = false;
	        this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
	        this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
	        this.textBox_OrderPrice.MinChangedValue = 0M;
	        this.textBox_OrderPrice.MouseWheelChangeValue = true;
	        this.textBox_OrderPrice.MultiLine = false;
	        this.textBox_OrderPrice.Name = "textBox_OrderPrice";
	        this.textBox_OrderPrice.needSelectAll = false;
	        this.textBox_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
	        this.textBox_OrderPrice.PassworChar = '\0';
	        this.textBox_OrderPrice.ReadOnly = false;
	        this.textBox_OrderPrice.Size = new System.Drawing.Size(84, 22);
	        this.textBox_OrderPrice.stockInfo = null;
	        this.textBox_OrderPrice.TabIndex = 24;
	        this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
	        this.textBox_OrderPrice.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_OrderPrice_UserControlValueChanged);
	        // 
	        // numericUpDown_OrderPrice
	        // 
	        this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
	        this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
	        this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
	        this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(70, 0);
	        this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
	        this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
	        this.numericUpDown_OrderPrice.ReadOnly = false;
	        this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 22);
	        this.numericUpDown_OrderPrice.TabIndex = 23;
	        this.numericUpDown_OrderPrice.Value = 0;
	        this.numericUpDown_OrderPrice.Visible = false;
	        this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_NumericUpDownValueChanged);
	        // 
	        // checkBox_FollowPrice
	        // 
	        this.checkBox_FollowPrice.AutoSize = true;
	        this.checkBox_FollowPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.checkBox_FollowPrice.Location = new System.Drawing.Point(88, -3);
	        this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
	        this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
	        this.checkBox_FollowPrice.ReadOnly = false;
	        this.checkBox_FollowPrice.Size = new System.Drawing.Size(56, 27);
	        this.checkBox_FollowPrice.TabIndex = 38;
	        this.checkBox_FollowPrice.Text = "跟价";
	        this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
	        this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
	        // 
	        // textBox_direct
	        // 
	        this.textBox_direct.AutoSelectDigit = false;
	        this.textBox_direct.BackColor = System.Drawing.Color.Black;
	        this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
	        this.textBox_direct.CanFuShu = false;
	        this.textBox_direct.IsIntData = true;
	        this.textBox_direct.IsLock = false;
	        this.textBox_direct.Location = new System.Drawing.Point(87, 100);
	        this.textBox_direct.Margin = new System.Windows.Forms.Padding(0);
	        this.textBox_direct.MinChangedValue = 0M;
	        this.textBox_direct.MouseWheelChangeValue = false;
	        this.textBox_direct.MultiLine = false;
	        this.textBox_direct.Name = "textBox_direct";
	        this.textBox_direct.needSelectAll = true;
	        this.textBox_direct.PassworChar = '\0';
	        this.textBox_direct.ReadOnly = false;
	        this.textBox_direct.Size = new System.Drawing.Size(42, 22);
	        this.textBox_direct.stockInfo = null;
	        this.textBox_direct.TabIndex = 134;
	        this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
	        // 
	        // comboBox_KaiPing_Buy
	        // 
	        this.comboBox_KaiPing_Buy.arc = 4;
	        this.comboBox_KaiPing_Buy.BackColor = System.Drawing.Color.White;
	        this.comboBox_KaiPing_Buy.Color1 = System.Drawing.Color.White;
	        this.comboBox_KaiPing_Buy.Color2 = System.Drawing.Color.Gainsboro;
	        this.comboBox_KaiPing_Buy.Color3 = System.Drawing.Color.White;
	        this.comboBox_KaiPing_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
	        this.comboBox_KaiPing_Buy.ColorBorder = System.Drawing.Color.White;
	        this.comboBox_KaiPing_Buy.ColorDropButton = System.Drawing.Color.White;
	        this.comboBox_KaiPing_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
	        this.comboBox_KaiPing_Buy.DropDownHeight = 200;
	        this.comboBox_KaiPing_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBox_KaiPing_Buy.DropDownWidth = 84;
	        this.comboBox_KaiPing_Buy.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.comboBox_KaiPing_Buy.IsDroppedDown = false;
	        this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(87, 125);
	        this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0);
	        this.comboBox_KaiPing_Buy.MaxDropDownItems = 8;
	        this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
	        this.comboBox_KaiPing_Buy.ReadOnly = false;
	        this.comboBox_KaiPing_Buy.SelectedIndex = -1;
	        this.comboBox_KaiPing_Buy.SelectedItem = null;
	        this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(84, 22);
	        this.comboBox_KaiPing_Buy.Soreted = false;
	        this.comboBox_KaiPing_Buy.TabIndex = 135;
	        // 
	        // comboBox_OrderType_TradeFutures_1
	        // 
	        this.comboBox_OrderType_TradeFutures_1.arc = 4;
	        this.comboBox_OrderType_TradeFutures_1.BackColor = System.Drawing.Color.White;
	        this.comboBox_OrderType_TradeFutures_1.Color1 = System.Drawing.Color.White;
	        this.comboBox_OrderType_TradeFutures_1.Color2 = System.Drawing.Color.Gainsboro;
	        this.comboBox_OrderType_TradeFutures_1.Color3 = System.Drawing.Color.White;
	        this.comboBox_OrderType_TradeFutures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
	        this.comboBox_OrderType_TradeFutures_1.ColorBorder = System.Drawing.Color.White;
	        this.comboBox_OrderType_TradeFutures_1.ColorDropButton = System.Drawing.Color.White;
	        this.comboBox_OrderType_TradeFutures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
	        this.comboBox_OrderType_TradeFutures_1.DropDownHeight = 200;
	        this.comboBox_OrderType_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.comboBox_OrderType_TradeFutures_1.DropDownWidth = 84;
	        this.comboBox_OrderType_TradeFutures_1.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.comboBox_OrderType_TradeFutures_1.IsDroppedDown = false;
	        this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(87, 150);
	        this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
	        this.comboBox_OrderType_TradeFutures_1.MaxDropDownItems = 8;
	        this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
	        this.comboBox_OrderType_TradeFutures_1.ReadOnly = false;
	        this.comboBox_OrderType_TradeFutures_1.SelectedIndex = -1;
	        this.comboBox_OrderType_TradeFutures_1.SelectedItem = null;
	        this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(84, 22);
	        this.comboBox_OrderType_TradeFutures_1.Soreted = false;
	        this.comboBox_OrderType_TradeFutures_1.TabIndex = 136;
	        // 
	        // panel_OrderQuantity
	        // 
	        this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
	        this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
	        this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
	        this.panel_OrderQuantity.Location = new System.Drawing.Point(87, 200);
	        this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
	        this.panel_OrderQuantity.Name = "panel_OrderQuantity";
	        this.panel_OrderQuantity.Size = new System.Drawing.Size(99, 25);
	        this.panel_OrderQuantity.TabIndex = 138;
	        // 
	        // textBox_orderQuantity
	        // 
	        this.textBox_orderQuantity.AutoSelectDigit = false;
	        this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
	        this.textBox_orderQuantity.BorderColor = System.Drawing.Color.DarkGray;
	        this.textBox_orderQuantity.CanFuShu = false;
	        this.textBox_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
	        this.textBox_orderQuantity.ForeColor = System.Drawing.Color.WhiteSmoke;
	        this.textBox_orderQuantity.IsIntData = true;
	        this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
	        this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
	        this.textBox_orderQuantity.MinChangedValue = 0M;
	        this.textBox_orderQuantity.MouseWheelChangeValue = true;
	        this.textBox_orderQuantity.MultiLine = false;
	        this.textBox_orderQuantity.Name = "textBox_orderQuantity";
	        this.textBox_orderQuantity.needSelectAll = false;
	        this.textBox_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
	        this.textBox_orderQuantity.PassworChar = '\0';
	        this.textBox_orderQuantity.ReadOnly = false;
	        this.textBox_orderQuantity.Size = new System.Drawing.Size(84, 22);
	        this.textBox_orderQuantity.stockInfo = null;
	        this.textBox_orderQuantity.TabIndex = 33;
	        // 
	        // numericUpDown_orderQuantity
	        // 
	        this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
	        this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
	        this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
	        this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(51, 0);
	        this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
	        this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
	        this.numericUpDown_orderQuantity.ReadOnly = false;
	        this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 22);
	        this.numericUpDown_orderQuantity.TabIndex = 34;
	        this.numericUpDown_orderQuantity.Value = 0;
	        this.numericUpDown_orderQuantity.Visible = false;
	        this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_NumericUpDownValueChanged);
	        // 
	        // switchMenu1
	        // 
	        this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
	        this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
	        this.switchMenu1.Location = new System.Drawing.Point(0, 0);
	        this.switchMenu1.Margin = new System.Windows.Forms.Padding(4);
	        this.switchMenu1.Name = "switchMenu1";
	        this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.TradeNew;
	        this.switchMenu1.SelectedName = "TradeInnerFuturesNew";
	        this.switchMenu1.Size = new System.Drawing.Size(90, 657);
	        this.switchMenu1.TabIndex = 0;
	        this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
	        // 
	        // FormTradeFuturesCNNew
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.BackColor = System.Drawing.Color.Black;
	        this.ClientSize = new System.Drawing.Size(416, 657);
	        this.Controls.Add(this.panel_tradeFuturesCN);
	        this.Controls.Add(this.switchMenu1);
	        this.ForeColor = System.Drawing.Color.Silver;
	        this.Name = "FormTradeFuturesCNNew";
	        this.Padding = new System.Windows.Forms.Padding(0);
	        this.Text = "国内期货交易";
	        this.ToolTipText = "";
	        this.Activated += new System.EventHandler(this.FormTradeFuturesCNNew_Activated);
	        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeFuturesCNNew_FormClosing);
	        this.Load += new System.EventHandler(this.FormTradeFuturesCNNew_Load);
	        this.panel_tradeFuturesCN.ResumeLayout(false);
	        this.panel_trade.ResumeLayout(false);
	        this.panel_trade_btn.ResumeLayout(false);
	        this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
	        this.FormTradeTable_TradeFutures_Buy.PerformLayout();
	        this.panel_quickorder.ResumeLayout(false);
	        this.panel_quickorder.PerformLayout();
	        this.panel_quickorder_num.ResumeLayout(false);
	        this.panel_OrderPrice.ResumeLayout(false);
	        this.panel_OrderPrice.PerformLayout();
	        this.panel_OrderQuantity.ResumeLayout(false);
	        this.ResumeLayout(false);
	    }

        /// <summary>
        /// Designer container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Menu clicks are forwarded upward as Common_SwitchSynchroForm with the sender as Info.
        /// </summary>
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_tradeFuturesCN;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        /// <summary>
        /// Shows the buy max from updateMaxOrderQuantity; blank when that max is zero or below.
        /// </summary>
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private BaseLib.ZDButton zdButton_sale;
        /// <summary>
        /// The buy and sell buttons run DoOrderBuy and DoOrderSale through their click handlers.
        /// The key-up handler also moves focus onto them and places the order on Return.
        /// </summary>
        private BaseLib.ZDButton zdButton_buy;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        /// <summary>
        /// Exit link, visible only when GlobalValues.ShowLoginControl is set.
        /// </summary>
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private BaseLib.ZDNumericUpDown numericUpDown_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        /// <summary>
        /// Quick-order multiple. Its text is persisted under quick_Multiple_FuturesCN and read by
        /// do_Quick, where an empty value becomes "1".
        /// </summary>
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        /// <summary>
        /// Quick-mode switch. It is toggled with K, and the key-up handler checks it before every
        /// shortcut.
        /// </summary>
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_futuresCN;
        private System.Windows.Forms.Panel panel_OrderPrice;
        /// <summary>
        /// Price input. It is locked in quick mode and is written by follow price, depth clicks,
        /// holdings and auto-fill.
        /// </summary>
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        /// <summary>
        /// Starts hidden. Its value change steps the price through NumericUpDownValueChangedPrice.
        /// </summary>
        private BaseLib.ZDNumericUpDown numericUpDown_OrderPrice;
        /// <summary>
        /// Follow-price switch; its state is stored under common_order_sameprice_flag.
        /// </summary>
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Label label_exchange;
        private System.Windows.Forms.Label label_commondity;
        private System.Windows.Forms.Label label_contractNo;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_kaiping;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private BaseLib.ZDComboBoxBack comboBox_exchange;
        private BaseLib.ZDComboBoxBack comboBox_commondity;
        /// <summary>
        /// Contract box. Index 0 is always the please-select placeholder added by the commodity
        /// handler.
        /// </summary>
        private BaseLib.ZDComboBoxBack comboBox_contract;
        /// <summary>
        /// Holds the direction as the buy or sell constant text, or empty. Many methods compare
        /// against those constants, so any other text skips the side-dependent steps.
        /// </summary>
        private BaseLib.ZDTextBoxBack textBox_direct;
        /// <summary>
        /// Open/close box. checkData compares its text with the close and close-today constants,
        /// and fillHoldData selects indexes 2 and 3.
        /// </summary>
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Buy;
        /// <summary>
        /// Order-type box. initData trims its bound list to the first item, and checkData and
        /// fillOrderData work with its indexes.
        /// </summary>
        private BaseLib.ZDComboBoxBack comboBox_OrderType_TradeFutures_1;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private BaseLib.ZDNumericUpDown numericUpDown_orderQuantity;
        /// <summary>
        /// Quantity input, locked while quick mode is on.
        /// </summary>
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        #endregion
	}
}
