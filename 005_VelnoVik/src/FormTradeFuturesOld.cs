/*
 * Implements a dockable WinForms trade window for futures orders: it takes instruments, quote
 * updates and forwarded key presses as InfoData messages and reacts to keyboard shortcuts.
 * SendInfoToFrom is the single entry point for those messages; it dispatches on InfoType, stores a
 * futures instrument in receivedStockInfo and calls doWinActive only when this form is the active
 * pane content. The constructor only builds controls and applies language and background, so
 * initData must run afterwards; it reads the order-type list that InitializeComponent bound, reads
 * settings from GlobalValues.SelfParamSetConfig and registers this form in
 * GlobalValues.FormTradeFutures. Keys run through FormTradeFutures_KeyUp in one of two modes
 * chosen by the quick-order checkbox: quick mode maps configured keys to do_Quick calls, and
 * normal mode places orders with B and S and walks focus through the order fields on Tab or
 * Return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using CommonClassLib;
using BaseLib;
using TelnoRio.Common;
using FenneLio;
using GroupTradeLib;
using ZalveVia.Trading.CTP;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// Returned by GetFromKey and compared with GlobalValues.activedTradeFormKey in the key
        /// handler, so shortcuts act only while this form is the active trade form.
        /// </summary>
        public const int FORM_KEY = 1020;
        private string kaipingName = "";
        private bool clickFlag = false;
        private bool changeflag = false;//是否改变代码
        private bool contractchangeflag = false;
        /// <summary>
        /// initData replaces this list with the order-type combobox's own DataSource, so the list
        /// created here is not the one that is read later.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeAll = new BindingList<ComboboxInfo>();
        /// <summary>
        /// Filled once in initData with the order-type entries whose value is "1" or "2"; calling
        /// initData twice would add those entries again.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeSimple = new BindingList<ComboboxInfo>();

        /// <summary>
        /// Stays -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;
        private Image WinBackImage = null;
        /// <summary>
        /// Set together with needInitStockInfo in SendInfoToFrom, and cleared to null by a
        /// Common_ClearStockInfo message that carries no payload.
        /// </summary>
        private BaseLib.StockInfo receivedStockInfo = null;
        /// <summary>
        /// Raised whenever a futures instrument is stored, including when the form is not the
        /// active pane content and doWinActive is therefore not called right away.
        /// </summary>
        private bool needInitStockInfo = false;
        /// <summary>
        /// When false, the next Tab or Return in normal mode is absorbed: the handler sets this
        /// back to true and returns without moving focus.
        /// </summary>
        private bool doEnterFlag = true;
        private string oldHeyue = "";
        private bool waitEndDoQuickFlag = false;
        private bool onfillingflag = false;
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();
        public List<UseContract> comboxCommodityList = new List<UseContract>();
        public List<UseContract> comboxCodeList = new List<UseContract>();
        BaseLib.StockInfo stockInfo;
        int tradeHeight;
        private bool panelVisible = true;
        private int[] needFoldColumnsIndex = new int[] { 1, 2, 4, 5, 9, 11 };

        /// <summary>
        /// Hidden inside initData by the foreach variable named info, and inside SendInfoToFrom by
        /// the local NetInfo variables named info, so those blocks never touch this field.
        /// </summary>
        public CommonClassLib.LoginInfo info;
        public ShowFailMsg showFailMsgDelegate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Label label_exchange;
        private System.Windows.Forms.Label label_contractNo;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_commondity;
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
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_showVol;
        private System.Windows.Forms.Panel panel_minFilledVol;
        private BaseLib.ZDComboBox comboBox_exchange;
        private BaseLib.ZDComboBox comboBox_contract;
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
        private System.Windows.Forms.Panel panel_quickorder_rate;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private BaseLib.ZDNumericUpDown numericUpDown_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDTextBoxWithUpDown textBox_showVol;
        private BaseLib.ZDTextBoxWithUpDown textBox_minFilledVol;
        private BaseLib.ZDTextBoxWithUpDown textBox_triggerPrice;
        private BaseLib.ZDComboBoxBack comboBox_commondity;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Label label_kaiping;
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Buy;
        private BaseLib.ZDScrollBar.ColoredHScrollBar hScrollbar;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_futures;
        private BaseLib.ZDButton btn_Fold;
        private System.Windows.Forms.Panel pnl_switch;
        private BaseLib.ZDRadioButton rdoAll;
        private BaseLib.ZDRadioButton rdoSimply;

        /// <summary>
        /// The setter repaints only when a different Image reference is assigned; assigning the
        /// current image again does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Calls from a worker thread are marshalled with the synchronous Invoke, so the caller
        /// blocks until the UI thread has repainted the background.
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

        /// <summary>
        /// Any exception from InitializeComponent or the settings that follow it is logged and
        /// swallowed, so construction still returns an object, possibly only partly built.
        /// </summary>
        public FormTradeFuturesOld()
        {
            try
            {
                InitializeComponent();
                // With ResizeRedraw off, resizing does not invalidate the whole form on every size
                // change.
                this.ResizeRedraw = false;
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Must run after the constructor, because it reads the DataSource that InitializeComponent
        /// bound to the order-type combobox. If that DataSource is not a BindingList of
        /// ComboboxInfo, the as-cast yields null, the foreach throws, and the catch logs the error
        /// and skips every later setup step.
        /// </summary>
        public void initData()
        {
            try
            {
                // Publishes this instance globally before the rest of the setup runs, so code
                // elsewhere can reach the form even if a later step throws.
                GlobalValues.FormTradeFutures = this;
                orderTypeAll = comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                foreach (ComboboxInfo info in orderTypeAll)
                {
                    // Only the order types with value "1" or "2" go into the short list; all other
                    // types remain only in orderTypeAll.
                    if (info.value == "1" || info.value == "2")
                    {
                        orderTypeSimple.Add(info);
                    }
                }

                // Registers a callback that receives the TradeType when the history login
                // information is cleared.
                GlobalFunctions.RegisterHistoryLoginInfoClear(new Action<TradeType>(GlobalValues_HistoryLoginInfoClear), true);
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                // Records the trade panel height as it stands at this point, after colours are
                // applied and before initCombox and the quick-order layout run.
                tradeHeight = panel_trade.Height;


                initCombox();
                // Calls the direction box's double-click handler directly with null sender and
                // arguments, so that handler must not dereference either of them.
                textBox_direct_MouseDoubleClick(null, null);
                // The quick-order multiple comes straight from the config entry as text, with no
                // parsing here.
                textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_Multiple_Futures", GlobalValues.SelfParamSetConfig);
                showLogin();
                string common_order_default_orderType_futures = GlobalFunctions.getIniValueFromDic(@"common", @"common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(common_order_default_orderType_futures))
                {
                    // The stored setting counts from 1: a value of "3" gives index 2 and selects
                    // the third order type. A result below zero or at or past the item count
                    // leaves the current selection unchanged.
                    int comboType_futures_index = GlobalFunctions.PaseInt(common_order_default_orderType_futures) - 1;
                    if (comboType_futures_index >= 0 && comboType_futures_index < comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = comboType_futures_index;
                    }
                }
                // Runs the checkbox click handler with null arguments so the layout matches the
                // checkbox state loaded so far.
                checkBox_quick_order_futures_Click(null, null);

                // When the flag is off, column 5 of the order table is switched to an absolute
                // width of zero, which hides that column while leaving the other column indexes
                // unchanged.
                if (!GlobalValues.CanUseINEFlag)
                {
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[5].SizeType = SizeType.Absolute;
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[5].Width = 0;
                }
                initFollowPrice();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Unlike changeFormBackGround, this queues the language change with BeginInvoke when
        /// called off the UI thread, so the caller does not wait for it to finish.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Dispatches on InfoType. Types not listed fall through with no effect, and any exception
        /// in a branch is logged rather than passed back to the sender.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    BaseLib.StockInfo si = obj.Info as BaseLib.StockInfo;
                    // Only an instrument whose MarketType equals MarketType_FuturesOut is
                    // accepted. Any other non-null instrument is ignored, and only a null payload
                    // clears the order fields.
                    if (si != null && si.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        receivedStockInfo = si;
                        needInitStockInfo = true;
                        // doWinActive runs at once only while this form is the active content of
                        // its dock pane; otherwise the instrument waits in receivedStockInfo with
                        // needInitStockInfo raised.
                        if (this.PanelPane.ActiveContent == this)
                        {
                            doWinActive();
                        }
                    }
                    else
                    {
                        if (si == null)
                        {
                            clearOrderData();
                        }
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo item = obj.Info as PopupInfo;
                    // The payload is cast with as, so a message of this type carrying another
                    // object type passes null to fillFiveOrderData.
                    fillFiveOrderData(item);
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketinfo = obj.Info as MarketInfo;
                    // marketinfo is dereferenced only when stock is non-null; a payload that is
                    // not a MarketInfo then throws inside the try and is logged. Quotes for other
                    // codes are ignored.
                    if (stock != null && marketinfo.code == stock.code)
                    {
                        updateMarketPrice(stock, marketinfo);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs keyValue = obj.Info as KeyEventArgs;
                    // A key forwarded by the main window is handled exactly as a KeyUp on this
                    // form, including the active-form check inside the handler.
                    FormTradeFutures_KeyUp(this, keyValue);
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginOk)
                {
                    // The login success payload is cast but not used, so a LoginOk message changes
                    // nothing here.
                    CommonClassLib.NetInfo info = obj.Info as CommonClassLib.NetInfo;
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginFail)
                {
                    CommonClassLib.NetInfo info = obj.Info as CommonClassLib.NetInfo;
                    doLoginFail(info);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo)
                {
                    // Only a Common_ClearStockInfo message with no payload clears anything. It
                    // also clears the globally selected instrument, not only this form's copies.
                    if (obj.Info == null)
                    {
                        stock = null;
                        receivedStockInfo = null;
                        GlobalValues.currSelectedStockInfo = null;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        public event InfoEvent.InfoEventHander InfoHandler;

        public int GetFromKey() { return FORM_KEY; }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Returns true when the direction, price, quantity or trigger-price box has focus; normal
        /// mode uses it so that B, S and K typed into those boxes do not also fire shortcuts.
        /// </summary>
        public bool isInput()
        {
            try
            {
                if (textBox_direct.Focused ||
                                textBox_OrderPrice.Focused ||
                                textBox_orderQuantity.Focused ||
                                textBox_triggerPrice.Focused)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }

        /// <summary>
        /// Shortcut handling has two modes. Quick mode applies only when the quick-order checkbox
        /// is checked and normal mode only when it is clear, and both require this form to be the
        /// active trade form. Every quick-mode binding is read from config again on each key event.
        /// </summary>
        private void FormTradeFutures_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    // In quick mode Tab and Return only toggle focus between the checkbox and the
                    // multiple box and then return, so they can never trigger a bound shortcut.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        if (checkBox_quick_order_futures.Focused)
                        {
                            textBox_quickorder_rate.Focus();
                        }
                        else if (textBox_quickorder_rate.Focused)
                        {
                            checkBox_quick_order_futures.Focus();
                        }
                        return;
                    }

                    // K leaves quick mode: it clears the checkbox and reruns its click handler so
                    // the layout follows.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版K键操作");
                        checkBox_quick_order_futures.Checked = false;
                        checkBox_quick_order_futures_Click(null, null);
                        return;
                    }

                    // Each binding pairs a key name with a quantity setting. A blank key name
                    // disables the slot. Otherwise the name is looked up in keybordMap first and
                    // then littleKeybordMap, and a match in either one calls do_Quick.
                    String buy1_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceBuy_1_key_futures", GlobalValues.SelfParamSetConfig);
                    String buy1_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondDiff_1_Num_futures", GlobalValues.SelfParamSetConfig);

                    if (!buy1_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buy1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            // No branch returns after do_Quick, so if the same key is bound in
                            // several slots, each matching slot fires in turn on one key press.
                            do_Quick("buy1", buy1_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buy1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy1", buy1_num);
                        }
                    }

                    String buy2_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceBuy_2_key_futures", GlobalValues.SelfParamSetConfig);
                    String buy2_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondDiff_2_Num_futures", GlobalValues.SelfParamSetConfig);

                    if (!buy2_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buy2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            // The second and third slots of this group also pass "buy1" and differ
                            // only in the quantity setting they read.
                            do_Quick("buy1", buy2_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buy2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy1", buy2_num);
                        }
                    }

                    String buy3_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceBuy_3_key_futures", GlobalValues.SelfParamSetConfig);
                    String buy3_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondDiff_3_Num_futures", GlobalValues.SelfParamSetConfig);
                    if (!buy3_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buy3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy1", buy3_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buy3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy1", buy3_num);
                        }
                    }

                    // The "sale1" slots have no quantity settings of their own: sale slot N reuses
                    // buy slot N's value, so quick_BeyondDiff_2_Num_futures sets the size for both
                    // the second buy1 key and the second sale1 key.
                    String buypricesale1_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceSale_1_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricesale1_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricesale1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy1_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricesale1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy1_num);
                        }
                    }

                    String buypricesale2_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceSale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricesale2_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricesale2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy2_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricesale2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy2_num);
                        }
                    }

                    String buypricesale3_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceSale_3_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricesale3_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricesale3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy3_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricesale3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale1", buy3_num);
                        }
                    }

                    // The "buy2" group has four slots, and its quantities come from the
                    // quick_BeyondSame entries instead of quick_BeyondDiff.
                    String buypricebuy1_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceBuy_1_key_futures", GlobalValues.SelfParamSetConfig);
                    String buypricebuy1_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondSame_1_Num_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricebuy1_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricebuy1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy1_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricebuy1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy1_num);
                        }
                    }
                    String buypricebuy2_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceBuy_2_key_futures", GlobalValues.SelfParamSetConfig);
                    String buypricebuy2_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondSame_2_Num_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricebuy2_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricebuy2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy2_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricebuy2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy2_num);
                        }
                    }

                    String buypricebuy3_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceBuy_3_key_futures", GlobalValues.SelfParamSetConfig);
                    String buypricebuy3_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondSame_3_Num_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricebuy3_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricebuy3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy3_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricebuy3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy3_num);
                        }
                    }

                    String buypricebuy4_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BuyPriceBuy_4_key_futures", GlobalValues.SelfParamSetConfig);
                    String buypricebuy4_num = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_BeyondSame_4_Num_futures", GlobalValues.SelfParamSetConfig);
                    if (!buypricebuy4_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(buypricebuy4_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy4_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(buypricebuy4_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("buy2", buypricebuy4_num);
                        }
                    }

                    String pricesale1_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceSale_1_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!pricesale1_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(pricesale1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            // The "sale2" slots reuse the buy2 quantities one for one: sale slot 1
                            // takes buypricebuy1_num, and so on up to slot 4.
                            do_Quick("sale2", buypricebuy1_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(pricesale1_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy1_num);
                        }
                    }
                    String pricesale2_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceSale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!pricesale2_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(pricesale2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy2_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(pricesale2_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy2_num);
                        }
                    }

                    String pricesale3_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceSale_3_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!pricesale3_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(pricesale3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy3_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(pricesale3_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy3_num);
                        }
                    }
                    String pricesale4_key = GlobalFunctions.getIniValueFromDic(@"quickfutures", @"quick_SalePriceSale_4_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!pricesale4_key.Trim().Equals(""))
                    {
                        Keys keyNum = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(pricesale4_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy4_num);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(pricesale4_key, out keyNum) && e.KeyCode == keyNum)
                        {
                            do_Quick("sale2", buypricebuy4_num);
                        }
                    }
                }
                else if (!checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    // B and S are ignored while isInput is true, so typing those letters into an
                    // order field does not place an order.
                    if (e.KeyCode == Keys.B && !isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && !isInput())
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体老版K键操作");
                        checkBox_quick_order_futures.Checked = true;
                        checkBox_quick_order_futures_Click(null, null);
                        return;
                    }
                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        // Absorbs one Tab or Return after some other code clears doEnterFlag, and
                        // re-arms the flag for the next key.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        if (checkBox_quick_order_futures.Focused)
                        {
                            comboBox_exchange.Focus();
                        }
                        else if (comboBox_exchange.Focused)
                        {
                            comboBox_commondity.Focus();
                        }
                        else if (comboBox_commondity.Focused)
                        {
                            comboBox_contract.Focus();
                        }
                        else if (comboBox_contract.Focused)
                        {
                            textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_OrderType_TradeFutures_1.Focus();
                        }
                        else if (comboBox_OrderType_TradeFutures_1.Focused)
                        {
                            if (textBox_OrderPrice.Enabled)
                            {
                                textBox_OrderPrice.Focus();
                            }
                            else
                            {
                                textBox_orderQuantity.Focus();
                            }
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            textBox_orderQuantity.Focus();
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            textBox_showVol.Focus();
                        }
                        else if (textBox_showVol.Focused)
                        {
                            textBox_minFilledVol.Focus();
                        }
                        else if (textBox_minFilledVol.Focused)
                        {
                            if (textBox_triggerPrice.Enabled)
                            {
                                textBox_triggerPrice.Focus();
                            }
                            else
                            {
                                comboBox_ValidDate_TradeFutures_1.Focus();
                            }
                        }
                        else if (textBox_triggerPrice.Focused)
                        {
                            comboBox_ValidDate_TradeFutures_1.Focus();
                        }
                        else if (comboBox_ValidDate_TradeFutures_1.Focused)
                        {
                            // The button is picked by comparing the direction text with the buy
                            // and sale constants; if it matches neither, focus stays on the
                            // validity combobox.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused)
                        {
                            // Only Return places the order from the focused button; Tab just moves
                            // focus back to the checkbox without ordering.
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderBuy();
                            }
                            checkBox_quick_order_futures.Focus();
                        }
                        else if (zdButton_sale.Focused)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderSale();
                            }
                            checkBox_quick_order_futures.Focus();
                        }
                    }
                }
            }
            catch (Exception czz)
            {
                // Any failure in shortcut handling, including a config lookup or an order call, is
                // logged and the key press is dropped.
                GlobalFunctions.logException(czz);
            }
        }
    }
}
