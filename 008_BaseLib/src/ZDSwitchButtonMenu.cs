/*
 * Builds a horizontal strip of menu buttons from a list of MenuItem entries and reports clicks as
 * menu events. Assigning MenuItemList clears the container panel and creates one docked child
 * control per entry. It then selects the classic trade-model option and repaints every child from
 * the global color configuration. Clicks record the entry's option in MenuButtonOption and forward
 * it through TriggerEvent. Hover handlers switch tooltip text or background colors. Size changes
 * show the trailing "more" panel only when the stop-profit button no longer fits. Child controls
 * are found again by name, using the prefixes "bt_", "pl_" and "pic_" followed by the option name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Properties;

namespace BaseLib
{
    /// <summary>
    /// 描述：行情交易菜单
    /// </summary>
    [DefaultEvent("MenuItemClick")]
    public partial class ZDSwitchButtonMenu : ZDBaseUserControl
    {


        /// <summary>
        /// Describes one strip entry; ControlType decides whether CreateMenuItem builds a ZDButton
        /// or a panel holding a picture box.
        /// </summary>
        public class MenuItem
        {
            /// <summary>
            /// Reads the display text under the "MenuButtonOption_" key prefix, and the control
            /// type defaults to ZDButton.
            /// </summary>
            public MenuItem(MenuOption option)
            {
                Name = option.ToString();
                Text = GlobalFunctions.getTxtByKey("MenuButtonOption_" + Name, null);
                MarketType = option;
                ControlType = typeof(ZDButton);
            }

            /// <summary>
            /// Unlike the other constructor, this one reads text under the "MenuTitleOption_" key
            /// prefix and takes the control type from the caller.
            /// </summary>
            public MenuItem(MenuOption option, Type type)
            {
                Name = option.ToString();
                Text = GlobalFunctions.getTxtByKey("MenuTitleOption_" + Name, null);
                MarketType = option;
                ControlType = type;
            }

            public String Name { set; get; }

            public String Text { set; get; }

            public MenuOption MarketType { set; get; }

            public Type ControlType { set; get; }
        }
        /// <summary>
        /// The colors below are filled by RefreshStyle from the color configuration and reused by
        /// the hover handlers.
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
        /// 记录菜单当前选项
        /// </summary>
        private MenuOption menuButtonOption = MenuOption.None;
        [Browsable(true)]
        public MenuOption MenuButtonOption
        {
            get
            {
                return menuButtonOption;
            }
            // An unchanged value returns early. Otherwise SelectedMenuOptionChanged runs before
            // the field is stored, so the old option is still in the field during that call.
            set
            {
                if (menuButtonOption == value)
                {
                    return;
                }
                SelectedMenuOptionChanged(value);
                menuButtonOption = value;
            }
        }

        private List<MenuItem> menuItemList;
        /// <summary>
        /// Only assignment rebuilds the strip. Adding entries to the list returned by the getter
        /// does not create controls until MenuItemList is assigned again.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MenuItem> MenuItemList
        {
            get
            {
                // Lazily creates an empty list, so resize and size-change code can iterate before
                // any menu is built.
                if (menuItemList == null)
                {
                    menuItemList = new List<MenuItem>();
                }
                return menuItemList;
            }
            set
            {
                menuItemList = value;
                CreateMenu();
            }
        }

        /// <summary>
        /// Errors during construction are logged rather than thrown, so a failed
        /// InitializeComponent leaves a control without its container panel.
        /// </summary>
        public ZDSwitchButtonMenu()
        {
            try
            {
                InitializeComponent();
                // Registers this instance in InstanceList before the scaling mode is changed.
                InstanceList.Add(this);
                // Set after InitializeComponent, which applied Font scaling, so later font changes
                // do not rescale the control automatically.
                this.AutoScaleMode = AutoScaleMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the full trading menu: nine text buttons followed by the "more" entry, which uses
        /// PictureBox and so becomes an icon panel.
        /// </summary>
        public void InitMenu()
        {
            try
            {
                List<MenuItem> tmpMenuItemList = new List<MenuItem>();
                MenuItem menu = new MenuItem(MenuOption.MenuButton_Market);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Trademodelclassics);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Clickorder);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_DrawLines);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Trademodelmodern);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Strategy);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Easyorder);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_Condition);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_StopProfit);
                tmpMenuItemList.Add(menu);
                menu = new MenuItem(MenuOption.MenuButton_MoreItem, typeof(PictureBox));
                tmpMenuItemList.Add(menu);
                // Assigning the property, not the field, is what triggers CreateMenu.
                MenuItemList = tmpMenuItemList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds a one-entry menu holding only the five/ten market button.
        /// </summary>
        public void InitMenu(MenuOption option)
        {
            try
            {
                List<MenuItem> tmpMenuItemList = new List<MenuItem>();
                MenuItem menu = new MenuItem(MenuOption.MenuButton_FiveTenMarket);
                tmpMenuItemList.Add(menu);
                MenuItemList = tmpMenuItemList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds every child control from MenuItemList, selects the classic trade-model option
        /// and then applies the current colors.
        /// </summary>
        private void CreateMenu()
        {
            try
            {
                this.panel_Container.Controls.Clear();

                // Controls docked Left are laid out from the highest collection index down, so
                // adding entries in reverse leaves MenuItemList[0] leftmost. The strip then reads
                // in list order.
                for (int i = MenuItemList.Count - 1; i >= 0; i--)
                {
                    var menuitem = MenuItemList[i];
                    CreateMenuItem(menuitem);
                }
                // The selection is forced to the classic trade-model option after every rebuild,
                // even if that option is not in the list.
                this.MenuButtonOption = MenuOption.MenuButton_Trademodelclassics;
                RefreshStyle(GlobalValues.SystemColorConfig);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates the control for one entry and adds it to the container. The name prefix and the
        /// Tag holding the MenuItem are what the click, hover and resize code rely on.
        /// </summary>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                Font tmpFont;
                // English text is drawn at 9 pt and other languages at 10 pt. The font is applied
                // only to text buttons.
                if (GlobalValues.currentLanguage == "en-US")
                {
                    tmpFont = new Font(GlobalValues.MainFontYaHei.Name, 9, FontStyle.Regular);
                }
                else
                {
                    tmpFont = new Font(GlobalValues.MainFontYaHei.Name, 10, FontStyle.Regular);
                }
                // The "more" entry becomes a Right-docked 9-pixel panel wrapping a picture box.
                // Both get the same Tag and Click handler, so a click on either raises the same
                // menu event.
                if (item.ControlType == typeof(PictureBox))
                {
                    Panel panelMoreItem = new Panel();
                    panelMoreItem.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    panelMoreItem.Dock = DockStyle.Right;
                    panelMoreItem.Size = new System.Drawing.Size(9, 27);
                    panelMoreItem.Padding = new System.Windows.Forms.Padding(3, 8, 0, 5);
                    panelMoreItem.Name = "pl_" + item.Name;
                    panelMoreItem.Cursor = Cursors.Hand;
                    panelMoreItem.Tag = item;
                    // The panel and the picture box each have their own enter and leave handlers,
                    // and each handler colors both, so the pair highlights together whichever part
                    // the mouse is over.
                    panelMoreItem.Click += MenuItem_Click;
                    panelMoreItem.MouseEnter += MenuItem_plMouseEnter;
                    panelMoreItem.MouseLeave += MenuItem_plMouseLeave;

                    PictureBox PicMoreItem = new PictureBox();
                    PicMoreItem.Dock = DockStyle.Fill;
                    PicMoreItem.Location = new System.Drawing.Point(0, 0);
                    PicMoreItem.Name = "pic_" + item.Name;
                    PicMoreItem.Size = new System.Drawing.Size(44, 26);
                    PicMoreItem.TabIndex = 27;
                    PicMoreItem.SizeMode = PictureBoxSizeMode.CenterImage;
                    PicMoreItem.Visible = true;
                    PicMoreItem.Cursor = Cursors.Hand;
                    PicMoreItem.Tag = item;
                    PicMoreItem.Image = GlobalResources.menumore_dark;
                    PicMoreItem.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);               
                    PicMoreItem.Click += MenuItem_Click;
                    PicMoreItem.MouseEnter += MenuItem_picMouseEnter;
                    PicMoreItem.MouseLeave += MenuItem_picMouseLeave;

                    panelMoreItem.Controls.Add(PicMoreItem);
                    this.panel_Container.Controls.Add(panelMoreItem);
                    // The tooltip is set on both controls, because the mouse can rest on the
                    // picture or on the panel padding around it.
                    GlobalValues.ZDToolTip.SetDescribe(PicMoreItem, "Common_MenuItem_MoreItem", true);
                    GlobalValues.ZDToolTip.SetDescribe(panelMoreItem, "Common_MenuItem_MoreItem", true);
                }
                else
                {
                    ZDButton btn = new ZDButton();
                    btn.Dock = DockStyle.Left;
                    btn.Font = tmpFont;
                    btn.ForeColor = GlobalValues.MainMenuFontColor;
                    btn.BackColor = GlobalValues.MainMenuBackColor;
                    btn.Location = new Point(0, 0);
                    btn.Name = "bt_" + item.Name;
                    btn.Size = new Size(44, 26);
                    btn.AutoSize = true;
                    btn.TabIndex = 26;
                    btn.Text = item.Text;
                    btn.Tag = item;
                    btn.Visible = true;
                    btn.TextAlign = ContentAlignment.MiddleCenter;
                    btn.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    btn.Click += MenuItem_Click;
                    btn.MouseEnter += MenuItem_MouseEnter;
                    btn.MouseLeave += MenuItem_MouseLeave;
                    // Only the market and five/ten market buttons get an initial tooltip, and
                    // MenuItem_MouseEnter rewrites it on hover.
                    if (btn.Name == "bt_MenuButton_Market")
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_ViewTrade", true);
                    }
                    if (btn.Name == "bt_MenuButton_FiveTenMarket")
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_HideTenMarket_1", true);
                    }
                    this.panel_Container.Controls.Add(btn);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs the size calculation once the control loads, after the designer has created the
        /// container.
        /// </summary>
        private void SwitchMenu_Load(object sender, EventArgs e)
        {
            try
            {
                ResizeSwitchMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Sets the selected option from the sender's Tag and then raises EVENT_MENU_CLICK with the
        /// same option, so listeners see the updated MenuButtonOption.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var control = sender as Control;
                if (control == null)
                {
                    return;
                }

                var item = control.Tag as MenuItem;
                if (item != null)
                {
                    MenuButtonOption = item.MarketType;
                }

                TriggerEvent(this, (int)StockEventType.EVENT_MENU_CLICK, (control.Tag as MenuItem).MarketType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses tooltip text from global state at hover time, so it reflects the current mode
        /// rather than the mode at creation.
        /// </summary>
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var btn = sender as ZDButton;
                if (btn == null)
                {
                    return;
                }
                if(btn.Name == "bt_MenuButton_Market")
                { 
                    // A currType of 1, 2, 4 or 5 selects the "hide trade" text, and any other
                    // value selects the "view trade" text.
                    if(GlobalValues.currType == 1 || GlobalValues.currType == 2 
                        || GlobalValues.currType == 4 || GlobalValues.currType == 5)
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_HideTrade", true);
				    }else
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_ViewTrade", true);
				    }
                }
                if (btn.Name == "bt_MenuButton_FiveTenMarket")
                {
                    // The five/ten market text flips with GlobalValues.showTenMarket.
                    if (GlobalValues.showTenMarket)
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_HideTenMarket_1", true);
                    }
                    else
                    {
                        GlobalValues.ZDToolTip.SetDescribe(btn, "Common_MenuItem_ViewTenMarket_1", true);
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Highlights the hovered picture and, for the "more" picture, its parent panel, so the
        /// whole icon area changes color.
        /// </summary>
        private void MenuItem_picMouseEnter(object sender, EventArgs e)
        {
            try
            {
                var pic = sender as PictureBox;
                if (pic == null)
                {
                    return;
                }
                pic.BackColor = ItemMouseEnterBackColor;
                if (pic.Parent is Panel && pic.Name == ("pic_" + MenuOption.MenuButton_MoreItem))
                {
                    (pic.Parent as Panel).BackColor = ItemMouseEnterBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores ItemBackColor on the picture and, for the "more" picture, on its parent panel.
        /// </summary>
        private void MenuItem_picMouseLeave(object sender, EventArgs e)
        {
            try
            {
                var pic = sender as PictureBox;
                if (pic == null)
                {
                    return;
                }
                pic.BackColor = ItemBackColor;
                if (pic.Parent is Panel && pic.Name == ("pic_" + MenuOption.MenuButton_MoreItem))
                {
                    (pic.Parent as Panel).BackColor = ItemBackColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Highlights the panel and every PictureBox directly inside it.
        /// </summary>
        private void MenuItem_plMouseEnter(object sender, EventArgs e)
        {
            try
            {
                var pl = sender as Panel;
                if (pl == null)
                {
                    return;
                }
                pl.BackColor = ItemMouseEnterBackColor;
                foreach (var item in pl.Controls)
                {
                    if (item is PictureBox)
                    {
                        (item as PictureBox).BackColor = ItemMouseEnterBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores ItemBackColor on the panel and its direct PictureBox children.
        /// </summary>
        private void MenuItem_plMouseLeave(object sender, EventArgs e)
        {
            try
            {
                var pl = sender as Panel;
                if (pl == null)
                {
                    return;
                }
                pl.BackColor = ItemBackColor;
                foreach (var item in pl.Controls)
                {
                    if (item is PictureBox)
                    {
                        (item as PictureBox).BackColor = ItemBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The name check leaves any picture whose name contains the selected option's name
        /// unchanged, so the selected entry keeps its color while hovered.
        /// </summary>
        private void MenuItemPic_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                var pic = sender as PictureBox;
                if (pic == null)
                {
                    return;
                }
                if (pic.Name.IndexOf(this.menuButtonOption.ToString()) != -1)
                {
                    return;
                }
                pic.BackColor = ItemMouseEnterBackColor;
               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The same name check keeps the selected entry's color when the mouse leaves.
        /// </summary>
        private void MenuItemPic_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var pic = sender as PictureBox;
                if (pic == null)
                {
                    return;
                }
                if (pic.Name.IndexOf(this.menuButtonOption.ToString()) != -1)
                {
                    return;
                }
                pic.BackColor = ItemBackColor;
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SelectedMenuOptionChanged(MenuOption newItem)
        {
        }

        /// <summary>
        /// Searches all descendants for "bt_" plus the option name and recolors the first match.
        /// setColor takes the back color first, so the two color parameters are passed in swapped
        /// order.
        /// </summary>
        private void SetStyle(MenuOption menuButtonOption, Color foreColor, Color backColor)
        {
            string ctlName = "bt_" + menuButtonOption.ToString();
            var find = this.Controls.Find(ctlName, true).FirstOrDefault();
            if (find != null)
            {
                (find as ZDButton).setColor(backColor, foreColor,GlobalValues.MainBorderColor,GlobalValues.MainBackColor,GlobalValues.MainMenuFontColor,GlobalValues.DisabledBackColor);
            }
        }

        /// <summary>
        /// Copies the menu colors from colorConfig into the color properties, then recolors every
        /// direct child of the container. The enabled state decides between normal and disabled
        /// foreground colors.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                this.BackColor = colorConfig.DefaultBackColor;
                this.ContainerBackColor = colorConfig.MenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                this.ItemForeColor = colorConfig.MenuForeColor;
                this.ItemBackColor = colorConfig.MenuBackColor;
                this.ItemMouseEnterForeColor = colorConfig.MenuMouseEnterForeColor;
                this.ItemMouseEnterBackColor = colorConfig.MenuMouseEnterBackColor;
                this.ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                this.ItemSelectBackColor = colorConfig.MenuSelectBackColor;
                this.panel_Container.BackColor = ContainerBackColor;
                this.panel_Container.BorderColor = BorderColor;

                foreach (Control item in this.panel_Container.Controls)
                {
                    if (this.Enabled)
                    {
                        // Text buttons use the global main-menu colors here, not the ItemForeColor
                        // and ItemBackColor just read from colorConfig.
                        if (item is ZDButton)
                        {
                            (item as ZDButton).setColor(GlobalValues.MainMenuBackColor, GlobalValues.MainMenuFontColor, GlobalValues.MainBorderColor, GlobalValues.MainBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DisabledBackColor);
                        }
                        else if (item is Panel)
                        {
                            // Panels, and every control inside them, take the item colors, which
                            // resets any hover highlight.
                            item.BackColor = ItemBackColor;
                            item.ForeColor = ItemForeColor;
                            foreach (var var in item.Controls)
                            {
                                (var as Control).BackColor = ItemBackColor;
                                (var as Control).ForeColor = ItemForeColor;
                            }
                        }
                    }
                    else
                    {
                        if (item is ZDButton)
                        {
                            // For skin 1 the disabled text color is parsed from "#8C8C8C", with
                            // DisableColor passed as the second argument. Other skins use
                            // DisableColor directly.
                            if (GlobalValues.currentSkinNo == 1)
                            {
                                Color htmlcolor = GlobalFunctions.getHtmlColor("#8C8C8C", GlobalValues.DisableColor);
                                (item as ZDButton).setColor(GlobalValues.MainMenuBackColor, htmlcolor, GlobalValues.MainBorderColor, GlobalValues.MainBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DisabledBackColor);
                            }
                            else
                            {
                                (item as ZDButton).setColor(GlobalValues.MainMenuBackColor, GlobalValues.DisableColor, GlobalValues.MainBorderColor, GlobalValues.MainBackColor, GlobalValues.MainMenuFontColor, GlobalValues.DisabledBackColor);
                            }
                        }
                        else if (item is Panel)
                        {
                            // Disabled panels keep the normal back color and only their foreground
                            // and their children's foreground switch to DisableColor.
                            item.BackColor = ItemBackColor;
                            item.ForeColor = GlobalValues.DisableColor;
                            foreach (var var in item.Controls)
                            {
                                (var as Control).BackColor = ItemBackColor;
                                (var as Control).ForeColor = GlobalValues.DisableColor;
                            }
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
        /// Any font change re-measures the strip so its height and width follow the new font.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ResizeSwitchMenu();
        }

        /// <summary>
        /// Sizes the strip from a measured sample string: two CJK characters, or seven for English.
        /// The font is first reset to 10 pt YaHei. Each entry's row height becomes the measured
        /// height plus 3. The control width becomes the measured width plus the right padding,
        /// which the designer sets to 1.
        /// </summary>
        private void ResizeSwitchMenu()
        {
            string caculeStr = "国国";
            if (GlobalValues.currentLanguage== "en-US")
            {
                caculeStr = "国国国国国国国";
            }
            this.Font = new Font(GlobalValues.MainFontYaHei.Name, 10, FontStyle.Regular);
            SizeF size = this.CreateGraphics().MeasureString(caculeStr, this.Font);
            // Example: a measured height of 17.6 truncates to 17, plus 1 plus 2, giving a height
            // of 20.
            int height = (int)size.Height + 1 + 2;
            //调整位置 大小
            for (int i = MenuItemList.Count - 1; i >= 0; i--)
            {
                var item = MenuItemList[i];
                // Entries are looked up only among direct children of the container. Entries with
                // no control named "panel_" plus their name are skipped.
                var findCtrl = panel_Container.Controls.Find("panel_" + item.Name, false);

                if (findCtrl != null && findCtrl.Length > 0)
                {
                    Panel panel = findCtrl[0] as Panel;
                    Label label = (panel.Controls.Find("label_" + item.Name, false))[0] as Label;
                    Label lblSelLiner = (panel.Controls.Find("lbl_sel_" + item.Name, false))[0] as Label;
                    panel.Height = height;
                    label.Height = height;
                    lblSelLiner.Height = height;
                    // The selection line is 5 percent of the sample width; for a 40-pixel width,
                    // (int)(40 * 0.05) gives 2.
                    lblSelLiner.Width = (int)(size.Width * 0.05);
                }
            }

            this.Width = (int)size.Width + this.Padding.Right;
        }

        /// <summary>
        /// Decides whether the "more" panel is needed by checking whether the stop-profit button's
        /// right edge, plus 2 pixels, fits inside the control width.
        /// </summary>
        private void ZDSwitchButtonMenu_SizeChanged(object sender, EventArgs e)
        {
            foreach (var item in panel_Container.Controls)
            {
                if ((item is ZDButton) && (item as ZDButton).Name == "bt_MenuButton_StopProfit")
                {
                    var itemPoint = (item as ZDButton).Location;
                    var itemWidth = (item as ZDButton).Width;
                    var posX = itemPoint.X + itemWidth + 2;
                    // Example: a button at X 350 that is 60 wide gives posX 412. A width of 419
                    // hides the "more" panel, and a width of 400 shows it. If no stop-profit
                    // button exists, visibility is left unchanged.
                    if (this.Width > posX)
                    {
                        foreach (var pnl in panel_Container.Controls)
                        {
                            if ((pnl is Panel) && (pnl as Panel).Name == "pl_MenuButton_MoreItem")
                            {
                                (pnl as Panel).Visible = false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var pnl in panel_Container.Controls)
                        {
                            if ((pnl is Panel) && (pnl as Panel).Name == "pl_MenuButton_MoreItem")
                            {
                                (pnl as Panel).Visible = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
