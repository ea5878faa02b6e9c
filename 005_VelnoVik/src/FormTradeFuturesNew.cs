/*
 * Runs the order-entry window for overseas futures, with price, quantity, order type, validity and
 * trigger inputs, buy and sell buttons, and a quick-order mode driven by configured hotkeys. After
 * construction, initData must run: it publishes the instance as GlobalValues.FormTradeFutures,
 * registers the login-history clear callback, fills combos, and then applies defaults that depend
 * on them. Messages arrive through SendInfoToFrom, which switches on InfoType. It stores incoming
 * overseas-futures contract info in receivedStockInfo, applies market updates only to the contract
 * held in stock, forwards main-window keys, and clears the contract on request.
 * FormTradeFutures_KeyUp acts only while this form is the active trade form, and behaves in one of
 * two ways depending on the quick-order checkbox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

using TelnoRio.Common;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    /// <summary>
    /// 交易界面（国际期货）
    /// </summary>
    public partial class FormTradeFuturesNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Returned by GetFromKey and compared with GlobalValues.activedTradeFormKey in the key
        /// handler, so hotkeys act only while this form is the active trade form.
        /// </summary>
        public const int FORM_KEY = 1045;

        private bool clickFlag = false;
        private bool changeflag = false;
        private bool contractchangeflag = false;

        private string previousCode = string.Empty;

        #region "重新设置标准窗体的属性，改动部分在set操作里"
        private System.Drawing.Image WinBackImage;
        /// <summary>
        /// The setter repaints only when a different image reference is assigned; assigning the
        /// current image again does nothing.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }
            set { if (WinBackImage != value) { WinBackImage = value; this.changeFormBackGround(); } }
        }

        /// <summary>
        /// When called off the UI thread, the repaint is marshalled with Invoke, which blocks the
        /// caller until GlobalFunctions.changeFormBackGround has run on the thread that owns the
        /// form.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        /// <summary>
        /// Stays -1 until setAddKey assigns it.
        /// </summary>
        public int AddKey = -1;

        bool panelVisible = false;

        /// <summary>
        /// When false, the next Tab or Return in normal mode is swallowed and the flag is set back
        /// to true, so exactly one keystroke skips the focus chain.
        /// </summary>
        private bool doEnterFlag = true;

        /// <summary>
        /// Set together with needInitStockInfo when a StockInfo whose MarketType is
        /// MarketType_FuturesOut arrives. Common_ClearStockInfo nulls this field but leaves
        /// needInitStockInfo as it is.
        /// </summary>
        private BaseLib.StockInfo receivedStockInfo = null;

        private bool needInitStockInfo = false;
        private bool onfillingflag = false;

        /// <summary>
        /// Market updates are applied only while this is non-null and its code equals the update's
        /// code; Common_ClearStockInfo sets it back to null.
        /// </summary>
        public StockInfo stock = null;

        private string oldHeyue = "";

        /// <summary>
        /// Holds panel_trade's height as captured in initData, after InitializeComponent has laid
        /// the form out.
        /// </summary>
        private int tradeHeight;

        public CommonClassLib.LoginInfo info;

        public FormTradeFuturesNew.ShowFailMsg showFailMsgDelegate;

        /// <summary>
        /// The control fields below are assigned by InitializeComponent. The constructor calls it
        /// first, and anything that touches these fields earlier sees null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Label label_contractNo;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_futures;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.Label label_maxShow;
        private System.Windows.Forms.Label label_minFillVol;
        private System.Windows.Forms.Label label_triggerPrice;
        private System.Windows.Forms.Label label_validate;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_TriggerPrice;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private System.Windows.Forms.Panel panel_showVol;
        private System.Windows.Forms.Panel panel_minFilledVol;
        private BaseLib.ZDComboBox comboBox_OrderType_TradeFutures_1;
        private BaseLib.ZDComboBox comboBox_ValidDate_TradeFutures_1;
        private BaseLib.ZDNumericUpDown numericUpDown_OrderPrice;
        private BaseLib.ZDNumericUpDown numericUpDown_orderQuantity;
        private BaseLib.ZDNumericUpDown numericUpDown_showVol;
        private BaseLib.ZDNumericUpDown numericUpDown_minFilledVol;
        private BaseLib.ZDNumericUpDown numericUpDown_triggerPrice;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDButton zdButton_sale;
        private System.Windows.Forms.Label label_orderNum;
        private System.Windows.Forms.Label label_ShowNum;
        private System.Windows.Forms.Label label_FillNum;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private BaseLib.ZDNumericUpDown numericUpDown_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDTextBoxWithUpDown textBox_showVol;
        private BaseLib.ZDTextBoxWithUpDown textBox_minFilledVol;
        private BaseLib.ZDTextBoxWithUpDown textBox_triggerPrice;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.ZDButton btn_Fold;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TradeFutures_New;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel_trade_btn;
        private BaseLib.PanelWithCustomBorder panel_tip;
        private System.Windows.Forms.Label lbl_tip;
        private System.Windows.Forms.Label textBox_StockHK_Name;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Buy;
        private System.Windows.Forms.Label label_kaiping;

        public FormTradeFuturesNew()
        {
            // A failure here is logged and not rethrown, so the caller still gets an instance,
            // possibly with controls left unassigned.
            try
            {
                // This must come before the background assignment below, because the winBackImage
                // setter immediately calls changeFormBackGround on this form.
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;//初始化标题语言
                // The backing field starts null, so a non-null GlobalValues.background always
                // differs from it and triggers one repaint through the setter.
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// After the base skin change, the buy/sell colours are applied again. The direction box is
        /// coloured by its text: text equal to neither direction constant keeps whatever colour the
        /// base call left.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }

        /// <summary>
        /// Call this once after the constructor. Its steps are ordered so that combos are filled
        /// before the configured default order type is checked against their item count.
        /// </summary>
        public void initData()
        {
            try
            {
                //自选查询添加数据流水分钟图
                this.zdTextBox_Code.textBox.IsSwitchToMinute = true;

                // Publishes this instance globally. A second form running initData would replace
                // the reference.
                GlobalValues.FormTradeFutures = this;

                // Registers GlobalValues_HistoryLoginInfoClear to be called back with a TradeType.
                GlobalFunctions.RegisterHistoryLoginInfoClear(
                    new Action<TradeType>(GlobalValues_HistoryLoginInfoClear), true);

                lbl_Exit.Visible = GlobalValues.ShowLoginControl;

                this.zdTextBox_Code.textBox.AutoPopupWidth = true;
                this.textBox_StockHK_Name.Text = "";
                this.label_orderNum.Text = "";
                this.label_ShowNum.Text = "";
                this.label_FillNum.Text = "";
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                this.zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                this.zdButton_sale.ForeColor = GlobalValues.saleForeColor;

                // This is read before the INE-row collapse further down changes the table layout.
                tradeHeight = this.panel_trade.Height;

                // This must precede the default order-type selection below, which is
                // bounds-checked against the combo's Items.Count.
                initCombox();

                // Runs the direction box's double-click handler once with null arguments, so that
                // handler must not dereference sender or e.
                textBox_direct_MouseDoubleClick(null, null);

                showLogin();

                //条件单类型默认值
                string defaultOrderType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(defaultOrderType))
                {
                    // The configured value is 1-based. For example, "3" gives index 2, while "0"
                    // gives -1 and is skipped by the check below, as is any index at or beyond the
                    // item count.
                    int orderIndex = GlobalFunctions.PaseInt(defaultOrderType) - 1;
                    if (orderIndex >= 0 && orderIndex < this.comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        this.comboBox_OrderType_TradeFutures_1.SelectedIndex = orderIndex;
                    }
                }

                // Calls the click handler directly so the quick-order panels match the checkbox's
                // initial state. Again, null arguments are passed.
                this.checkBox_quick_order_futures_Click(null, null);

                // Without INE, the fourth row of the buy table is collapsed to zero height and the
                // KaiPing combo is hidden. The table shrinks by a fixed 25 pixels regardless of
                // that row's previous height.
                if (!GlobalValues.CanUseINEFlag)
                {
                    this.FormTradeTable_TradeFutures_Buy.RowStyles[3].Height = 0;
                    this.FormTradeTable_TradeFutures_Buy.Height -= 25;
                    this.comboBox_KaiPing_Buy.Visible = false;
                }

                initFollowPrice();

                lbl_tip.ForeColor = System.Drawing.Color.Black;
                panel_tip.BackColor = System.Drawing.Color.LightYellow;

                zdTextBox_Code.textBox.type = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Off the UI thread this uses BeginInvoke with the inherited ChangeLanguageDelegate, so it
        /// returns before the language change is applied. On the UI thread the change runs
        /// immediately.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches on InfoType. Each branch casts obj.Info with 'as', and any exception raised
        /// in a branch is caught and logged below rather than passed to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    BaseLib.StockInfo info = obj.Info as BaseLib.StockInfo;
                    // Only contracts of the overseas-futures market type are accepted; a null
                    // payload or any other market type is ignored.
                    if (info != null && info.MarketType == GlobalConstants.MarketType_FuturesOut)//合约查询
                    {
                        // The info is only stored and flagged here; both fields are set before
                        // doWinActive is called.
                        this.receivedStockInfo = info;
                        this.needInitStockInfo = true;
                        this.doWinActive();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    BaseLib.PopupInfo popOrder = obj.Info as PopupInfo;
                    // popOrder is passed on without a null check, so a payload that is not a
                    // PopupInfo reaches fillFiveOrderData as null.
                    fillFiveOrderData(popOrder);
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    CommonClassLib.MarketInfo market = obj.Info as CommonClassLib.MarketInfo;
                    // stock is tested first, so no update is read while no contract is loaded. A
                    // payload that is not a MarketInfo leaves market null, and the exception from
                    // market.code is caught and logged below.
                    if (stock != null && market.code == stock.code)
                    {
                        updateMarketPrice(stock, market);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    System.Windows.Forms.KeyEventArgs e = obj.Info as System.Windows.Forms.KeyEventArgs;
                    // Keys from the main window go through the same handler as local key-ups, with
                    // this form as sender.
                    FormTradeFutures_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo)
                {// 客户端重登录时清空当前证券

                    // Only a null payload clears the current contract; a non-null payload is
                    // ignored. The global selection and both text boxes are emptied along with the
                    // two fields.
                    if (obj.Info == null)
                    {
                        this.stock = null;
                        this.receivedStockInfo = null;
                        GlobalValues.currSelectedStockInfo = null;
                        this.zdTextBox_Code.Text = "";
                        this.textBox_StockHK_Name.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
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

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 是否焦点输入操作
        /// </summary>
        /// <returns></returns>
        public bool isInput()
        {
            try
            {
                if (this.textBox_direct.Focused
                    || this.textBox_OrderPrice.Focused
                    || this.textBox_orderQuantity.Focused
                    || this.textBox_triggerPrice.Focused
                    )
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

        /// <summary>
        /// Works in one of two modes, chosen by the quick-order checkbox, and only when
        /// GlobalValues.activedTradeFormKey equals FORM_KEY. Quick mode maps configured hotkeys to
        /// do_Quick, and normal mode handles B/S/K and the Tab/Return focus chain.
        /// </summary>
        private void FormTradeFutures_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (this.checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    // In quick mode, Tab and Return move focus between the checkbox and the rate
                    // box. With any other control focused, nothing moves.
                    if (e.KeyCode == System.Windows.Forms.Keys.Tab || e.KeyCode == System.Windows.Forms.Keys.Return)
                    {
                        if (this.checkBox_quick_order_futures.Focused)
                        {
                            this.textBox_quickorder_rate.Focus();
                        }
                        else if (this.textBox_quickorder_rate.Focused)
                        {
                            this.checkBox_quick_order_futures.Focus();
                        }
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.K)//关闭当前快捷键
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版K键操作");
                        this.checkBox_quick_order_futures.Checked = false;
                        this.checkBox_quick_order_futures_Click(null, null);
                    }
                    else
                    {
                        //买1
                        string buy1_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceBuy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy1_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondDiff_1_Num_futures", GlobalValues.SelfParamSetConfig);
                        // Every hotkey entry below is checked in turn, with no else between
                        // entries. If two entries map to the same key, do_Quick runs once for
                        // each. All settings are re-read from SelfParamSetConfig on every key-up,
                        // and a blank entry disables that hotkey.
                        if (!buy1_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            // The configured name is looked up first in keybordMap and then in
                            // littleKeybordMap. A match in either map runs the same action, so one
                            // name can bind a main-keyboard key and a keypad key.
                            if (GlobalValues.keybordMap.TryGetValue(buy1_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy1_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy1_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy1_cancelDiff);
                            }
                        }
                        // All three SalePriceBuy entries call do_Quick("buy1"); only the
                        // BeyondDiff value passed differs (entry 2 passes BeyondDiff_2).
                        string buy2_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceBuy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy2_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondDiff_2_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy2_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy2_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy2_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy2_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy2_cancelDiff);
                            }
                        }
                        string buy3_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceBuy_3_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy3_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondDiff_3_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy3_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy3_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy3_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy3_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy1", buy3_cancelDiff);
                            }
                        }
                        // The three BuyPriceSale entries call do_Quick("sale1") and reuse the
                        // BeyondDiff values read above, so sale entry n gets buyn_cancelDiff. This
                        // is why those values are read even when the matching buy hotkey is blank.
                        string sale1_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceSale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale1_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale1_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy1_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale1_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy1_cancelDiff);
                            }
                        }
                        string sale2_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceSale_2_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale2_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale2_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy2_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale2_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy2_cancelDiff);
                            }
                        }
                        string sale3_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceSale_3_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale3_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale3_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy3_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale3_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale1", buy3_cancelDiff);
                            }
                        }

                        // The four BuyPriceBuy entries call do_Quick("buy2") with BeyondSame_1 to
                        // BeyondSame_4.
                        string buy1r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceBuy_1_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy1r_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondSame_1_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy1r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy1r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy1r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy1r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy1r_cancelDiff);
                            }
                        }
                        string buy2r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceBuy_2_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy2r_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondSame_2_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy2r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy2r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy2r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy2r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy2r_cancelDiff);
                            }
                        }
                        string buy3r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceBuy_3_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy3r_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondSame_3_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy3r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy3r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy3r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy3r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy3r_cancelDiff);
                            }
                        }
                        string buy4r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BuyPriceBuy_4_key_futures", GlobalValues.SelfParamSetConfig);
                        string buy4r_cancelDiff = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_BeyondSame_4_Num_futures", GlobalValues.SelfParamSetConfig);
                        if (!buy4r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(buy4r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy4r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(buy4r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("buy2", buy4r_cancelDiff);
                            }
                        }

                        // The four SalePriceSale entries call do_Quick("sale2") and reuse the
                        // BeyondSame values read for the buy2 entries, pairing sale entry n with
                        // buynr_cancelDiff.
                        string sale1r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceSale_1_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale1r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale1r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy1r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale1r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy1r_cancelDiff);
                            }
                        }
                        string sale2r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceSale_2_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale2r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale2r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy2r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale2r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy2r_cancelDiff);
                            }
                        }
                        string sale3r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceSale_3_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale3r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale3r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy3r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale3r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy3r_cancelDiff);
                            }
                        }
                        string sale4r_hotKey = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_SalePriceSale_4_key_futures", GlobalValues.SelfParamSetConfig);
                        if (!sale4r_hotKey.Trim().Equals(""))
                        {
                            Keys k = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(sale4r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy4r_cancelDiff);
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(sale4r_hotKey, out k) && e.KeyCode == k)
                            {
                                do_Quick("sale2", buy4r_cancelDiff);
                            }
                        }
                    }
                }
                else if (!this.checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.B && !this.isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.S && !this.isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.K && !this.isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版K键操作");
                        // K enters quick mode, running the click handler just as the quick-mode K
                        // branch does when leaving it.
                        this.checkBox_quick_order_futures.Checked = true;
                        this.checkBox_quick_order_futures_Click(null, null);
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.Tab || e.KeyCode == System.Windows.Forms.Keys.Return)
                    {
                        // A cleared doEnterFlag consumes this one Tab or Return without moving
                        // focus.
                        if (!this.doEnterFlag)
                        {
                            this.doEnterFlag = true;
                            return;
                        }
                        // The focus chain runs: checkbox, code, direction, order type, then price
                        // (or quantity if price is disabled), quantity, show volume, min-filled
                        // volume, trigger price (or validity if disabled), validity, the buy or
                        // sell button, and back to the checkbox.
                        if (this.checkBox_quick_order_futures.Focused)
                        {
                            this.zdTextBox_Code.Focus();
                        }
                        else if (this.zdTextBox_Code.Focused)
                        {
                            this.textBox_direct.Focus();
                        }
                        else if (this.textBox_direct.Focused)
                        {
                            this.comboBox_OrderType_TradeFutures_1.Focus();
                        }
                        else if (this.comboBox_OrderType_TradeFutures_1.Focused)
                        {
                            if (this.textBox_OrderPrice.Enabled)
                            {
                                this.textBox_OrderPrice.Focus();
                            }
                            else
                            {
                                this.textBox_orderQuantity.Focus();
                            }
                        }
                        else if (this.textBox_OrderPrice.Focused)
                        {
                            this.textBox_orderQuantity.Focus();
                        }
                        else if (this.textBox_orderQuantity.Focused)
                        {
                            this.textBox_showVol.Focus();
                        }
                        else if (this.textBox_showVol.Focused)
                        {
                            this.textBox_minFilledVol.Focus();
                        }
                        else if (this.textBox_minFilledVol.Focused)
                        {
                            if (this.textBox_triggerPrice.Enabled)
                            {
                                this.textBox_triggerPrice.Focus();
                            }
                            else
                            {
                                this.comboBox_ValidDate_TradeFutures_1.Focus();
                            }
                        }
                        else if (this.textBox_triggerPrice.Focused)
                        {
                            this.comboBox_ValidDate_TradeFutures_1.Focus();
                        }
                        else if (this.comboBox_ValidDate_TradeFutures_1.Focused)
                        {
                            // The button is chosen by the direction text. If the text matches
                            // neither constant, focus stays on the validity combo.
                            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.zdButton_buy.Focus();
                            }
                            else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                this.zdButton_sale.Focus();
                            }
                        }
                        else if (this.zdButton_buy.Focused)
                        {
                            // Only Return places the order; Tab moves focus back to the checkbox
                            // without ordering.
                            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                            {
                                DoOrderBuy();
                            }
                            this.checkBox_quick_order_futures.Focus();
                        }
                        else if (this.zdButton_sale.Focused)
                        {
                            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                            {
                                DoOrderSale();
                            }
                            this.checkBox_quick_order_futures.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
