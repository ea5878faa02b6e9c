/*
 * Shows a live order book for one selected instrument: a WPF drawing control hosted inside this
 * WinForms market form, with bid and ask levels, a scrolling list of trades and, for Hong Kong
 * stocks, broker queues. A new instrument can arrive from the base form's selection handler or
 * from a saved layout. Either way it passes through the CurrentStockInfo setter, which moves the
 * OnMarketChanged subscription to the new stock and calls SwitchStockInfo. freshFiveTenData then
 * copies the stock's string quotes into the shared fiveTenData through copyMarketDisplayToInfo and
 * pushes them to the canvas on the UI thread. Global events add single trades, whole trade lists
 * and broker lists. Load subscribes these handlers and OnFormClosed removes them; messages raised
 * by the canvas return through myFiveTenSendInfo as DummyDoc events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using WPFFiveTen;
using static CommonClassLib.CommonFunction;

namespace FenneLio.FormMarket
{
    /// <summary>
    /// Market panel built on FormMarketBaseForm. The base class supplies currentStockInfo, IsLocked
    /// and BaseForm; this class adds the order-book canvas and the event wiring around it.
    /// </summary>
    public class FormMarketMultiLevel : FormMarketBaseForm
    {
        /// <summary>
        /// Width 267 passed through ToDpiSize. Load gives the canvas the unscaled 267.0, so the two
        /// values match only at the base scale.
        /// </summary>
        public static int DefaultWidth = 267.ToDpiSize();
        /// <summary>
        /// Static, so the value is shared by every instance. Load reads it once, and only when it
        /// is true does elementHost1 get the right-click hide menu. Changing it later does not
        /// affect forms that have already loaded.
        /// </summary>
        public static bool CanHide = false;

        /// <summary>
        /// Dispose only disposes this container when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The WinForms host for the WPF canvas. InitializeComponent creates it with a null Child,
        /// and Load attaches myFiveTenCanvas.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Created when the field is initialised, so the constructor can set properties and hook
        /// events on it before the form has a handle or the host has a child.
        /// </summary>
        private WPFFiveTen.FiveTenPic myFiveTenCanvas = new WPFFiveTen.FiveTenPic();
        /// <summary>
        /// A single snapshot object that is reused for every refresh. Its key records which stock
        /// the values belong to, so freshFiveTenData can tell when the stock has changed and clear
        /// the canvas first.
        /// </summary>
        public FiveTenMarketData fiveTenData = new FiveTenMarketData();
        /// <summary>
        /// Built at runtime by initContentMenu, not by InitializeComponent.
        /// </summary>
        ToolStripMenuItem toolStripMenuItem_HideTenMarket;
        /// <summary>
        /// Created in initContentMenu during Load. Load sets its Renderer right after that call, so
        /// the menu must be built first.
        /// </summary>
        ContextMenuStrip MarketPopMenu;

        /// <summary>
        /// Sets up the canvas before the form is shown. The DrwTen value set here is only a
        /// starting value, because freshFiveTenData sets it again for each stock.
        /// </summary>
        public FormMarketMultiLevel()
        {
            // Creates elementHost1 and wires Load and SizeChanged, which must happen before the
            // canvas is set up below.
            InitializeComponent();
            #region 其他初始化
            // Initial ten-level drawing flag; freshFiveTenData replaces it once a stock is known.
            myFiveTenCanvas.DrwTen = true;
            myFiveTenCanvas.FiveUpDown = 1;

            // Routes every message raised by the canvas (fill requests, code changes, level
            // clicks, close) to myFiveTenSendInfo.
            myFiveTenCanvas.uInfoEvent += new WPFFiveTen.UserControlInfoEvent.UserControlInfoHandler(myFiveTenSendInfo);

            //给成交播报区字典赋值 
            foreach (var item in GlobalValues.dicFiveTenLabelValueData)
            {
                // Each key and value from the global label dictionary is passed to the canvas
                // through addResouce.
                myFiveTenCanvas.addResouce(item.Key, item.Value);
            }

            // Requests a WPF redraw so the canvas picks up the resources added above.
            myFiveTenCanvas.InvalidateVisual();

            // Translates the selected broker key for the tooltip. A key found in BrokerDataDic
            // shows its mapped value; an unknown key shows an empty string instead of the raw key.
            myFiveTenCanvas.OnSelectedBrokerChanged += broker =>
            {
                if (GlobalValues.BrokerDataDic.ContainsKey(broker))
                {
                    broker = GlobalValues.BrokerDataDic[broker];
                }
                else
                {
                    broker = "";
                }
                GlobalValues.ZDToolTip.Show(broker);
            };
            #endregion
        }

        /// <summary>
        /// Load runs these steps in order. It sets the background, builds the menu, attaches the
        /// canvas to the host, applies the renderer, sets the width and switch button, then
        /// subscribes to selection changes and calls the handler once, and finally subscribes to
        /// the global market events. An exception at any step is logged and the remaining steps,
        /// including the later subscriptions, are skipped.
        /// </summary>
        private void ZDMultiLevelControl_Load(object sender, EventArgs e)
        {
            try
            {
                #region 界面初始化
                Color c = GlobalValues.MarketBackColor;
                // Raises each RGB channel by one unless it is already 255, keeping alpha. For
                // example, (10, 20, 255) becomes (11, 21, 255). Because 255 is left as it is, the
                // byte cast can never wrap to 0.
                c = Color.FromArgb(c.A, (byte)(c.R == 255 ? c.R : (c.R + 1)), (byte)(c.G == 255 ? c.G : (c.G + 1)), (byte)(c.B == 255 ? c.B : (c.B + 1)));
                // Converts the adjusted System.Drawing colour to a WPF colour channel by channel,
                // because the canvas takes System.Windows.Media types.
                myFiveTenCanvas.BackBrushColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                initContentMenu();
                // From this point the WPF canvas is part of the WinForms layout; before it, the
                // host is empty.
                this.elementHost1.Child = this.myFiveTenCanvas;
                // Cast from the colour config; if the stored renderer is not a ToolStripRenderer,
                // the cast throws and the rest of Load is skipped.
                MarketPopMenu.Renderer = (ToolStripRenderer)GlobalValues.SystemColorConfig.DefaultMenuRender;
                // Only attaches the hide menu when the static CanHide switch is on; otherwise the
                // menu is built but never shown.
                if (FormMarketMultiLevel.CanHide)
                    elementHost1.ContextMenuStrip = MarketPopMenu;
                #endregion
                //红蓝盘口
                this.myFiveTenCanvas.fivePicWidth = 267.0;
                // The canvas switch button appears only when the owning base form is the default
                // layout form.
                this.myFiveTenCanvas.ShowSwitchButton = this.BaseForm.IsDefaultLayoutForm;
                #region 获取当前选择股票的信息，这里主要是想获取最新一条的委托信息和当前价格

                // Subscribes before the direct call so that a selection change arriving straight
                // after still reaches this form.
                BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                // The initial call loads whatever stock is already selected, so the form does not
                // stay empty until the next selection change.
                Handler_SelectedStockInfoChanged();
                #endregion
                // These global events keep a reference to this form through its handlers until
                // OnFormClosed removes them, so each one added here has a matching removal there.
                GlobalEvents.OnMarketInfoReceived += GlobalEvents_OnMarketInfoReceived;
                GlobalEvents.OnMarketTradeListReceived += GlobalEvents_OnMarketTradeListReceived;
                GlobalEvents.OnMarketBrokerListReceived += GlobalEvents_OnMarketBrokerListReceived;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #region 窗体关闭事件

        /// <summary>
        /// Calls the base close logic first, then removes every handler that Load added and the
        /// OnMarketChanged handler on the current stock. After that, the closed form no longer
        /// receives quotes, trades or broker lists.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                base.OnFormClosed(e);

                BaseForm.handler.SelectedStockInfoChanged -= Handler_SelectedStockInfoChanged;
                GlobalEvents.OnMarketInfoReceived -= GlobalEvents_OnMarketInfoReceived;
                GlobalEvents.OnMarketTradeListReceived -= GlobalEvents_OnMarketTradeListReceived;
                GlobalEvents.OnMarketBrokerListReceived -= GlobalEvents_OnMarketBrokerListReceived;
                // The stock may be null if nothing was ever selected; otherwise its handler was
                // added by the CurrentStockInfo setter.
                if (currentStockInfo != null)
                    currentStockInfo.OnMarketChanged -= CurrentStockInfo_OnMarketChanged;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 继承自FormMarketBaseForm的方法
        /// <summary>
        /// Writes the instrument code and trade type into the layout XML so
        /// RestoreContentInfoFromXml can reopen the same stock. With no stock, both values are
        /// null, and SetElementValue with a null value removes the element instead of writing an
        /// empty one.
        /// </summary>
        public override void GetContentInfoToXmlList(XElement contentNode)
        {
            try
            {
                // The null-conditional keeps a form with no stock from throwing here.
                contentNode.SetElementValue("Code", currentStockInfo?.code);
                contentNode.SetElementValue("TradeType", currentStockInfo?.TradeType.ToString());
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the stock saved by GetContentInfoToXmlList. The lock is lifted while
        /// CurrentStockInfo is set, because SwitchStockInfo returns early on a locked form and the
        /// canvas would never load the restored stock. The previous lock state is then put back. A
        /// missing or unknown TradeType name makes Enum.Parse throw; the exception is logged and no
        /// stock is restored.
        /// </summary>
        public override void RestoreContentInfoFromXml(XElement node)
        {
            try
            {
                var code = node.GetValue("Code");
                // When IsNull reports that the saved code is null, the current stock is kept as it
                // is.
                if (code.IsNull()) return;
                // The trade type is stored as the enum member name, so it is parsed back by name.
                var tradeType = (TradeType)Enum.Parse(typeof(TradeType), node.GetValue("TradeType"));
                // Looks up the stock object for this code and trade type. Assigning it below goes
                // through the CurrentStockInfo setter and its event rewiring.
                var stock = GlobalFunctions.GetStockInfo(code, tradeType);
                var oldIsLock = this.IsLocked;
                this.IsLocked = false;
                CurrentStockInfo = stock;
                this.IsLocked = oldIsLock;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region contentMenu
        /// <summary>
        /// Builds the single-item context menu in code. Load calls it before setting
        /// MarketPopMenu.Renderer, so the menu object exists by then.
        /// </summary>
        void initContentMenu()
        {
            try
            {
                this.MarketPopMenu = new System.Windows.Forms.ContextMenuStrip();
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 22);
                // 
                // toolStripMenuItem_HideTenMarket
                // 
                this.toolStripMenuItem_HideTenMarket = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_HideTenMarket.Name = "toolStripMenuItem_HideTenMarket";
                this.toolStripMenuItem_HideTenMarket.Size = new System.Drawing.Size(120, 22);
                // The caption is a localized text looked up by key, not a fixed string.
                this.toolStripMenuItem_HideTenMarket.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_HideTenMarket_1");
                this.toolStripMenuItem_HideTenMarket.Click += new System.EventHandler(this.toolStripMenuItem_HideTenMarket_Click);
                this.MarketPopMenu.Items.Add(this.toolStripMenuItem_HideTenMarket);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        //隐藏多档行情
        void toolStripMenuItem_HideTenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("右键菜单是否隐藏多档行情操作");
                this.BaseForm.handler.MultiLevelVisible = false;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #region 继承自FormBaseMarket的方法
        /// <summary>
        /// 换肤
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                base.changeFormSkinNo();
                #region 界面初始化
                Color c = GlobalValues.MarketBackColor;
                // The same one-step channel increase as in Load, for example (254, 0, 128) to
                // (255, 1, 129), so both paths produce the same background.
                c = Color.FromArgb(c.A, (byte)(c.R == 255 ? c.R : (c.R + 1)), (byte)(c.G == 255 ? c.G : (c.G + 1)), (byte)(c.B == 255 ? c.B : (c.B + 1)));
                myFiveTenCanvas.BackBrushColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                // Unlike Load, the host's own background is also set here, so the area around the
                // canvas follows the new skin.
                this.elementHost1.BackColor = Color.FromArgb(c.A, c.R, c.G, c.B);
                //设置多档指标颜色
                setFiveColor();
                freshFiveTenData();
                #endregion
                myFiveTenCanvas.InvalidateVisual();

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置头档颜色
        /// </summary>
        void setFiveColor()
        {
            try
            {
                #region 设置多档指标颜色
                //h档图边线颜色
                string FivestrRGB = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "XY_LINE_COLOR");
                Color c = GlobalValues.MainFontColor;
                myFiveTenCanvas.LineColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.FiveLineColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                //头档字体设置
                string FiveFontStyleArr = GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_STYLE_NEW");
                // If the font setting comes back null, Split throws and the catch skips every
                // colour assignment below it.
                string[] fonts = FiveFontStyleArr.Split(',');
                // The main font name is fixed at Tahoma, while the Five-prefixed font follows the
                // default 9-point font family from ZDFontConfig.
                string FiveFontname = "Tahoma";
                myFiveTenCanvas.FiveFontName = ZDFontConfig.FontDefault.Font9.FontFamily.Name.ToString();
                myFiveTenCanvas.FontName = FiveFontname;
                // Font sizes and row gaps are fixed numbers, not read from the style settings.
                myFiveTenCanvas.FiveTitleFontSize = (int)13;
                myFiveTenCanvas.FiveNewValueFontSize = (int)13;
                myFiveTenCanvas.FivePriceFontSize = (int)14;
                myFiveTenCanvas.FiveBuySaleFontSize = (int)14;
                myFiveTenCanvas.FiveRowGap = (int)6.0;
                //五档买价颜色;
                myFiveTenCanvas.TitleFontSize = (int)18;
                myFiveTenCanvas.NewValueFontSize = (int)14;
                myFiveTenCanvas.BuySaleFontSize = (int)14;
                myFiveTenCanvas.RowGap = (int)1;
                // The buy foreground colour is used for rising values and buy levels.
                c = GlobalValues.buyForeColor;
                myFiveTenCanvas.FiveUpColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.FiveBuyInColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.UpColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.BuyInColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                //五档卖价颜色;
                c = GlobalValues.saleForeColor;
                myFiveTenCanvas.FiveDownColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.FiveSellOutColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.DownColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.SellOutColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = GlobalValues.MainFontColor;
                myFiveTenCanvas.HeYueNameColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                // Button colours are reused for the Five-prefixed name and the title text, and the
                // button background for the title background.
                c = GlobalValues.BtnForeColor;
                myFiveTenCanvas.FiveHeYueNameColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                myFiveTenCanvas.TitleForeColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                c = GlobalValues.BtnBackColor;
                myFiveTenCanvas.TitleBackColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
                //交易时间段字体颜色
                c = GlobalValues.SystemColorConfig.TradeTimeForeColor;
                myFiveTenCanvas.TradeTimeForeColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                // Alternating row backgrounds for the broker queues, set separately for the buy
                // and sale sides.
                c = GlobalValues.SystemColorConfig.BrokerConifg.BuyOddRowBackColor;
                myFiveTenCanvas.BuyOddRowBackColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = GlobalValues.SystemColorConfig.BrokerConifg.BuyEvenRowRowBackColor;
                myFiveTenCanvas.BuyEvenRowRowBackColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = GlobalValues.SystemColorConfig.BrokerConifg.SaleOddRowBackColor;
                myFiveTenCanvas.SaleOddRowBackColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                c = GlobalValues.SystemColorConfig.BrokerConifg.SaleEvenRowRowBackColor;
                myFiveTenCanvas.SaleEvenRowRowBackColor = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

                #endregion
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Wired to SizeChanged in InitializeComponent; the host is docked to fill the form, so it
        /// resizes with it.
        /// </summary>
        private void ZDMultiLevelControl_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region 多档数据

        /// <summary>
        /// 刷新多档的绘图数据
        /// </summary>
        public void freshFiveTenData()
        {
            try
            {
                if (myFiveTenCanvas == null || !GlobalValues.IsFreshFuYingFlag)
                    return;
                StockInfo info = this.currentStockInfo;
                #region 外盘

                // Recreates the snapshot when it has been set to null; the field is public and can
                // be replaced from outside.
                if (fiveTenData == null)
                    fiveTenData = new WPFFiveTen.FiveTenMarketData();
                if (info == null)
                {
                    clearFiveTenData();
                    return;
                }
                // US stocks always use ten levels; every other stock uses ten levels only when the
                // global UseTenMarketLevel switch is on. copyMarketDisplayToInfo uses the same
                // test to decide how levels 2 to 10 are filtered.
                if (info.TradeType == TradeType.USStock || GlobalValues.UseTenMarketLevel)
                {
                    myFiveTenCanvas.DrwTen = true;
                    myFiveTenCanvas.DrwType = true;
                }
                else
                {
                    myFiveTenCanvas.DrwTen = false;
                    myFiveTenCanvas.DrwType = false;
                }

                // Inner futures, outer futures and strategy instruments are drawn with the
                // non-stock layout; every other market type uses the stock layout.
                if (info.MarketType == GlobalConstants.MarketType_FuturesInner || info.MarketType == GlobalConstants.MarketType_FuturesOut || info.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    myFiveTenCanvas.isStock = false;
                }
                else
                {
                    myFiveTenCanvas.isStock = true;
                }

                // A key different from the stored one means a new stock. Example: the snapshot
                // holds key A and the current stock has key B. clearFiveTenData resets the key to
                // empty and clears the canvas, then the key becomes B, and later refreshes for B
                // skip this block.
                if (fiveTenData.key != info.key)
                {
                    clearFiveTenData();
                    fiveTenData.key = info.key;

                }
                copyMarketDisplayToInfo(fiveTenData, info);
                // In every market type the title is the stock's name followed by its code in
                // brackets, for example name Foo and code 123 give "Foo(123)". The title, code and
                // DotLen are rewritten only when that text changes.
                if (info.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    if (myFiveTenCanvas.HeYueName != info.name + "(" + info.code + ")")
                    {
                        myFiveTenCanvas.HeYueName = info.name + "(" + info.code + ")";
                        myFiveTenCanvas.HeyueCode = info.code;
                        myFiveTenCanvas.DotLen = info.getDotLen(0);
                    }
                }
                else if (info.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    if (myFiveTenCanvas.HeYueName != info.name + "(" + info.code + ")")
                    {
                        myFiveTenCanvas.HeYueName = info.name + "(" + info.code + ")";
                        myFiveTenCanvas.HeyueCode = info.code;
                        myFiveTenCanvas.DotLen = info.getDotLen(0);
                    }
                }
                else
                {
                    if (myFiveTenCanvas.HeYueName != info.name + "(" + info.code + ")")
                    {
                        myFiveTenCanvas.HeYueName = info.name + "(" + info.code + ")";
                        myFiveTenCanvas.HeyueCode = info.code;
                        myFiveTenCanvas.DotLen = info.getDotLen(0);
                    }
                }
                // Only futures trade types pass their last trading day to the canvas; other
                // instruments leave the previous value in place.
                if (TradeType.Futures.Contains(info.TradeType))
                {
                    myFiveTenCanvas.LastTradeDate = info.FLastTradeDay;
                }
                // Refreshes can come from market event threads. Invoke runs ModifyFiveInfo on the
                // UI thread and blocks until it finishes, and is skipped once the form is
                // disposing or disposed, because invoking on a dead handle throws.
                if (this.InvokeRequired)
                {
                    if (!this.Disposing && !this.IsDisposed)
                    {
                        Invoke(new Action(() => { myFiveTenCanvas.ModifyFiveInfo(fiveTenData); }));
                    }
                }
                else
                {
                    myFiveTenCanvas.ModifyFiveInfo(fiveTenData);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除多档指标的数据
        /// </summary>
        public void clearFiveTenData()
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }
                fiveTenData.key = "";
                // Uses the same thread and disposal check as freshFiveTenData, so a clear
                // requested from a worker thread reaches the canvas on the UI thread.
                if (this.InvokeRequired)
                {
                    if (!this.Disposing && !this.IsDisposed)
                    {
                        Invoke(new Action(() => { myFiveTenCanvas.ClearFiveData(); }));
                    }
                }
                else
                {
                    myFiveTenCanvas.ClearFiveData();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 将市场中的行情复制到单档指标显示
        /// </summary>
        /// <param name="fiveDate"></param>
        /// <param name="info"></param>
        public void copyMarketDisplayToInfo(WPFFiveTen.FiveTenMarketData fiveDate, StockInfo info)
        {
            try
            {
                if (info == null) return;
                if (string.IsNullOrEmpty(info.high) || info.high == GlobalConstants.Market_Space_Char)
                    fiveDate.lastHigh = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.lastHigh = info.high;
                if (string.IsNullOrEmpty(info.currPrice) || info.currPrice == GlobalConstants.Market_Space_Char)
                    fiveDate.lastPrice = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.lastPrice = info.currPrice;
                if (string.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char)
                    fiveDate.lastOpen = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.lastOpen = info.open;
                if (string.IsNullOrEmpty(info.low) || info.low == GlobalConstants.Market_Space_Char)
                    fiveDate.lastLow = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.lastLow = info.low;
                // Assigning the field to itself leaves the earlier total in place when this update
                // carries no value.
                if (string.IsNullOrEmpty(info.totalNumber))
                    fiveDate.lastFilledNumber = fiveDate.lastFilledNumber;
                else
                    fiveDate.lastFilledNumber = info.totalNumber;
                //预计要期货界面显示这个值
                if (string.IsNullOrEmpty(info.holdNumber))
                    fiveDate.lastHoldNumber = fiveDate.lastHoldNumber;
                else
                    fiveDate.lastHoldNumber = info.holdNumber;

                // Sets the previous close. Inner and outer futures take oldTradePrice; every other
                // market type takes oldClose. When that value is empty or parses to 0, the open
                // price is used, and when the open is missing too, Market_Space_Char is shown.
                if (info.MarketType == GlobalConstants.MarketType_FuturesOut || info.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Example: oldTradePrice "0" and open "12.3" give lastOldClose "12.3";
                    // oldTradePrice "12.1" gives "12.1".
                    if (string.IsNullOrEmpty(info.oldTradePrice) || GlobalFunctions.PaseFloat(info.oldTradePrice) == 0)
                    {
                        if (string.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char)
                            fiveDate.lastOldClose = GlobalConstants.Market_Space_Char;
                        else
                            fiveDate.lastOldClose = info.open;
                    }
                    else
                    {
                        // In this branch the string is non-empty and nonzero, so only the
                        // Market_Space_Char test can still blank it.
                        if (string.IsNullOrEmpty(info.oldTradePrice) || info.oldTradePrice == GlobalConstants.Market_Space_Char)
                            fiveDate.lastOldClose = GlobalConstants.Market_Space_Char;
                        else
                            fiveDate.lastOldClose = info.oldTradePrice;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(info.oldClose) || GlobalFunctions.PaseFloat(info.oldClose) == 0)
                    {
                        if (string.IsNullOrEmpty(info.open) || info.open == GlobalConstants.Market_Space_Char)
                            fiveDate.lastOldClose = GlobalConstants.Market_Space_Char;
                        else
                            fiveDate.lastOldClose = info.open;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(info.oldClose) || info.oldClose == GlobalConstants.Market_Space_Char)
                            fiveDate.lastOldClose = GlobalConstants.Market_Space_Char;
                        else
                            fiveDate.lastOldClose = info.oldClose;
                    }
                }
                if (string.IsNullOrEmpty(info.upDown) || info.upDown == GlobalConstants.Market_Space_Char)
                    fiveDate.upDown = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.upDown = info.upDown;
                if (string.IsNullOrEmpty(info.upDownPercent) || info.upDownPercent == GlobalConstants.Market_Space_Char)
                    fiveDate.upDownPercent = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.upDownPercent = info.upDownPercent;
                if (string.IsNullOrEmpty(info.currNumber) || info.currNumber == GlobalConstants.Market_Space_Char)
                    fiveDate.lastNumber = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.lastNumber = info.currNumber;

                // Level-1 bid quantity and price are not compared with Market_Space_Char; only an
                // empty string keeps the earlier value.
                if (string.IsNullOrEmpty(info.buyNumber))
                    fiveDate.lastBuyNumber = fiveDate.lastBuyNumber;
                else
                    fiveDate.lastBuyNumber = info.buyNumber;
                if (string.IsNullOrEmpty(info.buyPrice))
                    fiveDate.lastBuyPrice = fiveDate.lastBuyPrice;
                else
                    fiveDate.lastBuyPrice = info.buyPrice;

                // In ten-level mode (US stocks or UseTenMarketLevel), levels 2 to 10 are copied
                // whenever they are present, even with a zero quantity.
                if (info.TradeType == TradeType.USStock || GlobalValues.UseTenMarketLevel)
                {
                    if (string.IsNullOrEmpty(info.buyPrice2) || info.buyPrice2 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice2 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice2 = info.buyPrice2;
                    if (string.IsNullOrEmpty(info.buyPrice3) || info.buyPrice3 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice3 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice3 = info.buyPrice3;
                    if (string.IsNullOrEmpty(info.buyPrice4) || info.buyPrice4 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice4 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice4 = info.buyPrice4;
                    if (string.IsNullOrEmpty(info.buyPrice5) || info.buyPrice5 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice5 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice5 = info.buyPrice5;

                    if (string.IsNullOrEmpty(info.buyPrice6) || info.buyPrice6 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice6 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice6 = info.buyPrice6;
                    if (string.IsNullOrEmpty(info.buyPrice7) || info.buyPrice7 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice7 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice7 = info.buyPrice7;
                    if (string.IsNullOrEmpty(info.buyPrice8) || info.buyPrice8 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice8 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice8 = info.buyPrice8;
                    if (string.IsNullOrEmpty(info.buyPrice9) || info.buyPrice9 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice9 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice9 = info.buyPrice9;
                    if (string.IsNullOrEmpty(info.buyPrice10) || info.buyPrice10 == GlobalConstants.Market_Space_Char)
                        fiveDate.BuyPrice10 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice10 = info.buyPrice10;
                }
                else
                {
                    // In five-level mode, a price whose quantity is exactly "0" is blanked. For
                    // example, buyPrice3 "10.5" with buyNumber3 "0" shows Market_Space_Char at
                    // level 3.
                    if (string.IsNullOrEmpty(info.buyPrice2) || info.buyPrice2 == GlobalConstants.Market_Space_Char || info.buyNumber2 == "0")
                        fiveDate.BuyPrice2 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice2 = info.buyPrice2;
                    if (string.IsNullOrEmpty(info.buyPrice3) || info.buyPrice3 == GlobalConstants.Market_Space_Char || info.buyNumber3 == "0")
                        fiveDate.BuyPrice3 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice3 = info.buyPrice3;
                    if (string.IsNullOrEmpty(info.buyPrice4) || info.buyPrice4 == GlobalConstants.Market_Space_Char || info.buyNumber4 == "0")
                        fiveDate.BuyPrice4 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice4 = info.buyPrice4;
                    if (string.IsNullOrEmpty(info.buyPrice5) || info.buyPrice5 == GlobalConstants.Market_Space_Char || info.buyNumber5 == "0")
                        fiveDate.BuyPrice5 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice5 = info.buyPrice5;

                    if (string.IsNullOrEmpty(info.buyPrice6) || info.buyPrice6 == GlobalConstants.Market_Space_Char || info.buyNumber6 == "0")
                        fiveDate.BuyPrice6 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice6 = info.buyPrice6;
                    if (string.IsNullOrEmpty(info.buyPrice7) || info.buyPrice7 == GlobalConstants.Market_Space_Char || info.buyNumber7 == "0")
                        fiveDate.BuyPrice7 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice7 = info.buyPrice7;
                    if (string.IsNullOrEmpty(info.buyPrice8) || info.buyPrice8 == GlobalConstants.Market_Space_Char || info.buyNumber8 == "0")
                        fiveDate.BuyPrice8 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice8 = info.buyPrice8;
                    if (string.IsNullOrEmpty(info.buyPrice9) || info.buyPrice9 == GlobalConstants.Market_Space_Char || info.buyNumber9 == "0")
                        fiveDate.BuyPrice9 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice9 = info.buyPrice9;
                    if (string.IsNullOrEmpty(info.buyPrice10) || info.buyPrice10 == GlobalConstants.Market_Space_Char || info.buyNumber10 == "0")
                        fiveDate.BuyPrice10 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.BuyPrice10 = info.buyPrice10;
                }

                // Each quantity is blanked when its own price was blanked above, so a level's
                // price and quantity are always shown or hidden together. In the example above,
                // BuyNumber3 also becomes Market_Space_Char.
                if (string.IsNullOrEmpty(info.buyNumber2) || info.buyNumber2 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice2 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber2 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber2 = info.buyNumber2;
                if (string.IsNullOrEmpty(info.buyNumber3) || info.buyNumber3 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice3 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber3 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber3 = info.buyNumber3;
                if (string.IsNullOrEmpty(info.buyNumber4) || info.buyNumber4 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice4 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber4 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber4 = info.buyNumber4;
                if (string.IsNullOrEmpty(info.buyNumber5) || info.buyNumber5 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice5 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber5 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber5 = info.buyNumber5;
                if (string.IsNullOrEmpty(info.buyNumber6) || info.buyNumber6 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice6 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber6 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber6 = info.buyNumber6;
                if (string.IsNullOrEmpty(info.buyNumber7) || info.buyNumber7 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice7 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber7 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber7 = info.buyNumber7;
                if (string.IsNullOrEmpty(info.buyNumber8) || info.buyNumber8 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice8 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber8 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber8 = info.buyNumber8;
                if (string.IsNullOrEmpty(info.buyNumber9) || info.buyNumber9 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice9 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber9 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber9 = info.buyNumber9;
                if (string.IsNullOrEmpty(info.buyNumber10) || info.buyNumber10 == GlobalConstants.Market_Space_Char || fiveDate.BuyPrice10 == GlobalConstants.Market_Space_Char)
                    fiveDate.BuyNumber10 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.BuyNumber10 = info.buyNumber10;


                // The sale side follows the same rules as the bid side: level 1 keeps its earlier
                // value on an empty string, and levels 2 to 10 use the ten-level or five-level
                // filter.
                if (string.IsNullOrEmpty(info.saleNumber))
                    fiveDate.lastSaleNumber = fiveDate.lastSaleNumber;
                else
                    fiveDate.lastSaleNumber = info.saleNumber;
                if (string.IsNullOrEmpty(info.salePrice))
                    fiveDate.lastSalePrice = fiveDate.lastSalePrice;
                else
                    fiveDate.lastSalePrice = info.salePrice;


                if (info.TradeType == TradeType.USStock || GlobalValues.UseTenMarketLevel)
                {
                    if (string.IsNullOrEmpty(info.salePrice2) || info.salePrice2 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice2 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice2 = info.salePrice2;
                    if (string.IsNullOrEmpty(info.salePrice3) || info.salePrice3 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice3 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice3 = info.salePrice3;
                    if (string.IsNullOrEmpty(info.salePrice4) || info.salePrice4 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice4 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice4 = info.salePrice4;
                    if (string.IsNullOrEmpty(info.salePrice5) || info.salePrice5 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice5 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice5 = info.salePrice5;

                    if (string.IsNullOrEmpty(info.salePrice6) || info.salePrice6 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice6 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice6 = info.salePrice6;
                    if (string.IsNullOrEmpty(info.salePrice7) || info.salePrice7 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice7 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice7 = info.salePrice7;
                    if (string.IsNullOrEmpty(info.salePrice8) || info.salePrice8 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice8 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice8 = info.salePrice8;
                    if (string.IsNullOrEmpty(info.salePrice9) || info.salePrice9 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice9 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice9 = info.salePrice9;
                    if (string.IsNullOrEmpty(info.salePrice10) || info.salePrice10 == GlobalConstants.Market_Space_Char)
                        fiveDate.SalePrice10 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice10 = info.salePrice10;

                }
                else
                {
                    if (string.IsNullOrEmpty(info.salePrice2) || info.salePrice2 == GlobalConstants.Market_Space_Char || info.saleNumber2 == "0")
                        fiveDate.SalePrice2 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice2 = info.salePrice2;
                    if (string.IsNullOrEmpty(info.salePrice3) || info.salePrice3 == GlobalConstants.Market_Space_Char || info.saleNumber3 == "0")
                        fiveDate.SalePrice3 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice3 = info.salePrice3;
                    if (string.IsNullOrEmpty(info.salePrice4) || info.salePrice4 == GlobalConstants.Market_Space_Char || info.saleNumber4 == "0")
                        fiveDate.SalePrice4 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice4 = info.salePrice4;
                    if (string.IsNullOrEmpty(info.salePrice5) || info.salePrice5 == GlobalConstants.Market_Space_Char || info.saleNumber5 == "0")
                        fiveDate.SalePrice5 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice5 = info.salePrice5;

                    if (string.IsNullOrEmpty(info.salePrice6) || info.salePrice6 == GlobalConstants.Market_Space_Char || info.saleNumber6 == "0")
                        fiveDate.SalePrice6 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice6 = info.salePrice6;
                    if (string.IsNullOrEmpty(info.salePrice7) || info.salePrice7 == GlobalConstants.Market_Space_Char || info.saleNumber7 == "0")
                        fiveDate.SalePrice7 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice7 = info.salePrice7;
                    if (string.IsNullOrEmpty(info.salePrice8) || info.salePrice8 == GlobalConstants.Market_Space_Char || info.saleNumber8 == "0")
                        fiveDate.SalePrice8 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice8 = info.salePrice8;
                    if (string.IsNullOrEmpty(info.salePrice9) || info.salePrice9 == GlobalConstants.Market_Space_Char || info.saleNumber9 == "0")
                        fiveDate.SalePrice9 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice9 = info.salePrice9;
                    if (string.IsNullOrEmpty(info.salePrice10) || info.salePrice10 == GlobalConstants.Market_Space_Char || info.saleNumber10 == "0")
                        fiveDate.SalePrice10 = GlobalConstants.Market_Space_Char;
                    else
                        fiveDate.SalePrice10 = info.salePrice10;
                }
                // The same pairing as on the bid side: a blanked sale price also blanks its
                // quantity.
                if (string.IsNullOrEmpty(info.saleNumber2) || info.saleNumber2 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice2 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber2 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber2 = info.saleNumber2;
                if (string.IsNullOrEmpty(info.saleNumber3) || info.saleNumber3 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice3 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber3 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber3 = info.saleNumber3;
                if (string.IsNullOrEmpty(info.saleNumber4) || info.saleNumber4 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice4 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber4 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber4 = info.saleNumber4;
                if (string.IsNullOrEmpty(info.saleNumber5) || info.saleNumber5 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice5 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber5 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber5 = info.saleNumber5;

                if (string.IsNullOrEmpty(info.saleNumber6) || info.saleNumber6 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice6 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber6 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber6 = info.saleNumber6;
                if (string.IsNullOrEmpty(info.saleNumber7) || info.saleNumber7 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice7 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber7 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber7 = info.saleNumber7;
                if (string.IsNullOrEmpty(info.saleNumber8) || info.saleNumber8 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice8 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber8 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber8 = info.saleNumber8;
                if (string.IsNullOrEmpty(info.saleNumber9) || info.saleNumber9 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice9 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber9 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber9 = info.saleNumber9;
                if (string.IsNullOrEmpty(info.saleNumber10) || info.saleNumber10 == GlobalConstants.Market_Space_Char || fiveDate.SalePrice10 == GlobalConstants.Market_Space_Char)
                    fiveDate.SaleNumber10 = GlobalConstants.Market_Space_Char;
                else
                    fiveDate.SaleNumber10 = info.saleNumber10;

                // The hidden bid and ask fields are passed through TrimValue with no
                // Market_Space_Char handling.
                fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(info.hideBuyNumber);
                fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(info.hideBuyPrice);
                fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(info.hideSaleNumber);
                fiveDate.hideSalePrice = GlobalFunctions.TrimValue(info.hideSalePrice);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns one incoming trade tick into a row on the canvas's trade list. Ticks are dropped
        /// when the global refresh flag is off, for Hong Kong product type "8", for stocks whose
        /// displayFlag is false, and for message types other than a trade. Ticks with a zero price
        /// or zero volume, or with a badly formed time, are logged and dropped. A row is added only
        /// when the stock matches this form's current stock.
        /// </summary>
        public void addTradeData(StockInfo stock, CommonClassLib.MarketInfo info)
        {
            try
            {
                if (stock == null || info == null)
                    return;
                // && binds tighter than ||, so this reads: refresh flag off, or (Hong Kong market
                // and product type "8"), or displayFlag false.
                if (!GlobalValues.IsFreshFuYingFlag || stock.MarketType == GlobalConstants.MarketType_StockHK && stock.productType == "8" || !stock.displayFlag)
                    return;

                if (MarketTypeConst.TRADE.Equals(info.type) || "Y" == info.type)    //成交
                {
                    // StringToDecimal comes from the static import of CommonFunction; either value
                    // being 0 rejects the tick.
                    if (StringToDecimal(info.currPrice) == 0 || StringToDecimal(info.currNumber) == 0)//成交价和成交量为0跳过
                    {
                        GlobalFunctions.logOperation("》》》收到成交价和成交量为0的垃圾成交数据：" + info.MyToString());
                        return;
                    }
                    WPFFiveTen.TradeData trade = new WPFFiveTen.TradeData();
                    // A time longer than 19 characters is cut at its last colon and then from
                    // index 11. For example, "yyyy-MM-dd HH:mm:ss:fff" gives "HH:mm:ss". A string
                    // with no colon after index 11 throws in Substring, and the exception is
                    // logged.
                    if (info.time != null && info.time.Length > 19)
                    {
                        trade.timeValue = info.time.Substring(0, info.time.LastIndexOf(":")).Substring(11);
                    }
                    else if (info.time != null && info.time.Length == 19)
                    {
                        // A 19-character time of the form "yyyy-MM-dd HH:mm:ss" keeps "HH:mm:ss"
                        // from index 11.
                        trade.timeValue = info.time.Substring(11);
                    }
                    else
                    {
                        GlobalFunctions.logOperation("》》》收到时间数据不对的垃圾成交数据：" + info.MyToString());
                        return;
                    }
                    trade.priceValue = info.currPrice;
                    // The displayed volume is formatted for the stock by
                    // FormatStockCNMarketQuantity, not copied as it arrives.
                    trade.numValue = GlobalFunctions.FormatStockCNMarketQuantity(stock, info.currNumber);
                    trade.typeValue = info.tradeFlag;
                    // Trades for any stock other than the form's current one are built and then
                    // discarded.
                    if (fiveTenData != null && stock.IsEquals(currentStockInfo))
                    {
                        if (stock.MarketType != GlobalConstants.MarketType_StockHK || stock.productType != "8")
                        {
                            myFiveTenCanvas.AddTradeData(trade);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 多档指标接口事件
        /// <summary>
        /// 多档成交区来的消息
        /// </summary>
        /// <param name="u"></param>
        /// <param name="e"></param>
        void myFiveTenSendInfo(System.Windows.Controls.UserControl u, UserControlInfoEvent e)
        {
            try
            {
                string ss = e.EventArg;
                // A null EventArg throws here and is only logged.
                if (ss.StartsWith("FillOrder"))
                {
                    BaseLib.InfoData pinfo = new BaseLib.InfoData();
                    pinfo.Info = ss;
                    pinfo.InfoType = EventType.EVENT_ORDER_FILL;
                    DummyDoc.TriggerEvent(myFiveTenCanvas, new InfoEvent(pinfo));
                }
                else if (ss.StartsWith("ChangeCode"))
                {
                    string[] list = ss.Split('@');
                    if (list.Length == 3 && !string.IsNullOrEmpty(list[2]))
                    {
                        string qiqiName = list[1];
                        //定位策略
                        DummyDoc.TriggerEvent(this, FormMarketTradeFundEvent.TriggerQiQiCom, qiqiName);
                    }
                }
                else if (ss.IndexOf('@') != -1)
                {
                    #region 多档买卖盘内容
                    BaseLib.InfoData pinfo = new BaseLib.InfoData();
                    pinfo.InfoType = EventType.LanmevelBuySaleIconClicked;
                    int ipos = ss.IndexOf('@');
                    pinfo.Info = ss.Substring(ipos + 1);
                    DummyDoc.TriggerEvent(myFiveTenCanvas, new InfoEvent(pinfo));
                    #endregion

                    return;
                }
                else
                {
                    // Non-numeric text makes int.Parse throw; the exception is logged and nothing
                    // else happens.
                    int index = int.Parse(e.EventArg);
                    if (index == 1)   //关闭窗口
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region handle GlobalEvents、BaseForm、StockInfo and other events

        /// <summary>
        /// 接受当前选中股票改变的信息
        /// </summary>
        void Handler_SelectedStockInfoChanged()
        {
            try
            {
                if (IsLocked)
                {
                    return;
                }
                this.CurrentStockInfo = BaseForm.handler.CurrSelectedStockInfo;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 其它窗口选择一个行情信息后同步到当前窗口
        /// </summary>
        /// <param name="stock"></param>
        void SwitchStockInfo(StockInfo stock)
        {
            try
            {
                GlobalFunctions.logOperation("同步行情selectStockByStockInfo！");
                if (myFiveTenCanvas == null)
                {
                    return;
                }
                if (IsLocked)
                    return;
                // Only has an effect when SwitchStockInfo is called directly with a stock other
                // than the current one.
                CurrentStockInfo = stock;
                // Overwrites the global trading-session list with this stock's sessions, so other
                // readers of GlobalValues.TradeTimeStringList see this form's stock.
                GlobalValues.TradeTimeStringList = GlobalFunctions.GetTradeTimeString(currentStockInfo);
                myFiveTenCanvas.TradeTimeStringList = GlobalValues.TradeTimeStringList;
                // Broker queues are shown according to the globally selected stock being a Hong
                // Kong stock, not according to this form's own stock.
                myFiveTenCanvas.IsShowBroker = GlobalValues.currSelectedStockInfo != null && GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK;
                // Empties both broker queues so the previous stock's brokers are not drawn until a
                // new broker list arrives.
                myFiveTenCanvas.BuyBrokerList.Clear();
                myFiveTenCanvas.SaleBrokerList.Clear();
                freshFiveTenData();
                if (currentStockInfo == null) { return; }
                // Requests the filled-trade history only when the code differs from the last code
                // requested by any form. Because the comparison uses the shared global and the
                // code alone, a second form switching to the same code sends no new request.
                if (GlobalValues.oldRequestMarketFilledInfoContractCode != currentStockInfo.code)
                {
                    GlobalValues.oldRequestMarketFilledInfoContractCode = currentStockInfo.code;
                    DummyDoc.TriggerEvent(this, FormMarketBeltEvent.TriggerRequestMarketFilledInfo, null);//请求市场的成交历史信息
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 当前设置的行情
        /// </summary>
        public override StockInfo CurrentStockInfo
        {
            get { return currentStockInfo; }
            set
            {
                if (currentStockInfo == value) return;
                if (currentStockInfo != null)
                    currentStockInfo.OnMarketChanged -= CurrentStockInfo_OnMarketChanged;
                currentStockInfo = value;
                if (currentStockInfo != null)
                    currentStockInfo.OnMarketChanged += CurrentStockInfo_OnMarketChanged;
                SwitchStockInfo(value);
            }
        }

        /// <summary>
        /// Refreshes the book when the subscribed stock reports a change; the IsEquals check
        /// ignores a sender that is not a StockInfo or is no longer the current stock.
        /// </summary>
        void CurrentStockInfo_OnMarketChanged(object sender, EventArgs e)
        {
            try
            {
                StockInfo info = sender as StockInfo;
                if (info == null)
                    return;
                if (info.IsEquals(currentStockInfo))
                {
                    this.freshFiveTenData();
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 收到刷新市场的通知 这个最基本的刷新
        /// </summary>
        void GlobalEvents_OnRefreshMarketMultiLevel()
        {
            try
            {
                if (currentStockInfo != null)
                {
                    #region 外盘
                    if (!myFiveTenCanvas.needDrawFlag)
                    {
                        return;
                    }
                    freshFiveTenData();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理行情数据到达事件
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="info"></param>
        void GlobalEvents_OnMarketInfoReceived(StockInfo stock, MarketInfo info)
        {
            try
            {
                StockInfo info2 = BaseForm.handler.CurrSelectedStockInfo;
                if (stock == null || info2 == null)
                    return;
                if (!stock.IsEquals(info2))
                    return;
                addTradeData(stock, info);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Replaces the whole trade list when a full list arrives for this form's stock, then runs
        /// the conditional refresh.
        /// </summary>
        void GlobalEvents_OnMarketTradeListReceived(StockInfo stock, List<WPFFiveTen.TradeData> info)
        {
            try
            {
                if (currentStockInfo == null || stock == null)
                    return;
                if (!(currentStockInfo.IsEquals(stock)))
                    return;
                myFiveTenCanvas.initTradeData(info);
                GlobalEvents_OnRefreshMarketMultiLevel();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///  港股 经纪席位数据
        /// </summary>
        /// <param name="info"></param>
        void GlobalEvents_OnMarketBrokerListReceived(BrokerMarketDataInfo info)
        {
            try
            {
                if (info == null)
                    return;

                if (info.buySale == "1")
                {
                    myFiveTenCanvas.BuyBrokerList = info.BrokerList;
                    myFiveTenCanvas.needDrawFlag = true;
                }
                else if (info.buySale == "2")
                {
                    myFiveTenCanvas.SaleBrokerList = info.BrokerList;
                    myFiveTenCanvas.needDrawFlag = true;
                }

                GlobalEvents_OnRefreshMarketMultiLevel();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 界面布局

        /// <summary>
        /// Disposes the components container when disposing managed resources, then lets the base
        /// class release the rest.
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
        /// Creates the host docked to fill the form at the default 316 by 474 size, sets the form's
        /// font and icon, fixes the width with WidthVariable false, and wires Load and SizeChanged.
        /// The canvas is attached later in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarketMultiLevel));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.Color.Transparent;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(316, 474);
            this.elementHost1.TabIndex = 2;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // FormMarketMultiLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 474);
            this.Controls.Add(this.elementHost1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMarketMultiLevel";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.WidthVariable = false;
            this.Load += new System.EventHandler(this.ZDMultiLevelControl_Load);
            this.SizeChanged += new System.EventHandler(this.ZDMultiLevelControl_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
