/*
 * Builds a vertical menu of clickable label rows whose items depend on the chosen MenuType and on
 * GlobalValues permission flags, and raises MenuItemClick with a fixed action code for the clicked
 * row. Item definitions live in MenuItemList; CreateMenu turns them into docked panels, and the
 * hover, selection and resize code finds those controls again by "panel_", "label_" or "lbl_sel_"
 * plus the item Name, so the list and the control names must stay in step. Every instance
 * registers itself in a static list, so a click on one expand strip, or a layout change, can
 * collapse or widen whole groups of menus together. Width comes from measuring sample text in the
 * current font, and collapsing shrinks the control to the expand strip while keeping the width to
 * restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BaseLib
{
    /// <summary>
    /// 左侧导航菜单
    /// </summary>
    [DefaultEvent("MenuItemClick")]
    public partial class SwitchMenu : UserControl
    {
        /// <summary>
        /// 展开区域宽度
        /// </summary>
        public const int ExpandWidth = 5;

        //========设置主菜单,委托和查询菜单大小缩放============================
        /// <summary>
        /// 展开/收缩
        /// </summary>
        public static bool isExpandCommon = true;

        /// <summary>
        /// 委托查询菜单是否展开
        /// </summary>
        private static bool searchMenuExpand = true;

        /// <summary>
        /// 展开/收缩
        /// </summary>
        public static bool IsExpandCommon
        {
            get
            {
                return SwitchMenu.isExpandCommon;
            }
            // Only a real change acts. The shared flag is stored, and then the first registered
            // Market menu replays its expand-strip click, which toggles the Market, TradeNew and
            // TradeOld menus, plus the Search menus outside layout type 5. Expand on a Market menu
            // writes isExpandCommon again from its own new state, so the flag ends as that toggle
            // leaves it.
            set
            {
                if (isExpandCommon != value)
                {
                    isExpandCommon = value;

                    var menu = openMenuList.FirstOrDefault(x => x.menuType == MenuType.Market);
                    // With no open Market menu there is nothing to toggle; the flag is still kept,
                    // and SwitchMenu_Load applies it to a Market menu created later.
                    if (menu == null) return;
                    menu.panel_Expand_Click(null, null);
                }
            }
        }

        //==================OpenMenuList====================
        /// <summary>
        /// 当前打开的自动隐藏菜单集合
        /// </summary>
        private static List<SwitchMenu> openMenuList = new List<SwitchMenu>();

        /// <summary>
        /// 展开宽度值
        /// </summary>
        private int expandWidth;

        //==================其他属性============================
        /// <summary>
        /// 选中Item名称
        /// </summary>
        private string selectedName = "";

        /// <summary>
        /// Static, so it holds the value from whichever instance last ran ResizeSwitchMenu: the
        /// measured width plus the expand strip, without the right padding.
        /// </summary>
        public static int CommonWidth { get; set; }

        /// <summary>
        /// 是否展开
        /// </summary>
        public bool IsExpand = true;


        //================设置样式属性==========================
        /// <summary>
        /// 容器背景颜色
        /// </summary>
        public Color ContainerBackColor { get; set; }

        /// <summary>
        /// 边界颜色
        /// </summary>
        public Color BorderColor { get; set; }

        /// <summary>
        /// 项文本颜色
        /// </summary>
        public Color ItemForeColor { get; set; }

        /// <summary>
        /// 项背景颜色
        /// </summary>
        public Color ItemBackColor { get; set; }

        /// <summary>
        /// 项鼠标进入文本颜色
        /// </summary>
        public Color ItemMouseEnterForeColor { get; set; }

        /// <summary>
        /// 项鼠标进入背景颜色
        /// </summary>
        public Color ItemMouseEnterBackColor { get; set; }

        /// <summary>
        /// 项选中文本颜色
        /// </summary>
        public Color ItemSelectForeColor { get; set; }

        /// <summary>
        /// 项选中背景颜色
        /// </summary>
        public Color ItemSelectBackColor { get; set; }

        /// <summary>
        /// 单个菜单项点击事件
        /// </summary>
        public event InfoEvent.InfoEventHander MenuItemClick;

        /// <summary>
        /// 选中菜单项名称
        /// </summary>
        [Browsable(true)]
        public string SelectedName
        {
            get
            {
                return selectedName;
            }
            // Setting the same name again does nothing. SelectedNameChanged must run before the
            // field changes, because it first restores the item matching the old SelectedName to
            // normal colours and then highlights the new one; assigning first would make both
            // calls hit the new item.
            set
            {
                if (selectedName == value)
                {
                    return;
                }

                SelectedNameChanged(value);

                selectedName = value;
            }
        }

        /// <summary>
        /// 菜单项合集
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MenuItem> MenuItemList
        {
            // The list is created on first read so the Init*Menu methods and CreateMenu can use it
            // before anything is assigned; a null assigned through the setter is replaced by a new
            // empty list on the next read.
            get
            {
                if (menuItemList == null)
                {
                    menuItemList = new List<MenuItem>();
                }
                return menuItemList;
            }
            set
            {
                menuItemList = value;
            }
        }
        private List<MenuItem> menuItemList;

        [Browsable(true)]
        public MenuType SelectedMenuType
        {
            get
            {
                return menuType;
            }
            // A change rebuilds both the item list and the row controls. It does not rerun
            // ResizeSwitchMenu or reapply the selection style, so new rows keep the sizes and
            // colours from CreateMenuItem until those run.
            set
            {
                if (menuType != value)
                {
                    menuType = value;

                    InitMenu();

                    CreateMenu();
                }
            }
        }
        /// <summary>
        /// Defaults to Market (value 0) until SelectedMenuType is set, so the constructor always
        /// builds the market items.
        /// </summary>
        private MenuType menuType;    //菜单类型
        private MenuPermission productType;

        /// <summary>
        /// Runs once for the type, so the two layout handlers are attached once and serve every
        /// instance through openMenuList.
        /// </summary>
        static SwitchMenu()
        {
            try
            {
                GlobalValues.AfterChangeLayoutType += GlobalValues_AfterChangeLayoutType;
                GlobalValues.BeforeChangeLayoutType += GlobalValues_BeforeChangeLayoutType;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SwitchMenu()
        {
            // InitializeComponent must come first, since CreateMenu adds rows to panel_Container.
            // The instance joins openMenuList only after the earlier steps finish; an exception
            // reaching this catch leaves it out of group expanding and layout handling.
            try
            {
                InitializeComponent();

                InitMenuPermission();

                InitMenu();

                CreateMenu();

                // Overrides the Font scaling mode that InitializeComponent assigns.
                this.AutoScaleMode = AutoScaleMode.None;

                openMenuList.Add(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始菜单项
        /// </summary>
        private void InitMenu()
        {
            try
            {
                // Types without a case of their own, such as MarketCN, TradeCN and Kline, get the
                // market items.
                switch (SelectedMenuType)
                {
                    case MenuType.Market:
                        InitMarketMenu();
                        break;
                    case MenuType.Trade:
                        InitTradeMenu();
                        break;
                    case MenuType.TradeOld:
                        InitTradeOldMenu();
                        break;
                    case MenuType.TradeNew:
                        InitTradeNewMenu();
                        break;
                    case MenuType.Search:
                        InitSearchMenu();
                        break;
                    case MenuType.StockNews:
                        InitStockNewsMenu();
                        break;
                    default:  // 默认加载行情菜单信息
                        InitMarketMenu();
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始行情菜单项
        /// </summary>
        private void InitMarketMenu()
        {
            try
            {
                // Each Init*Menu method clears the list first, so switching type replaces the
                // items rather than appending to them. The order of Add calls is the top-to-bottom
                // order of rows on screen.
                MenuItemList.Clear();

                var item = new MenuItem()
                {
                    Name = "MarketSelf",
                    Text = "自选行情",
                    HotKey = Keys.F5.ToString(),
                };
                MenuItemList.Add(item);

                // Each market row depends on its own GlobalValues permission flag; the own-list
                // row and the three chart rows are added in every case.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem()
                    {
                        Name = "MarketStockHA",
                        Text = "股票行情",
                    };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    item = new MenuItem()
                    {
                        Name = "MarketStockCN",
                        Text = "沪深行情",
                    };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseSpotFlag)
                {
                    item = new MenuItem()
                    {
                        Name = "MarketSpotGold",
                        Text = "现货行情",
                    };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    item = new MenuItem()
                    {
                        Name = "MarketFutures",
                        Text = "外盘期货行情",
                    };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    item = new MenuItem()
                    {
                        Name = "MarketInnerFutures",
                        Text = "内盘期货行情",
                    };
                    MenuItemList.Add(item);
                }

                item = new MenuItem() 
                { 
                    Name = "pic_minute",     
                    Text = "分时图F8",
                    HotKey = Keys.F6.ToString(),
                };
                MenuItemList.Add(item);

                item = new MenuItem()
                {
                    Name = "pic_kline",
                    Text = "K线图",
                };
                MenuItemList.Add(item);

                item = new MenuItem()
                {
                    Name = "pic_tick",
                    Text = "Tick图",
                };
                MenuItemList.Add(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始交易菜单项
        /// </summary>
        private void InitTradeMenu()
        {
            try
            {
                MenuItemList.Clear();

                // TradeType "2" yields a single TradeStockCN row. Any other value gives HK, US and
                // futures rows, with TradeStockCN inserted before futures only for "8".
                if (GlobalValues.TradeType == "2")
                {
                    var  item = new MenuItem() { Name = "TradeStockCN", Text = "沪深交易" };
                    MenuItemList.Add(item);
                }
                else
                {
                    var   item = new MenuItem() { Name = "TradeStockHK", Text = "港股交易" };
                    MenuItemList.Add(item);

                    item = new MenuItem() { Name = "TradeStockAM", Text = "美股交易" };
                    MenuItemList.Add(item);

                    if(GlobalValues.TradeType=="8")
                    { 
                         item = new MenuItem() { Name = "TradeStockCN", Text = "沪深交易" };
                        MenuItemList.Add(item);
                    }

                    item = new MenuItem() { Name = "TradeFutures", Text = "期货交易" };
                    MenuItemList.Add(item);
                }
               
               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始交易菜单项
        /// </summary>
        private void InitTradeOldMenu()
        {
            try
            {
                MenuItemList.Clear();

                // One row per permission flag, using the same flags as the market menu; with no
                // flag set, the list and the menu stay empty.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    var item = new MenuItem() { Name = "TradeStockOld", Text = "股票交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    var item = new MenuItem() { Name = "TradeStockCN", Text = "沪深交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseSpotFlag)
                {
                    var item = new MenuItem() { Name = "TradeSpotGoldOld", Text = "现货交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    var item = new MenuItem() { Name = "TradeFuturesOld", Text = "外盘期货交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    var item = new MenuItem() { Name = "TradeInnerFuturesOld", Text = "内盘期货交易" };
                    MenuItemList.Add(item);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始交易菜单项
        /// </summary>
        private void InitTradeNewMenu()
        {
            try
            {
                MenuItemList.Clear();

                // Mirrors InitTradeOldMenu with different item names; getActionCode gives the
                // matching rows of both methods the same codes, so a subscriber cannot tell them
                // apart.
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    var item = new MenuItem() { Name = "TradeStockNew", Text = "股票交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseStockCNFlag)
                {
                    var item = new MenuItem() { Name = "TradeStockCNNew", Text = "沪深交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseSpotFlag)
                {
                    var item = new MenuItem() { Name = "TradeSpotGoldNew", Text = "现货交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    var item = new MenuItem() { Name = "TradeFuturesNew", Text = "外盘期货交易" };
                    MenuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    var item = new MenuItem() { Name = "TradeInnerFuturesNew", Text = "内盘期货交易" };
                    MenuItemList.Add(item);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始查询菜单项
        /// </summary>
        private void InitSearchMenu()
        {
            try
            {
                MenuItemList.Clear();

                // Every search row carries a hot key, which RegisterHotKey appends to the row text
                // under en-US.
                var item = new MenuItem() { Name = "SearchOrder", Text = "委托查询", HotKey = Keys.F8.ToString() };
                MenuItemList.Add(item);

                item = new MenuItem() { Name = "SearchGuaDan", Text = "挂单查询", HotKey = Keys.F9.ToString() };
                MenuItemList.Add(item);

                item = new MenuItem() { Name = "SearchFilled", Text = "成交查询", HotKey = Keys.F10.ToString() };
                MenuItemList.Add(item);

                item = new MenuItem() { Name = "SearchHold", Text = "持仓查询", HotKey = Keys.F11.ToString() };
                MenuItemList.Add(item);

                item = new MenuItem() { Name = "SearchAccount", Text = "资金查询", HotKey = Keys.F12.ToString() };
                MenuItemList.Add(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始个股新闻菜单项
        /// </summary>
        private void InitStockNewsMenu()
        {
            try
            {
                // This item's name has no entry in getActionCode, so a click on it raises
                // MenuItemClick with an empty string.
                MenuItemList.Clear();

                var item = new MenuItem()
                {
                    Name = "StockNews",
                    Text = "个股新闻",
                };
                MenuItemList.Add(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始菜单权限
        /// </summary>
        private void InitMenuPermission()
        {
        }
       
        /// <summary>
        /// 菜单创建
        /// </summary>
        private void CreateMenu()
        {
            try
            {
                // Existing rows are removed first so a rebuild after a type change leaves no old
                // panels; Clear removes the controls without disposing them.
                panel_Container.Controls.Clear();

                // Panels docked Top stack with the last one added at the top, so walking the list
                // backwards shows MenuItemList[0] first. For example, items A, B, C are added as
                // C, B, A and appear as A, B, C.
                for (int i = MenuItemList.Count - 1; i >= 0; i--)
                {
                    MenuItem item = MenuItemList[i];

                    CreateMenuItem(item.Name, item.Text);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 菜单创建
        /// </summary>
        /// <param name="name">菜单项名称</param>
        /// <param name="text">菜单项文本</param>
        private void CreateMenuItem(string name, string text)
        {
            try
            {
                Font font;
                // English text uses 9 pt and other languages 10 pt of the same font face.
                if (GlobalValues.currentLanguage == "en-US")
                {
                    font = new Font(GlobalValues.MainFontSongTi.Name, 9f, FontStyle.Regular);
                }
                else
                    font = new Font(GlobalValues.MainFontSongTi.Name, 10.0f, FontStyle.Regular);

                // Each row is a panel holding a fill label for the text and a narrow left label
                // used as the selection bar. Both carry the item Name in their control names,
                // which is how hover, selection and resizing find them later.
                Panel panel = new Panel();
                panel.SuspendLayout();

                Label lbl = new Label();
                lbl.Dock = DockStyle.Fill;
                lbl.Font = font;
                lbl.ForeColor = GlobalValues.MainMenuFontColor;
                lbl.BackColor = GlobalValues.MainMenuBackColor;

                lbl.Location = new System.Drawing.Point(0, 0);
                lbl.Name = "label_" + name;
                lbl.Size = new System.Drawing.Size(90, 28);
                lbl.TabIndex = 26;
                lbl.Text = text;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.Padding = new Padding(0);
                // Only the text label raises clicks; the bar label reacts only to hover.
                lbl.Click += MenuItem_Click;
                lbl.MouseEnter += MenuItem_MouseEnter;
                lbl.MouseLeave += MenuItem_MouseLeave;

                Label lbl_sel = new Label();
                lbl_sel.Dock = DockStyle.Left;
                lbl_sel.ForeColor = GlobalValues.MainMenuFontColor;
                lbl_sel.BackColor = GlobalValues.MainMenuBackColor;
                lbl_sel.Location = new System.Drawing.Point(0, 0);
                lbl_sel.Name = "lbl_sel_" + name;
                lbl_sel.Size = new System.Drawing.Size(5, 28);
                lbl_sel.MouseEnter += MenuItem_MouseEnter;
                lbl_sel.MouseLeave += MenuItem_MouseLeave;

                panel.BackColor = Color.Transparent;
                panel.Controls.Add(lbl_sel);
                panel.Controls.Add(lbl);
                panel.Dock = System.Windows.Forms.DockStyle.Top;
                panel.Location = new System.Drawing.Point(0, 0);
                panel.Margin = new Padding(0);
                panel.Padding = new Padding(0);
                panel.Name = "panel_" + name;
                // ResizeSwitchMenu later replaces these heights and the bar width with values
                // derived from the measured font.
                panel.Size = new System.Drawing.Size(90, 20);
                panel.TabIndex = 26;

                panel_Container.Controls.Add(panel);

                panel.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自动隐藏菜单加载
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件</param>
        private void SwitchMenu_Load(object sender, EventArgs e)
        {
            // Applies the selection style to whatever SelectedName holds. While it is still empty,
            // SetStyle matches the first item, because IndexOf of an empty string returns 0, and
            // that row is highlighted.
            try
            {
                //初始选中Item
                SelectedNameChanged(SelectedName);

                ResizeSwitchMenu();

                // A Market menu created after the shared state changed toggles once so it matches
                // isExpandCommon; other types stay expanded here.
                if (menuType == MenuType.Market && IsExpand != isExpandCommon)
                {
                    Expand();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单个菜单项点击事件
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件</param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only text labels reach this handler. The already-selected check matches
                // substrings, so with SelectedName "TradeStockCN" a click on label_TradeStockCNNew
                // is also ignored.
                var label = sender as Control;
                if (label == null) return;
                if (!string.IsNullOrEmpty(SelectedName) && label.Name.IndexOf(SelectedName) != -1) return;

                if (this.MenuItemClick != null)
                {
                    // Subscribers receive the action code string as sender and null event args,
                    // not the label itself.
                    sender = getActionCode(label.Name);
                    MenuItemClick(sender, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps a text label's control name to a fixed code by exact comparison. The Old and New
        /// trade variants share codes, and names without an entry, such as label_TradeStockHK,
        /// label_TradeStockAM, label_TradeFutures and label_StockNews, return an empty string.
        /// </summary>
        private string getActionCode(string lblName)
        {
            try
            {
                if (lblName == "label_MarketStockHA")
                    return "001";
                else if (lblName == "label_MarketStockCN")
                    return "005";
                else if (lblName == "label_MarketSpotGold")
                    return "004";
                else if (lblName == "label_MarketFutures")
                    return "002";
                else if (lblName == "label_MarketInnerFutures")
                    return "003";
                else if (lblName == "label_MarketSelf")
                    return "006";

                else if (lblName == "label_pic_kline")
                    return "007";
                else if (lblName == "label_pic_minute")
                    return "008";
                else if (lblName == "label_pic_tick")
                    return "009";

                else if (lblName == "label_TradeStockOld")
                    return "101";
                else if (lblName == "label_TradeStockCN")
                    return "105";
                else if (lblName == "label_TradeSpotGoldOld")
                    return "104";
                else if (lblName == "label_TradeFuturesOld")
                    return "102";
                else if (lblName == "label_TradeInnerFuturesOld")
                    return "103";
                else if (lblName == "label_TradeStockNew")
                    return "101";
                else if (lblName == "label_TradeStockCNNew")
                    return "105";
                else if (lblName == "label_TradeSpotGoldNew")
                    return "104";
                else if (lblName == "label_TradeFuturesNew")
                    return "102";
                else if (lblName == "label_TradeInnerFuturesNew")
                    return "103";

                else if (lblName == "label_SearchOrder")
                    return "201";
                else if (lblName == "label_SearchGuaDan")
                    return "202";
                else if (lblName == "label_SearchFilled")
                    return "203";
                else if (lblName == "label_SearchHold")
                    return "204";
                else if (lblName == "label_SearchAccount")
                    return "205";
                return "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 单个菜单项鼠标进入事件
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件</param>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Hover on either label of a row recolours both of them. The selected row is
                // skipped so it keeps its highlight; while SelectedName is empty, IndexOf returns
                // 0 for every name, so hover changes nothing.
                Label label = sender as Label;
                if (label == null) return;
                if (label.Name.IndexOf(SelectedName) != -1) return;

                // Stripping both prefixes gives the item Name, for example lbl_sel_SearchHold
                // becomes SearchHold, from which both labels are found anywhere under the control.
                // If a label is missing, the [0] index throws and the catch logs it.
                string name = label.Name.Replace("label_", "").Replace("lbl_sel_", "");

                Label lbl = this.Controls.Find("label_" + name, true)[0] as Label;
                Label lbl_sel = this.Controls.Find("lbl_sel_" + name, true)[0] as Label;

                // Only the background changes; the text colour stays as SetStyle or RefreshStyle
                // left it.
                lbl.BackColor = ItemMouseEnterBackColor;
                lbl_sel.BackColor = ItemMouseEnterBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单个菜单项鼠标离开事件
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="e">事件</param>
        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var label = sender as Label;
                if (label == null) return;
                // Restores the normal background with the same lookup as MenuItem_MouseEnter,
                // again leaving the selected row alone.
                if (label.Name.IndexOf(SelectedName) != -1) return;

                var name = label.Name.Replace("label_", "").Replace("lbl_sel_", "");

                Label lbl = this.Controls.Find("label_" + name, true)[0] as Label;
                Label lbl_sel = this.Controls.Find("lbl_sel_" + name, true)[0] as Label;

                lbl.BackColor = ItemBackColor;
                lbl_sel.BackColor = ItemBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选中菜单项发生变化
        /// </summary>
        /// <param name="newItemName">新的菜单项名称</param>
        private void SelectedNameChanged(string newItemName)
        {
            // Must be called while SelectedName still holds the old name: the first call restores
            // that item to normal colours, and the second highlights the new one. The selection
            // bar takes ItemSelectForeColor as its background so it stands out against the
            // selected row background.
            SetStyle(SelectedName, ItemForeColor, ItemBackColor, ItemBackColor);

            SetStyle(newItemName, ItemSelectForeColor, ItemSelectBackColor, ItemSelectForeColor);
        }
        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="name">菜单项名称</param>
        /// <param name="foreColor">文本色</param>
        /// <param name="backColor">背景色</param>
        /// <param name="selLblColor">选中竖线背景色</param>
        private void SetStyle(string name, Color foreColor, Color backColor, Color selLblColor)
        {
            // Takes the first item whose Name contains the given text, not an exact match. An
            // empty name matches the first item, and a name contained in no item leaves every
            // control unchanged.
            var item = MenuItemList.Where(x => x.Name.IndexOf(name) != -1).FirstOrDefault();
            if (item == null) return;

            string lebName = "label_" + item.Name;
            // The search is recursive, so labels nested in the row panels inside panel_Container
            // are found from the user control.
            Control label = this.Controls.Find(lebName, true).FirstOrDefault();
            if (label != null)
            {
                label.ForeColor = foreColor;
                label.BackColor = backColor;
            }

            lebName = "lbl_sel_" + item.Name;
            Control lbl_sel = this.Controls.Find(lebName, true).FirstOrDefault();
            if (lbl_sel != null)
            {
                lbl_sel.BackColor = selLblColor;
            }
        }
        /// <summary>
        /// 刷新样式
        /// </summary>
        private void RefreshStyle()
        {
            try
            {
                //设置菜单项容器属性
                panel_Container.BackColor = ContainerBackColor;
                panel_Container.BorderColor = BorderColor;

                // Walks each row panel and its two labels. Labels whose name contains SelectedName
                // get the selected colours, with the bar label taking ItemSelectForeColor as its
                // background as in SetStyle; every other label gets the normal colours. While
                // SelectedName is empty, every label counts as selected.
                foreach (Control panel in panel_Container.Controls)
                {
                    panel.BackColor = ItemBackColor;

                    foreach (Control control in panel.Controls)
                    {
                        if (control.Name.IndexOf(SelectedName) != -1)
                        {
                            if (control.Name.IndexOf("lbl_sel_") != -1)
                            {
                                control.BackColor = ItemSelectForeColor;
                            }
                            else
                            {
                                control.ForeColor = ItemSelectForeColor;
                                control.BackColor = ItemSelectBackColor;
                            }
                        }
                        else
                        {
                            control.BackColor = ItemBackColor;
                            control.ForeColor = ItemForeColor;
                        }
                    }
                }

                // The expand strip uses the selected background, the same colour
                // panel_Expand_MouseLeave restores.
                panel_Expand.BackColor = ItemSelectBackColor;
            }
            catch (InvalidCastException ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 刷新样式外置接口
        /// </summary>
        /// <param name="containerBackColor">菜单项容器背景色</param>
        /// <param name="borderColor">边界色</param>
        /// <param name="foreColor">项文本颜色</param>
        /// <param name="backColor">项背景颜色</param>
        /// <param name="mouseEnterForeColor">项鼠标进入文本颜色</param>
        /// <param name="mouseEnterBackColor">项鼠标进入背景颜色</param>
        /// <param name="selectForeColor">项选中文本颜色</param>
        /// <param name="selectBackColor">项选中背景颜色</param>
        public void RefreshStyle(Color containerBackColor, Color borderColor,
                                          Color foreColor, Color backColor,
                                          Color mouseEnterForeColor, Color mouseEnterBackColor,
                                          Color selectForeColor, Color selectBackColor)
        {
            try
            {
                // All colours are stored before the parameterless RefreshStyle runs, because it,
                // SetStyle and the hover handlers read them from these properties.
                this.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;

                ContainerBackColor = backColor;               //永久锁定菜单项容器背景色
                BorderColor = borderColor;

                ItemForeColor = foreColor;
                ItemBackColor = backColor;

                ItemMouseEnterForeColor = mouseEnterForeColor;
                ItemMouseEnterBackColor = mouseEnterBackColor;

                ItemSelectForeColor = selectForeColor;
                ItemSelectBackColor = selectBackColor;

                RefreshStyle();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单项文本追加热键
        /// </summary>
        public void RegisterHotKey()
        {
            try
            {
                // Only the English UI appends hot keys, so the separator below is always a space
                // whenever it is reached. Keys are appended to the current label text, so each
                // further call adds them again; items whose HotKey GlobalFunctions.isNull rejects
                // are skipped.
                if (GlobalValues.currentLanguage != "en-US")
                    return;

                string space = GlobalValues.currentLanguage == "en-US" ? " " : "";
                var list = MenuItemList.Where(x => !GlobalFunctions.isNull(x.HotKey)).ToList();
                foreach (var item in list)
                {
                    string lebName = "label_" + item.Name;
                    Control label = this.Controls.Find(lebName, true).FirstOrDefault();
                    if (label != null)
                    {
                        label.Text = label.Text + space + item.HotKey;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 字体大小变化时，菜单项相应调整
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged(EventArgs e)
        {
            // Any font change remeasures the rows and resets the control width.
            base.OnFontChanged(e);

            ResizeSwitchMenu();
        }

        /// <summary>
        /// 设置菜单栏宽度
        /// </summary>
        private void ResizeSwitchMenu()
        {
            // Width is sized to fit a fixed sample string, three wide characters normally and
            // seven under en-US, not to the actual item texts.
            string sampleText = "国国国";
            if (GlobalValues.currentLanguage == "en-US")
                sampleText = "国国国国国国国";

            // Set only when it differs, as Windows Forms' Font setter does; Mono's compares by reference and
            // would raise OnFontChanged, and so this method, again without end.
            Font font = new Font(GlobalValues.MainFontSongTi.Name, 10.0f, FontStyle.Regular);
            if (!font.Equals(this.Font))
                this.Font = font;
            var ss = this.CreateGraphics().MeasureString(sampleText, this.Font);
            // Rows get the measured line height plus 3 px, for example 17 px for a 14 px
            // measurement. The bar label gets 5% of the sample width, for example 3 px for a 60 px
            // sample.
            int itemHeight = (int)ss.Height + 3;    //菜单项高度
            for (int i = MenuItemList.Count - 1; i >= 0; i--)
            {
                MenuItem item = MenuItemList[i];

                Control[] controls = panel_Container.Controls.Find("panel_" + item.Name, false);
                // Rows not created yet are skipped, so a call before CreateMenu only sets the
                // overall width.
                if (controls == null || controls.Length == 0)
                    continue;
                Panel panel = controls[0] as Panel;
                Label lbl = panel.Controls.Find("label_" + item.Name, false)[0] as Label;
                Label lbl_sel = panel.Controls.Find("lbl_sel_" + item.Name, false)[0] as Label;

                panel.Height = itemHeight;
                lbl.Height = itemHeight;
                lbl_sel.Height = itemHeight;
                lbl_sel.Width = (int)(ss.Width * 0.05);
            }

            // Total width is the sample width plus the 5 px expand strip plus the 1 px right
            // padding; for example, a 60 px sample gives 66, and CommonWidth becomes 65.
            this.Width = (int)ss.Width + panel_Expand.Width + this.Padding.Right;
            CommonWidth = this.Width - this.Padding.Right;
        }


        #region ===========共通菜单项============================

        /// <summary>
        /// 切换布局之前
        /// </summary>
        private static void GlobalValues_BeforeChangeLayoutType()
        {
            try
            {
                // In layout type 5, the expansion state of the first Search menu is saved before
                // the switch so that the After handler can restore it.
                var search = openMenuList.FirstOrDefault(x => x.menuType == MenuType.Search);
                if (search == null)
                    return;
                //操作菜单栏宽度缩进
                if (GlobalValues.currType == 5)
                {
                    searchMenuExpand = search.IsExpand;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换布局之后
        /// </summary>
        private static void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                // Decides whether Search menus must flip. In layout type 5 they return to the
                // state saved by the Before handler; in other layouts they follow the first Market
                // menu. With no Search menu, or no Market menu outside type 5, nothing happens.
                var search = openMenuList.FirstOrDefault(x => x.menuType == MenuType.Search);
                if (search == null)
                    return;
                //操作菜单栏宽度缩进
                if (GlobalValues.currType == 5)      //隐藏
                {
                    if (search.IsExpand == searchMenuExpand)
                    {
                        return;
                    }
                }
                else
                {
                    var market = openMenuList.FirstOrDefault(x => x.menuType == MenuType.Market);
                    if (market == null)
                        return;
                    if (search.IsExpand == market.IsExpand)
                    {
                        return;
                    }
                }
                // Every Search menu is toggled rather than set, so all of them flip even if only
                // the first one was out of step.
                var list = openMenuList.Where(x => x.menuType == MenuType.Search).ToList();
                foreach (var menu in list)
                {
                    menu.Expand();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 展开/收缩
        /// </summary>
        private void Expand()
        {
            try
            {
                // Toggles the state. Collapsing saves the current width in expandWidth and leaves
                // only the expand strip plus the right padding, so 71 shrinks to 5 + 1 = 6;
                // expanding restores the saved width.
                IsExpand = !IsExpand;
                if (IsExpand)
                {
                    this.Width = expandWidth;
                }
                else
                {
                    expandWidth = this.Width;
                    this.Width = panel_Expand.Width + this.Padding.Right;
                }

                // Only Market menus write the shared flag, so IsExpandCommon and SwitchMenu_Load
                // follow the market menu's state.
                if (menuType == MenuType.Market)
                {
                    isExpandCommon = IsExpand;
                }

                // Repaints the strip so the arrow direction matches the new state.
                panel_Expand.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region ===========展开菜单项控件============================

        /// <summary>
        /// 展开按钮单击事件
        /// </summary>
        private void panel_Expand_Click(object sender, EventArgs e)
        {
            try
            {
                // Types outside the four grouped types toggle only themselves. In layout type 5,
                // Market, TradeNew and TradeOld form one group and Search forms another; in other
                // layouts all four move together. The sender and event args are never read, which
                // lets IsExpandCommon call this with nulls.
                if (menuType != MenuType.Market && menuType != MenuType.TradeNew && menuType != MenuType.TradeOld && menuType != MenuType.Search)
                {
                    Expand();
                    return;
                }

                var menuTypeList = new List<MenuType>();
                //hide
                if (GlobalValues.currType == 5)
                {
                    if(menuType == MenuType.Market || menuType == MenuType.TradeNew || menuType == MenuType.TradeOld)
                    {
                        menuTypeList.Add(MenuType.Market);
                        menuTypeList.Add(MenuType.TradeNew);
                        menuTypeList.Add(MenuType.TradeOld);
                    }
                    else
                    {
                        menuTypeList.Add(MenuType.Search);
                    }
                }
                else
                {
                    menuTypeList.Add(MenuType.Market);
                    menuTypeList.Add(MenuType.TradeNew);
                    menuTypeList.Add(MenuType.TradeOld);
                    menuTypeList.Add(MenuType.Search);
                }
                // openMenuList is static, so this reaches every registered instance, whichever
                // form it sits on. Each member toggles, so members already in different states
                // stay different.
                var menuList = openMenuList.Where(x => menuTypeList.Contains(x.menuType)).ToList();
                foreach (var item in menuList)
                {
                    item.Expand();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绘制展开按钮
        /// </summary>
        private void panel_Expand_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a filled triangle in ItemSelectForeColor on the strip, with its apex at x
                // 0 (pointing left) while expanded and pointing right while collapsed. For
                // example, a height of 227 gives midY 113, and the expanded triangle runs (0,113),
                // (5,103), (5,123).
                var sb = new SolidBrush(ItemSelectForeColor);

                Graphics ObjGraphics = panel_Expand.CreateGraphics();
                ObjGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                ObjGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                ObjGraphics.CompositingQuality = CompositingQuality.HighQuality;
                var Rect = panel_Expand.ClientRectangle;
                GraphicsPath Cnpath = new GraphicsPath();

                //绘制箭头
                var pts = new PointF[3];
                int midY = panel_Expand.Height / 2;
                if (IsExpand)
                {
                    pts[0] = new PointF(0, midY);
                    pts[1] = new PointF(panel_Expand.Width, midY - 10);
                    pts[2] = new PointF(panel_Expand.Width, midY + 10);
                }
                else
                {
                    pts[0] = new PointF(0, midY - 10);
                    pts[1] = new PointF(panel_Expand.Width, panel_Expand.Height / 2);
                    pts[2] = new PointF(0, midY + 10);
                }
                Cnpath.AddLine(pts[0], pts[1]);
                Cnpath.AddLine(pts[1], pts[2]);

                Cnpath.CloseFigure();

                ObjGraphics.FillPath(sb, Cnpath);

                ObjGraphics.ResetTransform();

                Cnpath.Dispose();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 展开按钮鼠标进入事件
        /// </summary>
        private void panel_Expand_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                //改变背景色
                panel_Expand.BackColor = GlobalFunctions.ChangeColor(ItemSelectBackColor, 0.1f);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 展开按钮鼠标离开事件
        /// </summary>
        private void panel_Expand_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                //改变背景色
                panel_Expand.BackColor = ItemSelectBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 展开按钮尺寸变化
        /// </summary>
        private void panel_Expand_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                //画独立箭头
                panel_Expand.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 菜单权限, 按位操作
        /// </summary>
        [Flags]
        protected enum MenuPermission : int
        {
            /// <summary>
            /// 国内期货
            /// </summary>
            Futures = 1,
            /// <summary>
            /// 港股美股
            /// </summary>
            StockHKAM = 2,
            /// <summary>
            /// 内盘期货
            /// </summary>
            FuturesInner = 3,
            /// <summary>
            /// 国内股票
            /// </summary>
            StockCN = 4,
            /// <summary>
            /// 现货
            /// </summary>
            SpotGold = 5,
        }

        /// <summary>
        /// 菜单类型
        /// </summary>
        public enum MenuType : int
        {
            /// <summary>
            /// 行情
            /// </summary>
            Market = 0,
            /// <summary>
            /// 交易
            /// </summary>
            Trade = 1,
            /// <summary>
            /// 交易旧UI
            /// </summary>
            TradeOld = 2,
            /// <summary>
            /// 交易新UI
            /// </summary>
            TradeNew = 3,
            /// <summary>
            /// 查询
            /// </summary>
            Search = 4,
            /// <summary>
            /// 沪深行情
            /// </summary>
            MarketCN=5,
            /// <summary>
            /// 沪深交易
            /// </summary>
            TradeCN=6,
            /// <summary>
            /// 个股新闻菜单
            /// </summary>
            StockNews = 7,
            /// <summary>
            /// K线 (加载行情菜单)
            /// </summary>
            Kline = 8,
        }

        /// <summary>
        /// Definition of one row. Name builds the control names and the action-code lookup key,
        /// Text is the label caption, and HotKey, when set, is appended by RegisterHotKey.
        /// </summary>
        public class MenuItem
        {
            /// <summary>
            /// 菜单控制编号
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 菜单控制文本
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// 菜单热键
            /// </summary>
            public string HotKey { get; set; }
        }
    }
}
