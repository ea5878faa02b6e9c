/*
 * Builds a toolbar with two groups of buttons, Market and Trade, from MenuItem descriptors, and
 * routes clicks on those buttons to the base control's TriggerEvent. InitMenu fills
 * MenuItemListDic and then calls InitialMenuCtrl, which applies each item's saved hidden flag from
 * the "ZDSwitchTitleMenu" settings and creates one ToolStripButton per descriptor. A "more" button
 * in each group opens a checkable popup that shows or hides that group's buttons and saves the
 * choice. RefreshStyle loads each button's normal and hover images for the current skin and caches
 * them per skin; the hover handlers rely on that cache. A separate K-line popup lists the K-line
 * items and raises the static KLineTypeChanged event with the chosen item's MenuValue.
 */
namespace BaseLib
{
    using BaseLib.TelnoRio.Controls;
    using CommonClassLib;
    using DevExpress.Utils.Paint;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Toolbar user control. InitMenu must run before RefreshStyle, ResetMenuItem or ShowKLineMenu
    /// can find any items; until then those methods either find nothing to change or hit a missing
    /// key, which is logged.
    /// </summary>
    public class ZDToolbarControl : ZDBaseUserControl
    {
        /// <summary>
        /// Popup entries for each group's "more" menu, built once by SetShowMenu and reused, so
        /// their check marks persist between openings.
        /// </summary>
        private Dictionary<MenuGroupType, ToolStripItem[]> toolMenuItemListDic = new Dictionary<MenuGroupType, ToolStripItem[]>();
        /// <summary>
        /// Public K-line period, starting at the day value of MarketConst.
        /// </summary>
        public int KLineType = MarketConst.DAY.Int();
        /// <summary>
        /// Popup shown by the "more" buttons; its Closing handler keeps it open while items are
        /// clicked, so several buttons can be toggled in one visit.
        /// </summary>
        private ContextMenuStrip cms = new ContextMenuStrip();
        private IContainer components;
        /// <summary>
        /// Descriptors for each group, in the order their buttons are created. InitMenu fills it
        /// with Add, so a second call throws on the duplicate Market key; the exception is logged
        /// and the toolbar is not rebuilt.
        /// </summary>
        private Dictionary<MenuGroupType, List<MenuItem>> MenuItemListDic = new Dictionary<MenuGroupType, List<MenuItem>>();
        /// <summary>
        /// Option of the last clicked button; InitialMenuCtrl resets it to Menu_History after
        /// building the toolbar.
        /// </summary>
        private MenuOption menuTitleOption = MenuOption.None;
        /// <summary>
        /// Static, so every toolbar instance raises the same event; handlers receive
        /// SourceKLineControl and the chosen item's MenuValue as a string.
        /// </summary>
        public static event Action<object, string> KLineTypeChanged;
        /// <summary>
        /// K-line period popup; SetKLineMenu fills it only the first time it is shown.
        /// </summary>
        private ContextMenuStrip klineMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Static sender value passed to KLineTypeChanged handlers; this class only reads it.
        /// </summary>
        public static object SourceKLineControl;
        private ZDToolStrip toolStrip1;

        public ZDToolbarControl()
        {
            // InitializeComponent sets AutoScaleMode to Font, so the override to None below has to
            // come after it.
            this.InitializeComponent();
            // Adds this instance to the base class's shared InstanceList.
            ZDBaseUserControl.InstanceList.Add(this);
            this.AutoScaleMode = AutoScaleMode.None;
            // Only this popup gets the handler that cancels closing on item clicks; the K-line
            // popup closes normally.
            this.cms.Closing += new ToolStripDropDownClosingEventHandler(this.ShowMenuItem_Closing);
        }

        /// <summary>
        /// Rebuilds the toolbar from MenuItemListDic: clears existing buttons, then creates each
        /// group's buttons in list order and puts a separator after each group, including the last
        /// one.
        /// </summary>
        private void InitialMenuCtrl()
        {
            try
            {
                this.toolStrip1.Items.Clear();
                foreach (MenuGroupType type in this.MenuItemListDic.Keys)
                {
                    List<MenuItem> list = this.MenuItemListDic[type];
                    for (int i = 0; i < list.Count; i++)
                    {
                        MenuItem item = list[i];
                        // The saved setting overrides the descriptor's default before
                        // CreateMenuItem reads IsHidden to set the button's Visible state.
                        item.IsHidden = this.GetItemHidden(item);
                        this.CreateMenuItem(item);
                    }
                    ToolStripSeparator separator = new ToolStripSeparator();
                    this.toolStrip1.Items.Add(separator);
                }
                // Resets the recorded selection after every rebuild.
                this.MenuTitleOption = MenuOption.Menu_History;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Declares every toolbar item and then builds the toolbar. Items given an image key become
        /// picture buttons; Trade items have none and become text buttons. Items created with
        /// canHide false (history and the two "more" buttons) never appear in the show/hide popup.
        /// </summary>
        public void InitMenu()
        {
            try
            {
                List<MenuItem> list = new List<MenuItem>();
                // History button: image only and cannot be hidden through the popup.
                MenuItem item = new MenuItem(MenuOption.Menu_History, MenuGroupType.Market, "historyleft", false);
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_Market, MenuGroupType.Market, "market", true);
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicMinute, MenuGroupType.Market, "minute", true);
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineHistory, MenuGroupType.Market, "kline", true);
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicTicks, MenuGroupType.Market, "tick", true);
                list.Add(item);
                // K-line items carry ChartType.KLine and a MenuValue. SetKLineMenu lists them, and
                // Tsi_MouseDown sends MenuValue as text, so picking the 3-minute entry sends "5".
                item = new MenuItem(MenuOption.Menu_PicKLineOneMinute, MenuGroupType.Market, "minute1", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 4
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineThreeMinute, MenuGroupType.Market, "minute3", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 5
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineFiveMinute, MenuGroupType.Market, "minute5", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 6
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineFifteenMinute, MenuGroupType.Market, "minute15", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 7
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineThirtyMinute, MenuGroupType.Market, "minute30", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 8
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineSixtyMinute, MenuGroupType.Market, "minute1h", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = 9
                };
                list.Add(item);
                // Uses MarketConst.SEC30 as its value instead of a literal like the minute items.
                item = new MenuItem(MenuOption.Menu_PicKLineSecond30, MenuGroupType.Market, "second30", true) {
                    ChartType = ChartType.KLine,
                    MenuValue = MarketConst.SEC30.Int()
                };
                list.Add(item);
                // The three "any" items are hidden by default but can be shown from the popup.
                // They have no ChartType, so they never appear in the K-line popup.
                item = new MenuItem(MenuOption.Menu_PicKLineAnyMinute, MenuGroupType.Market, "minute_any", true) {
                    IsHidden = true
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineAnyday, MenuGroupType.Market, "kline_any", true) {
                    IsHidden = true
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineAnySecond, MenuGroupType.Market, "second_any", true) {
                    IsHidden = true
                };
                list.Add(item);
                // IsUseCulture makes RefreshStyle load culture-specific images. Day is shown by
                // default; week and month are hidden unless a saved setting says otherwise.
                item = new MenuItem(MenuOption.Menu_PicKLineday, MenuGroupType.Market, "kline_day", true) {
                    IsUseCulture = true,
                    IsHidden = false,
                    ChartType = ChartType.KLine,
                    MenuValue = 10
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLineweek, MenuGroupType.Market, "kline_week", true) {
                    IsUseCulture = true,
                    IsHidden = true,
                    ChartType = ChartType.KLine,
                    MenuValue = 11
                };
                list.Add(item);
                item = new MenuItem(MenuOption.Menu_PicKLinemonth, MenuGroupType.Market, "kline_month", true) {
                    IsUseCulture = true,
                    IsHidden = true,
                    ChartType = ChartType.KLine,
                    MenuValue = 12
                };
                list.Add(item);
                // Opens the Market group's show/hide popup instead of raising a click event.
                // canHide is false, so it cannot hide itself.
                item = new MenuItem(MenuOption.Menu_MoreItem, MenuGroupType.Market, "menumore_dark", false);
                list.Add(item);
                // Market group holds 19 descriptors; the popup offers the 17 that can be hidden.
                this.MenuItemListDic.Add(MenuGroupType.Market, list);
                list = new List<MenuItem>();
                // Trade items have no image key, so CreateMenuItem puts their text on the button
                // and the hover image swap skips them.
                item = new MenuItem(MenuOption.MenuButton_Market, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Trademodelclassics, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Clickorder, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_DrawLines, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Trademodelmodern, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Strategy, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Easyorder, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_Condition, MenuGroupType.Trade, true);
                list.Add(item);
                item = new MenuItem(MenuOption.MenuButton_StopProfit, MenuGroupType.Trade, true);
                list.Add(item);
                // Trade counterpart of the "more" button; 9 of the 10 Trade items appear in its
                // popup.
                item = new MenuItem(MenuOption.MenuButton_MoreItem, MenuGroupType.Trade, "menumore_dark", false);
                list.Add(item);
                this.MenuItemListDic.Add(MenuGroupType.Trade, list);
                // Buttons are created only after both groups are registered.
                this.InitialMenuCtrl();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null; the toolbar and popups are not part of
            // it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single ZDToolStrip fills the control. The Load handler registered
        /// here turns on AutoSize once the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ZDToolStrip();
            base.SuspendLayout();
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x23e, 0x3b);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.toolStrip1);
            base.Name = "ZDToolbarControl";
            base.Size = new Size(0x23e, 0x3b);
            base.Load += new EventHandler(this.ZDToolbarControl_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Click handler for every toolbar button, despite its name. It records the clicked option,
        /// then either opens the group's show/hide popup (for the "more" buttons) or passes the
        /// item to ClickMenuItem.
        /// </summary>
        private void MenuItem_MouseDown(object sender, EventArgs e)
        {
            try
            {
                var menuItem = sender as ToolStripItem;
                if (menuItem == null)
                {
                    return;
                }
                MenuItem tag = menuItem.Tag as MenuItem;
                if(tag != null)
                    this.MenuTitleOption = tag.MenuOption;
                if ((tag.MenuOption == MenuOption.Menu_MoreItem) || (tag.MenuOption == MenuOption.MenuButton_MoreItem))
                {
                    this.SetShowMenu(tag.MenuGroupType);
                    // Converts the button's left edge and its height from control coordinates to
                    // screen coordinates, so the popup opens just under the button; a button at
                    // X=200 and 26 high opens it at control point (200, 26).
                    Point location = this.PointToScreen(new Point(menuItem.Bounds.X, menuItem.Height));
                    this.cms.Show(location);
                }
                else
                {
                    this.ClickMenuItem(tag);
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        
        /// <summary>
        /// Hover handler. For the Trade "market" button it picks tooltip text from
        /// GlobalValues.currType (values 1, 2, 4 or 5 select the "hide trade" text). For picture
        /// buttons it swaps in the hover image from the current skin's ControlAppearance, which
        /// RefreshStyle must have set; before that, the access throws and the exception is logged.
        /// </summary>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var menuItem = sender as ToolStripItem;
                if (menuItem == null)
                {
                    return;
                }
                // The name comes from CreateMenuItem's "bt_" prefix plus the MenuOption name.
                if (menuItem.Name == "bt_MenuButton_Market")
                {
                    menuItem.AutoToolTip = true;
                    if (((GlobalValues.currType == 1) || (GlobalValues.currType == 2)) || ((GlobalValues.currType == 4) || (GlobalValues.currType == 5)))
                    {
                        menuItem.ToolTipText = GlobalFunctions.getTxtByKey("Common_MenuItem_HideTrade", null);
                    }
                    else
                    {
                        menuItem.ToolTipText = GlobalFunctions.getTxtByKey("Common_MenuItem_ViewTrade", null);
                    }
                }
                MenuItem tag = menuItem.Tag as MenuItem;
                if ((tag != null) && !tag.ImageKey.IsNull())
                {
                    Size size = menuItem.Size;
                    // Auto sizing is switched off and the current size pinned while the image
                    // changes, then switched back on.
                    menuItem.AutoSize = false;
                    menuItem.Width = size.Width;
                    menuItem.Height = size.Height;
                    menuItem.Image = tag.ControlAppearance.ImageSelect;
                    menuItem.AutoSize = true;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Mirror of MenuItem_MouseEnter: restores the normal image for the current skin, using the
        /// same size-pinning sequence.
        /// </summary>
        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var menuItem = sender as ToolStripItem;
                if (menuItem == null)
                {
                    return;
                }
                MenuItem tag = menuItem.Tag as MenuItem;
                if ((tag != null) && !tag.ImageKey.IsNull())
                {
                    Size size = menuItem.Size;
                    menuItem.AutoSize = false;
                    menuItem.Width = size.Width;
                    menuItem.Height = size.Height;
                    menuItem.Image = tag.ControlAppearance.Image;
                    menuItem.AutoSize = true;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Applies a colour scheme. It copies the colours into the stored properties, gives both
        /// popups the shared menu renderer and the toolbar a new ToolStripRendererEx, then gives
        /// every picture button its image for the active skin, loading and caching the images the
        /// first time each skin is seen.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                this.BackColor = colorConfig.MainMenuBackColor;
                this.ContainerBackColor = colorConfig.MainMenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                this.ItemForeColor = colorConfig.MenuForeColor;
                this.ItemBackColor = colorConfig.MainMenuBackColor;
                this.ItemMouseEnterForeColor = colorConfig.MenuMouseEnterForeColor;
                this.ItemMouseEnterBackColor = colorConfig.MenuMouseEnterBackColor;
                this.ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                this.ItemSelectBackColor = colorConfig.MenuSelectBackColor;
                Color disabledTitleBackColor = GlobalValues.DisabledTitleBackColor;
                this.cms.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                this.klineMenuStrip.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                this.toolStrip1.Renderer = new ToolStripRendererEx();
                this.toolStrip1.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                // Only buttons that have a MenuItem tag and an image key are touched; separators
                // and text-only Trade buttons are skipped.
                foreach (ToolStripItem item in this.toolStrip1.Items)
                {
                    MenuItem tag = item.Tag as MenuItem;
                    if ((tag != null) && !tag.ImageKey.IsNull())
                    {
                        // Images are loaded once per skin; switching back to a skin already used
                        // reuses its cached pair.
                        if (!tag.SkinControlAppearanceDic.ContainsKey(ZDSkinManager.Skin))
                        {
                            ControlAppearance ap = new ControlAppearance();
                            tag.SkinControlAppearanceDic[ZDSkinManager.Skin] = ap;

                            if (tag.IsUseCulture)
                            {
                                ap.Image = SystemImageConfig.GetCultureObjectOrDefault(tag.ImageKey)?.ZoomImage();
                                // Hover images use the item key plus "_select"; for example
                                // "kline" looks up "kline_select".
                                ap.ImageSelect = SystemImageConfig.GetCultureObjectOrDefault(tag.ImageKey + "_select")?.ZoomImage();
                            }
                            else
                            {
                                ap.Image = SystemImageConfig.GetObjectOrDefault(tag.ImageKey)?.ZoomImage();
                                // Non-culture items fall back to the normal image when no
                                // "_select" image exists, so hovering shows no change instead of
                                // no image.
                                ap.ImageSelect = SystemImageConfig.GetObject(tag.ImageKey + "_select", ap.Image)?.ZoomImage();
                            }
                        }
                        // Sets the active pair that the hover handlers read; it must be set before
                        // a pointer enters the button.
                        tag.ControlAppearance = tag.SkinControlAppearanceDic[ZDSkinManager.Skin];
                        item.Image = tag.ControlAppearance.Image;
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Enables or disables every Trade button through each descriptor's Item reference; Market
        /// buttons are left unchanged.
        /// </summary>
        public void ResetMenuItem(bool enable)
        {
            try
            {
                foreach (MenuItem item in this.MenuItemListDic[MenuGroupType.Trade])
                {
                    item.Item.Enabled = enable;
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Shows the K-line period popup at a point given in screen coordinates, building its
        /// entries first if needed.
        /// </summary>
        public void ShowKLineMenu(Point point)
        {
            try
            {
                this.SetKLineMenu();
                this.klineMenuStrip.Show(point);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Keeps the show/hide popup open when an entry is clicked; any other close reason, such as
        /// clicking outside, still closes it.
        /// </summary>
        private void ShowMenuItem_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (sender is ContextMenuStrip && e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Toggles one button's visibility from the show/hide popup. The descriptor flag, the check
        /// mark, the saved setting and the toolbar button are updated together. For example,
        /// clicking a hidden item makes it shown, checks it, saves "1" under its option name and
        /// makes the button visible.
        /// </summary>
        private void ShowMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var item = sender as ToolStripMenuItem;
                if (item == null)
                {
                    return;
                }
                MenuItem tag = item.Tag as MenuItem;
                if (tag == null)
                {
                    return;
                }
                tag.IsHidden = !tag.IsHidden;
                item.Checked = !tag.IsHidden;
                // Saved values are "0" for hidden and "1" for shown, the same encoding
                // GetItemHidden reads at build time.
                GlobalFunctions.updateDictionaryValue("ZDSwitchTitleMenu", tag.MenuOption.ToString(), tag.IsHidden ? "0" : "1", GlobalValues.SelfParamSetConfig, true);
                tag.Item.Visible = item.Checked;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// K-line popup handler: raises KLineTypeChanged with SourceKLineControl and the item's
        /// MenuValue as text, such as "10" for the day period. Nothing happens when no handler is
        /// attached.
        /// </summary>
        private void Tsi_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var item = sender as ToolStripItem;
                if (item == null)
                {
                    return;
                }
                MenuItem tag = item.Tag as MenuItem;
                if (tag == null)
                {
                    return;
                }
                if (ZDToolbarControl.KLineTypeChanged != null)
                {
                    ZDToolbarControl.KLineTypeChanged(ZDToolbarControl.SourceKLineControl, tag.MenuValue.ToString());
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// The colour properties from here on only store values; RefreshStyle fills them, while the
        /// renderer classes below read GlobalValues.SystemColorConfig directly.
        /// </summary>
        private System.Drawing.Color containerBackColor;

        public System.Drawing.Color ContainerBackColor
        {
            get
            {
                return this.containerBackColor;
            }
            set
            {
                this.containerBackColor = value;
            }
        }

        private System.Drawing.Color borderColor;

        public System.Drawing.Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        private System.Drawing.Color itemForeColor;

        public System.Drawing.Color ItemForeColor
        {
            get
            {
                return this.itemForeColor;
            }
            set
            {
                this.itemForeColor = value;
            }
        }

        private System.Drawing.Color itemBackColor;

        public System.Drawing.Color ItemBackColor
        {
            get
            {
                return this.itemBackColor;
            }
            set
            {
                this.itemBackColor = value;
            }
        }

        private System.Drawing.Color itemMouseEnterForeColor;

        public System.Drawing.Color ItemMouseEnterForeColor
        {
            get
            {
                return this.itemMouseEnterForeColor;
            }
            set
            {
                this.itemMouseEnterForeColor = value;
            }
        }

        private System.Drawing.Color itemMouseEnterBackColor;

        public System.Drawing.Color ItemMouseEnterBackColor
        {
            get
            {
                return this.itemMouseEnterBackColor;
            }
            set
            {
                this.itemMouseEnterBackColor = value;
            }
        }

        private System.Drawing.Color itemSelectForeColor;

        public System.Drawing.Color ItemSelectForeColor
        {
            get
            {
                return this.itemSelectForeColor;
            }
            set
            {
                this.itemSelectForeColor = value;
            }
        }

        private System.Drawing.Color itemSelectBackColor;

        public System.Drawing.Color ItemSelectBackColor
        {
            get
            {
                return this.itemSelectBackColor;
            }
            set
            {
                this.itemSelectBackColor = value;
            }
        }

        /// <summary>
        /// Last option chosen on the toolbar. The setter stores a changed value and has no other
        /// effect.
        /// </summary>
        [Browsable(true)]
        public MenuOption MenuTitleOption
        {
            get
            {
                return this.menuTitleOption;
            }
            set
            {
                if (this.menuTitleOption != value)
                {
                    this.menuTitleOption = value;
                }
            }
        }

        private void ResizeSwitchMenu()
        {
        }

        /// <summary>
        /// Fills the K-line popup once, with every Market descriptor whose ChartType is KLine, in
        /// list order, whatever their hidden state: the six minute periods, 30 seconds, day, week
        /// and month, for 10 entries. Because it never rebuilds, entries keep the text they had on
        /// first use.
        /// </summary>
        private void SetKLineMenu()
        {
            try
            {
                if (this.klineMenuStrip.Items.Count <= 0)
                {
                    foreach (MenuItem item in this.MenuItemListDic[MenuGroupType.Market])
                    {
                        if (item.ChartType == ChartType.KLine)
                        {
                            ToolStripMenuItem item2 = new ToolStripMenuItem();
                            item2.Name = item.Name;
                            item2.Size = new Size(120, 0x16);
                            item2.Text = item.Text;
                            item2.MouseDown += new MouseEventHandler(this.Tsi_MouseDown);
                            item2.Tag = item;
                            this.klineMenuStrip.Items.Add(item2);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Prepares the show/hide popup for one group. On first use it builds one checkable entry
        /// per item that can be hidden, checked when the item is visible, and caches the array.
        /// Every call then clears the popup and adds the cached entries again, so their check
        /// states carry over.
        /// </summary>
        private void SetShowMenu(MenuGroupType type)
        {
            try
            {
                ToolStripItem[] itemArray;
                if (!this.toolMenuItemListDic.ContainsKey(type))
                {
                    List<ToolStripItem> list = new List<ToolStripItem>();
                    for (int i = 0; i < this.MenuItemListDic[type].Count; i++)
                    {
                        var item = this.MenuItemListDic[type][i];
                        if (item.CanHide)
                        {
                            ToolStripMenuItem item2 = new ToolStripMenuItem();
                            item2.Name = item.Name;
                            item2.Size = new Size(120, 0x16);
                            item2.Text = item.Text;
                            // Check state is only read from the descriptor here; afterwards
                            // ShowMenuItem_MouseDown keeps the entry and descriptor in step.
                            item2.Checked = !item.IsHidden;
                            item2.MouseDown += new MouseEventHandler(this.ShowMenuItem_MouseDown);
                            item2.Tag = item;
                            list.Add(item2);
                        }
                    }
                    this.toolMenuItemListDic[type] = list.ToArray();
                }
                this.cms.Items.Clear();
                itemArray = this.toolMenuItemListDic[type];
                this.cms.Items.AddRange(itemArray);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Creates the toolbar button for one descriptor and stores it in item.Item, which
        /// ResetMenuItem and the show/hide popup use later. Picture buttons get no image here;
        /// RefreshStyle assigns it. Their text goes into the tooltip, while text-only buttons show
        /// it on the button.
        /// </summary>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                ToolStripButton button = new ToolStripButton();
                button.Visible = !item.IsHidden;
                item.Item = button;
                button.Dock = DockStyle.Left;
                button.Font = ZDFontConfig.FontDefault.Font10;
                button.ForeColor = GlobalValues.MainMenuFontColor;
                button.BackColor = GlobalValues.MainMenuBackColor;
                button.Name = "bt_" + item.Name;
                button.Size = new Size(0x2c, 0x1a);
                button.AutoSize = true;
                if (item.ImageKey.IsNull())
                {
                    button.Text = item.Text;
                }
                else
                {
                    button.ToolTipText = item.Text;
                }
                button.Tag = item;
                button.AutoToolTip = false;
                button.Padding = new Padding(10, 0, 10, 0);
                button.ImageScaling = ToolStripItemImageScaling.None;
                // Uses Click, so toolbar actions fire on a full click rather than on mouse down.
                button.Click += new EventHandler(MenuItem_MouseDown);
                button.MouseEnter += new EventHandler(this.MenuItem_MouseEnter);
                button.MouseLeave += new EventHandler(this.MenuItem_MouseLeave);
                this.toolStrip1.Items.Add(button);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Resolves an item's hidden state from the saved setting: "0" means hidden and any other
        /// non-empty value means shown. A missing or empty value keeps the descriptor's default,
        /// and an exception while reading leaves the item shown.
        /// </summary>
        private bool GetItemHidden(MenuItem item)
        {
            try
            {
                string str = GlobalFunctions.getIniValueFromDic("ZDSwitchTitleMenu", item.MenuOption.ToString(), GlobalValues.SelfParamSetConfig);
                if (!str.IsNull())
                {
                    return (str == "0");
                }
                return item.IsHidden;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
            return false;
        }

        /// <summary>
        /// Raises the toolbar action through the base TriggerEvent only while the control is
        /// enabled; Market items send OpMenuClickAction and Trade items send OpToolbarClickAction,
        /// each with the item's MenuOption.
        /// </summary>
        private void ClickMenuItem(MenuItem item)
        {
            if (this.Enabled)
            {
                switch (item.MenuGroupType)
                {
                    case MenuGroupType.Market:
                        TriggerEvent(this, InfoTypeConst.OpMenuClickAction, item.MenuOption);
                        return;

                    case MenuGroupType.Trade:
                        TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, item.MenuOption);
                        return;
                }
            }
        }

        /// <summary>
        /// Turns on AutoSize when the control loads, after the designer has set a fixed size.
        /// </summary>
        private void ZDToolbarControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.AutoSize = true;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Only KLine affects behaviour in this control: it puts an item in the K-line period
        /// popup. Items that set nothing stay None.
        /// </summary>
        public enum ChartType
        {
            None,
            Time,
            KLine
        }

        /// <summary>
        /// Normal and hover images of one button for one skin.
        /// </summary>
        private class ControlAppearance
        {
            public Image Image { get; set; }
            public Image ImageSelect { get; set; }
        }

        /// <summary>
        /// Decides which action TriggerEvent receives on a click and which show/hide popup an item
        /// belongs to.
        /// </summary>
        public enum MenuGroupType
        {
            Market,
            Trade
        }

        /// <summary>
        /// Colour table for the toolbar renderer. Each property reads
        /// GlobalValues.SystemColorConfig every time it is asked, so a colour change shows on the
        /// next repaint without a new table.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
            {
            }

            public override Color SeparatorLight
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
            }
            public override Color SeparatorDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                }
            }
            public override Color MenuItemSelected
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color ToolStripBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
            }
            public override Color ToolStripGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
            }
            public override Color ToolStripGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
            }
            public override Color ToolStripGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
            }
            public override Color ButtonPressedBorder
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color ButtonPressedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }
            public override Color ButtonPressedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }
            public override Color ButtonPressedGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }
            public override Color ButtonPressedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }
            public override Color ButtonPressedHighlightBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }
            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedHighlightBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBorderColor;
                }
            }
            public override Color ButtonSelectedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }
        }

        /// <summary>
        /// Toolbar renderer. Before painting each button background it resets the text colour, and
        /// the back colour for buttons that are not selected, to the current config, then draws
        /// with the professional renderer and RenderColorTable.
        /// </summary>
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                e.Item.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                if (!e.Item.Selected)
                {
                    e.Item.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                }
                base.OnRenderButtonBackground(e);
            }
        }

        /// <summary>
        /// Descriptor for one toolbar item. It links the option, its display text, its group, its
        /// button and its per-skin images.
        /// </summary>
        private class MenuItem
        {
            /// <summary>
            /// Base constructor that all others chain to. The display text is looked up as
            /// "MenuTitleOption_" plus the option name, then "MenuButtonOption_" plus the name if
            /// that is empty; MenuButton_Market, for example, tries
            /// "MenuTitleOption_MenuButton_Market" first.
            /// </summary>
            public MenuItem(MenuOption option, bool canHide)
            {
                try
                {
                    this.ControlAppearance = null;
                    this.SkinControlAppearanceDic = new Dictionary<Skin, ControlAppearance>();
                    this.Name = option.ToString();
                    string txtByKey = GlobalFunctions.getTxtByKey("MenuTitleOption_" + this.Name, null);
                    if (txtByKey.IsNull())
                    {
                        txtByKey = GlobalFunctions.getTxtByKey("MenuButtonOption_" + this.Name, null);
                    }
                    this.Text = txtByKey;
                    this.MenuOption = option;
                    this.CanHide = canHide;
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }
            public string Name { get; set; }
            public string Text { get; set; }
            public MenuOption MenuOption { get; set; }
            /// <summary>
            /// Value sent through KLineTypeChanged when the item is picked in the K-line popup.
            /// </summary>
            public int MenuValue { get; set; }
            public MenuGroupType MenuGroupType { get; set; }
            /// <summary>
            /// Toolbar button created for this descriptor by CreateMenuItem.
            /// </summary>
            public ToolStripItem Item { get; set; }
            /// <summary>
            /// True when the button is hidden; set from saved settings at build time and toggled
            /// from the show/hide popup.
            /// </summary>
            public bool IsHidden { get; set; }
            public bool CanHide { get; set; }
            public ChartType ChartType { get; set; }
            public bool IsUseCulture { get; set; }
            public string ImageKey { get; set; }
            /// <summary>
            /// Image pair for the active skin, assigned by RefreshStyle; null until then.
            /// </summary>
            public ControlAppearance ControlAppearance { get; set; }
            /// <summary>
            /// Image pairs already loaded, keyed by skin.
            /// </summary>
            public Dictionary<Skin, ControlAppearance> SkinControlAppearanceDic { get; set; }
            /// <summary>
            /// Adds an image key, which makes the item a picture button.
            /// </summary>
            public MenuItem(MenuOption option, string img, bool canHide)
                : this(option, canHide)
            {
                try
                {
                    this.ImageKey = img;
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }

            /// <summary>
            /// Adds the group, for text-only items.
            /// </summary>
            public MenuItem(MenuOption option, MenuGroupType type, bool canHide)
                : this(option, canHide)
            {
                try
                {
                    this.MenuGroupType = type;
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }

            /// <summary>
            /// Sets both the image key and the group.
            /// </summary>
            public MenuItem(MenuOption option, MenuGroupType type, string img, bool canHide)
                : this(option, img, canHide)
            {
                try
                {
                    this.MenuGroupType = type;
                }
                catch (Exception exception)
                {
                    GlobalFunctions.logException(exception);
                }
            }
        }
    }
}
