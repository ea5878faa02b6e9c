/*
 * Provides a small dialog for creating or editing one stop-loss, stop-profit or trace setting on a
 * single held futures contract and direction. The dialog is built either from a holding record or
 * from an existing setting. Construction derives the already-covered quantities from the shared
 * setting and holding lists through updateSetQuantity, and that decides the default quantity. The
 * Load handler fills the header and price editors, and a one-second timer keeps the latest price
 * box current. Editing a price or quantity reruns the remaining-quantity and projected profit/loss
 * display. On submit, Check validates the input against the latest price and tick size, then
 * btn_Submit_Click builds the request, asks for confirmation, updates the shared setting list and
 * sends the request to the host through InfoHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System.Threading.Tasks;
using BaseLib;
using BaseLib.bean;
using static BaseLib.GlobalValues;

namespace VelnoVik.search
{
    /// <summary>
    /// Implements FormInterface, so the host can identify the form type through GetFromKey and
    /// address this instance through AddKey. The form talks back to the host only by raising
    /// InfoHandler with an InfoData message.
    /// </summary>
    public class FormYingSunSimpleSet : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Registry key handed in by the host through setAddKey. It stays -1 until then and is
        /// passed to RemoveForm when the form closes.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Holding record the dialog works on. It is null when a setting opened for editing matches
        /// no row in ChiCangDataList; Load then offers to delete that setting and closes the form.
        /// </summary>
        private BaseLib.ChiCangInfo chiCangInfo;
        /// <summary>
        /// Existing setting being modified, or null for a new one. Its presence decides between
        /// insert and modify in btn_Submit_Click, which message linkLbl_SetAdvanced sends, and
        /// which record updateSetQuantity reads the contract and direction from.
        /// </summary>
        private BaseLib.bean.YingSunSetInfo yingSunSetInfo;
        /// <summary>
        /// Quote data for the held contract, looked up in Load. Check, btn_Submit_Click and the two
        /// price editors all take the latest price, tick size and decimal places from it.
        /// </summary>
        private BaseLib.StockInfo stockInfo;
        /// <summary>
        /// Tick offset between trigger price and order price. btn_Submit_Click resets it on every
        /// submit from the chosen order type, so this initial value only holds until the first
        /// submit.
        /// </summary>
        private string defaultBeyondNum = "10";
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and may set control text directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        // 某合约/方向 的总持仓数量
        private int totalHoldNum = 0;
        // 某合约/方向 已被止损的数量
        private int stopLossSetedNum = 0;
        // 某合约/方向 已被止盈的数量
        private int stopProfitSetedNum = 0;
        // 某合约/方向 已被追价的数量
        private int traceSetedNum = 0;

        /// <summary>
        /// Shared setup for both public constructors. It builds the controls, drops the Ordinary
        /// tab so the stop-loss, stop-profit and trace tabs remain, and starts the one-second price
        /// refresh. Failures are only logged, so a half-built form can still be shown.
        /// </summary>
        private FormYingSunSimpleSet()
        {
            try
            {
                InitializeComponent();
                // panel_Fill is designed inside this tab. tab_Main_SelectedIndexChanged moves it
                // into whichever tab becomes selected, so the editors follow the selection.
                tabControl_ParamSet.TabPages.Remove(tabPage_Ordinary);

                // Ticks every 1000 ms. timer_Tick copies chiCangInfo.currPrice into the read-only
                // price box, and FormClosing stops and disposes the timer.
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000;
                timer.Enabled = true;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 止损止盈简易设置
        /// </summary>
        /// <param name="record"></param>
        public FormYingSunSimpleSet(BaseLib.ChiCangInfo record) : this()
        {
            try
            {
                chiCangInfo = record;

                // Runs after the private constructor, so the tab pages already exist. The default
                // quantity computed here depends on which tab is selected at that moment.
                InitByChiCangInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 修改时用到
        /// </summary>
        /// <param name="yingSunSetInfo"></param>
        public FormYingSunSimpleSet(YingSunSetInfo yingSunSetInfo) : this()
        {
            try
            {
                this.yingSunSetInfo = yingSunSetInfo;

                // updateSetQuantity reads the contract and direction from this setting and leaves
                // the setting's own quantity out of the counts. The matching holding record is
                // looked up afterwards inside InitByYingSunSetInfo.
                InitByYingSunSetInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// FormYingSunSimpleSet_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormYingSunSimpleSet_Load(object sender, EventArgs e)
        {
            try
            {
                // A setting opened for editing may have no matching holding left. The user can
                // then choose to cancel the setting, which is sent to the host as a delete
                // message. Either way the form closes without showing its editors, and a form with
                // neither object also just closes.
                if (chiCangInfo == null)
                {
                    // 该合约已无持仓
                    if (yingSunSetInfo != null && System.Windows.Forms.MessageBox.Show("该合约已无持仓，是否撤销该止盈损设置？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        BaseLib.InfoData infoData_YingSun2 = new BaseLib.InfoData();
                        // The delete request carries the setting itself as its payload, so the
                        // host can identify which entry to remove.
                        infoData_YingSun2.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                        infoData_YingSun2.Info = yingSunSetInfo;
                        InfoHandler(this, new InfoEvent(infoData_YingSun2));
                    }
                    this.Close();
                    return;
                }
                // The header is filled from the holding. The direction label text set here is what
                // setFormColor later compares against when it picks the color.
                txt_currPrice.Text = chiCangInfo.currPrice;
                lbl_Name.Text = string.Format("{0} ({1})", chiCangInfo.name, chiCangInfo.code);
                lbl_BuySale.Text = chiCangInfo.buySale;
                // Looked up by contract code plus exchange code, since the same code may exist on
                // more than one exchange.
                stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(chiCangInfo.code, chiCangInfo.jiaoyisuo_code);
                // Both comparison signs follow the holding's direction: "<" for a buy holding and
                // ">" for anything else. The label is rewritten to the HOLD_DIRECTORY constant
                // that setFormColor tests.
                if (chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    lbl_BuySale.ForeColor = BaseLib.GlobalValues.buyForeColor;
                    lbl_BuySale.Text = GlobalConstants.HOLD_DIRECTORY_BUY;
                    lbl_BuySale1.Text = lbl_BuySale2.Text = "<";
                }
                else
                {
                    lbl_BuySale.Text = BaseLib.GlobalConstants.HOLD_DIRECTORY_SALE;
                    lbl_BuySale.ForeColor = BaseLib.GlobalValues.saleForeColor;
                    lbl_BuySale1.Text = lbl_BuySale2.Text = ">";
                }
                // The holding's open price is shown in parentheses beside the direction, and
                // LossProfitCal measures its projections against this same price.
                label_avgPrice.Text = string.Format("({0})", chiCangInfo.openPrice);
                // The price editors receive the same quote data that Check uses for its tick and
                // latest-price rules.
                txt_StopLossPrice.StockInfo = stockInfo;
                txt_StopProfitPrice.StockInfo = stockInfo;
                // Colors are applied only after the direction label text is final, because
                // setFormColor decides by that text.
                setFormColor();
                // The hover tip on the info icon is registered here and cleared again in
                // FormClosing.
                BaseLib.GlobalValues.ZDToolTip.SetDescribe(pictureBox_tip, "panel_YingSunSet_tip_lbl_tip", true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called when the style changes. After the base restyle it reapplies the direction color
        /// and the inner panel backgrounds through setFormColor.
        /// </summary>
        public override void RefreshStyle()
        {
            base.RefreshStyle();
            setFormColor();
        }

        /// <summary>
        /// setFormColor
        /// </summary>
        public void setFormColor()
        {
            try
            {
                // Direction is read back from the label text rather than from chiCangInfo. Any
                // text other than the buy constant, including the designer text before Load, gets
                // the sell color.
                if (lbl_BuySale.Text == GlobalConstants.HOLD_DIRECTORY_BUY)
                {
                    lbl_BuySale.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    lbl_BuySale.ForeColor = BaseLib.GlobalValues.saleForeColor;
                }
                // The four inner panels copy panel_Top's background, so they take on whatever
                // color the skin gives the top panel.
                panel_Fill.BackColor = panel_Top.BackColor;
                panel_stopLoss.BackColor = panel_Top.BackColor;
                panel_CurPrice.BackColor = panel_Top.BackColor;
                panel_stopProfitPrice.BackColor = panel_Top.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Required by FormInterface. Incoming data is ignored by this form.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
        }

        /// <summary>
        /// Form type id from GlobalFormIDDefine. It is shared by every instance, unlike the
        /// per-instance AddKey.
        /// </summary>
        public int GetFromKey()
        {
            return GlobalFormIDDefine.FormYingSunSimpleSet;
        }

        /// <summary>
        /// The host calls this after creating the form, and FormClosing later uses the key to
        /// unregister it.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 和主窗体通讯事件
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Backing field for winBackImage.
        /// </summary>
        Image WinBackImage;
        /// <summary>
        /// 窗口背景图片
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            // Only a different image calls changeFormBackGround, so assigning the same image again
            // does no repaint work.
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
        /// 换肤时引用到此方法
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The background can be changed from a non-UI thread. Invoke runs the update
            // synchronously on the form's own thread, because WinForms controls may only be
            // touched there.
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
        /// InitByChiCangInfo
        /// </summary>
        private void InitByChiCangInfo()
        {
            try
            {
                // With no holding record there is nothing to count, so the quantity box keeps its
                // designer value.
                if (chiCangInfo == null)
                {
                    return;
                }
                // The counts must exist before GetUnSetNum subtracts them from totalHoldNum. The
                // box then starts at what is still free on the selected tab; for example, 10 held
                // and 4 under stop-loss on the stop-loss tab starts it at 6.
                this.updateSetQuantity();
                txt_OrderNum.Text = GetUnSetNum().ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// InitByYingSunSetInfo
        /// </summary>
        private void InitByYingSunSetInfo()
        {
            try
            {
                // Nothing to load without a setting.
                if (yingSunSetInfo == null)
                {
                    return;
                }
                // Counting runs before chiCangInfo is replaced below. That order does not change
                // the result, because with a setting present updateSetQuantity takes the contract
                // and direction from the setting.
                this.updateSetQuantity();

                // The link to the advanced editor is hidden while modifying.
                this.linkLbl_SetAdvanced.Visible = false;
                // Matches on contract code and direction. The first position with that code and
                // the setting's direction is used.
                var ccInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == this.yingSunSetInfo.contractNo && p.buySale == this.yingSunSetInfo.buySale);
                // If no holding matches, chiCangInfo keeps its earlier value, which is null on the
                // constructor path. Load then treats the setting as having no holding.
                if (ccInfo != null)
                {
                    this.chiCangInfo = ccInfo;
                }
                // The tabs are narrowed to the kind of setting being edited. A trace setting keeps
                // only the trace tab and any other setting keeps the stop-loss and stop-profit
                // tabs, so the kind cannot be switched while modifying.
                if (yingSunSetInfo.traceFlag == "1")
                {
                    tabControl_ParamSet.SelectedTabPage = tabPage_AutoAdjusment;
                    tabControl_ParamSet.TabPages.Remove(tabPage_stopLossSet);
                    tabControl_ParamSet.TabPages.Remove(tabPage_stopProfitSet);
                }
                else
                {
                    // Any stored stop-loss text other than the empty string, even one that parses
                    // to zero, selects the stop-loss tab. Only "" falls through to the stop-profit
                    // tab.
                    if (yingSunSetInfo.stopLossPrice != "")
                    {
                        tabControl_ParamSet.SelectedTabPage = tabPage_stopLossSet;
                    }
                    else
                    {
                        tabControl_ParamSet.SelectedTabPage = tabPage_stopProfitSet;
                    }
                    tabControl_ParamSet.TabPages.Remove(tabPage_AutoAdjusment);
                }
                // A stored price that parses to zero is treated as unset and leaves the editor
                // empty. Check then sees that side as not being set.
                if (BaseLib.GlobalFunctions.PaseDecimal(yingSunSetInfo.stopLossPrice) != 0)
                {
                    txt_StopLossPrice.Text = yingSunSetInfo.stopLossPrice;
                }
                // The submit caption switches to the modify text from the resource key, and the
                // button is enabled explicitly.
                btn_Submit.Text = BaseLib.GlobalFunctions.getTxtByKey("panel_Fill_btn_Modify");
                btn_Submit.Enabled = true;
                // The stored quantity replaces the default computed from free holdings, so a
                // modify starts from the setting's own size.
                this.txt_OrderNum.Text = yingSunSetInfo.orderQuantity;

                // Same zero-as-unset rule for the stop-profit price.
                if (BaseLib.GlobalFunctions.PaseDecimal(yingSunSetInfo.stopProfitPrice) != 0)
                {
                    txt_StopProfitPrice.Text = yingSunSetInfo.stopProfitPrice;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// InitByYingSunSetInfo
        /// </summary>
        public void InitByYingSunSetInfo(YingSunSetInfo info)
        {
            // Lets the host reload an open dialog with another setting. It reruns the same
            // counting, tab narrowing and field filling as the constructor path.
            try
            {
                this.yingSunSetInfo = info;
                InitByYingSunSetInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Only the displayed price follows the holding object. Nothing else is
                // recalculated on a tick, and LossProfitCal projections stay based on the open
                // price.
                if (chiCangInfo != null)
                {
                    txt_currPrice.Text = chiCangInfo.currPrice;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【止损单、止盈单、自动追价】tab页切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // panel_Fill holds the single shared set of editors. Adding it to the selected page
            // moves it there, so every tab shows the same controls and their values carry over
            // when the tab changes.
            tabControl_ParamSet.SelectedTabPage.Controls.Add(panel_Fill);
            // The stop-loss editor shows on every tab except stop-profit, and the stop-profit
            // editor only on the Ordinary or stop-profit tab. The trace tab therefore shows only
            // the stop-loss price.
            panel_stopLoss.Visible = !(tabControl_ParamSet.SelectedTabPage == tabPage_stopProfitSet);
            panel_stopProfitPrice.Visible = (tabControl_ParamSet.SelectedTabPage == tabPage_Ordinary || tabControl_ParamSet.SelectedTabPage == tabPage_stopProfitSet);
            // The free quantity depends on the selected tab, so it is recalculated on every
            // switch. Null arguments are fine here because the handler does not read them.
            this.txt_OrderNum_UserControlValueChanged(null, null);
        }

        /// <summary>
        /// 设置数量变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_OrderNum_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                int orderNum = 0;
                // Empty or non-integer input counts as zero, so the remaining box then shows the
                // full free quantity.
                if (string.IsNullOrEmpty(txt_OrderNum.Text) || !BaseLib.GlobalFunctions.IsInteger(txt_OrderNum.Text))
                {
                    orderNum = 0;
                }
                else
                {
                    orderNum = Convert.ToInt32(txt_OrderNum.Text);
                }
                // Free quantity on the selected tab's side, already floored at zero by
                // GetUnSetNum.
                int unOrdrNum = this.GetUnSetNum();
                // Remaining is free minus entered, floored at zero. With 10 held, 4 already set on
                // this tab and 2 entered, it shows 6 − 2 = 4; entering 8 shows 0 rather than −2.
                txt_UnOrderNum.Text = (unOrdrNum - orderNum) <= 0 ? "0" : (unOrdrNum - orderNum).ToString();

                // A quantity change also changes the projected money amounts, which scale with the
                // number of lots.
                LossProfitCal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【设置】按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("止损止盈设置窗体设置按钮操作");

                // Check shows its own messages and confirmations. False means the user was told
                // why or chose to cancel, so nothing is built or sent.
                if (!Check())
                {
                    return;
                }

                string[] param;
                // Check has already rejected a missing holding or contract, so heyue is found
                // again here for the fields below.
                CommonClassLib.UseContract heyue = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(chiCangInfo.code, chiCangInfo.jiaoyisuo_code);
                // The order type decides the tick offset. Type "1" uses 10 ticks beyond the
                // trigger and any other type uses no offset, in which case the order prices below
                // equal the trigger prices.
                string ordertype = GetPriorityOrderType(heyue);

                if (ordertype == "1")
                {
                    defaultBeyondNum = "10";
                }
                else
                {
                    defaultBeyondNum = "";
                }
                // Account funds for the contract's currency. Without them the request has no
                // account number, so the user is shown the currency code and nothing is sent.
                BaseLib.Bean.ZiJinInfo zjInfo = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zjInfo == null)
                {
                    param = new string[] { heyue.CommodityFCurrencyNo };
                    MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100076", param));
                    return;
                }

                // Envelope for the host. infoT receives the serialized request once every field is
                // filled.
                NetInfo yingsunOrder = new NetInfo();
                yingsunOrder.code = CommandCode.SETYINGSUN;
                yingsunOrder.accountNo = GlobalValues.CurrentUserFutures;
                yingsunOrder.todayCanUse = FormTradeFutures.userType;

                YingSunRequestInfo yingsunInfo = new YingSunRequestInfo();
                yingsunInfo.setType = "1";
                string buysale = chiCangInfo.buySale;
                // The direction name from the holding is converted to the code form used in the
                // request.
                yingsunInfo.buySale = GlobalFunctions.getBuySaleByName(buysale);
                yingsunInfo.isPermanent = "0";
                yingsunInfo.contractNo = heyue.code;
                yingsunInfo.exchangeNo = heyue.FExchangeNo;

                // A new setting takes the next number from the shared maxYingSunLocalNo counter,
                // which is incremented before use. A modify reuses the local number of the list
                // entry with the same yingsunNo, and leaves localNo unset if there is no such
                // entry.
                if (this.yingSunSetInfo == null)
                {
                    GlobalValues.maxYingSunLocalNo++;
                    yingsunInfo.localNo = GlobalValues.maxYingSunLocalNo.ToString();
                }
                else
                {
                    var info = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == yingSunSetInfo.yingsunNo);
                    if (info != null)
                    {
                        yingsunInfo.localNo = info.localNo;
                    }
                }
                // The quantity is sent as the raw text that Check verified as a positive integer.
                yingsunInfo.orderQuantity = txt_OrderNum.Text;
                yingsunInfo.status = "0";
                // The stop-loss price always comes from its editor, including on the trace tab,
                // where it is the only price.
                yingsunInfo.stopLossDot = this.defaultBeyondNum;
                yingsunInfo.stopLossPrice = this.txt_StopLossPrice.Text;
                // A trace setting sends fixed values of 1 for tracePriceDiff and openPrice and
                // sets no stop-profit fields. Those 1s are multiplied by the tick size further
                // down for the confirmation text.
                if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment)
                {
                    yingsunInfo.traceFlag = "1";
                    yingsunInfo.tracePriceDiff = 1;
                    yingsunInfo.openPrice = 1;
                }
                else
                {
                    yingsunInfo.stopProfitDot = this.defaultBeyondNum;
                    yingsunInfo.stopProfitPrice = this.txt_StopProfitPrice.Text;
                    yingsunInfo.traceFlag = "0";
                }
                // The trigger type and, further down, the close flag and trigger condition are
                // fixed for this simple dialog.
                String triggerType = "1";
                yingsunInfo.triggerType = triggerType;
                String orderType = ordertype;
                yingsunInfo.orderType = orderType;
                yingsunInfo.userId = yingsunOrder.accountNo;
                // An empty yingsunNo marks a new setting. updateSetQuantity skips entries with an
                // empty number, so the locally inserted entry is not counted until a number is
                // filled in.
                yingsunInfo.yingsunNo = this.yingSunSetInfo == null ? "" : yingSunSetInfo.yingsunNo;
                if (zjInfo != null)
                {
                    yingsunInfo.accountNo = zjInfo.accountNo;
                }

                //询问框中显示的数据
                string storeFlagStr = GlobalFunctions.getTxtByKey("Common_comboBox_closeFlag_1");//平仓

                String closeFlag = "1";
                yingsunInfo.closeFlag = closeFlag;   //开平标志


                String triggerConditionOper = "";
                yingsunInfo.triggerCondition = 1;
                // The display text of the fixed trigger condition is stored on the list entry in
                // both the insert and the modify branch.
                var triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(yingsunInfo.triggerCondition);

                // The confirmation text is assembled from resource strings in this order: the
                // heading, then stop-loss and stop-profit blocks or one trace block, then validity
                // and the closing notes.
                string yingsunTitle = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100109") + "\r\n\r\n";

                var lblMethod = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");

                // The price unit is the currency name of the contract's quote data and is appended
                // after every price in the message.
                string priceUnit = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(chiCangInfo.code, chiCangInfo.jiaoyisuo_code).currencyName;

                string stopLossOperation = "";
                string stopProfitOperation = "";
                decimal stopLossPrice = 0;
                decimal stopProfitPrice = 0;

                string buySale2 = "";
                string minPriceChange = "";

                var cd = stockInfo;
                // Default tick size. It is replaced below by the tick taken at the stop price
                // itself whenever that price and an offset are both present.
                minPriceChange = GlobalFunctions.getMinPriceChange(cd);
                // For a buy holding the closing side is sell: the loss line reads "<=", the profit
                // line ">=", and both order prices sit the offset below the trigger. A sell
                // holding mirrors this and adds the offset. With equal real and display prices, a
                // 3500 trigger, 10 ticks and a tick of 1, buy gives 3490 and sell 3510.
                if (GlobalFunctions.getBuySaleByCode(yingsunInfo.buySale) == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    buySale2 = GlobalConstants.TRADE_BUYSALE_SALE;
                    stopLossOperation = "<=";
                    stopProfitOperation = ">=";
                    // An empty stop-loss price leaves its order price at 0.
                    if (!GlobalFunctions.isNull(yingsunInfo.stopLossPrice))
                    {
                        stopLossPrice = GlobalFunctions.PaseDecimal(yingsunInfo.stopLossPrice);
                        if (!GlobalFunctions.isNull(yingsunInfo.stopLossDot))
                        {
                            if (cd != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(yingsunInfo.stopLossPrice, cd, true);
                            }
                            // The offset is subtracted in real-price units through getRealPrice
                            // and then converted back to display form through getDisplayPrice.
                            stopLossPrice = GlobalFunctions.getDisplayPrice(cd, GlobalFunctions.getRealPrice(heyue, stopLossPrice) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsunInfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));//保存实际止损价
                        }
                    }
                    // Same steps for stop-profit; an empty price leaves its order price at 0.
                    if (!GlobalFunctions.isNull(yingsunInfo.stopProfitPrice))
                    {
                        stopProfitPrice = GlobalFunctions.PaseDecimal(yingsunInfo.stopProfitPrice);
                        if (!GlobalFunctions.isNull(yingsunInfo.stopProfitDot))
                        {
                            if (cd != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(yingsunInfo.stopProfitPrice, cd, true);
                            }
                            stopProfitPrice = GlobalFunctions.getDisplayPrice(cd, GlobalFunctions.getRealPrice(heyue, stopProfitPrice) - GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsunInfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));//保存实际止盈价
                        }
                    }
                }
                else
                {
                    buySale2 = GlobalConstants.TRADE_BUYSALE_BUY;
                    stopLossOperation = ">=";
                    stopProfitOperation = "<=";
                    if (!GlobalFunctions.isNull(yingsunInfo.stopLossPrice))
                    {
                        stopLossPrice = GlobalFunctions.PaseDecimal(yingsunInfo.stopLossPrice);
                        if (!GlobalFunctions.isNull(yingsunInfo.stopLossDot))
                        {
                            if (cd != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(yingsunInfo.stopLossPrice, cd, true);
                            }
                            // Sell holding: the offset is added instead of subtracted, in the same
                            // real-price units.
                            stopLossPrice = GlobalFunctions.getDisplayPrice(cd, GlobalFunctions.getRealPrice(heyue, stopLossPrice) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsunInfo.stopLossDot) * GlobalFunctions.PaseDecimal(minPriceChange)));//保存实际止损价
                        }
                    }
                    if (!GlobalFunctions.isNull(yingsunInfo.stopProfitPrice))
                    {
                        stopProfitPrice = GlobalFunctions.PaseDecimal(yingsunInfo.stopProfitPrice);
                        if (!GlobalFunctions.isNull(yingsunInfo.stopProfitDot))
                        {
                            if (cd != null)
                            {
                                minPriceChange = GlobalFunctions.getMinPriceChange(yingsunInfo.stopProfitPrice, cd, true);
                            }
                            stopProfitPrice = GlobalFunctions.getDisplayPrice(cd, GlobalFunctions.getRealPrice(heyue, stopProfitPrice) + GlobalFunctions.getRealPrice(heyue, GlobalFunctions.PaseDecimal(yingsunInfo.stopProfitDot) * GlobalFunctions.PaseDecimal(minPriceChange)));//保存实际止盈价
                        }
                    }
                }
                // Both order prices are rounded to the contract's decimal places before they are
                // stored on the request, and a side without a trigger stays 0.
                yingsunInfo.stopLossOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopLossPrice.ToString(), cd.getDotLen(0)));
                yingsunInfo.stopProfitOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(stopProfitPrice.ToString(), cd.getDotLen(0)));

                // Stop-loss/stop-profit case: each side that has a trigger gets a full block, and
                // a side without one gets a single line from another resource key.
                if (tabControl_ParamSet.SelectedTabPage != tabPage_AutoAdjusment)
                {
                    if (!GlobalFunctions.isNull(yingsunInfo.stopLossPrice))
                    {
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100110") + "\r\n";
                        if (!GlobalFunctions.isNull(triggerConditionOper))
                        {
                            param = new string[] { triggerConditionOper };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100111", param) + "\r\n";
                        }
                        // The block names the trigger method, the condition value, the comparison
                        // sign for this direction, the entered trigger price and the unit.
                        param = new string[] { lblMethod, yingsunInfo.triggerCondition.ToString(), stopLossOperation, yingsunInfo.stopLossPrice, priceUnit };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100112", param) + "\r\n";
                        param = new string[] { yingsunInfo.contractNo };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100113", param) + "\r\n";
                        param = new string[] { buySale2 };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100114", param) + "\r\n";
                        // Only order type "1" carries an offset, so the computed order price is
                        // listed only then; other types show just the order type name.
                        if (orderType == "1")
                        {
                            param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                            param = new string[] { GlobalFunctions.getFormatMoney(stopLossPrice.ToString(), cd.getDotLen(0)), priceUnit };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100116", param) + "\r\n";
                        }
                        else
                        {
                            param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                        }
                        param = new string[] { yingsunInfo.orderQuantity };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100117", param) + "\r\n";
                        param = new string[] { storeFlagStr };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100119", param) + "\r\n\r\n";
                    }
                    else
                    {
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100120") + "\r\n\r\n";
                    }
                    // Stop-profit block, built the same way with the stop-profit sign and price.
                    if (!GlobalFunctions.isNull(yingsunInfo.stopProfitPrice))
                    {
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100121") + "\r\n";
                        if (!GlobalFunctions.isNull(triggerConditionOper))
                        {
                            param = new string[] { triggerConditionOper };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100111", param) + "\r\n";
                        }
                        param = new string[] { lblMethod, yingsunInfo.triggerCondition.ToString(), stopProfitOperation, yingsunInfo.stopProfitPrice, priceUnit };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100112", param) + "\r\n";
                        param = new string[] { yingsunInfo.contractNo };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100113", param) + "\r\n";
                        param = new string[] { buySale2 };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100114", param) + "\r\n";
                        if (orderType == "1")
                        {
                            param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                            param = new string[] { GlobalFunctions.getFormatMoney(stopProfitPrice.ToString(), cd.getDotLen(0)), priceUnit };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100116", param) + "\r\n";
                        }
                        else
                        {
                            param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                            yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                        }
                        param = new string[] { yingsunInfo.orderQuantity };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100117", param) + "\r\n";
                        param = new string[] { storeFlagStr };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100119", param) + "\r\n\r\n";
                    }
                    else
                    {
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100122") + "\r\n\r\n";
                    }
                }
                else
                {
                    // Trace case: the tick is taken at the stop-loss price and multiplied by the
                    // fixed 1 values set above. The trigger distance and the trailing step shown
                    // therefore each equal one tick, for example 0.2 for a tick of 0.2, rounded to
                    // the contract's decimals.
                    if (cd != null)
                    {
                        minPriceChange = GlobalFunctions.getMinPriceChange(yingsunInfo.stopLossPrice, cd, true);
                    }
                    decimal triggerPrice = 0;
                    decimal trailingBegin = 0;
                    trailingBegin += yingsunInfo.tracePriceDiff * GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(minPriceChange, cd.getDotLen(0)));
                    triggerPrice += yingsunInfo.openPrice * GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(minPriceChange, cd.getDotLen(0)));
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100123") + "\r\n";
                    if (!GlobalFunctions.isNull(triggerConditionOper))
                    {
                        param = new string[] { triggerConditionOper };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100111", param) + "\r\n";
                    }

                    param = new string[] { lblMethod, triggerPrice.ToString(), priceUnit, trailingBegin.ToString(), priceUnit };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100124", param) + "\r\n";
                    // stopLossOperation comes from the direction branch above, so this line reads
                    // "<=" for buy holdings and ">=" for sell holdings.
                    param = new string[] { lblMethod, yingsunInfo.triggerCondition.ToString(), stopLossOperation, yingsunInfo.stopLossPrice, priceUnit };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100125", param) + "\r\n";
                    param = new string[] { yingsunInfo.contractNo };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100113", param) + "\r\n";
                    param = new string[] { buySale2 };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100114", param) + "\r\n";
                    if (orderType == "1")
                    {
                        param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                        param = new string[] { GlobalFunctions.getFormatMoney(stopLossPrice.ToString(), cd.getDotLen(0)), priceUnit };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100116", param) + "\r\n";
                    }
                    else
                    {
                        param = new string[] { BaseLib.GlobalFunctions.getOrderTypeByCd(orderType) };
                        yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100115", param) + "\r\n";
                    }
                    param = new string[] { yingsunInfo.orderQuantity };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100117", param) + "\r\n";
                    param = new string[] { storeFlagStr };
                    yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100119", param) + "\r\n\r\n";
                }

                // Validity text is looked up from the isPermanent code set earlier in the request.
                param = new string[] { BaseLib.GlobalFunctions.getValidityByCode(yingsunInfo.isPermanent) };
                yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100126", param) + "\r\n\r\n";
                yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100127") + "\r\n";
                yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100336") + "\r\n\r\n";
                yingsunTitle = yingsunTitle + BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100335");

                string title = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200010");
                bool isIns = false;
                // An existing setting means a modify. The same test picked how localNo and
                // yingsunNo were filled above.
                if (yingSunSetInfo == null)
                {
                    isIns = true;
                }
                // Cancel leaves the shared setting list and the host untouched. For a new setting
                // the only shared change so far is the incremented maxYingSunLocalNo.
                if (System.Windows.Forms.MessageBox.Show(yingsunTitle, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    return;
                }

                if (isIns)//新增
                {
                    // Local copy shown in the setting list before the host replies. The direction
                    // is converted back from the request's code form, and the status is stored by
                    // its display name rather than its code.
                    BaseLib.bean.YingSunSetInfo yingsun = new BaseLib.bean.YingSunSetInfo();
                    yingsun.setType = "1";
                    yingsun.buySale = GlobalFunctions.getBuySaleByCode(yingsunInfo.buySale);
                    yingsun.validity = yingsunInfo.isPermanent;
                    // A new entry starts with nothing cancelled and nothing filled.
                    yingsun.canceledQuantity = "0";
                    yingsun.contractName = cd.name;
                    yingsun.contractNo = yingsunInfo.contractNo;
                    yingsun.exchangeName = cd.jiaoyisuo;
                    yingsun.exchangeNo = yingsunInfo.exchangeNo;
                    yingsun.filledQuantity = "0";
                    yingsun.localNo = yingsunInfo.localNo;
                    yingsun.orderQuantity = yingsunInfo.orderQuantity;
                    yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode(yingsunInfo.status);
                    yingsun.stopLossDot = yingsunInfo.stopLossDot;
                    yingsun.stopLossPrice = yingsunInfo.stopLossPrice;
                    yingsun.stopProfitDot = yingsunInfo.stopProfitDot;
                    yingsun.stopProfitPrice = yingsunInfo.stopProfitPrice;
                    yingsun.triggerType = yingsunInfo.triggerType;
                    yingsun.userId = yingsunInfo.userId;
                    yingsun.yingsunNo = yingsunInfo.yingsunNo;
                    yingsun.orderType = yingsunInfo.orderType;
                    yingsun.stopLossOrderPrice = yingsunInfo.stopLossOrderPrice;
                    yingsun.stopProfitOrderPrice = yingsunInfo.stopProfitOrderPrice;
                    yingsun.closeFlag = yingsunInfo.closeFlag;   //开平标志
                    yingsun.traceFlag = yingsunInfo.traceFlag;
                    yingsun.tracePriceDiff = yingsunInfo.tracePriceDiff;
                    yingsun.openPrice = yingsunInfo.openPrice;
                    yingsun.triggerCondition = yingsunInfo.triggerCondition;
                    yingsun.triggerConditionDisplay = triggerConditionDisplay;

                    // The shared list is locked for the insert, and index 0 places the newest
                    // setting first.
                    lock (GlobalValues.yingsunsetDataList)
                    {
                        GlobalValues.yingsunsetDataList.Insert(0, yingsun);
                    }
                    // Reloads the shared stop-loss/stop-profit data list after the insert.
                    BaseLib.GlobalFunctions.LoadStopLossProfitDataList();
                }
                else  //修改
                {
                    // Matched by yingsunNo. If no entry matches, the local list stays as it is but
                    // the request below is still sent.
                    var info = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == yingsunInfo.yingsunNo);
                    if (info != null)
                    {
                        // Only an entry whose status name equals the name for code "1" may be
                        // modified. Any other status shows a message and returns before the
                        // request is sent.
                        if (info.status != GlobalFunctions.getYingSunSetStatusNameByCode("1"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100097"));
                            return;
                        }
                        // Overwrites the same fields an insert would set, except the filled and
                        // cancelled quantities, localNo, yingsunNo and status, which keep their
                        // current values.
                        info.setType = "1";
                        info.buySale = GlobalFunctions.getBuySaleByCode(yingsunInfo.buySale);
                        info.validity = yingsunInfo.isPermanent;
                        info.contractName = cd.name;
                        info.contractNo = yingsunInfo.contractNo;
                        info.exchangeName = cd.jiaoyisuo;
                        info.exchangeNo = yingsunInfo.exchangeNo;
                        info.orderQuantity = yingsunInfo.orderQuantity;
                        info.stopLossDot = yingsunInfo.stopLossDot;
                        info.stopLossPrice = yingsunInfo.stopLossPrice;
                        info.stopProfitDot = yingsunInfo.stopProfitDot;
                        info.stopProfitPrice = yingsunInfo.stopProfitPrice;
                        info.triggerType = yingsunInfo.triggerType;
                        info.userId = yingsunInfo.userId;
                        info.orderType = yingsunInfo.orderType;
                        info.stopLossOrderPrice = yingsunInfo.stopLossOrderPrice;
                        info.stopProfitOrderPrice = yingsunInfo.stopProfitOrderPrice;
                        info.closeFlag = yingsunInfo.closeFlag;   //开平标志
                        info.traceFlag = yingsunInfo.traceFlag;
                        info.tracePriceDiff = yingsunInfo.tracePriceDiff;
                        info.openPrice = yingsunInfo.openPrice;
                        info.triggerCondition = yingsunInfo.triggerCondition;
                        info.triggerConditionDisplay = triggerConditionDisplay;
                    }
                }

                // The serialized request is wrapped as a set message and handed to the host
                // synchronously from the click handler, for both insert and modify.
                yingsunOrder.infoT = yingsunInfo.MyToString();
                BaseLib.InfoData yingsunInfoData = new BaseLib.InfoData();
                yingsunInfoData.Info = yingsunOrder;
                yingsunInfoData.InfoType = InfoType.YingSunSet_Send_Message_Set;
                InfoHandler(this, new InfoEvent(yingsunInfoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Check
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            try
            {
                // Without a holding there is no contract or direction to validate against.
                if (chiCangInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100070"));
                    return false;
                }
                CommonClassLib.UseContract heyue = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(chiCangInfo.code, chiCangInfo.jiaoyisuo_code);
                if (heyue == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100073"));
                    return false;
                }
                // The reference price is the latest price. If that is 0, the old settlement price
                // is used and remembered so a final warning can be shown; if both are 0 the check
                // fails and names the source tried last.
                bool isOldSettlementPrice = false;
                decimal currentPrice = stockInfo.GetMarketPrice(BaseLib.MarketPriceType.LatestPrice);
                string sj2Title = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                if (currentPrice == 0)
                {
                    currentPrice = BaseLib.ZDExtensionMethods.Decimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                    sj2Title = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                    isOldSettlementPrice = true;
                }
                if (currentPrice == 0)
                {
                    string[] param = { sj2Title };
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100072", param));
                    return false;
                }
                // Stop-loss/stop-profit tabs. The trace tab is handled in the else branch below.
                if (tabControl_ParamSet.SelectedTabPage != tabPage_AutoAdjusment)
                {
                    // At least one of the two prices must be filled in.
                    if (GlobalFunctions.isNull(txt_StopLossPrice.Text) && GlobalFunctions.isNull(txt_StopProfitPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100103"));
                        txt_StopLossPrice.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.isNull(txt_StopLossPrice.Text))
                    {
                        if (!GlobalFunctions.IsDouble(txt_StopLossPrice.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                            txt_StopLossPrice.Focus();
                            return false;
                        }
                        // Tick rule: the price modulo the tick taken at that price must be 0. With
                        // a tick of 0.2, 3500.4 passes and 3500.3 leaves 0.1 and is rejected; the
                        // failure is also written to the operation log.
                        if (GlobalFunctions.PaseDecimal(txt_StopLossPrice.Text) % (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(txt_StopLossPrice.Text, stockInfo, true))) != 0)
                        {
                            BaseLib.GlobalFunctions.logOperation("止损触发价必须是该合约价格最小变动数的整数倍." +
                                "止损触发价=" + txt_StopLossPrice.Text + ";最小跳点=" + GlobalFunctions.getMinPriceChange(txt_StopLossPrice.Text, stockInfo, true));
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                            txt_StopLossPrice.Focus();
                            return false;
                        }

                        decimal stopPrice = 0;
                        // The price is parsed again as a decimal for the side comparison.
                        decimal.TryParse(txt_StopLossPrice.Text, out stopPrice);
                        // Buy holding: stop-loss must be strictly below the reference price, so
                        // 3500 against 3500 is rejected. Sell holding: stop-loss must be strictly
                        // above it.
                        if (chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买，止损价必须小于最新价
                        {
                            if (currentPrice <= stopPrice)
                            {
                                string[] param = { stopPrice.ToString(), sj2Title, currentPrice.ToString() };
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100064", param));
                                txt_StopLossPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            if (currentPrice >= stopPrice)
                            {
                                string[] param = { stopPrice.ToString(), sj2Title, currentPrice.ToString() };
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100066", param));
                                txt_StopLossPrice.Focus();
                                return false;
                            }
                        }
                    }
                    if (!GlobalFunctions.isNull(txt_StopProfitPrice.Text))
                    {
                        if (!GlobalFunctions.IsDouble(txt_StopProfitPrice.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                            txt_StopProfitPrice.Focus();
                            return false;
                        }
                        // Same tick rule for the stop-profit price; the log text reuses the
                        // stop-loss wording.
                        if (GlobalFunctions.PaseDecimal(txt_StopProfitPrice.Text) % (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(txt_StopProfitPrice.Text, stockInfo, true))) != 0)
                        {
                            BaseLib.GlobalFunctions.logOperation("止损触发价必须是该合约价格最小变动数的整数倍." +
                                "止损触发价=" + txt_StopProfitPrice.Text + ";最小跳点=" + GlobalFunctions.getMinPriceChange(txt_StopProfitPrice.Text, stockInfo, true));
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                            txt_StopProfitPrice.Focus();
                            return false;
                        }

                        decimal stopPrice = 0;
                        decimal.TryParse(txt_StopProfitPrice.Text, out stopPrice);
                        // Stop-profit sides are the reverse: above the reference for a buy holding
                        // and below it for a sell holding, with equality rejected in both cases.
                        if (chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买，止盈价必须大于最新价
                        {
                            if (currentPrice >= stopPrice)
                            {
                                string[] param = { stopPrice.ToString(), sj2Title, currentPrice.ToString() };
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100063", param));
                                txt_StopProfitPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            if (currentPrice <= stopPrice)
                            {
                                string[] param = { stopPrice.ToString(), sj2Title, currentPrice.ToString() };
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100065", param));
                                txt_StopProfitPrice.Focus();
                                return false;
                            }
                        }
                    }
                }
                else   //追价单
                {
                    // Trace settings are refused for option contracts, matched either by the
                    // literal "O" or by the option type constant.
                    if (heyue.FCommodityType == "O" || heyue.FCommodityType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100067"));
                        return false;
                    }
                    // Trace needs a stop-loss price, which must pass the same number, tick and
                    // side rules as on the stop-loss tab.
                    if (GlobalFunctions.isNull(txt_StopLossPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100353"));
                        txt_StopLossPrice.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsDouble(txt_StopLossPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                        txt_StopLossPrice.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseDecimal(txt_StopLossPrice.Text) % (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(txt_StopLossPrice.Text, stockInfo, true))) != 0)
                    {
                        BaseLib.GlobalFunctions.logOperation("止损触发价必须是该合约价格最小变动数的整数倍." +
                                                            "止损触发价=" + txt_StopLossPrice.Text + ";最小跳点=" + GlobalFunctions.getMinPriceChange(txt_StopLossPrice.Text, stockInfo, true));
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                        txt_StopLossPrice.Focus();
                        return false;
                    }

                    decimal sjDecimal1 = 0;
                    decimal.TryParse(txt_StopLossPrice.Text, out sjDecimal1);

                    if (chiCangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买，止损价必须小于最新价
                    {
                        if (currentPrice <= sjDecimal1)
                        {
                            string[] param = { sjDecimal1.ToString(), sj2Title, currentPrice.ToString() };
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100064", param));
                            txt_StopLossPrice.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        if (currentPrice >= sjDecimal1)
                        {
                            string[] param = { sjDecimal1.ToString(), sj2Title, currentPrice.ToString() };
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100066", param));
                            txt_StopLossPrice.Focus();
                            return false;
                        }
                    }
                }

                // Quantity rules, checked in this order: not empty, an integer, above zero. Each
                // failure puts focus back in the quantity box.
                if (GlobalFunctions.isNull(txt_OrderNum.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100088"));
                    txt_OrderNum.Focus();
                    return false;
                }

                if (!GlobalFunctions.IsInteger(txt_OrderNum.Text) || GlobalFunctions.PaseInt(txt_OrderNum.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100093"));
                    txt_OrderNum.Focus();
                    return false;
                }

                // Over-allocation warning. The entered quantity is added to what other settings
                // already cover on each side being set, and if any sum exceeds totalHoldNum the
                // user must confirm, with Cancel as the default. Example: 5 held, 3 under
                // stop-loss, 3 entered gives 6 > 5, so the warning appears.
                bool bIsShowWarning = false;
                int iTmpStopLossSetedNum = stopLossSetedNum;
                int iTmpStopProfitSetedNum = stopProfitSetedNum;
                int iTmpTraceSetedNum = traceSetedNum;
                if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment)
                {
                    iTmpTraceSetedNum = GlobalFunctions.PaseInt(txt_OrderNum.Text) + traceSetedNum;

                    if (iTmpTraceSetedNum > totalHoldNum)
                    {
                        bIsShowWarning = true;
                    }
                }
                else
                {
                    if (!GlobalFunctions.isNull(txt_StopLossPrice.Text))
                    {
                        iTmpStopLossSetedNum = GlobalFunctions.PaseInt(txt_OrderNum.Text) + stopLossSetedNum;
                        if (iTmpStopLossSetedNum > totalHoldNum)
                        {
                            bIsShowWarning = true;
                        }
                    }

                    if (!GlobalFunctions.isNull(txt_StopProfitPrice.Text))
                    {
                        iTmpStopProfitSetedNum = GlobalFunctions.PaseInt(txt_OrderNum.Text) + stopProfitSetedNum;

                        if (iTmpStopProfitSetedNum > totalHoldNum)
                        {
                            bIsShowWarning = true;
                        }
                    }
                }
                if (bIsShowWarning)
                {
                    // Format arguments are the code, the direction label text, the held total, the
                    // stop-profit, stop-loss and trace totals, and a line break for the last
                    // placeholder. Sides not being set appear with their current counts.
                    if (System.Windows.Forms.MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100521")
                        , chiCangInfo.code, lbl_BuySale.Text, totalHoldNum, iTmpStopProfitSetedNum, iTmpStopLossSetedNum, iTmpTraceSetedNum, "\r\n")
                        , GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        txt_OrderNum.Focus();
                        return false;
                    }
                }

                // When the settlement-price fallback was used, one more confirmation follows with
                // Cancel as the default, and Cancel fails the check.
                string pwdAlert = GlobalFunctions.getTxtByKey("Msg_Content_100107") + "\r\n";
                pwdAlert += GlobalFunctions.getTxtByKey("Msg_Content_100334") + "\r\n\r\n";
                pwdAlert += GlobalFunctions.getTxtByKey("Msg_Content_100335");

                if (isOldSettlementPrice && System.Windows.Forms.MessageBox.Show(pwdAlert, GlobalFunctions.getTxtByKey("Msg_Title_200008"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed check, so no request is sent.
                GlobalFunctions.logException(ex);
                return false;
            }
            // Reached only after every rule passed and every confirmation was accepted.
            return true;
        }

        /// <summary>
        /// [止损止盈简易设置]窗体显示时，需要更新一些界面元素：持仓方向、止损/止盈/自动追价出【可设置数量】【已设置数量】
        /// </summary>
        public void updateSetQuantity()
        {
            try
            {
                // Needs one of the two objects. An existing setting supplies contract and
                // direction, and otherwise the holding does.
                if (chiCangInfo == null && yingSunSetInfo == null) return;

                string code = yingSunSetInfo == null ? chiCangInfo.code : yingSunSetInfo.contractNo;
                string buysale = yingSunSetInfo == null ? chiCangInfo.buySale : yingSunSetInfo.buySale;

                // 当前持仓对应的那些【未取消】状态止盈损设置
                var yingSunLst = GlobalValues.yingsunsetDataList.Where(x => x.contractNo == code
                        && x.buySale == buysale
                        && !string.IsNullOrEmpty(x.yingsunNo)
                        && x.status == GlobalFunctions.getYingSunSetStatusNameByCode("1")).ToList();
                // When modifying, the setting itself is left out so its own quantity is not
                // counted against it. With 10 held, this setting at 4 and another at 3 under
                // stop-loss, stopLossSetedNum is 3, not 7.
                if (yingSunSetInfo != null)
                {
                    yingSunLst = yingSunLst.Where(x => yingSunSetInfo.yingsunNo != x.yingsunNo).ToList();
                }
                //某合约/方向 已被止损的数量
                stopLossSetedNum = yingSunLst.Where(x => x.traceFlag == "0" && GlobalFunctions.PaseDecimal(x.stopLossPrice) != 0)
                    .Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));
                //某合约/方向 已被止盈的数量
                stopProfitSetedNum = yingSunLst.Where(x => x.traceFlag == "0" && GlobalFunctions.PaseDecimal(x.stopProfitPrice) != 0)
                    .Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));
                //某合约/方向 已被追价的数量
                traceSetedNum = yingSunLst.Where(x => x.traceFlag != "0")
                    .Sum(x => GlobalFunctions.PaseInt(x.orderQuantity));

                // Reset, then summed over every holding row with this contract and direction,
                // taking the buy or sell held column by direction. Several matching rows therefore
                // add up.
                totalHoldNum = 0;
                for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                {
                    // 某合约/方向 的总持仓数量
                    if (GlobalValues.ChiCangDataList[i].code == code
                        && GlobalValues.ChiCangDataList[i].buySale == buysale)
                    {
                        if (buysale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            totalHoldNum += GlobalFunctions.PaseInt(GlobalValues.ChiCangDataList[i].totalHoldBuyNumber);
                        }
                        else
                        {
                            totalHoldNum += GlobalFunctions.PaseInt(GlobalValues.ChiCangDataList[i].totalHoldSaleNumber);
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
        /// showMessage
        /// </summary>
        /// <param name="msg"></param>
        public void showMessage(string msg)
        {
            try
            {
                // Normal messages use the main font color, while setFail switches the same label
                // to red.
                label_msg.ForeColor = GlobalValues.MainFontColor;
                label_msg.Text = msg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// setFail
        /// </summary>
        public void setFail()
        {
            try
            {
                // Marks the last request as failed in red. The text is a fixed string, not a
                // resource key.
                label_msg.ForeColor = Color.Red;
                label_msg.Text = "设置失败";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// FormYingSunSimpleSet_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormYingSunSimpleSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("简易止损止盈设置窗体关闭操作");

                // Removes this instance from the shared form registry under the key received
                // through setAddKey.
                BaseLib.GlobalFunctions.RemoveForm(AddKey);

                // The timer is nulled after disposal, so a repeated close finds nothing to stop.
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    timer = null;
                }
                // Clears the tooltip text registered in Load.
                BaseLib.GlobalValues.ZDToolTip.SetDescribe(pictureBox_tip, "", true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLbl_SetAdvanced_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                InfoData infoData = new InfoData();
                // Without a setting, the holding is sent so the host opens the full editor for a
                // new setting. Otherwise the setting is sent for modification.
                if (this.yingSunSetInfo == null)
                {
                    infoData.Info = chiCangInfo;
                    infoData.InfoType = InfoType.HoldFutures_Send_Message_OpenYingSunSet;
                }
                else
                {
                    infoData.Info = yingSunSetInfo;
                    infoData.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet;
                }

                // The host handler runs on a thread-pool task, so this dialog closes without
                // waiting for it. Any UI work in that handler has to be marshalled to the UI
                // thread.
                Task task = new Task(() =>
                {
                    InfoHandler(this, new InfoEvent(infoData));
                });
                task.Start();
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_StopLossPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new stop-loss price changes only the projections; the remaining quantity does
                // not depend on price.
                LossProfitCal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txt_StopProfitPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new stop-profit price likewise reruns only the projections.
                LossProfitCal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void LossProfitCal()
        {
            try
            {
                // A non-integer or zero quantity gives nothing to project, so all four result
                // labels are cleared.
                if (!GlobalFunctions.IsInteger(txt_OrderNum.Text) || GlobalFunctions.PaseInt(txt_OrderNum.Text) == 0)
                {
                    label5.Text = "";
                    label6.Text = "";
                    label8.Text = "";
                    label7.Text = "";
                    return;
                }

                int orderNum = GlobalFunctions.PaseInt(txt_OrderNum.Text);


                // Prices are converted to real prices before any arithmetic, and realUnitValue
                // turns a per-lot price difference into money.
                UseContract m_heyue = GlobalFunctions.getContractInfoByCodeAndExchange(this.chiCangInfo.code, this.chiCangInfo.jiaoyisuo_code);
                decimal realUnitValue = GlobalFunctions.getRealUnitValue(m_heyue);
                decimal openPrice = GlobalFunctions.getRealPrice(m_heyue, GlobalFunctions.PaseDecimal(chiCangInfo.openPrice));


                if (GlobalFunctions.isNull(this.txt_StopLossPrice.Text) || !GlobalFunctions.IsDecimal(this.txt_StopLossPrice.Text))
                {
                    label5.Text = "";
                    label6.Text = "";
                }
                else
                {
                    decimal stopLossPrice = GlobalFunctions.getRealPrice(m_heyue, GlobalFunctions.PaseDecimal(this.txt_StopLossPrice.Text));
                    decimal lossRealPrice = 0;
                    // The sign is from the holding's point of view: a buy gains when the stop lies
                    // above the open price, a sell when it lies below, and a loss shows as
                    // negative.
                    if (chiCangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        lossRealPrice = stopLossPrice - openPrice;
                    }
                    else
                    {
                        lossRealPrice = openPrice - stopLossPrice;
                    }

                    // Money is difference × lots × unit value, rounded to moneyDotLen, and the
                    // ratio is difference ÷ open price × 100 to two places. For a buy at 100 with
                    // a stop at 95, 2 lots and unit value 10: difference −5, money −100, ratio
                    // −5.00.
                    string positionLoss = (lossRealPrice * orderNum * realUnitValue).ToString();
                    positionLoss = BaseLib.GlobalFunctions.getFormatMoney(positionLoss, BaseLib.GlobalValues.moneyDotLen);
                    label5.Text = GlobalFunctions.getTextFomatting(positionLoss);
                    label6.Text = GlobalFunctions.FormatDecimal((lossRealPrice / openPrice * 100), 2, 0).ToString();

                }

                if (GlobalFunctions.isNull(this.txt_StopProfitPrice.Text) || !GlobalFunctions.IsDecimal(this.txt_StopProfitPrice.Text))
                {
                    label8.Text = "";
                    label7.Text = "";
                }
                else
                {
                    // Same arithmetic for the stop-profit price, with the amount written to label8
                    // and the ratio to label7.
                    decimal stopLossPrice = GlobalFunctions.getRealPrice(m_heyue, GlobalFunctions.PaseDecimal(this.txt_StopProfitPrice.Text));
                    decimal lossRealPrice = 0;
                    if (chiCangInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        lossRealPrice = stopLossPrice - openPrice;
                    }
                    else
                    {
                        lossRealPrice = openPrice - stopLossPrice;
                    }

                    string positionLoss = (lossRealPrice * orderNum * realUnitValue).ToString();
                    positionLoss = BaseLib.GlobalFunctions.getFormatMoney(positionLoss, BaseLib.GlobalValues.moneyDotLen);
                    label8.Text = GlobalFunctions.getTextFomatting(positionLoss);
                    label7.Text = GlobalFunctions.FormatDecimal((lossRealPrice / openPrice * 100), 2, 0).ToString();

                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private string GetPriorityOrderType(CommonClassLib.UseContract heyue)
        {
            try
            {
                // Asks whether the exchange and commodity support condition type "2" together with
                // order type "1". The result is "2" if supported and "1" otherwise or on any
                // exception, and btn_Submit_Click gives "1" its 10-tick offset.
                string orderType = "1";
                string condType = "2";
                if (GlobalFunctions.checkIsSupportOrderType(heyue.FExchangeNo, heyue.FCommodityNo, condType, orderType))
                {
                    return "2";
                }
                else
                {
                    return "1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "1";
            }
        }

        /// <summary>
        /// 获取未被设置的数量
        /// </summary>
        /// <returns></returns>
        private int GetUnSetNum()
        {
            try
            {
                int unUseNum = 0;
                // Free quantity is held minus what other settings already cover on the selected
                // tab's side. It is 0 for any other tab and floored at zero; with 10 held, 7 under
                // trace and the trace tab selected, it is 3.
                if (tabControl_ParamSet.SelectedTabPage == tabPage_stopLossSet)
                {
                    unUseNum = totalHoldNum - stopLossSetedNum;
                }
                else if (tabControl_ParamSet.SelectedTabPage == tabPage_stopProfitSet)
                {
                    unUseNum = totalHoldNum - stopProfitSetedNum;
                }
                else if (tabControl_ParamSet.SelectedTabPage == tabPage_AutoAdjusment)
                {
                    unUseNum = totalHoldNum - traceSetedNum;
                }
                else
                {
                    unUseNum = 0;
                }
                if (unUseNum < 0) unUseNum = 0;
                return unUseNum;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel_Fill with every editor starts inside tabPage_Ordinary, and the
        /// other three tab pages are empty until the selection handler moves it in. Handlers wired
        /// here cover the quantity and both price editors, tab changes, submit, the advanced link,
        /// Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYingSunSimpleSet));
            this.panel_Top = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_avgPrice = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_BuySale = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.lbl_Name = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.linkLbl_SetAdvanced = new BaseLib.TelnoRio.Controls.ZDHyperlinkLabelControl();
            this.label_msg = new System.Windows.Forms.Label();
            this.tabControl_ParamSet = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_Ordinary = new DevExpress.XtraTab.XtraTabPage();
            this.panel_Fill = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_stopProfitPrice = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_profitRatio = new System.Windows.Forms.Label();
            this.label_profit = new System.Windows.Forms.Label();
            this.txt_StopProfitPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.lbl_BuySale2 = new System.Windows.Forms.Label();
            this.label_stopProfitPrice = new System.Windows.Forms.Label();
            this.panel_CurPrice = new System.Windows.Forms.Panel();
            this.txt_currPrice = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.label_currPrice = new System.Windows.Forms.Label();
            this.panel_stopLoss = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_lossRatio = new System.Windows.Forms.Label();
            this.label_loss = new System.Windows.Forms.Label();
            this.lbl_BuySale1 = new System.Windows.Forms.Label();
            this.txt_StopLossPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_stopLossPrice = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox_tip = new System.Windows.Forms.PictureBox();
            this.btn_Submit = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.txt_UnOrderNum = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.txt_OrderNum = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.label_UnUseOrderQty = new System.Windows.Forms.Label();
            this.tabPage_stopLossSet = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_stopProfitSet = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_AutoAdjusment = new DevExpress.XtraTab.XtraTabPage();
            this.panel_Top.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_ParamSet)).BeginInit();
            this.tabControl_ParamSet.SuspendLayout();
            this.tabPage_Ordinary.SuspendLayout();
            this.panel_Fill.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_stopProfitPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StopProfitPrice.Properties)).BeginInit();
            this.panel_CurPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_currPrice.Properties)).BeginInit();
            this.panel_stopLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StopLossPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UnOrderNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderNum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.panel3);
            this.panel_Top.Controls.Add(this.linkLbl_SetAdvanced);
            this.panel_Top.Controls.Add(this.label_msg);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(429, 49);
            this.panel_Top.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_avgPrice);
            this.panel3.Controls.Add(this.lbl_BuySale);
            this.panel3.Controls.Add(this.lbl_Name);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 20);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(429, 29);
            this.panel3.TabIndex = 20;
            // 
            // label_avgPrice
            // 
            this.label_avgPrice.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_avgPrice.Appearance.Options.UseFont = true;
            this.label_avgPrice.Appearance.Options.UseTextOptions = true;
            this.label_avgPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.label_avgPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_avgPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_avgPrice.Location = new System.Drawing.Point(277, 0);
            this.label_avgPrice.Name = "label_avgPrice";
            this.label_avgPrice.Size = new System.Drawing.Size(83, 29);
            this.label_avgPrice.TabIndex = 19;
            this.label_avgPrice.Text = "label_avgPrice";
            this.label_avgPrice.UseCustomerStyle = true;
            // 
            // lbl_BuySale
            // 
            this.lbl_BuySale.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BuySale.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbl_BuySale.Appearance.Options.UseFont = true;
            this.lbl_BuySale.Appearance.Options.UseForeColor = true;
            this.lbl_BuySale.Appearance.Options.UseTextOptions = true;
            this.lbl_BuySale.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_BuySale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_BuySale.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_BuySale.Location = new System.Drawing.Point(198, 0);
            this.lbl_BuySale.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_BuySale.Name = "lbl_BuySale";
            this.lbl_BuySale.Size = new System.Drawing.Size(79, 29);
            this.lbl_BuySale.TabIndex = 18;
            this.lbl_BuySale.Text = "lbl_BuySale";
            this.lbl_BuySale.UseCustomerStyle = true;
            // 
            // lbl_Name
            // 
            this.lbl_Name.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Name.Appearance.Options.UseFont = true;
            this.lbl_Name.Appearance.Options.UseTextOptions = true;
            this.lbl_Name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Name.Location = new System.Drawing.Point(0, 0);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(198, 29);
            this.lbl_Name.TabIndex = 17;
            this.lbl_Name.Text = "lbl_Name";
            this.lbl_Name.UseCustomerStyle = true;
            // 
            // linkLbl_SetAdvanced
            // 
            this.linkLbl_SetAdvanced.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLbl_SetAdvanced.Appearance.Options.UseFont = true;
            this.linkLbl_SetAdvanced.Appearance.Options.UseTextOptions = true;
            this.linkLbl_SetAdvanced.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.linkLbl_SetAdvanced.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.linkLbl_SetAdvanced.Cursor = System.Windows.Forms.Cursors.Default;
            this.linkLbl_SetAdvanced.Location = new System.Drawing.Point(278, 0);
            this.linkLbl_SetAdvanced.Name = "linkLbl_SetAdvanced";
            this.linkLbl_SetAdvanced.Size = new System.Drawing.Size(145, 17);
            this.linkLbl_SetAdvanced.TabIndex = 19;
            this.linkLbl_SetAdvanced.TabStop = true;
            this.linkLbl_SetAdvanced.Text = "高级设置";
            this.linkLbl_SetAdvanced.UseCustomerStyle = true;
            this.linkLbl_SetAdvanced.Click += new System.EventHandler(this.linkLbl_SetAdvanced_LinkClicked);
            // 
            // label_msg
            // 
            this.label_msg.ForeColor = System.Drawing.Color.Red;
            this.label_msg.Location = new System.Drawing.Point(0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(191, 16);
            this.label_msg.TabIndex = 16;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl_ParamSet
            // 
            this.tabControl_ParamSet.AppearancePage.Header.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_ParamSet.AppearancePage.Header.Options.UseFont = true;
            this.tabControl_ParamSet.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl_ParamSet.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tabControl_ParamSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ParamSet.Location = new System.Drawing.Point(0, 49);
            this.tabControl_ParamSet.Name = "tabControl_ParamSet";
            this.tabControl_ParamSet.SelectedTabPage = this.tabPage_Ordinary;
            this.tabControl_ParamSet.Size = new System.Drawing.Size(429, 209);
            this.tabControl_ParamSet.TabIndex = 2;
            this.tabControl_ParamSet.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Ordinary,
            this.tabPage_stopLossSet,
            this.tabPage_stopProfitSet,
            this.tabPage_AutoAdjusment});
            this.tabControl_ParamSet.UseCustomerStyle = false;
            this.tabControl_ParamSet.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tab_Main_SelectedIndexChanged);
            // 
            // tabPage_Ordinary
            // 
            this.tabPage_Ordinary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Ordinary.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage_Ordinary.Controls.Add(this.panel_Fill);
            this.tabPage_Ordinary.Name = "tabPage_Ordinary";
            this.tabPage_Ordinary.Size = new System.Drawing.Size(423, 182);
            this.tabPage_Ordinary.Text = "普通";
            // 
            // panel_Fill
            // 
            this.panel_Fill.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Fill.Controls.Add(this.panel1);
            this.panel_Fill.Controls.Add(this.pictureBox_tip);
            this.panel_Fill.Controls.Add(this.btn_Submit);
            this.panel_Fill.Controls.Add(this.txt_UnOrderNum);
            this.panel_Fill.Controls.Add(this.txt_OrderNum);
            this.panel_Fill.Controls.Add(this.label_orderQuantity);
            this.panel_Fill.Controls.Add(this.label_UnUseOrderQty);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.Location = new System.Drawing.Point(0, 0);
            this.panel_Fill.Name = "panel_Fill";
            this.panel_Fill.Size = new System.Drawing.Size(423, 182);
            this.panel_Fill.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_stopProfitPrice);
            this.panel1.Controls.Add(this.panel_CurPrice);
            this.panel1.Controls.Add(this.panel_stopLoss);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(423, 96);
            this.panel1.TabIndex = 18;
            // 
            // panel_stopProfitPrice
            // 
            this.panel_stopProfitPrice.BackColor = System.Drawing.SystemColors.Control;
            this.panel_stopProfitPrice.Controls.Add(this.label7);
            this.panel_stopProfitPrice.Controls.Add(this.label8);
            this.panel_stopProfitPrice.Controls.Add(this.label_profitRatio);
            this.panel_stopProfitPrice.Controls.Add(this.label_profit);
            this.panel_stopProfitPrice.Controls.Add(this.txt_StopProfitPrice);
            this.panel_stopProfitPrice.Controls.Add(this.lbl_BuySale2);
            this.panel_stopProfitPrice.Controls.Add(this.label_stopProfitPrice);
            this.panel_stopProfitPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_stopProfitPrice.Location = new System.Drawing.Point(342, 0);
            this.panel_stopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stopProfitPrice.Name = "panel_stopProfitPrice";
            this.panel_stopProfitPrice.Size = new System.Drawing.Size(233, 96);
            this.panel_stopProfitPrice.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(97, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(97, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "label8";
            // 
            // label_profitRatio
            // 
            this.label_profitRatio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_profitRatio.Location = new System.Drawing.Point(34, 76);
            this.label_profitRatio.Name = "label_profitRatio";
            this.label_profitRatio.Size = new System.Drawing.Size(58, 14);
            this.label_profitRatio.TabIndex = 12;
            this.label_profitRatio.Text = "比率：";
            // 
            // label_profit
            // 
            this.label_profit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_profit.Location = new System.Drawing.Point(34, 56);
            this.label_profit.Name = "label_profit";
            this.label_profit.Size = new System.Drawing.Size(58, 14);
            this.label_profit.TabIndex = 11;
            this.label_profit.Text = "盈亏：";
            // 
            // txt_StopProfitPrice
            // 
            this.txt_StopProfitPrice.IsIntData = false;
            this.txt_StopProfitPrice.Location = new System.Drawing.Point(34, 26);
            this.txt_StopProfitPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txt_StopProfitPrice.Name = "txt_StopProfitPrice";
            this.txt_StopProfitPrice.NeedResetSize = true;
            this.txt_StopProfitPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_StopProfitPrice.Properties.Appearance.Options.UseFont = true;
            this.txt_StopProfitPrice.Properties.AutoHeight = false;
            this.txt_StopProfitPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_StopProfitPrice.Size = new System.Drawing.Size(117, 24);
            this.txt_StopProfitPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.txt_StopProfitPrice.TabIndex = 10;
            this.txt_StopProfitPrice.Tag = "1";
            this.txt_StopProfitPrice.UseCustomerStyle = false;
            this.txt_StopProfitPrice.EditValueChanged += new System.EventHandler(this.txt_StopProfitPrice_UserControlValueChanged);
            // 
            // lbl_BuySale2
            // 
            this.lbl_BuySale2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_BuySale2.Location = new System.Drawing.Point(5, 29);
            this.lbl_BuySale2.Name = "lbl_BuySale2";
            this.lbl_BuySale2.Size = new System.Drawing.Size(23, 24);
            this.lbl_BuySale2.TabIndex = 8;
            this.lbl_BuySale2.Text = "<";
            // 
            // label_stopProfitPrice
            // 
            this.label_stopProfitPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stopProfitPrice.Location = new System.Drawing.Point(31, 6);
            this.label_stopProfitPrice.Name = "label_stopProfitPrice";
            this.label_stopProfitPrice.Size = new System.Drawing.Size(134, 14);
            this.label_stopProfitPrice.TabIndex = 9;
            this.label_stopProfitPrice.Tag = "0";
            this.label_stopProfitPrice.Text = "止盈市价";
            this.label_stopProfitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_CurPrice
            // 
            this.panel_CurPrice.BackColor = System.Drawing.SystemColors.Control;
            this.panel_CurPrice.Controls.Add(this.txt_currPrice);
            this.panel_CurPrice.Controls.Add(this.label_currPrice);
            this.panel_CurPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_CurPrice.Location = new System.Drawing.Point(211, 0);
            this.panel_CurPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_CurPrice.Name = "panel_CurPrice";
            this.panel_CurPrice.Size = new System.Drawing.Size(131, 96);
            this.panel_CurPrice.TabIndex = 20;
            // 
            // txt_currPrice
            // 
            this.txt_currPrice.Enabled = false;
            this.txt_currPrice.Location = new System.Drawing.Point(8, 26);
            this.txt_currPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txt_currPrice.Name = "txt_currPrice";
            this.txt_currPrice.NeedResetSize = true;
            this.txt_currPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_currPrice.Properties.Appearance.Options.UseFont = true;
            this.txt_currPrice.Properties.AutoHeight = false;
            this.txt_currPrice.Properties.ReadOnly = true;
            this.txt_currPrice.Size = new System.Drawing.Size(117, 24);
            this.txt_currPrice.TabIndex = 6;
            this.txt_currPrice.UseCustomerStyle = false;
            // 
            // label_currPrice
            // 
            this.label_currPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_currPrice.Location = new System.Drawing.Point(6, 6);
            this.label_currPrice.Name = "label_currPrice";
            this.label_currPrice.Size = new System.Drawing.Size(119, 14);
            this.label_currPrice.TabIndex = 5;
            this.label_currPrice.Text = "最新价";
            this.label_currPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_stopLoss
            // 
            this.panel_stopLoss.BackColor = System.Drawing.SystemColors.Control;
            this.panel_stopLoss.Controls.Add(this.label6);
            this.panel_stopLoss.Controls.Add(this.label5);
            this.panel_stopLoss.Controls.Add(this.label_lossRatio);
            this.panel_stopLoss.Controls.Add(this.label_loss);
            this.panel_stopLoss.Controls.Add(this.lbl_BuySale1);
            this.panel_stopLoss.Controls.Add(this.txt_StopLossPrice);
            this.panel_stopLoss.Controls.Add(this.label_stopLossPrice);
            this.panel_stopLoss.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_stopLoss.Location = new System.Drawing.Point(36, 0);
            this.panel_stopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panel_stopLoss.Name = "panel_stopLoss";
            this.panel_stopLoss.Size = new System.Drawing.Size(175, 96);
            this.panel_stopLoss.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(78, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(78, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "label5";
            // 
            // label_lossRatio
            // 
            this.label_lossRatio.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lossRatio.Location = new System.Drawing.Point(22, 76);
            this.label_lossRatio.Name = "label_lossRatio";
            this.label_lossRatio.Size = new System.Drawing.Size(58, 14);
            this.label_lossRatio.TabIndex = 6;
            this.label_lossRatio.Text = "Ratio：";
            // 
            // label_loss
            // 
            this.label_loss.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_loss.Location = new System.Drawing.Point(22, 56);
            this.label_loss.Name = "label_loss";
            this.label_loss.Size = new System.Drawing.Size(58, 14);
            this.label_loss.TabIndex = 5;
            this.label_loss.Text = "盈亏：";
            // 
            // lbl_BuySale1
            // 
            this.lbl_BuySale1.AutoSize = true;
            this.lbl_BuySale1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_BuySale1.Location = new System.Drawing.Point(155, 30);
            this.lbl_BuySale1.Name = "lbl_BuySale1";
            this.lbl_BuySale1.Size = new System.Drawing.Size(16, 14);
            this.lbl_BuySale1.TabIndex = 4;
            this.lbl_BuySale1.Text = "<";
            // 
            // txt_StopLossPrice
            // 
            this.txt_StopLossPrice.IsIntData = false;
            this.txt_StopLossPrice.Location = new System.Drawing.Point(22, 26);
            this.txt_StopLossPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txt_StopLossPrice.Name = "txt_StopLossPrice";
            this.txt_StopLossPrice.NeedResetSize = true;
            this.txt_StopLossPrice.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_StopLossPrice.Properties.Appearance.Options.UseFont = true;
            this.txt_StopLossPrice.Properties.AutoHeight = false;
            this.txt_StopLossPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_StopLossPrice.Size = new System.Drawing.Size(120, 24);
            this.txt_StopLossPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.txt_StopLossPrice.TabIndex = 1;
            this.txt_StopLossPrice.UseCustomerStyle = false;
            this.txt_StopLossPrice.EditValueChanged += new System.EventHandler(this.txt_StopLossPrice_UserControlValueChanged);
            // 
            // label_stopLossPrice
            // 
            this.label_stopLossPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_stopLossPrice.Location = new System.Drawing.Point(7, 6);
            this.label_stopLossPrice.Name = "label_stopLossPrice";
            this.label_stopLossPrice.Size = new System.Drawing.Size(135, 14);
            this.label_stopLossPrice.TabIndex = 0;
            this.label_stopLossPrice.Text = "止损市价";
            this.label_stopLossPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(36, 96);
            this.panel2.TabIndex = 21;
            // 
            // pictureBox_tip
            // 
            this.pictureBox_tip.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_tip.Image")));
            this.pictureBox_tip.Location = new System.Drawing.Point(260, 107);
            this.pictureBox_tip.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_tip.Name = "pictureBox_tip";
            this.pictureBox_tip.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_tip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_tip.TabIndex = 15;
            this.pictureBox_tip.TabStop = false;
            // 
            // btn_Submit
            // 
            this.btn_Submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Submit.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Submit.Location = new System.Drawing.Point(293, 131);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(87, 26);
            this.btn_Submit.TabIndex = 14;
            this.btn_Submit.Text = "提交";
            this.btn_Submit.UseCustomerStyle = true;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // txt_UnOrderNum
            // 
            this.txt_UnOrderNum.Enabled = false;
            this.txt_UnOrderNum.Location = new System.Drawing.Point(156, 132);
            this.txt_UnOrderNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_UnOrderNum.Name = "txt_UnOrderNum";
            this.txt_UnOrderNum.NeedResetSize = true;
            this.txt_UnOrderNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UnOrderNum.Properties.Appearance.Options.UseFont = true;
            this.txt_UnOrderNum.Properties.AutoHeight = false;
            this.txt_UnOrderNum.Properties.ReadOnly = true;
            this.txt_UnOrderNum.Size = new System.Drawing.Size(98, 24);
            this.txt_UnOrderNum.TabIndex = 13;
            this.txt_UnOrderNum.UseCustomerStyle = false;
            // 
            // txt_OrderNum
            // 
            this.txt_OrderNum.Location = new System.Drawing.Point(156, 102);
            this.txt_OrderNum.Margin = new System.Windows.Forms.Padding(0);
            this.txt_OrderNum.Name = "txt_OrderNum";
            this.txt_OrderNum.NeedResetSize = true;
            this.txt_OrderNum.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_OrderNum.Properties.Appearance.Options.UseFont = true;
            this.txt_OrderNum.Properties.AutoHeight = false;
            this.txt_OrderNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_OrderNum.Properties.IsFloatValue = false;
            this.txt_OrderNum.Properties.Mask.EditMask = "N00";
            this.txt_OrderNum.Size = new System.Drawing.Size(98, 24);
            this.txt_OrderNum.TabIndex = 12;
            this.txt_OrderNum.UseCustomerStyle = false;
            this.txt_OrderNum.EditValueChanged += new System.EventHandler(this.txt_OrderNum_UserControlValueChanged);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_orderQuantity.Location = new System.Drawing.Point(22, 101);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(131, 27);
            this.label_orderQuantity.TabIndex = 0;
            this.label_orderQuantity.Text = "设置平仓数量:";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnUseOrderQty
            // 
            this.label_UnUseOrderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnUseOrderQty.Location = new System.Drawing.Point(24, 137);
            this.label_UnUseOrderQty.Name = "label_UnUseOrderQty";
            this.label_UnUseOrderQty.Size = new System.Drawing.Size(129, 27);
            this.label_UnUseOrderQty.TabIndex = 1;
            this.label_UnUseOrderQty.Text = "available qty to set";
            // 
            // tabPage_stopLossSet
            // 
            this.tabPage_stopLossSet.Name = "tabPage_stopLossSet";
            this.tabPage_stopLossSet.Size = new System.Drawing.Size(423, 182);
            this.tabPage_stopLossSet.Text = "止损";
            // 
            // tabPage_stopProfitSet
            // 
            this.tabPage_stopProfitSet.Name = "tabPage_stopProfitSet";
            this.tabPage_stopProfitSet.Size = new System.Drawing.Size(423, 182);
            this.tabPage_stopProfitSet.Text = "止盈";
            // 
            // tabPage_AutoAdjusment
            // 
            this.tabPage_AutoAdjusment.Name = "tabPage_AutoAdjusment";
            this.tabPage_AutoAdjusment.Size = new System.Drawing.Size(423, 182);
            this.tabPage_AutoAdjusment.Text = "追价止损";
            // 
            // FormYingSunSimpleSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 258);
            this.Controls.Add(this.tabControl_ParamSet);
            this.Controls.Add(this.panel_Top);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormYingSunSimpleSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "止盈止损设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormYingSunSimpleSet_FormClosing);
            this.Load += new System.EventHandler(this.FormYingSunSimpleSet_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_ParamSet)).EndInit();
            this.tabControl_ParamSet.ResumeLayout(false);
            this.tabPage_Ordinary.ResumeLayout(false);
            this.panel_Fill.ResumeLayout(false);
            this.panel_Fill.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel_stopProfitPrice.ResumeLayout(false);
            this.panel_stopProfitPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StopProfitPrice.Properties)).EndInit();
            this.panel_CurPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_currPrice.Properties)).EndInit();
            this.panel_stopLoss.ResumeLayout(false);
            this.panel_stopLoss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StopLossPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UnOrderNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderNum.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer component container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_Top;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_ParamSet;
        /// <summary>
        /// Removed from the tab control in the constructor.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabPage_Ordinary;
        private DevExpress.XtraTab.XtraTabPage tabPage_AutoAdjusment;
        private System.Windows.Forms.Label label_stopLossPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_StopLossPrice;
        /// <summary>
        /// Comparison sign beside the stop-loss editor, set in Load by direction.
        /// </summary>
        private System.Windows.Forms.Label lbl_BuySale1;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_StopProfitPrice;
        private System.Windows.Forms.Label label_stopProfitPrice;
        private System.Windows.Forms.Label lbl_BuySale2;
        /// <summary>
        /// Read-only latest price, refreshed by the timer.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDTextEdit txt_currPrice;
        private System.Windows.Forms.Label label_currPrice;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Submit;
        /// <summary>
        /// Read-only remaining quantity after the entered amount.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDTextEdit txt_UnOrderNum;
        /// <summary>
        /// Quantity to close; its changes recompute the remaining quantity and the projections.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_OrderNum;
        private System.Windows.Forms.Label label_UnUseOrderQty;
        private System.Windows.Forms.Label label_orderQuantity;
        /// <summary>
        /// Shared editor panel that moves into whichever tab page is selected.
        /// </summary>
        private System.Windows.Forms.Panel panel_Fill;
        private System.Windows.Forms.PictureBox pictureBox_tip;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_Name;
        private System.Windows.Forms.Label label_msg;
        private BaseLib.TelnoRio.Controls.ZDLabelControl lbl_BuySale;
        /// <summary>
        /// Opens the full editor; hidden while modifying.
        /// </summary>
        private BaseLib.TelnoRio.Controls.ZDHyperlinkLabelControl linkLbl_SetAdvanced;
        private System.Windows.Forms.Panel panel_stopProfitPrice;
        private DevExpress.XtraTab.XtraTabPage tabPage_stopLossSet;
        private DevExpress.XtraTab.XtraTabPage tabPage_stopProfitSet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_CurPrice;
        private System.Windows.Forms.Panel panel_stopLoss;
        private System.Windows.Forms.Label label_lossRatio;
        private System.Windows.Forms.Label label_loss;
        private System.Windows.Forms.Label label_profitRatio;
        private System.Windows.Forms.Label label_profit;
        /// <summary>
        /// Stop-loss projected ratio from LossProfitCal.
        /// </summary>
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Stop-loss projected money amount from LossProfitCal.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Stop-profit projected ratio from LossProfitCal.
        /// </summary>
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Stop-profit projected money amount from LossProfitCal.
        /// </summary>
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private BaseLib.TelnoRio.Controls.ZDLabelControl label_avgPrice;
    }
}
