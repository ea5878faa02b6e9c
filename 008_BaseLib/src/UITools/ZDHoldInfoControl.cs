/*
 * Builds a side panel that lists open positions from several futures and stock position lists and
 * lets the user hide it or add every listed contract to a custom watch tab. RstDataSource refills
 * one static DataSource shared by every instance, then has each registered instance redraw through
 * RstHoldLst. RstHoldLst either rebuilds all rows (RstRow) or matches existing rows to entries by
 * a name built from code and side (UpdateRow), then sizes the content panel and scroll bar
 * (RstScroll). The static IsBusy flag stops a refresh while a resize, redraw or bulk add is in
 * progress. The static IsShow and CtrlWidth values are pushed to every live instance through
 * InstanceLst.
 */
using BaseLib.Bean;
using BaseLib.ZDScrollBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.UITools
{
    public class ZDHoldInfoControl : UserControl
    {
        #region 变量

        /// <summary>
        /// Fixed pixel height of one row, used for row height, content panel height (rows × 44),
        /// the mouse-wheel step and the visible row count; for example 12 rows give a 528 px
        /// content panel.
        /// </summary>
        private int DisplayRowHeight = 44;
        public Color NameColor = Color.Black;
        public Font WordFont = new Font("微软雅黑", 10);
        /// <summary>
        /// Backing value for CtrlWidth, shared by all instances.
        /// </summary>
        private static int ctrlWidth = 300;
        /// <summary>
        /// Backing value for IsShow, shared by all instances; starts false, so RstDataSource does
        /// nothing until something sets IsShow to true.
        /// </summary>
        private static bool isShow = false;
        /// <summary>
        /// Static guard shared by all instances: RstDataSource and RstHoldLst return at once while
        /// it is true, and resize, redraw and the bulk add set it for their duration.
        /// </summary>
        public static bool IsBusy = false;
        /// <summary>
        /// Single list shared by all instances; RstDataSource clears and refills it, and every
        /// instance draws its rows from it.
        /// </summary>
        public static BindingList<HoldInfoDto> DataSource = new BindingList<HoldInfoDto>();
        /// <summary>
        /// Registry of live instances, filled by the constructor and trimmed on Disposed, so the
        /// static setters only reach controls that still exist.
        /// </summary>
        public static List<ZDHoldInfoControl> InstanceLst = new List<ZDHoldInfoControl>();
        #endregion

         #region 外部属性
        /// <summary>
        /// The setter resizes the parent of every registered instance, not the controls themselves;
        /// OnSizeChanged feeds it this control's new width.
        /// </summary>
        public static int CtrlWidth
        {
            get { return ZDHoldInfoControl.ctrlWidth; }
            set
            {
                ZDHoldInfoControl.ctrlWidth = value;
                foreach (ZDHoldInfoControl ctrl in ZDHoldInfoControl.InstanceLst)
                {
                    if (ctrl.Parent != null)
                    {
                        ctrl.Parent.Width = value;
                    }
                }
            }
        }

        /// <summary>
        /// The hint dialog can appear only when the value changes to false, but StatusChanged is
        /// raised for every instance on every assignment, even when the value is unchanged.
        /// </summary>
        public static bool IsShow
        {
            get { return ZDHoldInfoControl.isShow; }
            set
            {
                if (ZDHoldInfoControl.isShow != value)
                {
                    ZDHoldInfoControl.isShow = value;
                    // The hint applies only when hiding and CanUseHoldTotal is on; a stored "1"
                    // under the key means the user asked not to see it again.
                    if (!ZDHoldInfoControl.isShow && GlobalValues.CanUseHoldTotal)
                    {
                        string key = "";
                        string tip = "";
                        key = "Common_PromptWhenHoldInfoHiden";
                        tip = GlobalFunctions.getTxtByKey("Msg_Content_100731");
                       if(GlobalFunctions.getIniValueFromDic("common", key, GlobalValues.SelfParamSetConfig) != "1" &&GlobalValues.CanUseHoldTotal)
                        {
                            string title = GlobalFunctions.getTxtByKey("Msg_Title_200000");
                            string showtext = GlobalFunctions.getTxtByKey("tableLayoutPanel_Msg_checkBox_nitice_msg_flag");
                            DialogResultEx dResult = MessageBoxEx.Show(title, tip, showtext, true, false, 80);
                            // The "don't show again" flag is saved only when the dialog returns OK
                            // with its checkbox ticked.
                            if (dResult.DialogResult == DialogResult.OK && dResult.Checked)
                            {
                                GlobalFunctions.updateDictionaryValue("common", key, "1", GlobalValues.SelfParamSetConfig, true);
                            }
                        }
                    }
                }
                // Each instance is its own sender here, so a subscriber can tell which panel was
                // notified.
                foreach (ZDHoldInfoControl ctrl in ZDHoldInfoControl.InstanceLst)
                {
                    if (ctrl.StatusChanged != null)
                    {
                        ctrl.StatusChanged.Invoke(ctrl, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Assigning this field in SetHoldInfoHander replaces any earlier handler, so at most the
        /// last one set is kept; btnAddToSelfMarket_Click calls it for each contract it adds.
        /// </summary>
        public static event InfoEvent.InfoEventHander eventInfoHandler = null;

         #endregion

        #region 外部方法

        //套接外部事件
        public static void SetHoldInfoHander(InfoEvent.InfoEventHander handler)
        {
            // The same handler is handed on to the row class so rows raise their events through it
            // too.
            eventInfoHandler = handler;
            ZDHoldInfoRow.SetHoldInfoHander(handler);
        }

        /// <summary>
        /// 修改数据源
        /// </summary>
        public static void RstDataSource()
        {
            // While busy or hidden the list is left as it was, so a hidden panel keeps stale
            // entries until it is shown and refreshed.
            if (ZDHoldInfoControl.IsBusy || !ZDHoldInfoControl.IsShow)
            {
                return;
            }
            // Clearing first means entries whose contract can no longer be looked up simply
            // disappear on this pass.
            ZDHoldInfoControl.DataSource.Clear();
            HoldInfoDto dto = null;
            StockInfo stock = null;
            // Each record here becomes one entry; the side decides whether the count comes from
            // the buy or the sale field.
            if (GlobalValues.ChiCangDataList != null && GlobalValues.ChiCangDataList.Count > 0)
            {
                //国内外盘
                foreach (ChiCangInfo info in GlobalValues.ChiCangDataList)
                {
                    dto = new HoldInfoDto();
                    dto.ContractNm = info.name;
                    dto.Code = info.code;
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        dto.HoldCount = info.totalHoldBuyNumber;
                    }
                    else
                    {
                        // Sale counts are stored negated, so "3" becomes "-3"; the field must hold
                        // an integer string or int.Parse throws.
                        dto.HoldCount = (0 - int.Parse(info.totalHoldSaleNumber)).ToString();
                    }
                    dto.AvgPrice = info.openPrice;
                    dto.NewPrice = info.currPrice;
                    dto.FloatProfit = info.fuying;
                    // Only records whose code resolves to a StockInfo are added, which also
                    // supplies the previous price and the market type.
                    stock = GlobalFunctions.getStockInfoFutures(dto.Code);
                    if (stock != null)
                    {
                        dto.TargetPrice = stock.oldTradePrice;
                        dto.Market = stock.MarketType;
                        ZDHoldInfoControl.DataSource.Add(dto);
                    }
                }
            }
            //国内内盘
            AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataListIne);
            AddFutureInnerLstToDataSource(GlobalValues.ChiCangDataCNList);
            //港股、美股
            AddStockLstToDataSource(TradeDataManager.StockHKEX.ChiCangDataList);
            AddStockLstToDataSource(TradeDataManager.StockNASD.ChiCangDataList);
            AddStockLstToDataSource(TradeDataManager.StockKRX.ChiCangDataList);
            // Redraw is incremental (isClear false), so existing rows are reused by name where
            // possible.
            foreach (ZDHoldInfoControl ctrl in ZDHoldInfoControl.InstanceLst)
            { ctrl.RstHoldLst(false); }
        }
        //添加港股美股到datasource
        private static void AddStockLstToDataSource(BindingList<BaseLib.Bean.HoldInfoDispStockHK> lst)
        {
            // A null or empty list adds nothing.
            if (lst != null && lst.Count > 0)
            {
                StockInfo stock = null;
                HoldInfoDto dto = null;
                foreach (BaseLib.Bean.HoldInfoDispStockHK info in lst)
                {
                    dto = new HoldInfoDto();
                    dto.ContractNm = info.FCommodityName;
                    dto.Code = info.FCommodityNo;
                    // Stock holdings keep their count unsigned, which is why GetNameByItem does
                    // not look at the sign for stock markets.
                    dto.HoldCount = info.FHoldVol;
                    dto.AvgPrice = info.FHoldPrice;
                    dto.NewPrice = info.currPrice;
                    dto.FloatProfit = info.preFuYing.ToString();
                    stock = GlobalFunctions.getStockInfoStockHK(dto.Code);
                    if (stock != null)
                    {
                        // Stocks take oldClose as TargetPrice, while futures entries take
                        // oldTradePrice.
                        dto.TargetPrice = stock.oldClose;
                        dto.Market = stock.MarketType;
                        ZDHoldInfoControl.DataSource.Add(dto);
                    }
                }
            }
        }
        /// <summary>
        /// 添加内盘数据到datasource
        /// </summary>
        /// <param name="lst"></param>
        private static void AddFutureInnerLstToDataSource(BindingList<HoldInfoInner> lst)
        {
            if (lst != null && lst.Count > 0)
            {
                StockInfo stock = null;
                HoldInfoDto dto = null;
                foreach (HoldInfoInner info in lst)
                {
                    // The inner lookup table is tried first, and the general futures table only
                    // when the code is not found there.
                    stock = GlobalFunctions.getStockInfoFuturesInner(info.code);
                    if (stock == null)
                    {
                        stock = GlobalFunctions.getStockInfoFutures(info.code);
                    }
                    //有买单
                    if (info.totalHoldBuyNumber > 0)
                    {
                        dto = new HoldInfoDto();
                        dto.ContractNm = info.name;
                        dto.Code = info.code;
                        dto.AvgPrice = info.totalHoldBuyAdvPrice;
                        dto.HoldCount = info.totalHoldBuyNumber.ToString();
                        dto.FloatProfit = info.holdProfitMarketBuy.ToString();

                        dto.NewPrice = info.currPrice;
                        // With no StockInfo found, neither side of this record is added.
                        if (stock != null)
                        {
                            dto.TargetPrice = stock.oldTradePrice;
                            dto.Market = stock.MarketType;
                            ZDHoldInfoControl.DataSource.Add(dto);
                        }
                    }
                    //有卖单
                    if (info.totalHoldSaleNumber > 0)
                    {
                        dto = new HoldInfoDto();
                        dto.ContractNm = info.name;
                        dto.Code = info.code;
                        dto.AvgPrice = info.totalHoldSaleAdvPrice;
                        // Short side is negated so its row name ends with "-" and it does not
                        // collide with the long side of the same code.
                        dto.HoldCount = (0 - info.totalHoldSaleNumber).ToString();
                        dto.FloatProfit = info.holdProfitMarketSale.ToString();
                        dto.NewPrice = info.currPrice;
                        if (stock != null)
                        {
                            dto.TargetPrice = stock.oldTradePrice;
                            dto.Market = stock.MarketType;
                            ZDHoldInfoControl.DataSource.Add(dto);
                        }
                    }
                }
            }
        }

        #endregion

        #region 内部事件

        /// <summary>
        /// 状态改变
        /// </summary>
        public event EventHandler StatusChanged;

        #endregion

        #region 内部方法
        /// <summary>
        /// The visible row count is taken from the designer height (365 / 44 gives 8) and
        /// recomputed in InitialCtrlLayout; the instance then registers itself so the static
        /// members can reach it.
        /// </summary>
        public ZDHoldInfoControl()
        {
            InitializeComponent();
            this.maxDisplayRowCnt = this.pnlHoldInfoLst.Height / DisplayRowHeight;
            ZDHoldInfoControl.InstanceLst.Add(this);
            // Unregistering on Disposed keeps static updates from touching a disposed control.
            this.Disposed += (s, e) => ZDHoldInfoControl.InstanceLst.Remove(this);
        }

        /// <summary>
        /// Layout is redone after loading because the button positions depend on the final panel
        /// width.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.InitialCtrlLayout();
            GlobalValues.ZDToolTip.SetDescribe(this.btnHiden, "panel_tip_lbl_tip_clickClose", true);
        }

        /// <summary>
        /// A redraw is done only when the control becomes visible while parented and inside a form;
        /// a hidden panel is not refreshed by this path.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && this.Parent != null)
            {
                Form form = this.FindForm();
                if (form != null)
                {
                    this.RstHoldLst(false);
                }
            }
        }

        /// <summary>
        /// IsBusy stays set through layout and scroll recalculation so a refresh started meanwhile
        /// returns early; the new width is then pushed to every instance's parent via CtrlWidth.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            ZDHoldInfoControl.IsBusy = true;
            base.OnSizeChanged(e);
            this.InitialCtrlLayout();
            this.RstScroll();
            ZDHoldInfoControl.CtrlWidth = this.Width;
            ZDHoldInfoControl.IsBusy = false;
        }
        #region 事件处理
        /// <summary>
        /// 滚轮滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            //滚动条可见时才会有效
            if (this.VScrollBar.Visible)
            {
                // Each wheel notch moves exactly one row (44 px) whatever the size of Delta, and
                // the result is clamped; for example Value 20 with Maximum 100 scrolled up gives
                // -24, clamped to 0.
                int value = this.VScrollBar.Value;
                if (e.Delta < 0)//  滚动条下拉
                {
                    value += this.DisplayRowHeight;
                }
                else if (e.Delta > 0)
                {
                    value -= this.DisplayRowHeight;
                }

                if (value < this.VScrollBar.Minimum)
                {
                    value = this.VScrollBar.Minimum;
                }
                else if (value > this.VScrollBar.Maximum)
                {
                    value = this.VScrollBar.Maximum;
                }

                // The position is applied through Invoke on the control's own thread.
                this.Invoke(new Action(
                    () =>
                    {
                        VScrollBar.SetPosByVal(value);
                    }));
            }
        }

        /// <summary>
        /// 收回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHiden_Click(object sender, EventArgs e)
        {
            // Setting IsShow to true-to-false already raises StatusChanged on every instance, so
            // this instance's subscribers are notified again here, this time with the button as
            // sender.
            ZDHoldInfoControl.IsShow = false;
            if (this.StatusChanged != null)
            {
                this.StatusChanged.Invoke(sender, e);
            }
        }
        /// <summary>
        /// 添加全部持仓合约到自选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddToSelfMarket_Click(object sender, EventArgs e)
        {
            // The title label's text is used as the custom tab name; the tab is added to the saved
            // tab list only if it is not there yet.
            ZDHoldInfoControl.IsBusy = true;
            String tabName = this.lblTitle.Text;
            List<String> tabNameList = GlobalFunctions.getSelfDefineTabNameList();
            if(!tabNameList.Contains(tabName))
            {
                tabNameList.Add(tabName);
                GlobalFunctions.saveFileContent_UTF8(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.ListSelfDefineTab), tabNameList);
            }
            foreach (HoldInfoDto dto in ZDHoldInfoControl.DataSource)
            {
                StockInfo stock = null;
                // The lookup table is picked by market; entries whose market matches none of these
                // branches are skipped.
                if (dto.Market == GlobalConstants.MarketType_FuturesOut)
                {
                    stock = GlobalFunctions.getStockInfoFutures(dto.Code);
                }
                else if (dto.Market == GlobalConstants.MarketType_FuturesInner)
                {
                    stock = GlobalFunctions.getStockInfoFuturesInner(dto.Code);
                }
                else if (dto.Market == GlobalConstants.MarketType_StockHK || dto.Market == GlobalConstants.MarketType_StockAM || dto.Market == GlobalConstants.MarketType_KRX)
                {
                    stock = GlobalFunctions.getStockInfoStockHK(dto.Code);
                }
                if (stock != null)
                {
                    InfoData info = new InfoData();
                    info.InfoType = 1156;
                    // eventInfoHandler must already be set through SetHoldInfoHander, since it is
                    // invoked without a null check once per contract added.
                    eventInfoHandler.Invoke(this, new InfoEvent(info));
                    GlobalFunctions.addSelftDefine(tabName, stock,false);
                }
            }
            // The confirmation is shown once after the whole list is processed, and IsBusy is
            // cleared only after it is closed.
            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100734"));
            ZDHoldInfoControl.IsBusy = false;
        }

        #endregion

        #region 滚动条事件
        /// <summary>
        /// 滚动条改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VScroll_ValueChanged(object sender, EventArgs e)
        {
            // The content panel is not docked, so scrolling just shifts it up by the scroll value;
            // Value 100 gives Top -100.
            pnlHoldInfoDto.Top = 0 - VScrollBar.Value;
        }
        private void VScroll_UpBtnClick(object sender, System.EventArgs e)
        {
            // An up click moves one LargeChange and stops at Minimum.
            int value = VScrollBar.Value - VScrollBar.LargeChange;
            if (value >= VScrollBar.Minimum)
            {
                VScrollBar.Value = value;
            }
            else
            {
                VScrollBar.Value = VScrollBar.Minimum;
            }
        }
        private void VScroll_DownBtnClick(object sender, System.EventArgs e)
        {
            // A down click moves one LargeChange and stops at Maximum.
            int value = VScrollBar.Value + VScrollBar.LargeChange;
            if (value <= VScrollBar.Maximum)
            {
                VScrollBar.Value = value;
            }
            else
            {
                VScrollBar.Value = VScrollBar.Maximum;
            }
        }

        #endregion

        #region 重设颜色
        /// <summary>
        /// Passing true to RstHoldLst forces a full rebuild, so every row is recreated with the new
        /// colors from SetRowColor.
        /// </summary>
        public void RstColor()
        { 
            GlobalFunctions.ChangeControlColor(pnlHead);
            this.RstHoldLst(true);
            lblTitle.Image = GlobalValues.HoldInfoIco;
            lblTitle.ForeColor= GlobalValues.BtnForeColor;
            VScrollBar.ChannelColor = GlobalValues.MarketBackColor;
            VScrollBar.BtnBackColor = GlobalValues.MarketBackColor;
            VScrollBar.BtnDragColor = GlobalValues.BtnDragColor;
            VScrollBar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
            VScrollBar.BtnForeColor = GlobalValues.DataGridGridColor;
            pnlSplitter.BackColor = GlobalValues.DataGridGridColor;
        }

        #endregion

        #region 初始化布局
        /// <summary>
        /// Buttons are right-aligned in the header: with a 297 px panel the 24 px hide button sits
        /// at 271 and the 100 px add button at 297 - 24 - 100 - 4 = 169.
        /// </summary>
        private void InitialCtrlLayout()
        {
            this.maxDisplayRowCnt = this.pnlHoldInfoLst.Height / DisplayRowHeight;
            this.lblTitle.Left = 0;
            this.lblTitle.Top = 0;
            this.btnHiden.Left = this.pnlHoldInfo.Width - btnHiden.Width - 2;
            this.btnAddToSelfMarket.Left = this.pnlHoldInfo.Width - btnHiden.Width - btnAddToSelfMarket.Width - 4;
            this.pnlHead.Height = 30;
        }
        #endregion
        #region 设置HoldInfoDto的相关更新逻辑

        /// <summary>
        /// 重绘持仓信息
        /// </summary>
        /// <param name="isClear">"True=进行一次硬绑定（全部重载）"</param>
        private void RstHoldLst(bool isClear = false)
        {
            //非UI线程则异步调用
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the caller waits until the redraw has run on the UI
                // thread.
                this.Invoke(new Action(() => { this.RstHoldLst(isClear); }));
                return;
            }
            if (ZDHoldInfoControl.DataSource != null)
            {
                // A call that arrives while busy is dropped, not queued; the rows show the old
                // data until a later call.
                if (ZDHoldInfoControl.IsBusy == true)
                {
                    return;
                }
                ZDHoldInfoControl.IsBusy = true;
                // Rows are rebuilt from scratch when there are none yet or a full rebind is asked
                // for; otherwise they are updated by name.
                if (this.pnlHoldInfoDto.Controls.Count == 0 | isClear == true)
                {
                    this.RstRow();
                }
                else
                {
                    this.UpdateRow();
                }
                //反映Row重绘后的真实情况
                this.pnlHoldInfoDto.Height = this.DisplayRowHeight * ZDHoldInfoControl.DataSource.Count;
                this.RstScroll();
                ZDHoldInfoControl.IsBusy = false;
            }
        }

        //重建行
        private void RstRow()
        {
            //释放已有控件
            this.DisposeSubCtrl(this.pnlHoldInfoDto);
            //循环创建控件
            ZDHoldInfoRow rw = null;
            // Every row is docked to the top and gets a name from GetNameByItem, which is what
            // UpdateRow later uses to find it.
            foreach (HoldInfoDto item in ZDHoldInfoControl.DataSource)
            {
                rw = new ZDHoldInfoRow(this);
                rw.Dock = System.Windows.Forms.DockStyle.Top;
                this.SetRowColor(rw);
                rw.WordFont = GlobalValues.MainFontYaHei;
                rw.Height = this.DisplayRowHeight;
                rw.Name = this.GetNameByItem(item);
                rw.Location = new System.Drawing.Point(0, 0);
                pnlHoldInfoDto.Controls.Add(rw);
                // Data is bound only after the row is in the panel.
                rw.BindingDto(item);
            }
        }
        /// <summary>
        /// Layout: a 30 px header docked at the top, a 2 px splitter on the right, and a filling
        /// area holding the viewport and a right-docked scroll bar; the row panel inside the
        /// viewport is left undocked so its Top can be moved.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.pnlHoldInfo = new System.Windows.Forms.Panel();
            this.pnlHoldInfoLst = new System.Windows.Forms.Panel();
            this.pnlHoldInfoDto = new System.Windows.Forms.Panel();
            this.VScrollBar = new BaseLib.ZDScrollBar.ColoredVScrollBar();
            this.pnlHead = new BaseLib.PanelWithCustomBorder();
            this.btnAddToSelfMarket = new ZDButton();
            this.btnHiden = new ZDButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHoldInfo.SuspendLayout();
            this.pnlHoldInfoLst.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSplitter.Location = new System.Drawing.Point(297, 0);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(2, 395);
            this.pnlSplitter.TabIndex = 0;
            // 
            // pnlHoldInfo
            // 
            this.pnlHoldInfo.Controls.Add(this.pnlHoldInfoLst);
            this.pnlHoldInfo.Controls.Add(this.VScrollBar);
            this.pnlHoldInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHoldInfo.Location = new System.Drawing.Point(0, 30);
            this.pnlHoldInfo.Name = "pnlHoldInfo";
            this.pnlHoldInfo.Size = new System.Drawing.Size(297, 365);
            this.pnlHoldInfo.TabIndex = 0;
            // 
            // pnlHoldInfoLst
            // 
            this.pnlHoldInfoLst.Controls.Add(this.pnlHoldInfoDto);
            this.pnlHoldInfoLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHoldInfoLst.Location = new System.Drawing.Point(0, 0);
            this.pnlHoldInfoLst.Name = "pnlHoldInfoLst";
            this.pnlHoldInfoLst.Size = new System.Drawing.Size(277, 365);
            this.pnlHoldInfoLst.TabIndex = 0;
            // 
            // pnlHoldInfoDto
            // 
            this.pnlHoldInfoDto.Location = new System.Drawing.Point(0, 0);
            this.pnlHoldInfoDto.Name = "pnlHoldInfoDto";
            this.pnlHoldInfoDto.Size = new System.Drawing.Size(259, 351);
            this.pnlHoldInfoDto.TabIndex = 0;
            // 
            // VScrollBar
            // 
            this.VScrollBar.BtnBackColor = System.Drawing.SystemColors.Control;
            this.VScrollBar.BtnDragColor = System.Drawing.SystemColors.Control;
            this.VScrollBar.BtnDragEnterColor = System.Drawing.Color.Black;
            this.VScrollBar.BtnForeColor = System.Drawing.Color.Silver;
            this.VScrollBar.BtnSelForeColor = System.Drawing.Color.Black;
            this.VScrollBar.ChannelColor = System.Drawing.SystemColors.ControlLight;
            this.VScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.VScrollBar.LargeChange = 0;
            this.VScrollBar.Location = new System.Drawing.Point(277, 0);
            this.VScrollBar.Maximum = 0;
            this.VScrollBar.Minimum = 0;
            this.VScrollBar.Name = "VScrollBar";
            this.VScrollBar.Size = new System.Drawing.Size(20, 365);
            this.VScrollBar.SmallChange = 0;
            this.VScrollBar.TabIndex = 1;
            this.VScrollBar.Value = 0;
            this.VScrollBar.ValueChanged += new BaseLib.ZDScrollBar.ColoredVScrollBar.ValueChangeHandle(this.VScroll_ValueChanged);
            this.VScrollBar.DownBtnClick += new BaseLib.ZDScrollBar.ColoredVScrollBar.DownButtonClickHandle(this.VScroll_DownBtnClick);
            this.VScrollBar.UpBtnClick += new BaseLib.ZDScrollBar.ColoredVScrollBar.UpButtonClickHandle(this.VScroll_UpBtnClick);
            // 
            // pnlHead
            // 
            this.pnlHead.BorderColor = System.Drawing.Color.Silver;
            this.pnlHead.BorderWidth = 1;
            this.pnlHead.Controls.Add(this.btnAddToSelfMarket);
            this.pnlHead.Controls.Add(this.btnHiden);
            this.pnlHead.Controls.Add(this.lblTitle);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.DownBorderFlag = true;
            this.pnlHead.LeftBorderFlag = false;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.RightBorderFlag = false;
            this.pnlHead.Size = new System.Drawing.Size(297, 30);
            this.pnlHead.TabIndex = 1;
            this.pnlHead.UpBorderFlag = false;
            // 
            // btnAddToSelfMarket
            // 
            this.btnAddToSelfMarket.alpha = ((byte)(255));
            this.btnAddToSelfMarket.arc = 2;
            this.btnAddToSelfMarket.BorderColor = System.Drawing.Color.Silver;
            this.btnAddToSelfMarket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddToSelfMarket.Location = new System.Drawing.Point(166, 4);
            this.btnAddToSelfMarket.Name = "btnAddToSelfMarket";
            this.btnAddToSelfMarket.needDrawXuXian = false;
            this.btnAddToSelfMarket.Size = new System.Drawing.Size(100, 20);
            this.btnAddToSelfMarket.TabIndex = 2;
            this.btnAddToSelfMarket.Text = "全部添加自选";
            this.btnAddToSelfMarket.UseVisualStyleBackColor = true;
            this.btnAddToSelfMarket.Click += new System.EventHandler(this.btnAddToSelfMarket_Click);
            // 
            // btnHiden
            // 
            this.btnHiden.alpha = ((byte)(255));
            this.btnHiden.arc = 2;
            this.btnHiden.BorderColor = System.Drawing.Color.Silver;
            this.btnHiden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHiden.Location = new System.Drawing.Point(272, 4);
            this.btnHiden.Name = "btnHiden";
            this.btnHiden.needDrawXuXian = false;
            this.btnHiden.Size = new System.Drawing.Size(24, 20);
            this.btnHiden.TabIndex = 1;
            this.btnHiden.Text = "<<";
            this.btnHiden.UseVisualStyleBackColor = true;
            this.btnHiden.Click += new System.EventHandler(this.btnHiden_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "持仓";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ZDHoldInfoControl
            // 
            this.Controls.Add(this.pnlHoldInfo);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlSplitter);
            this.Name = "ZDHoldInfoControl";
            this.Size = new System.Drawing.Size(299, 395);
            this.pnlHoldInfo.ResumeLayout(false);
            this.pnlHoldInfoLst.ResumeLayout(false);
            this.pnlHead.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region 下部分持仓方法
        /// <summary>
        /// 重设滚动条
        /// </summary>
        private void RstScroll()
        {
            // The scroll range is content height minus viewport height; for 528 px of content in a
            // 365 px viewport Maximum is 163, SmallChange 4 (3 % of 163) and LargeChange 112 (163
            // × 365 / 528).
            int conHeight = this.pnlHoldInfoDto.Height;
            if (conHeight > this.pnlHoldInfoLst.Height && this.pnlHoldInfoLst.Height > 0)
            {
                this.VScrollBar.Visible = true;
                //滚动条高度没必要重绘，只需要以固定比率调整
                if (VScrollBar.Maximum != conHeight - this.pnlHoldInfoLst.Height)
                {
                    this.VScrollBar.Minimum = 0;
                    this.VScrollBar.Maximum = conHeight - this.pnlHoldInfoLst.Height;
                    this.VScrollBar.SmallChange = (int)((double)this.VScrollBar.Maximum * 0.03);
                    this.VScrollBar.LargeChange = ((int)((double)this.VScrollBar.Maximum * this.pnlHoldInfoLst.Height / conHeight));
                    this.VScrollBar.Value = 0;
                }
                // Rows are narrowed by the scroll bar width plus 2 px so the bar does not cover
                // them.
                this.pnlHoldInfoDto.Width = this.pnlHoldInfo.Width - this.VScrollBar.Width - 2;
            }
            else
            {
                // Without overflow the bar is hidden and its value reset, and the rows take almost
                // the full width.
                this.VScrollBar.Value = 0;
                this.VScrollBar.Visible = false;
                this.pnlHoldInfoDto.Width = this.pnlHoldInfo.Width - 1;
            }
            // Refresh repaints the control and its children at once instead of waiting for the
            // next paint cycle.
            this.Refresh();
        }

        /// <summary>
        /// 释放所有子控件
        /// </summary>
        /// <param name="ctrl"></param>
        private void DisposeSubCtrl(Panel ctrl)
        {
            // The children are copied first because disposing a control removes it from its
            // parent's collection during the loop.
            foreach (Object item in ctrl.Controls.Cast<Control>().ToList())
            {
                ((Control)item).Dispose();
            }
        }

        /// <summary>
        /// 通过名称获取控件
        /// </summary>
        /// <param name="nm"></param>
        /// <returns></returns>
        private ZDHoldInfoRow GetZDHoldInfoRowByNm(string nm)
        {
            // The search also looks into nested controls and returns the first match, so with
            // duplicate names only the first row is found.
            Control[] ccs = this.pnlHoldInfoDto.Controls.Find(nm, true);
            if (ccs != null && ccs.Length > 0 && ccs[0] is ZDHoldInfoRow)
            {
                return (ZDHoldInfoRow)ccs[0];
            }

            return null;
        }

        /// <summary>
        /// 根据DTO的Code获取控件名称
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetNameByItem(HoldInfoDto item)
        {
            // Stock rows are keyed by code alone; other rows add the sign of HoldCount, so "-3"
            // gives Row<code>- and "2" gives Row<code>+. HoldCount must parse as an integer here.
            if (item.Market == GlobalConstants.MarketType_StockHK || item.Market == GlobalConstants.MarketType_StockAM || item.Market == GlobalConstants.MarketType_KRX)
            {
                return "Row" + item.Code;
            }
            else
            {
                return "Row" + item.Code +(int.Parse(item.HoldCount) > 0?"+":"-");
            }
        }

        /// <summary>
        /// 设置控件颜色
        /// </summary>
        /// <param name="rw"></param>
        private void SetRowColor(ZDHoldInfoRow rw)
        {
            // Row colors come from the header border and the global theme, so they follow
            // RstColor.
            rw.BorderColor = this.pnlHead.BorderColor;
            rw.FontColor = GlobalValues.MainFontColor;
            rw.NameColor = GlobalValues.MainFontColor;
            rw.BackColor = GlobalValues.MarketHeaderBackColor;
        }

        /// <summary>
        /// 更新单行控件
        /// </summary>
        private void UpdateRow()
        {
            // Each entry is matched to its row by name; matched rows are refreshed and unmatched
            // entries get a new row.
            ZDHoldInfoRow rw = null;
            foreach (HoldInfoDto item in ZDHoldInfoControl.DataSource)
            {
                rw = this.GetZDHoldInfoRowByNm(this.GetNameByItem(item));
                if (rw != null)

                {
                    //只更新可见部分
                    if (rw.Top + pnlHoldInfoDto.Top <= pnlHoldInfoLst.Height)
                    {
                        this.SetRowColor(rw);
                        rw.BindingDto(item);
                    }

                }
                else
                {
                    //添加新行
                    rw = new ZDHoldInfoRow(this);
                    // New rows get the same setup as in RstRow, so a full rebuild and an
                    // incremental add look the same.
                    rw.Dock = System.Windows.Forms.DockStyle.Top;
                    this.SetRowColor(rw);
                    rw.WordFont = GlobalValues.MainFontYaHei;
                    rw.Height = this.DisplayRowHeight;
                    rw.Name = this.GetNameByItem(item);
                    pnlHoldInfoDto.Controls.Add(rw);
                    rw.BindingDto(item);

                }
            }
            //清除残余行
            foreach (Control ctrl in pnlHoldInfoDto.Controls.Cast<Control>().ToList())
            {
                if (ctrl is ZDHoldInfoRow)
                {
                    ZDHoldInfoRow row = ctrl as ZDHoldInfoRow;
                    // Leftover rows are matched by row name, so a row stays as long as an entry
                    // with that code and side remains in the data source.
                    HoldInfoDto single = ZDHoldInfoControl.DataSource.FirstOrDefault(a => this.GetNameByItem(a) == row.Name);
                    if (single == null)
                    {
                        // The row is removed before it is disposed, so the panel and the row count
                        // stay in step.
                        pnlHoldInfoDto.Controls.Remove(row);
                        row.Dispose();
                    }
                }
            }
        }



        #endregion




        private Panel pnlSplitter;
        private Panel pnlHoldInfo;
        private PanelWithCustomBorder pnlHead;
        /// <summary>
        /// Viewport: its height sets how much of the row panel is visible and whether the scroll
        /// bar is needed.
        /// </summary>
        private System.Windows.Forms.Panel pnlHoldInfoLst;
        private ColoredVScrollBar VScrollBar;
        /// <summary>
        /// Holds the row controls; its height is rows × row height and its Top is the negative
        /// scroll value.
        /// </summary>
        private Panel pnlHoldInfoDto;
        private Label lblTitle;
        private ZDButton btnHiden;
        private ZDButton btnAddToSelfMarket;
        public Color BorderColor;
        private int maxDisplayRowCnt;

        #endregion

    }

/// <summary>
/// One position row for display, holding every value as a string. HoldCount is signed for futures
/// (negative for the sale side) and unsigned for stocks, and GetNameByItem parses it into the row
/// name.
/// </summary>
public class HoldInfoDto
{
    private string nm;
    private string cd;
    private string holdCnt;
    private string avgPrice;
    private string newPrice;
    private string fProfit;
    private string tgtPrice;
    private string market;
    /// <summary>
    /// 合约名称
    /// </summary>
    public String ContractNm
    {
        get { return this.nm; }
        set { this.nm = value; }
    }

    /// <summary>
    /// 合约代码
    /// </summary>
    public String Code
    {
        get { return this.cd; }
        set { this.cd = value; }
    }

    /// <summary>
    /// 持仓量
    /// </summary>
    public String HoldCount
    {
        get { return this.holdCnt; }
        set { this.holdCnt = value; }
    }

    /// <summary>
    /// 持仓均价
    /// </summary>
    public String AvgPrice
    {
        get { return this.avgPrice; }
        set { this.avgPrice = value; }
    }

    /// <summary>
    /// 新价格
    /// </summary>
    public String NewPrice
    {
        get { return this.newPrice; }
        set { this.newPrice = value; }
    }

    /// <summary>
    /// 浮动盈亏
    /// </summary>
    public String FloatProfit
    {
        get { return this.fProfit; }
        set { this.fProfit = value; }
    }

    /// <summary>
    /// 昨日价格
    /// </summary>
    public String TargetPrice
    {
        get { return this.tgtPrice; }
        set
        {
            // Assigning an equal value leaves the field untouched; no setter in this class raises
            // a change notification.
            if(this.tgtPrice != value)
            {
              this.tgtPrice = value;
            }
        }
    }

    /// <summary>
    /// 合约市场
    /// </summary>
    public String Market
    {
        get { return this.market; }
        set { this.market = value; }
    }

    public HoldInfoDto()
    { }
}
}
