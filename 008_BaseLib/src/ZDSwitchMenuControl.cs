/*
 * Shows a horizontal strip of clickable labels, one per MenuOption, and tracks which option is
 * selected. InitMenu picks the options from GlobalValues permission flags and assigns
 * MenuItemList, and that assignment makes CreateMenu rebuild the labels, size the control and
 * select OverView_MarketSelf. The MenuOption setter keeps the selection state: it restyles the old
 * and new labels through SetStyle, which finds each label by the name "label_" plus the option
 * name. Clicks go through the setter and then raise Common_ZDSwitchMenu_Click through
 * ZDBaseUserControl.TriggerEvent. The hover handlers and RefreshStyle treat as selected any label
 * whose name contains the current menuOption text.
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
    public partial class ZDSwitchMenuControl : ZDBaseUserControl
    {
        /// <summary>
        /// Starts as None, so no label is highlighted at first; the setter writes it only after
        /// restyling, so the restyle can still read the previous option.
        /// </summary>
        private MenuOption menuOption = MenuOption.None;
        /// <summary>
        /// Colour scheme filled in by RefreshStyle; until it runs these are Color.Empty, the
        /// default for the Color struct.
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
        public MenuOption MenuOption
        {
            get
            {
                return this.menuOption;
            }
            set
            {
                // Setting the current value again returns here: no history entry and no restyle.
                if (this.menuOption == value)
                {
                    return;
                }

                // None is always accepted, but any other option is ignored while
                // GlobalValues.IsDefaultLayoutForm is false.
                if (value != MenuOption.None && !GlobalValues.IsDefaultLayoutForm)
                {
                    return;
                }
                // The history entry is added before the membership check below, so an option that
                // is not in the menu is still recorded even though it is not applied.
                GlobalValues.historyOperationList.Add(value);
                // Rejects options that have no item in the menu, for example OverView_Option when
                // CanUseFuturesOutFlag was false in InitMenu.
                if (value != MenuOption.None && this.MenuItemList.FirstOrDefault(x=>x.MarketType == value) == null)
                {
                    return;
                }

                // Must run before the field is updated, because SelectedMenuOptionChanged resets
                // the label of the option still stored in menuOption.
                this.SelectedMenuOptionChanged(value);
                this.menuOption = value;
            }
        }

        private List<MenuItem> menuItemList;
        /// <summary>
        /// Hidden from designer serialization so the runtime-built list is not written into
        /// designer code.
        /// </summary>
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
                // Every assignment rebuilds all labels and resets the selection. A null value is
                // replaced by an empty list on the next read.
                this.menuItemList = value;
                this.CreateMenu();
            }
        }

        public ZDSwitchMenuControl()
        {
            try
            {
                InitializeComponent();
                ZDBaseUserControl.InstanceList.Add(this);
                // Replaces the Font scaling mode set by InitializeComponent, so the fixed label
                // sizes are not rescaled.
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
                // List order becomes left-to-right display order. OverView_MarketSelf is always
                // present. CanUseFuturesOutFlag gates both FuturesOut and Option, and
                // CanUseStockHKAMFlag gates both StockHA and WarrantNXZ. With every flag false the
                // menu has a single item.
                List<MenuItem> menuItemList = new List<MenuItem>();
                MenuItem item = new MenuItem(MenuOption.OverView_MarketSelf);
                menuItemList.Add(item);

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    item = new MenuItem(MenuOption.OverView_FuturesOut);
                    menuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    item = new MenuItem(MenuOption.OverView_FuturesCN);
                    menuItemList.Add(item);
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem(MenuOption.OverView_StockHA);
                    menuItemList.Add(item);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    item = new MenuItem(MenuOption.OverView_Option);
                    menuItemList.Add(item);
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    item = new MenuItem(MenuOption.OverView_WarrantNXZ);
                    menuItemList.Add(item);
                }

                // Assigning through the property, not the field, is what triggers CreateMenu.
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

                // Items are added in reverse because Dock Left controls are laid out from the last
                // control in the collection. Adding from the end therefore puts list item 0
                // leftmost, and Controls[0] holds the rightmost label.
                for (int i = this.MenuItemList.Count - 1; i >= 0; i--)
                {
                    MenuItem item = this.MenuItemList[i];
                    this.CreateMenuItem(item);
                }

                // AutoSize has already measured each label's text plus padding; turning it off
                // keeps that width fixed. Every child here is a Label made by CreateMenuItem, so
                // the cast holds.
                foreach (Label label in this.panel_Container.Controls)
                {
                    int width = label.Width;
                    label.AutoSize = false;
                    label.Width = width;
                }

                // Controls[0] is the rightmost label, so its Right is the strip's content width.
                // For example, Right 300 inside the panel with padding 3 and 3 gives Width 306. An
                // empty list makes Controls[0] throw; that is logged and the default selection is
                // skipped.
                this.Width = this.panel_Container.Controls[0].Right + this.Padding.Left + this.Padding.Right;

                // Goes through the setter, so it is refused when not on the default layout form.
                // If menuOption already equals this value, the setter returns early and the new
                // labels keep their creation colours.
                this.MenuOption = MenuOption.OverView_MarketSelf;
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
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();

                label.Text = item.Text;
                label.Dock = DockStyle.Left;
                // Initial colours come from GlobalValues, not the Item* properties; RefreshStyle
                // replaces them later.
                label.Font = ZDFontConfig.FontDefault.Font9;
                label.ForeColor = GlobalValues.MainMenuFontColor;
                label.BackColor = GlobalValues.MainMenuBackColor;
                label.Location = new System.Drawing.Point(0, 0);
                // This name is the key SetStyle searches for and the text the substring checks
                // against menuOption rely on.
                label.Name = "label_" + item.Name;
                label.Size = new System.Drawing.Size(90, 28);
                // The 90x28 size is overridden: AutoSize measures the text plus the 20-pixel side
                // padding, and CreateMenu then freezes that width.
                label.AutoSize = true;
                label.TabIndex = 26;
                // The click handler reads the MenuItem back from Tag.
                label.Tag = item;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label.Padding = new Padding(20, 0, 20, 0);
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

                // Shows the default layout form when another form is current; while
                // IsDefaultLayoutForm is false the setter rejects any option except None.
                if (!GlobalValues.IsDefaultLayoutForm)
                {
                    GlobalValues.DefaultLayoutForm.Display();
                }

                // Clicking the selected item returns without raising the event. The test is a
                // substring match, e.g. "label_OverView_MarketSelf" contains
                // "OverView_MarketSelf".
                if (control.Name.IndexOf(this.menuOption.ToString()) != -1)
                {
                    return;
                }

                MenuItem item = control.Tag as MenuItem;

                if (item != null)
                {
                    // The setter can still refuse the option; the event below is raised either
                    // way.
                    this.MenuOption = item.MarketType;
                }
                 
                // The event payload is the clicked item's option value.
                ZDBaseUserControl.TriggerEvent(this, InfoType.Common_ZDSwitchMenu_Click, (control.Tag as MenuItem).MarketType);
               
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

                // The selected label keeps its selection colour while hovered.
                if (label.Name.IndexOf(this.menuOption.ToString()) != -1)
                {
                    return;
                }

                // Only the back colour changes on hover; the fore colour stays as it is.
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

                // Leaving the selected label must not reset it to the normal colour.
                if (label.Name.IndexOf(this.menuOption.ToString()) != -1)
                {
                    return;
                }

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
        private void SelectedMenuOptionChanged(MenuOption newItem)
        {   //  恢复之前的选项样式
            // On the first selection menuOption is None; no "label_None" exists, so this call does
            // nothing.
            this.SetStyle(menuOption, this.ItemForeColor, this.ItemBackColor);

            //  设置当前选项样式
            this.SetStyle(newItem, this.ItemSelectForeColor, this.ItemSelectBackColor);
        }

        private void SetStyle(MenuOption menuOption, Color foreColor, Color backColor)
        {
            string controlName = "label_" + menuOption.ToString();
            // Searches the whole child tree for an exact Name match. When nothing matches, control
            // is null and no colour is set.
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
                this.ContainerBackColor = colorConfig.TitleMenuBackColor;
                this.BorderColor = colorConfig.DefaultBorderColor;
                this.ItemForeColor = colorConfig.TabForeColor;
                this.ItemBackColor = colorConfig.TitleMenuBackColor;
                this.ItemMouseEnterForeColor = colorConfig.TabMouseEnterForeColor;
                this.ItemMouseEnterBackColor = colorConfig.TabMouseEnterBackColor;
                this.ItemSelectForeColor = colorConfig.MainMenuSelectForeColor;
                this.ItemSelectBackColor = colorConfig.MainMenuSelectBackColor;

                // Overrides the DefaultBackColor assigned above, so the control ends up with the
                // container colour.
                this.BackColor = this.ContainerBackColor;
                this.panel_Container.BackColor = this.ContainerBackColor;
                foreach (Control control in this.panel_Container.Controls)
                {
                    // Same substring test as the click and hover handlers: the matching label gets
                    // the selection colours and all others get the normal ones.
                    if (control.Name.IndexOf(this.menuOption.ToString()) != -1)
                    {
                        control.ForeColor = this.ItemSelectForeColor;
                        control.BackColor = this.ItemSelectBackColor;
                    }
                    else
                    {
                        control.BackColor = this.ItemBackColor;
                        control.ForeColor = this.ItemForeColor;
                    }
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
            // Font changes re-run the same sizing step as Load.
            this.ResizeSwitchMenu();
        }

        /// <summary>
        /// 缩放菜单
        /// </summary>
        private void ResizeSwitchMenu()
        {
        }

        /// <summary>
        /// Describes one menu entry. Name is the enum name used to build label names, Text is the
        /// localized caption, and MarketType is the option itself.
        /// </summary>
        public class MenuItem
        {
            public MenuItem(MenuOption option)
            {
                this.Name = option.ToString();
                // The caption comes from a localized key, e.g. OverView_StockHA looks up
                // "MenuOption_OverView_StockHA".
                this.Text = GlobalFunctions.getTxtByKey("MenuOption_" + this.Name, null);
                this.MarketType = option;
            }

            public string Name { get; set; }

            public string Text { get; set; }

            public MenuOption MarketType { get; set; }
        }
    }
}
