/*
 * Shows a bordered strip of right-docked tool labels, such as notice, account, online, system tool
 * and help, and reports clicks on them. InitMenu builds the item list, with the online item only
 * when GlobalValues.CanUseOnlineBusiness is true, and assigns MenuItemList, which makes CreateMenu
 * rebuild the labels. The MenuTitleToolOption setter only stores the value; it never restyles
 * labels, so every label shares the same colours except while hovered. A click stores the option
 * and raises OpRightHandMenuClickAction with the clicked label as payload. ResizeSwitchMenu sets
 * the font and derives the width from a measured test string, and GetPosition gives callers a
 * label's top-right corner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    [DefaultEvent("MenuItemClick")]
    public partial class ZDSwitchTitleToolMenu : ZDBaseUserControl
    {
        /// <summary>
        /// Holds the option last set through the property; nothing in this class colours a label by
        /// it.
        /// </summary>
        private MenuTitleToolOption menuTitleToolOption = MenuTitleToolOption.None;
        /// <summary>
        /// Colour scheme filled in by RefreshStyle; until then each is Color.Empty.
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
        /// 当前菜单选项
        /// </summary>
        [Browsable(true)]
        public MenuTitleToolOption MenuTitleToolOption
        {
            get
            {
                return this.menuTitleToolOption;
            }
            set
            {
                // Repeated values return early, though the only effect skipped is the assignment
                // itself.
                if (this.menuTitleToolOption == value)
                {
                    return;
                }

                this.menuTitleToolOption = value;
            }
        }

        private List<MenuItem> menuItemList;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MenuItem> MenuItemList
        {
            get
            {
                // Created on first read, so the getter never returns null.
                if (this.menuItemList == null)
                {
                    this.menuItemList = new List<MenuItem>();
                }

                return this.menuItemList;
            }
            set
            {
                // Every assignment rebuilds all labels through CreateMenu.
                this.menuItemList = value;
                this.CreateMenu();
            }
        }

        public ZDSwitchTitleToolMenu()
        {
            try
            {
                InitializeComponent();
                ZDBaseUserControl.InstanceList.Add(this);
                // Replaces the Font scaling mode set by InitializeComponent, so the sizes set in
                // code are not rescaled.
                this.AutoScaleMode = AutoScaleMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        public void InitMenu()
        {
            try
            {
                // List order is display order. Four items are always present, and MenuTool_Online
                // is inserted third only when CanUseOnlineBusiness is true.
                List<MenuItem> menuItemList = new List<MenuItem>();
                MenuItem item = new MenuItem(MenuTitleToolOption.MenuTool_ImportentNotice);
                menuItemList.Add(item);
                item = new MenuItem(MenuTitleToolOption.MenuTool_Account);
                menuItemList.Add(item);
                if (GlobalValues.CanUseOnlineBusiness)
                {
                    item = new MenuItem(MenuTitleToolOption.MenuTool_Online);
                    menuItemList.Add(item);
                }
                item = new MenuItem(MenuTitleToolOption.MenuTool_SystemTool);
                menuItemList.Add(item);
                item = new MenuItem(MenuTitleToolOption.MenuTool_SystemHelp);
                menuItemList.Add(item);

                this.MenuItemList = menuItemList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 创建菜单
        /// </summary>
        private void CreateMenu()
        {
            try
            {
                this.panel_Container.Controls.Clear();

                // Items are added in list order with Dock Right. Right docking starts from the
                // last control in the collection, so the last item sits at the right edge and item
                // 0 ends up leftmost.
                for (int i = 0; i < this.MenuItemList.Count; i++)
                {
                    MenuItem item = this.MenuItemList[i];
                    this.CreateMenuItem(item);
                }

                // Freezes each AutoSize width with 5 extra pixels and stretches the label to the
                // control's height, e.g. a measured width of 57 becomes 62.
                foreach (Label label in this.panel_Container.Controls)
                {
                    int width = label.Width;
                    label.AutoSize = false;
                    label.Width = width + 5;
                    label.Height = this.Height;
                }
                // Sets Account as the current option; because the setter only stores the value, no
                // label is recoloured.
                this.MenuTitleToolOption = MenuTitleToolOption.MenuTool_Account;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 创建菜单项
        /// </summary>
        /// <param name="item"></param>
        private void CreateMenuItem(MenuItem item)
        {
            try
            {
                
                Font font;
                if (GlobalValues.currentLanguage == "en-US")
                {
                    font = new Font(GlobalValues.MainFontYaHei.Name, 9F, FontStyle.Regular);
                }
                else
                {
                    font = new Font(GlobalValues.MainFontYaHei.Name, 9F, FontStyle.Regular);
                }
                Label label = new System.Windows.Forms.Label();
                label.Font =font;
                label.ForeColor = GlobalValues.MainMenuFontColor;
                label.BackColor = GlobalValues.MainMenuBackColor;
                label.Location = new System.Drawing.Point(0, 0);
                // SetStyle and GetPosition look labels up by this exact name.
                label.Name = "label_" + item.Name;
                label.Size = new System.Drawing.Size(44, 26);
                // AutoSize measures the text first; CreateMenu then widens and freezes the label.
                label.AutoSize = true;
                label.TabIndex = 26;
                label.Text = item.Text;
                label.Tag = item;
                label.Visible = true;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label.Padding = new Padding(0, 0, 0, 0);
                // Right docking keeps the group aligned to the right edge of the bordered panel.
                label.Dock = DockStyle.Right;
                label.Click += new System.EventHandler(this.MenuItem_Click);
                label.MouseEnter += new System.EventHandler(this.MenuItem_MouseEnter);
                label.MouseLeave += new System.EventHandler(this.MenuItem_MouseLeave);
                this.panel_Container.Controls.Add(label);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SwitchMenu_Load(object sender, EventArgs e)
        {
            try
            {
                this.ResizeSwitchMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单项击击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Control control = sender as Control;

                if (control == null)
                {
                    return;
                }
                MenuItem item = control.Tag as MenuItem;

                if (item != null)
                {
                    // Stores the clicked option; no restyle follows.
                    this.MenuTitleToolOption = item.MarketType;
                }

                // The payload is the label control itself, not the option, and the event is raised
                // even when the Tag holds no MenuItem.
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpRightHandMenuClickAction, control);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseEnter(object sender, System.EventArgs e)
        {
            try
            {
                Label label = sender as Label;

                if (label == null)
                {
                    return;
                }

                // Unlike the other menu, there is no selected-item check, so every label,
                // including the current option, takes the hover colour.
                label.BackColor = this.ItemMouseEnterBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Label label = sender as Label;

                if (label == null)
                {
                    return;
                }

                // Leaving always restores the normal back colour.
                label.BackColor = this.ItemBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置选择菜单索引
        /// </summary>
        /// <param name="newItem"></param>
        private void SelectedMenuOptionChanged(MenuTitleToolOption newItem)
        {   //  恢复之前的选项样式
            // Resets the label of the option still stored in the field; with None there is no
            // "label_None", so that call finds nothing.
            this.SetStyle(menuTitleToolOption, this.ItemForeColor, this.ItemBackColor);

            //  设置当前选项样式
            this.SetStyle(newItem, this.ItemSelectForeColor, this.ItemSelectBackColor);
        }

        private void SetStyle(MenuTitleToolOption menuTitleToolOption, Color foreColor, Color backColor)
        {
            string controlName = "label_" + menuTitleToolOption.ToString();
            // Recursive search by exact Name. When nothing matches, control is null and the
            // colours are left unchanged.
            Control control = this.Controls.Find(controlName, true).FirstOrDefault();

            if (control != null)
            {
                control.ForeColor = foreColor;
                control.BackColor = backColor;
            }
        }

        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                this.BackColor = colorConfig.DefaultBackColor;
                // This menu uses the Menu* colours of the config, where ZDSwitchMenuControl uses
                // the Tab and title colours.
                this.ContainerBackColor = colorConfig.MenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                this.ItemForeColor = colorConfig.MenuForeColor;
                this.ItemBackColor = colorConfig.MenuBackColor;
                this.ItemMouseEnterForeColor = colorConfig.MenuMouseEnterForeColor;
                this.ItemMouseEnterBackColor = colorConfig.MenuMouseEnterBackColor;
                this.ItemSelectForeColor = colorConfig.MenuSelectForeColor;
                this.ItemSelectBackColor = colorConfig.MenuSelectBackColor;

                this.panel_Container.BackColor = this.ContainerBackColor;
                // The custom-border panel draws its border with this colour; the designer turns
                // all four border sides off.
                this.panel_Container.BorderColor = this.BorderColor;
                foreach (Control control in this.panel_Container.Controls)
                {
                    // Every label gets the plain colours; no option is highlighted here.
                    control.BackColor = this.ItemBackColor;
                    control.ForeColor = this.ItemForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Font changes re-run the sizing logic.
            this.ResizeSwitchMenu();
        }

        /// <summary>
        /// 缩放菜单
        /// </summary>
        private void ResizeSwitchMenu()
        { 
            string testStr = "国国";
            // For en-US, a seven-character test string is measured instead of two, which gives a
            // wider menu.
            if (GlobalValues.currentLanguage == "en-US")
            {
                testStr = "国国国国国国国";
            }
            // Replaces any font set on the control with a 10-point regular font, so the
            // measurement below uses that size.
            this.Font = new Font(GlobalValues.MainFontYaHei.Name, 10F, System.Drawing.FontStyle.Regular); 
            SizeF size = this.CreateGraphics().MeasureString(testStr, this.Font);
            // The row height is the measured text height plus a 3-pixel margin.
            int iHeight = (int)size.Height + 3;

            for (int i = this.MenuItemList.Count - 1; i >= 0; i--)
            {
                MenuItem item = this.MenuItemList[i];
                System.Windows.Forms.Control[] ctls1 = this.panel_Container.Controls.Find("panel_" + item.Name, false);
                // Items with no child named "panel_" plus the item name are skipped.
                if (ctls1 == null || ctls1.Length == 0)
                    continue;
                Panel panel = ctls1[0] as Panel;

                var ctl2 = panel.Controls.Find("label_" + item.Name, false);
                Label titleLable = ctl2[0] as Label;
                Label label = panel.Controls.Find("lbl_sel_" + item.Name, false)[0] as Label;
                panel.Height = iHeight;
                titleLable.Height = iHeight;
                label.Height = iHeight;
                // The selector label is 5% of the measured width, e.g. 120 measured gives 6.
                label.Width = (int)((float)size.Width * 0.05);
            }
            // The control's width follows the test string, not the labels, e.g. 120 measured plus
            // the designer's right padding of 1 gives 121.
            this.Width =(int) size.Width+ this.Padding.Right;
        }

        public Point GetPosition(MenuTitleToolOption menu)
        {
            try
            {
                // The label of the requested option is used. The result is that label's top-right
                // corner in this control's coordinates, for example a label at X 40 and 57 wide
                // gives (97, 0). Point (0, 0) is returned when no label is found.
                string controlName = "label_" + menu.ToString();
                Control control = this.Controls.Find(controlName, true).FirstOrDefault();

                if (control != null)
                {
                    // Converts the label-relative point to screen coordinates and then into this
                    // control's coordinates, so nested containers are accounted for.
                    return this.PointToClient(control.PointToScreen(new Point(control.Width,0)));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // An exception during the lookup also ends here with (0, 0).
            return new Point();
        }

        public class MenuItem
        {
            public MenuItem(MenuTitleToolOption option)
            {
                try
                {
                    // Name and MarketType are set before the text lookup, so they survive when the
                    // lookup throws.
                    this.Name = option.ToString();
                    this.MarketType = option;
                    this.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_" + this.Name, null);
                    // When no text exists under "MenuTitleToolOption_" plus the name, the option's
                    // description is used as a second lookup key.
                    if (ZDExtensionMethods.IsNull(this.Text))
                    {
                        this.Text = GlobalFunctions.getTxtByKey(EnumExtension.GetDescription(option, true), null);
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            public string Name { get; set; }

            public string Text { get; set; }

            public MenuTitleToolOption MarketType { get; set; }
        }
    }
}
