/*
 * Builds a horizontal strip of menu controls for either a market view or an order toolbar, lets
 * the user hide entries, and turns clicks into events. InitMenu picks an item list by mode, and
 * assigning that list to MenuItemList rebuilds the strip in InitialMenuCtrl. The rebuild reads
 * each item's hidden flag from the saved settings, creates a button or picture panel for each
 * visible item, restyles them and sizes this control and its parent to their total width. Every
 * item click reaches MenuItem_MouseDown, which either opens a checklist dropdown or raises an
 * action event chosen by the mode. Toggling a dropdown entry saves the flag and rebuilds the
 * strip.
 */
using BaseLib.Menu;
using BaseLib.Properties;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// Title strip control; every item control lives inside panel_Container and carries its
    /// MenuItem in Tag, which each click and hover handler reads back.
    /// </summary>
    [DefaultEvent("MenuItemClick")]
    public class ZDSwitchTitleMenu : ZDBaseUserControl
    {
        /// <summary>
        /// Backing list for MenuItemList; it is created on first read if still null, so the getter
        /// never returns null.
        /// </summary>
        private List<MenuItem> menuItemList;
        /// <summary>
        /// Mode passed to InitMenu: 1 selects the order toolbar items and the toolbar click action,
        /// 0 the market items and the menu click action; any other value builds the market items,
        /// but ClickMenuItem then raises nothing.
        /// </summary>
        private int menuMode;
        private IContainer components;
        /// <summary>
        /// Bordered panel that fills the control; every item control is a direct child of it, and
        /// it is cleared on each rebuild.
        /// </summary>
        private PanelWithCustomBorder panel_Container;

        /// <summary>
        /// Last clicked item type; it is set on every click and reset to Menu_History by each
        /// rebuild.
        /// </summary>
        private MenuOption menuTitleOption = MenuOption.None;

        public ZDSwitchTitleMenu()
        {
            try
            {
                InitializeComponent();
                InstanceList.Add(this);
                // Set after InitializeComponent, which chose Font scaling, so the final mode is no
                // automatic scaling.
                AutoScaleMode = AutoScaleMode.None;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Color properties filled by RefreshStyle; the Item colors are what the hover handlers
        /// switch picture panels between.
        /// </summary>
        public Color ContainerBackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemMouseEnterForeColor { get; set; }
        public Color ItemMouseEnterBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color ItemSelectBackColor { get; set; }

        /// <summary>
        /// The setter only stores a changed value and raises nothing, so setting it does not start
        /// any action by itself.
        /// </summary>
        [Browsable(true)]
        public MenuOption MenuTitleOption
        {
            get { return menuTitleOption; }
            set
            {
                if (menuTitleOption == value)
                {
                    return;
                }
                else
                {
                    menuTitleOption = value;
                }
            }
        }

        /// <summary>
        /// Assigning this property rebuilds every item control through InitialMenuCtrl; reading it
        /// creates an empty list if none was set.
        /// </summary>
        private List<MenuItem> MenuItemList
        {
            get
            {
                if(menuItemList == null)
                {
                    menuItemList = new List<MenuItem>();
                }
                return menuItemList;
            }
            set
            {
                menuItemList = value;
                InitialMenuCtrl();
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; sizes the item rows once the control is first
        /// loaded.
        /// </summary>
        private void SwitchMenu_Load(object sender, EventArgs e)
        {
            try
            {
                ResizeSwitchMenu();
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Copies the theme colors into the item color properties, then walks the container
        /// children by kind. ZDButton items take colors from the global color config and reload
        /// their images from ImageKey. Panels and their children take the item colors, and loose
        /// pictures take the item colors as well.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                this.BackColor = colorConfig.MainMenuBackColor;
                this.ContainerBackColor = colorConfig.MainMenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                //标题栏Item基础颜色
                this.ItemForeColor = colorConfig.MenuForeColor;
                this.ItemBackColor = colorConfig.MainMenuBackColor;
                this.ItemMouseEnterForeColor = colorConfig.MenuMouseEnterForeColor;
                this.ItemMouseEnterBackColor = colorConfig.MenuMouseEnterBackColor;
                this.ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                this.ItemSelectBackColor = colorConfig.MenuSelectBackColor;

                panel_Container.BackColor = this.ContainerBackColor;
                panel_Container.BorderColor = this.BorderColor;

                foreach (Control item in panel_Container.Controls)
                {
                    if (item is TelnoRio.Controls.ZDButton)
                    {
                        TelnoRio.Controls.ZDButton btn = item as TelnoRio.Controls.ZDButton;
                        // Buttons read GlobalValues.SystemColorConfig here, not the colorConfig
                        // argument.
                        btn.Appearance.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                        btn.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                        btn.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;

                        MenuItem menu = btn.Tag as MenuItem;
                        if (menu != null)
                        {
                            // Only image buttons (market items built with an image key) get
                            // images; the hover image uses the key plus "_select", for example
                            // "kline" and "kline_select".
                            if (!menu.ImageKey.IsNull())
                            {
                                menu.Image = SystemImageConfig.GetObject(menu.ImageKey);
                                menu.ImageSelect = SystemImageConfig.GetObject(menu.ImageKey + "_select");
                                btn.ImageOptions.Image = menu.Image;
                            }
                        }
                    }
                    else if (item is Panel)
                    {
                        item.BackColor = ItemBackColor;
                        item.ForeColor = ItemForeColor;
                        foreach (Control child in item.Controls)
                        {
                            child.BackColor = ItemBackColor;
                            child.ForeColor = ItemForeColor;
                            // Matches the history picture, whose name is "pic_" plus the enum name
                            // Menu_History; its image is reset to GlobalValues.HistoryLeft.
                            if (child is PictureBox && child.Name == "pic_Menu_History")
                            {
                                (child as PictureBox).Image = GlobalValues.HistoryLeft;
                            }
                        }
                    }
                    else if (item is PictureBox)
                    {
                        item.BackColor = ItemBackColor;
                        item.ForeColor = ItemForeColor;
                    }


                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Re-measures item sizes after a font change; ResizeSwitchMenu also assigns Font itself.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            ResizeSwitchMenu();
        }
        /// <summary>
        /// Click handler shared by every item control (buttons, picture panels and their pictures);
        /// the MenuItem comes from the sender's Tag.
        /// </summary>
        private void MenuItem_MouseDown(object sender, EventArgs e)
        {
            try
            {
                Control obj = sender as Control;
                if (obj == null) { return; }
                var item = obj.Tag as MenuItem;
                if (item != null)
                {
                    // Records the clicked type before branching, so a "more" click also becomes
                    // the current option.
                    MenuTitleOption = item.MenuType;
                }
                // Either "more" type opens the visibility dropdown at the bottom-left corner of
                // the clicked control, just below it.
                if (item.MenuType == MenuOption.Menu_MoreItem || item.MenuType == MenuOption.MenuButton_MoreItem)
                {
                    var menuCtrl = CreateShowMenu();
                    menuCtrl.Show(obj, new Point(0, obj.Height));
                }
                else
                {
                    // All other items go to ClickMenuItem, which raises the action event.
                    ClickMenuItem(item);
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Toggles one dropdown entry: it flips IsHidden and mirrors it in the check mark. It then
        /// saves "0" (hidden) or "1" (shown) under section ZDSwitchTitleMenu, keyed by the enum
        /// name, and rebuilds the strip so the change shows at once.
        /// </summary>
        private void ShowMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) { return; }

            var menu = item.Tag as MenuItem;

            if (menu != null)
            {
                menu.IsHidden = !menu.IsHidden;
                item.Checked = !menu.IsHidden;
                GlobalFunctions.updateDictionaryValue("ZDSwitchTitleMenu", menu.MenuType.ToString(), menu.IsHidden ? "0" : "1", GlobalValues.SelfParamSetConfig, true);
                InitialMenuCtrl();
                if (item.Owner is ContextMenuStrip)
                {
                    // Marks the open dropdown with Tag "1"; the Closing handler clears it again
                    // when the dropdown finally closes.
                    item.Owner.Tag = "1";
                }
            }
        }
        private void ShowMenuItem_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            var menuCtrl = sender as ContextMenuStrip;
            if (menuCtrl == null) { return; }

            // Closing is cancelled on item clicks, so the dropdown stays open and several entries
            // can be toggled in a row; it closes for other reasons, such as a click elsewhere.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
                return;
            }

            // Clears the "1" mark set by ShowMenuItem_MouseDown once the dropdown really closes.
            if (menuCtrl.Tag != null)
            {
                menuCtrl.Tag = null;
            }
        }

        /// <summary>
        /// Hover handler for buttons: sets the market button's tooltip and swaps an image button to
        /// its hover image.
        /// </summary>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                TelnoRio.Controls.ZDButton obj = sender as TelnoRio.Controls.ZDButton;
                if (obj == null) { return; }
                if (obj.Name == "bt_MenuButton_Market")
                {
                    // For currType 1, 2, 4 or 5 the tooltip uses the Common_MenuItem_HideTrade
                    // text key; for any other value it uses Common_MenuItem_ViewTrade.
                    if (GlobalValues.currType == 1 || GlobalValues.currType == 2 || GlobalValues.currType == 4 || GlobalValues.currType == 5)
                    {
                        GlobalValues.ZDToolTip.SetDescribe(obj, "Common_MenuItem_HideTrade", true);
                    }
                    else
                    {
                        GlobalValues.ZDToolTip.SetDescribe(obj, "Common_MenuItem_ViewTrade", true);
                    }
                }
                var item = obj.Tag as MenuItem;
                // Text-only buttons have no ImageKey and keep their look.
                if (item == null || item.ImageKey.IsNull())
                {
                    return;
                }
                obj.ImageOptions.Image = item.ImageSelect;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Restores the normal image that RefreshStyle loaded; text buttons are left unchanged.
        /// </summary>
        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            TelnoRio.Controls.ZDButton obj = sender as TelnoRio.Controls.ZDButton;
            if (obj == null) { return; }
            var item = obj.Tag as MenuItem;
            if (item == null || item.ImageKey.IsNull())
            {
                return;
            }
            obj.ImageOptions.Image = item.Image;
        }
        /// <summary>
        /// Hover for a picture: highlights both the picture and its holding panel, so the whole
        /// item changes color together.
        /// </summary>
        private void MenuItem_picMouseEnter(object sender, EventArgs e)
        {
            try
            {
                var item = sender as PictureBox;
                if (item == null) { return; }
                item.BackColor = ItemMouseEnterBackColor;
                if (item.Parent is Panel)
                {
                    (item.Parent as Panel).BackColor = ItemMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Leave for a picture: returns the picture and its panel to ItemBackColor; skipped while
        /// the control is disabled.
        /// </summary>
        private void MenuItem_picMouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (!this.Enabled)
                {
                    return;
                }
                PictureBox obj = sender as PictureBox;
                if (obj == null) { return; }
                obj.BackColor = ItemBackColor;
                if (obj.Parent is Panel)
                {
                    (obj.Parent as Panel).BackColor = ItemBackColor;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Panel hover paints the panel and each picture inside it; skipped while the control is
        /// disabled.
        /// </summary>
        private void MenuItem_plMouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (!this.Enabled)
                {
                    return;
                }
                var panel = sender as Panel;
                if (panel == null) { return; }
                panel.BackColor = ItemMouseEnterBackColor;
                foreach (var item in panel.Controls)
                {
                    if (item is PictureBox)
                    {
                        (item as PictureBox).BackColor = ItemMouseEnterBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Undoes the panel hover by returning the panel and its pictures to ItemBackColor.
        /// </summary>
        private void MenuItem_plMouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (!this.Enabled)
                {
                    return;
                }
                var panel = sender as Panel;
                if (panel == null) { return; }
                panel.BackColor = ItemBackColor;
                foreach (var item in panel.Controls)
                {
                    if (item is PictureBox)
                    {
                        (item as PictureBox).BackColor = ItemBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Builds the item list for a mode and assigns it, which rebuilds the strip; the default 0
        /// gives the market list.
        /// </summary>
        public void InitMenu(int Mode = 0)
        {
            try
            {
                menuMode = Mode;
                List<MenuItem> menuItems = new List<MenuItem>();
                if (Mode == 1)
                {
                    //下单界面
                    MenuItem item = new MenuItem(MenuOption.MenuButton_Market);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Trademodelclassics);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Clickorder);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_DrawLines);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Trademodelmodern);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Strategy);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Easyorder);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_Condition);
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.MenuButton_StopProfit);
                    menuItems.Add(item);

                    // "More" picture with ControlNum "2", docked to the right edge of the strip.
                    item = new MenuItem(MenuOption.MenuButton_MoreItem, typeof(PictureBox), "2");
                    menuItems.Add(item);
                }
                else
                {
                    //行情窗体
                    MenuItem item = new MenuItem(MenuOption.Menu_History, typeof(PictureBox), "1");
                    menuItems.Add(item);

                    // Market items pass an image key, so their buttons show an image and no text.
                    item = new MenuItem(MenuOption.Menu_Market, "market");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicMinute, "minute");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineday, "kline");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicTicks, "tick");
                    menuItems.Add(item);


                    item = new MenuItem(MenuOption.Menu_PicKLineOneMinute, "minute1");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineThreeMinute, "minute3");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineFiveMinute, "minute5");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineFifteenMinute, "minute15");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineThirtyMinute, "minute30");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineSixtyMinute, "minute1h");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineAnyMinute, "minute_any");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineAnyday, "kline_any");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLineweek, "kline_week");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_PicKLinemonth, "kline_month");
                    menuItems.Add(item);

                    item = new MenuItem(MenuOption.Menu_MoreItem, typeof(PictureBox), "2");
                    menuItems.Add(item);
                }
                // Assigning through the property, not the field, is what triggers InitialMenuCtrl.
                MenuItemList = menuItems;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// Raises the action for a clicked item through TriggerEvent with the item type; nothing is
        /// raised while the control is disabled.
        /// </summary>
        private void ClickMenuItem(MenuItem item)
        {
            if (!Enabled)
            {
                return;
            }
            if (this.menuMode == 0)
            {
                TriggerEvent(this, InfoTypeConst.OpMenuClickAction, item.MenuType);
            }
            else if (this.menuMode == 1)
            {
                TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, item.MenuType);
            }

        }
        /// <summary>
        /// Sets a 10 pt font of the main YaHei family and measures a sample string in it. That
        /// height plus 3 goes to each item's panel, name label and selection label, found by the
        /// names "panel_", "label_" and "lbl_sel_" plus the item name. The selection label is made
        /// 5% of the sample width wide.
        /// </summary>
        private void ResizeSwitchMenu()
        {
            // The sample is two CJK characters, or seven under en-US.
            string word = "国国";
            if (GlobalValues.currentLanguage == "en-US")
            {
                word = "国国国国国国国";
            }

            Font = new Font(GlobalValues.MainFontYaHei.Name, 10f, FontStyle.Regular);

            SizeF size = CreateGraphics().MeasureString(word, Font);
            // Example: a measured height of 18.7 gives 18 + 3 = 21 pixels.
            int heightnew = (int)size.Height + 3;
            for (int i = MenuItemList.Count - 1; i >= 0; i--)
            {
                MenuItem item = MenuItemList[i];
                var itemArray = panel_Container.Controls.Find("panel_" + item.Name, false);
                if (itemArray != null && itemArray.Length > 0)
                {
                    Panel myPanel = itemArray[0] as Panel;
                    Label nameLbl = myPanel.Controls.Find("label_" + item.Name, false)[0] as Label;
                    Label selectLbl = myPanel.Controls.Find("lbl_sel_" + item.Name, false)[0] as Label;
                    myPanel.Height = heightnew;
                    nameLbl.Height = heightnew;
                    selectLbl.Height = heightnew;
                    // Example: a 28.6-pixel sample gives 28.6 × 0.05 = 1.43, cut to a 1-pixel
                    // selection label.
                    selectLbl.Width = (int)(size.Width * 0.05);
                }
            }
            // With no items built yet, the width is the sample width plus the right padding, which
            // the designer sets to 1. Example: 28.6 gives 28 + 1 = 29.
            if (panel_Container.Controls.Count == 0)
                this.Width = (int)size.Width + Padding.Right;
        }
        /// <summary>
        /// Rebuilds the strip from MenuItemList.
        /// </summary>
        private void InitialMenuCtrl()
        {
            try
            {
                panel_Container.Controls.Clear();
                int totalWidth = 0;
                // Walks the list from last to first; WinForms docks controls in reverse order of
                // the Controls collection, so the first item, added last, ends up at the far left.
                for (int i = MenuItemList.Count - 1; i >= 0; i--)
                {
                    MenuItem item = MenuItemList[i];
                    // Hidden state is read fresh from the saved settings on each rebuild,
                    // overwriting IsHidden.
                    item.IsHidden = GetItemHidden(item);

                    if (!item.IsHidden)
                    {
                        CreateMenuItem(item);
                    }
                }
                // Each rebuild resets the current option to Menu_History.
                this.MenuTitleOption = MenuOption.Menu_History;
                // Styling runs after creation, so the new controls get theme colors and images.
                this.RefreshStyle(GlobalValues.SystemColorConfig);
                foreach (Control item in panel_Container.Controls)
                {
                    totalWidth += item.Width;
                }

                // With every item hidden the total is 0, and the current widths are kept.
                if (totalWidth != 0)
                {
                    this.Width = totalWidth;
                    // The parent is widened to end exactly at this control's right edge: Left 100
                    // and items totalling 430 give a parent width of 530.
                    this.Parent.Width = this.Left + totalWidth;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// A stored "0" hides the item; "1", a missing entry or any other value leaves it shown.
        /// </summary>
        private bool GetItemHidden(MenuItem item)
        {
            string value = GlobalFunctions.getIniValueFromDic("ZDSwitchTitleMenu", item.MenuType.ToString(), GlobalValues.SelfParamSetConfig);
            if (value == "0")//CheckState.Unchecked
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Creates the controls for one visible item and adds them to the container. Pictures with
        /// ControlNum "1" become a left-docked 44-pixel panel with the history image, and "2" a
        /// right-docked 9-pixel panel with the more image and tooltip. A picture type with any
        /// other ControlNum adds nothing, and every non-picture type becomes an auto-sized
        /// left-docked ZDButton.
        /// </summary>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                //新建
                Font font = new Font(GlobalValues.MainFontYaHei.Name, 10f, FontStyle.Regular);
                if (item.ControlType == typeof(PictureBox))
                {
                    if (item.ControlNum == "1")
                    {
                        Panel itemPanel = new Panel();
                        itemPanel.Dock = DockStyle.Left;
                        itemPanel.Margin = new Padding(3, 3, 3, 3);
                        itemPanel.Size = new System.Drawing.Size(44, 27);
                        itemPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
                        itemPanel.Name = "pl_" + item.Name;
                        itemPanel.Cursor = Cursors.Hand;
                        itemPanel.Tag = item;
                        // Both the panel and its picture take the click and carry the same
                        // MenuItem, so the handler fires wherever inside the item the click lands.
                        itemPanel.Click += this.MenuItem_MouseDown;
                        itemPanel.MouseEnter += this.MenuItem_plMouseEnter;
                        itemPanel.MouseLeave += this.MenuItem_plMouseLeave;

                        PictureBox pic_itemCtrl = new PictureBox();
                        pic_itemCtrl.Dock = DockStyle.Fill;
                        pic_itemCtrl.Location = new System.Drawing.Point(0, 5);
                        pic_itemCtrl.Name = "pic_" + item.Name;
                        pic_itemCtrl.Size = new System.Drawing.Size(44, 17);
                        pic_itemCtrl.TabIndex = 27;
                        pic_itemCtrl.SizeMode = PictureBoxSizeMode.CenterImage;
                        pic_itemCtrl.Visible = true;
                        pic_itemCtrl.Cursor = Cursors.Hand;
                        pic_itemCtrl.Tag = item;
                        pic_itemCtrl.Image = GlobalValues.HistoryLeft;
                        pic_itemCtrl.Margin = new Padding(3, 3, 3, 3);
                        pic_itemCtrl.Click += this.MenuItem_MouseDown;
                        pic_itemCtrl.MouseEnter += this.MenuItem_picMouseEnter;
                        pic_itemCtrl.MouseLeave += this.MenuItem_picMouseLeave;

                        itemPanel.Controls.Add(pic_itemCtrl);

                        this.panel_Container.Controls.Add(itemPanel);
                    }
                    else if (item.ControlNum == "2")
                    {
                        Panel itemPanel = new Panel();
                        itemPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                        itemPanel.Dock = DockStyle.Right;
                        itemPanel.Size = new System.Drawing.Size(9, 27);
                        itemPanel.Padding = new System.Windows.Forms.Padding(3, 8, 0, 5);
                        itemPanel.Name = "pl_" + item.Name;
                        itemPanel.Cursor = Cursors.Hand;
                        itemPanel.Tag = item;
                        itemPanel.Click += this.MenuItem_MouseDown;
                        itemPanel.MouseEnter += this.MenuItem_plMouseEnter;
                        itemPanel.MouseLeave += this.MenuItem_plMouseLeave;

                        PictureBox pic_itemCtrl = new PictureBox();
                        pic_itemCtrl.Dock = DockStyle.Fill;
                        pic_itemCtrl.Location = new System.Drawing.Point(0, 0);
                        pic_itemCtrl.Name = "pic_" + item.Name;
                        pic_itemCtrl.Size = new System.Drawing.Size(44, 26);
                        pic_itemCtrl.TabIndex = 27;
                        pic_itemCtrl.SizeMode = PictureBoxSizeMode.CenterImage;
                        pic_itemCtrl.Visible = true;
                        pic_itemCtrl.Cursor = Cursors.Hand;
                        pic_itemCtrl.Tag = item;
                        pic_itemCtrl.Image = GlobalResources.menumore_dark;
                        pic_itemCtrl.Margin = new Padding(3, 3, 3, 3);
                        pic_itemCtrl.Click += this.MenuItem_MouseDown;
                        pic_itemCtrl.MouseEnter += this.MenuItem_picMouseEnter;
                        pic_itemCtrl.MouseLeave += this.MenuItem_picMouseLeave;

                        itemPanel.Controls.Add(pic_itemCtrl);

                        this.panel_Container.Controls.Add(itemPanel);

                        GlobalValues.ZDToolTip.SetDescribe(pic_itemCtrl, "Common_MenuItem_MoreItem", true);
                        GlobalValues.ZDToolTip.SetDescribe(itemPanel, "Common_MenuItem_MoreItem", true);
                    }
                }
                else
                {
                    TelnoRio.Controls.ZDButton btn_MenuItem = new TelnoRio.Controls.ZDButton();
                    btn_MenuItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                    btn_MenuItem.Dock = DockStyle.Left;
                    btn_MenuItem.Font = font;
                    btn_MenuItem.ForeColor = GlobalValues.MainMenuFontColor;
                    btn_MenuItem.BackColor = GlobalValues.MainMenuBackColor;
                    btn_MenuItem.Location = new System.Drawing.Point(0, 0);
                    btn_MenuItem.Name = "bt_" + item.Name;
                    btn_MenuItem.Size = new System.Drawing.Size(44, 26);
                    btn_MenuItem.AutoSize = true;
                    btn_MenuItem.TabIndex = 26;
                    // Text is set only when there is no image key; image buttons get their image
                    // later in RefreshStyle.
                    if (item.ImageKey.IsNull())
                    {
                        btn_MenuItem.Text = item.Text;
                    }

                    btn_MenuItem.Tag = item;
                    btn_MenuItem.Visible = true;
                    btn_MenuItem.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);

                    btn_MenuItem.Click += MenuItem_MouseDown;
                    btn_MenuItem.MouseEnter += MenuItem_MouseEnter;
                    btn_MenuItem.MouseLeave += MenuItem_MouseLeave;
                    btn_MenuItem.AllowFocus = false;
                    this.panel_Container.Controls.Add(btn_MenuItem);
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// Builds a new dropdown checklist on each open, with one entry per ZDButton-type item,
        /// checked when shown; the history and more pictures never appear in it.
        /// </summary>
        private ContextMenuStrip CreateShowMenu()
        {
            //下拉
            ContextMenuStrip menuShow = new ContextMenuStrip();

            for (int i = 0; i < MenuItemList.Count; i++)
            {
                MenuItem item = MenuItemList[i];
                if (item.ControlType == typeof(TelnoRio.Controls.ZDButton))
                {
                    ToolStripMenuItem itemMenu = new ToolStripMenuItem();
                    itemMenu.Name = item.Name;
                    itemMenu.Size = new System.Drawing.Size(120, 22);
                    itemMenu.Text = item.Text;
                    // Hidden items are listed too, which is how they can be turned back on.
                    itemMenu.Checked = !item.IsHidden;
                    itemMenu.MouseDown += ShowMenuItem_MouseDown;
                    itemMenu.Tag = item;
                    menuShow.Items.Add(itemMenu);
                }
            }
            menuShow.Renderer = new LoginMenuRender();
            menuShow.Closing += ShowMenuItem_Closing;
            return menuShow;
        }

        /// <summary>
        /// Disposes the designer components, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a bordered panel fills the control with all four border sides off, with
        /// a 1-pixel right padding and a 431 by 29 starting size; Load is wired to SwitchMenu_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Container = new PanelWithCustomBorder();
            this.SuspendLayout();
            // 
            // panel_Container
            // 
            this.panel_Container.BorderColor = System.Drawing.Color.Silver;
            this.panel_Container.BorderWidth = 1;
            this.panel_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Container.DownBorderFlag = false;
            this.panel_Container.LeftBorderFlag = false;
            this.panel_Container.Location = new System.Drawing.Point(0, 0);
            this.panel_Container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.RightBorderFlag = false;
            this.panel_Container.Size = new System.Drawing.Size(430, 29);
            this.panel_Container.TabIndex = 0;
            this.panel_Container.UpBorderFlag = false;
            // 
            // ZDSwitchTitleMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDSwitchTitleMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(431, 29);
            this.Load += new System.EventHandler(this.SwitchMenu_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One strip entry: its enum type, its looked-up text, which control kind to build, its
        /// images, and whether the user hid it.
        /// </summary>
        public class MenuItem
        {

            /// <summary>
            /// Plain field set by InitialMenuCtrl from the saved settings and flipped by the
            /// dropdown.
            /// </summary>
            public bool IsHidden;
            public string Name { get; set; }
            public string Text { get; set; }
            public MenuOption MenuType { get; set; }
            public Type ControlType { get; set; }
            /// <summary>
            /// Only read for picture items: "1" builds the history panel, "2" the more panel.
            /// </summary>
            public string ControlNum { get; set; }

            /// <summary>
            /// When set, the button shows Image, swaps to ImageSelect on hover, and leaves Text
            /// unshown.
            /// </summary>
            public string ImageKey { get; set; }
            public Image Image { get; set; }
            public Image ImageSelect { get; set; }


            /// <summary>
            /// Defaults to a ZDButton with ControlNum "1".
            /// </summary>
            public MenuItem(MenuOption option)
            {
                Initialize(option, typeof(TelnoRio.Controls.ZDButton), "1");
            }
            public MenuItem(MenuOption option, Type type,string Controlnum)
            {
                Initialize(option, type, Controlnum);
            }
            /// <summary>
            /// Chains to the button constructor, then records the image key.
            /// </summary>
            public MenuItem(MenuOption option, string img) : this(option)
            {
                this.ImageKey = img;
            }
            /// <summary>
            /// Name is the enum member name. Text is looked up by "MenuTitleOption_" plus that
            /// name, and when that yields null or empty, by "MenuButtonOption_" plus it; for
            /// example, Menu_Market tries MenuTitleOption_Menu_Market first.
            /// </summary>
            private void Initialize(MenuOption option, Type type,string Controlnum)
            {
                Name = option.ToString();

                string menuText = GlobalFunctions.getTxtByKey("MenuTitleOption_" + this.Name, null);
                if (string.IsNullOrEmpty(menuText))
                {
                    menuText = GlobalFunctions.getTxtByKey("MenuButtonOption_" + this.Name, null);
                }
                Text = menuText;
                MenuType = option;
                ControlType = type;
                ControlNum = Controlnum;
            }
        }
    }
}
