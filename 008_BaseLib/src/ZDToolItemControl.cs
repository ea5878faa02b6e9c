/*
 * A DevExpress toolbar user control that lays out two button groups, Market and Trade, on one
 * main-menu bar, each group followed by a "|" separator and ending in a "more" button. InitMenu
 * builds a MenuItem list per group, and InitialMenuCtrl turns each entry into a BarButtonItem
 * tagged with its MenuItem. It then restores each button's hidden state from the
 * "ZDSwitchTitleMenu" section of GlobalValues.SelfParamSetConfig. A normal button click raises an
 * event carrying its MenuOption. The "more" button instead fills a shared ContextMenuStrip with
 * check items; toggling one saves the flag, shows or hides the bar button, and resizes the control
 * to fit its visible links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace BaseLib
{
    /// <summary>
    /// The palette properties below are filled by RefreshStyle.
    /// </summary>
    public class ZDToolItemControl : ZDBaseUserControl
    {
        #region Properties

        public Color ContainerBackColor { set; get; }
        public Color BorderColor { set; get; }
        public Color ItemForeColor { set; get; }
        public Color ItemBackColor { set; get; }
        public Color ItemMouseEnterForeColor { set; get; }
        public Color ItemMouseEnterBackColor { set; get; }
        public Color ItemSelectForeColor { set; get; }
        public Color ItemSelectBackColor { set; get; }

        #endregion

        private IContainer components = null;
        private BarManager barManager1;
        private Bar bar2;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        /// <summary>
        /// Toggle menu shared by both groups. Its Closing handler cancels item-click closes, so
        /// several entries can be toggled while it stays open.
        /// </summary>
        private ContextMenuStrip cms = new ContextMenuStrip();
        /// <summary>
        /// Per-group cache of toggle entries, built on the first "more" click for that group and
        /// reused after that. Entries are never rebuilt, so later changes to MenuItemListDic do not
        /// reach the toggle menu.
        /// </summary>
        private Dictionary<MenuGroupType, ToolStripItem[]> toolMenuItemListDic = new Dictionary<MenuGroupType, ToolStripItem[]>();
        /// <summary>
        /// Per-group model lists, filled by InitMenu. InitialMenuCtrl enumerates its keys to lay
        /// out groups on the bar, and SetShowMenu and ResetMenuItem look groups up by key.
        /// </summary>
        private Dictionary<MenuGroupType, List<MenuItem>> MenuItemListDic = new Dictionary<MenuGroupType, List<MenuItem>>();

        #region Constructors

        /// <summary>
        /// Registers the instance in InstanceList. AutoScaleMode is set to None after
        /// InitializeComponent, which replaces the Font mode the designer code assigns.
        /// </summary>
        public ZDToolItemControl()
        {
            this.InitializeComponent();
            InstanceList.Add(this);
            this.AutoScaleMode = AutoScaleMode.None;
            this.cms.Closing += ShowMenuItem_Closing;
        }

        #endregion

        /// <summary>
        /// Copies the palette into the color properties and the bar's main-menu back color. It then
        /// recolors every link: links whose Tag is not a MenuItem get the grid color, and MenuItem
        /// buttons get normal, hovered and pressed colors, with a hover border taken from BuyColor.
        /// Any exception is logged and leaves the remaining links unchanged.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                this.BackColor = colorConfig.MainMenuBackColor;
                this.ContainerBackColor = colorConfig.MainMenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                ItemForeColor = colorConfig.MenuForeColor;
                ItemBackColor = colorConfig.MainMenuBackColor;
                ItemMouseEnterForeColor = colorConfig.MenuMouseEnterForeColor;
                ItemMouseEnterBackColor = colorConfig.MenuMouseEnterBackColor;
                ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                ItemSelectBackColor = colorConfig.MenuSelectBackColor;

                // This back color only takes effect because the Load handler sets UseBackColor on
                // the same appearance.
                barManager1.Controller.AppearancesBar.MainMenuAppearance.Normal.BackColor = this.BackColor;

                var txtColor = GlobalValues.DisabledTitleBackColor;
                this.cms.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                foreach (LinkPersistInfo item in bar2.LinksPersistInfo)
                {
                    // Only the "|" separator BarStaticItems added in InitialMenuCtrl have no
                    // MenuItem Tag.
                    if (!(item.Item.Tag is MenuItem))
                    {
                        item.Item.ItemAppearance.Normal.BackColor = colorConfig.MainMenuBackColor;
                        item.Item.ItemAppearance.Normal.ForeColor = colorConfig.MarketGridConfig.GridColor;

                        item.Item.ItemAppearance.Hovered.ForeColor = colorConfig.MarketGridConfig.GridColor;
                        item.Item.ItemAppearance.Hovered.BackColor = colorConfig.MainMenuBackColor;

                        item.Item.ItemAppearance.Disabled.BackColor = colorConfig.MainMenuBackColor;
                    }
                    else
                    {
                        item.Item.ItemAppearance.Normal.BackColor = colorConfig.MainMenuBackColor;
                        item.Item.ItemAppearance.Normal.ForeColor = colorConfig.DefaultForeColor;

                        item.Item.ItemAppearance.Hovered.ForeColor = colorConfig.MainTitleForeColor;
                        item.Item.ItemAppearance.Hovered.BackColor = colorConfig.MainMenuBackColor;
                        item.Item.ItemAppearance.Hovered.BorderColor = colorConfig.DefaultConfig.BuyColor;

                        item.Item.ItemAppearance.Pressed.BackColor = colorConfig.MainMenuBackColor;
                        item.Item.ItemAppearance.Pressed.ForeColor = colorConfig.MainTitleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_MouseDown(object sender, ItemClickEventArgs e)
        {
            try
            {
                // CreateMenuItem puts a MenuItem in the Tag of every bar button that is wired to
                // this handler.
                var item = e.Item.Tag as MenuItem;
                // Both "more" options open the toggle menu for the group the button belongs to;
                // any other option counts as a normal click.
                if (item.MenuOption == MenuOption.Menu_MoreItem || item.MenuOption == MenuOption.MenuButton_MoreItem)
                {
                    SetShowMenu(item.MenuGroupType);
                    // Uses the link's left edge for X and its height for Y, converted from control
                    // to screen coordinates, so the menu appears just below the clicked button.
                    this.cms.Show(this.PointToScreen(new Point(e.Link.Bounds.X, e.Link.Bounds.Height)));
                }
                else
                {
                    ClickMenuItem(item);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换菜单显示隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var ctrl = sender as ToolStripMenuItem;
                if (ctrl == null)
                {
                    return;
                }
                var item = ctrl.Tag as MenuItem;
                if (item == null)
                {
                    return;
                }
                // Checked is the inverse of IsHidden, so a checked entry means the button is
                // visible.
                item.IsHidden = !item.IsHidden;
                ctrl.Checked = !item.IsHidden;
                // Saves "0" for hidden and "1" for visible. GetItemHidden treats only "0" as
                // hidden, so the choice survives a restart.
                GlobalFunctions.updateDictionaryValue("ZDSwitchTitleMenu", item.MenuOption.ToString(), item.IsHidden ? "0" : "1", GlobalValues.SelfParamSetConfig, true);
                item.Item.Visibility = ctrl.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;
                // The control's width must be recomputed after any visibility change because
                // SetAutoSize sums only visible links.
                SetAutoSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the toggle menu open when one of its items is clicked. Any other close reason,
        /// such as a click outside the menu, still closes it.
        /// </summary>
        private void ShowMenuItem_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            var menu = sender as ContextMenuStrip;
            if (menu == null)
            {
                return;
            }
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only affects the item named "bt_MenuButton_Market". When GlobalValues.currType is 1, 2,
        /// 4 or 5 it shows the "hide trade" tooltip; for any other value it shows the "view trade"
        /// tooltip.
        /// </summary>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var item = sender as ToolStripItem;
                if (item == null)
                {
                    return;
                }
                if (item.Name == "bt_MenuButton_Market")
                {
                    item.AutoToolTip = true;
                    if (GlobalValues.currType == 1 || GlobalValues.currType == 2 || GlobalValues.currType == 4 || GlobalValues.currType == 5)
                    {
                        item.ToolTipText = GlobalFunctions.getTxtByKey("Common_MenuItem_HideTrade");
                    }
                    else
                    {
                        item.ToolTipText = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTrade");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 初始化菜单
        /// <summary>
        /// Builds the Market group (image buttons for history, market, minute, tick and the various
        /// kline periods) and the Trade group (text buttons), each ending with a "more" entry, then
        /// creates the bar controls. History and the two "more" entries pass canHide false, so they
        /// never appear in the toggle menu and cannot be hidden from it. It must run only once: a
        /// second call makes Dictionary.Add throw on the existing Market key, and the exception is
        /// logged before any controls are rebuilt.
        /// </summary>
        public void InitMenu()
        {
            try
            {
                List<MenuItem> MenuItemList = new List<MenuItem>();
                var menuItem = new MenuItem(MenuOption.Menu_History, MenuGroupType.Market, "historyleft", false);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_Market, MenuGroupType.Market, "market", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicMinute, MenuGroupType.Market, "minute", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineday, MenuGroupType.Market, "kline", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicTicks, MenuGroupType.Market, "tick", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineOneMinute, MenuGroupType.Market, "minute1", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineThreeMinute, MenuGroupType.Market, "minute3", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineFiveMinute, MenuGroupType.Market, "minute5", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineFifteenMinute, MenuGroupType.Market, "minute15", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineThirtyMinute, MenuGroupType.Market, "minute30", true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineSixtyMinute, MenuGroupType.Market, "minute1h", true);
                MenuItemList.Add(menuItem);
                // IsUseCulture makes CreateMenuItem load the image through
                // GetCultureObjectOrDefault instead of GetObjectOrDefault.
                menuItem = new MenuItem(MenuOption.Menu_PicKLineAnyMinute, MenuGroupType.Market, "minute_any", true) { IsUseCulture = true };
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineAnyday, MenuGroupType.Market, "kline_any", true) { IsUseCulture = true };
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLineweek, MenuGroupType.Market, "kline_week", true) { IsUseCulture = true };
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.Menu_PicKLinemonth, MenuGroupType.Market, "kline_month", true) { IsUseCulture = true };
                MenuItemList.Add(menuItem);
                // AllowGlyphSkinning False is copied to the bar button so the skin does not
                // recolor the "more" image.
                menuItem = new MenuItem(MenuOption.Menu_MoreItem, MenuGroupType.Market, "menumore_dark", false) { AllowGlyphSkinning = DefaultBoolean.False };
                MenuItemList.Add(menuItem);
                MenuItemListDic.Add(MenuGroupType.Market, MenuItemList);

                //zh-cn行情界面取交易菜单
                MenuItemList = new List<MenuItem>();
                // Trade entries have no ImageKey, so CreateMenuItem gives them a text caption from
                // the localized Text instead of an image.
                menuItem = new MenuItem(MenuOption.MenuButton_Market, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Trademodelclassics, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Clickorder, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_DrawLines, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Trademodelmodern, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Strategy, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Easyorder, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_Condition, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_StopProfit, MenuGroupType.Trade, true);
                MenuItemList.Add(menuItem);
                menuItem = new MenuItem(MenuOption.MenuButton_MoreItem, MenuGroupType.Trade, "menumore_dark", false) { AllowGlyphSkinning = DefaultBoolean.False };
                MenuItemList.Add(menuItem);
                MenuItemListDic.Add(MenuGroupType.Trade, MenuItemList);
                this.InitialMenuCtrl();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Enables or disables every Trade button, including its "more" button; Market buttons are
        /// left unchanged. If InitMenu has not run, the key lookup throws and the exception is only
        /// logged.
        /// </summary>
        public void ResetMenuItem(bool enable)
        {
            try
            {
                foreach (var item in MenuItemListDic[MenuGroupType.Trade])
                {
                    item.Item.Enabled = enable;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the bar from MenuItemListDic. For each group it creates one button per item and
        /// then a "|" separator, giving Market buttons, "|", Trade buttons, "|". The link changes
        /// are wrapped in BeginInit and EndInit on the bar manager.
        /// </summary>
        private void InitialMenuCtrl()
        {
            try
            {
                ((ISupportInitialize)this.barManager1).BeginInit();
                this.bar2.LinksPersistInfo.Clear();
                foreach (MenuGroupType type in MenuItemListDic.Keys)
                {
                    var items = MenuItemListDic[type];
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        // Reading the saved flag here also makes IsHidden correct for the first
                        // toggle menu that SetShowMenu builds.
                        item.IsHidden = GetItemHidden(item);
                        CreateMenuItem(item);
                    }
                    //后面加一个分割符
                    this.bar2.LinksPersistInfo.Add(new LinkPersistInfo(new BarStaticItem() { Caption = "|" }));
                }
                ((ISupportInitialize)this.barManager1).EndInit();
                // A second pass applies visibility after EndInit, when every button has its link.
                // Hidden items get Never and the rest get Always; the width is then fitted to what
                // remains visible.
                foreach (var type in MenuItemListDic.Keys)
                {
                    var items = MenuItemListDic[type];
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        item.IsHidden = GetItemHidden(item);
                        item.Item.Visibility = item.IsHidden ? BarItemVisibility.Never : BarItemVisibility.Always;
                    }
                }
                SetAutoSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Creates the BarButtonItem for one MenuItem and stores it in item.Item, which later code
        /// uses to toggle visibility and enabled state. The button is then appended to bar2's
        /// links.
        /// </summary>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                var barButtonItem1 = new BarButtonItem();
                item.Item = barButtonItem1;
                barButtonItem1.ItemAppearance.Normal.Font = ZDFontConfig.FontDefault.Font10;
                barButtonItem1.ItemAppearance.Normal.Options.UseFont = true;
                barButtonItem1.ItemAppearance.Normal.BackColor = GlobalValues.MainMenuBackColor;
                barButtonItem1.ItemAppearance.Normal.Options.UseBackColor = true;
                barButtonItem1.ItemAppearance.Normal.ForeColor = GlobalValues.MainMenuFontColor;
                barButtonItem1.ItemAppearance.Normal.Options.UseForeColor = true;
                //改为直接用SystemImageConfig里面的图片
                if (!item.ImageKey.IsNull())
                {
                    if (item.IsUseCulture)
                    {
                        barButtonItem1.ImageOptions.Image = SystemImageConfig.GetCultureObjectOrDefault(item.ImageKey);
                    }
                    else
                    {
                        barButtonItem1.ImageOptions.Image = SystemImageConfig.GetObjectOrDefault(item.ImageKey);
                    }
                    barButtonItem1.ImageOptions.AllowGlyphSkinning = item.AllowGlyphSkinning;
                }
                // For example MenuButton_Market gives "bt_MenuButton_Market", the name
                // MenuItem_MouseEnter checks.
                barButtonItem1.Name = "bt_" + item.Name;
                if (item.ImageKey.IsNull())
                {
                    barButtonItem1.Caption = item.Text ?? "";
                }
                barButtonItem1.Tag = item;
                barButtonItem1.ItemClick += MenuItem_MouseDown;
                this.bar2.LinksPersistInfo.Add(new LinkPersistInfo(barButtonItem1));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击菜单项
        /// </summary>
        /// <param name="item"></param>
        private void ClickMenuItem(MenuItem item)
        {
            // Clicks are ignored while the control is disabled. Market items raise
            // OpMenuClickAction and Trade items raise OpToolbarClickAction, each with the
            // MenuOption as payload.
            if (!this.Enabled)
            {
                return;
            }
            if (item.MenuGroupType == MenuGroupType.Market)
            {
                TriggerEvent(this, InfoTypeConst.OpMenuClickAction, item.MenuOption);
            }
            else if (item.MenuGroupType == MenuGroupType.Trade)
            {
                TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, item.MenuOption);
            }
        }

        /// <summary>
        /// 获取菜单项是否隐藏
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool GetItemHidden(MenuItem item)
        {
            // An item counts as hidden only when its stored value under "ZDSwitchTitleMenu" is
            // exactly "0". A missing key, any other value, or an exception (which is logged) gives
            // false, so the item is shown.
            try
            {
                var key = "ZDSwitchTitleMenu";
                var name = item.MenuOption;
                return GlobalFunctions.getIniValueFromDic(key, name.ToString(), GlobalValues.SelfParamSetConfig) == "0";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 根据菜单分类获取要显示的菜单
        /// </summary>
        /// <param name="type"></param>
        private void SetShowMenu(MenuGroupType type)
        {
            // On the first call for a group, builds one check item per hideable MenuItem. Each
            // entry is given the MenuItem as Tag and a check state taken from the current
            // IsHidden, and the array is cached. Every call then swaps the cached array into the
            // shared menu, so only one group's entries show at a time.
            try
            {
                if (!this.toolMenuItemListDic.ContainsKey(type))
                {
                    var itemArr = new List<ToolStripItem>();
                    for (int i = 0; i < MenuItemListDic[type].Count; i++)
                    {
                        var item = MenuItemListDic[type][i];
                        if (!item.CanHide)
                        {
                            continue;
                        }
                        var newItem = new ToolStripMenuItem();
                        newItem.Name = item.Name;
                        newItem.Size = new Size(120, 22);
                        newItem.Text = item.Text;
                        newItem.Checked = !item.IsHidden;
                        newItem.MouseDown += ShowMenuItem_MouseDown;
                        newItem.Tag = item;
                        itemArr.Add(newItem);
                    }
                    this.toolMenuItemListDic[type] = itemArr.ToArray();
                }
                this.cms.Items.Clear();
                this.cms.Items.AddRange(this.toolMenuItemListDic[type]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Groups the bar buttons. The value decides which event ClickMenuItem raises and which
        /// list the "more" menu shows.
        /// </summary>
        public enum MenuGroupType
        {
            Market = 0,
            Trade = 1,
        }
        /// <summary>
        /// Links a MenuOption to its group, localized text, image key, hide rules and the bar
        /// button that CreateMenuItem creates for it at run time.
        /// </summary>
        public class MenuItem
        {
            public string Name
            {
                set;
                get;
            }

            public string Text
            {
                set;
                get;
            }

            public MenuOption MenuOption
            {
                set;
                get;
            }

            public MenuGroupType MenuGroupType
            {
                set;
                get;
            }

            public BarButtonItem Item
            {
                set;
                get;
            }

            public bool IsHidden
            {
                set;
                get;
            }

            public bool CanHide
            {
                set;
                get;
            }

            public virtual DefaultBoolean AllowGlyphSkinning
            {
                get;
                set;
            }

            public bool IsUseCulture
            {
                get;
                set;
            }

            public string ImageKey
            {
                set;
                get;
            }

            /// <summary>
            /// Name is the option's enum name. Text is looked up under "MenuTitleOption_" + Name
            /// and falls back to "MenuButtonOption_" + Name when the first lookup IsNull. Any
            /// exception is logged, which can leave the object partly filled.
            /// </summary>
            public MenuItem(MenuOption option, bool canHide)
            {
                try
                {
                    this.Name = option.ToString();
                    var txt = GlobalFunctions.getTxtByKey("MenuTitleOption_" + Name);
                    if (txt.IsNull())
                    {
                        txt = GlobalFunctions.getTxtByKey("MenuButtonOption_" + Name);
                    }
                    this.Text = txt;
                    this.MenuOption = option;
                    this.CanHide = canHide;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// Runs the base constructor first, then stores the image key that CreateMenuItem uses
            /// to choose an image-only button.
            /// </summary>
            public MenuItem(MenuOption option, string img, bool canHide) : this(option, canHide)
            {
                try
                {
                    this.ImageKey = img;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// Sets the group after the chained constructor; used for the Trade entries, which have
            /// no image.
            /// </summary>
            public MenuItem(MenuOption option, MenuGroupType type, bool canHide) : this(option, canHide)
            {
                try
                {
                    this.MenuGroupType = type;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            /// <summary>
            /// Chains through the image constructor and then sets the group; used for the Market
            /// entries and both "more" entries.
            /// </summary>
            public MenuItem(MenuOption option, MenuGroupType type, string img, bool canHide) : this(option, img, canHide)
            {
                try
                {
                    this.MenuGroupType = type;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// Gives the bar manager its own controller with a fixed skin instead of the default look
        /// and feel. It turns on UseBackColor for the main-menu appearance so the back color from
        /// RefreshStyle is drawn, then fits the width.
        /// </summary>
        private void ZDToolbarControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.barManager1.Controller = new BarAndDockingController();
                this.barManager1.Controller.AppearancesBar.MainMenuAppearance.Normal.Options.UseBackColor = true;
                this.barManager1.Controller.LookAndFeel.UseDefaultLookAndFeel = false;
                this.barManager1.Controller.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
                SetAutoSize();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the width to 10 plus the widths of all currently visible links. For example,
        /// buttons 30 and 40 wide plus a 6-wide separator give 10 + 30 + 40 + 6 = 86. Hidden
        /// buttons are not in VisibleLinks, so they add nothing.
        /// </summary>
        private void SetAutoSize()
        {
            try
            {
                //宽度计算加上左右间距5以及中间分割符2
                int width = 10;
                foreach (BarItemLink item in bar2.VisibleLinks)
                {
                    width += item.Bounds.Width;
                }
                this.Width = width;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Disposing components also disposes barManager1, which was created in that container.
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
        /// Designer layout. bar2 is the manager's main menu, docked top, multi-line and using the
        /// whole row, with quick customization and the drag border turned off. The four dock
        /// controls are registered with the manager, and the Load handler that applies the skin is
        /// hooked up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new BarManager(this.components);
            this.bar2 = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.bar2 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Top;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(574, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 59);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(574, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 39);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(574, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 39);
            // 
            // ZDToolItemControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ZDToolItemControl";
            this.Size = new Size(574, 59);
            this.Load += new EventHandler(this.ZDToolbarControl_Load);
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
