/*
 * Shows one navigation button per saved screen layout in a tile strip, with a context menu that
 * has a checkable item for each button to control its visibility. Each button's Tag is a
 * ScreenViewInfo that CreateMenuItem also adds to the shared ScreenViewInfo.ScreenViewList, and
 * each menu item's Tag is its button. CreateMenuItem appends to the shared list, the strip and the
 * menu in the same order, so one list index names the same page in all three;
 * ScreenViewList_ListChanged depends on this when a deletion removes a button and menu item
 * together. Init builds the pages from the list file, Add appends a page with a new name, and Save
 * writes the strip back; Save does nothing until Init has run. Selecting a page restyles it and
 * raises event 9001, and removing one raises event 9002 and deletes its file.
 */
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraBars.Navigation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    public partial class ZDScreenManagerControl : ZDBaseUserControl
    {
        /// <summary>
        /// Folder for dock panel configuration. Init reassigns all three paths from
        /// GlobalValues.SelfConfigPath, so values read before Init come from the path as it stood
        /// when the type was initialized.
        /// </summary>
        public static string FilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\DockPanelConfig\\";
        /// <summary>
        /// Folder for per-page layout XML files. On first run Init copies the default layout here
        /// as "&lt;caption&gt;.xml".
        /// </summary>
        public static string ConfigFilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\ContentConfig\\";
        /// <summary>
        /// Text file with one page per line in the form "caption@visible". Save writes it and Init
        /// reads it.
        /// </summary>
        public static string ScreenListFilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\ViewList.txt";

        /// <summary>
        /// Visibility menu with one checked item per page. Its items stay in the same order as
        /// toolStrip1.Buttons, so one index identifies both.
        /// </summary>
        private ContextMenuStrip cms = new ContextMenuStrip();

        /// <summary>
        /// Set only by Init. Save checks it, so a control whose list was never loaded cannot
        /// overwrite the list file with its own empty strip.
        /// </summary>
        private bool isInit = false;

        private NavButton selectedPage;

        /// <summary>
        /// Subscribing to Closing lets ShowMenuItem_Closing keep the menu open while items are
        /// toggled.
        /// </summary>
        public ZDScreenManagerControl()
        {
            InitializeComponent();
            InstanceList.Add(this);
            cms.Closing += ShowMenuItem_Closing;
        }

        /// <summary>
        /// The setter ignores a repeat of the current value. It unstyles the old page before
        /// styling the new one and raises event 9001 with the page's ScreenViewInfo. Assigning null
        /// clears the highlight without raising the event.
        /// </summary>
        public NavButton SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value)
                    return;
                SetStyle(selectedPage, false);
                SetStyle(value, true);
                selectedPage = value;
                if (selectedPage != null)
                    TriggerEvent(this, 9001, selectedPage.Tag);
            }
        }

        /// <summary>
        /// The handler watches the shared ScreenViewList, so removing an entry from that list
        /// removes the matching button here.
        /// </summary>
        private void ZDScreenManagerControl_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("ZDScreenManagerControl.Load");

                ScreenViewInfo.ScreenViewList.ListChanged += ScreenViewList_ListChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles three cases. If the MultiScreenConfig root is missing, Init creates both folders
        /// and one page, and returns without reading the list. If only a subfolder is missing, it
        /// creates that folder and loads no pages. Otherwise it builds one page for each line of
        /// the list file.
        /// </summary>
        public void Init()
        {
            try
            {
                isInit = true;

                FilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\DockPanelConfig\\";
                ConfigFilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\ContentConfig\\";
                ScreenListFilePath = GlobalValues.SelfConfigPath + "\\MultiScreenConfig\\ViewList.txt";

                // Folder creation also creates any missing parents. The single page gets a caption
                // from the "panel_property_btn_Self" resource, and the default layout is copied in
                // only if the system file exists.
                if (!System.IO.Directory.Exists(GlobalValues.SelfConfigPath + "\\MultiScreenConfig"))
                {
                    System.IO.Directory.CreateDirectory(FilePath);
                    System.IO.Directory.CreateDirectory(ConfigFilePath);
                    var selefNavButton = CreateMenuItem("panel_property_btn_Self".ResourceValue());
                    if (System.IO.File.Exists(GlobalValues.SystemConfigPath + "\\customer_layout_default.xml"))
                    {
                        System.IO.File.Copy(GlobalValues.SystemConfigPath + "\\customer_layout_default.xml", ConfigFilePath + selefNavButton.Caption + ".xml");
                    }
                    return;
                }

                // Becomes false when either subfolder had to be recreated. A list file whose
                // layout folders were missing is then not loaded.
                bool exist = true;
                if (!System.IO.Directory.Exists(FilePath))
                {
                    System.IO.Directory.CreateDirectory(FilePath);
                    exist = false;
                }
                if (!System.IO.Directory.Exists(ConfigFilePath))
                {
                    System.IO.Directory.CreateDirectory(ConfigFilePath);
                    exist = false;
                }
                if (!exist)
                    return;

                // Distinct removes only exact duplicate lines, so "A@True" and "A@False" both
                // remain and create two buttons named A. For example, "Page_1@False" gives
                // fileName "Page_1" with visible false, and a line without "@" is shown. If
                // Convert.ToBoolean meets a value other than True or False, it throws, and the
                // catch skips all remaining lines.
                var content = GlobalFunctions.getFileContent(ScreenListFilePath);
                if (content != null)
                {
                    content = content.Distinct().ToArray();
                    foreach (var info in content)
                    {
                        if (info.IsNull())
                            continue;
                        var fileName = info;
                        var visible = true;
                        if (info.Contains("@"))
                        {
                            var arry = info.Split('@');
                            fileName = arry[0];
                            visible = Convert.ToBoolean(arry[1]);
                        }
                        CreateMenuItem(fileName, visible);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Runs on every path, including the early returns, so the menu button's visibility
                // matches the page count.
                SetControlStyle();
            }
        }

        /// <summary>
        /// Creates a page with the next free default name and selects it, which raises 9001. If
        /// CreateMenuItem returns null, the selection is cleared instead.
        /// </summary>
        public void Add()
        {
            try
            {

                SelectedPage = CreateMenuItem(GetDefaultName());

                SetControlStyle();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Writes one line per button in strip order, such as "Page_1@True". Boolean ToString gives
        /// "True" or "False", which Init's Convert.ToBoolean reads back.
        /// </summary>
        public void Save()
        {
            try
            {
                if (!isInit)
                    return;

                List<string> list = new List<string>();
                foreach (NavButton item in toolStrip1.Buttons)
                {
                    list.Add(item.Caption + "@" + item.Visible);
                }

                GlobalFunctions.saveFileContent_UTF8(ScreenListFilePath, list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void Delete()
        {

        }

        /// <summary>
        /// Adds the ScreenViewInfo to the shared list before adding the button and menu item, which
        /// keeps the three collections aligned by index. The caption drops any extension, so
        /// "Layout.xml" becomes "Layout". On an exception the method logs it and returns null.
        /// </summary>
        private NavButton CreateMenuItem(string fileName, bool visible = true)
        {
            try
            {
                ScreenViewInfo vinfo = new ScreenViewInfo(fileName);
                ScreenViewInfo.ScreenViewList.Add(vinfo);

                var navItem = new DevExpress.XtraBars.Navigation.NavButton();
                navItem.Appearance.Options.UseFont = true;
                navItem.Appearance.Font = ZDFontConfig.FontDefault.Font9;
                navItem.Caption = System.IO.Path.GetFileNameWithoutExtension(fileName);
                navItem.Name = navItem.Caption;
                navItem.Padding = new Padding(10, 0, 10, 0);
                // Clicking a button makes it the SelectedPage.
                navItem.ElementClick += MenuItem_MouseDown;
                navItem.Tag = vinfo;
                // Rename notifications from the info update both this button's caption and its
                // menu item.
                vinfo.FileNameChanged += Item_FileNameChanged;
                navItem.Visible = visible;

                toolStrip1.Buttons.Add(navItem);

                // The item's Name equals the caption, so Item_FileNameChanged can look it up by
                // name in cms.Items.
                var citem = new ToolStripMenuItem();
                citem.Name = navItem.Caption;
                citem.Size = new System.Drawing.Size(120, 22);
                citem.Text = navItem.Caption;
                citem.Checked = visible;
                citem.MouseDown += ShowMenuItem_MouseDown;
                citem.Tag = navItem;
                cms.Items.Add(citem);

                return navItem;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Only deletions are handled. e.NewIndex is the removed entry's former position, and the
        /// same index is used for the button and the menu item. The button is read before it is
        /// removed, so its Tag can still be unsubscribed, passed with event 9002 and told to delete
        /// its file. SetControlStyle then hides the menu button if no pages are left.
        /// </summary>
        private void ScreenViewList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    var item = toolStrip1.Buttons[e.NewIndex] as DevExpress.XtraBars.Navigation.NavButton;
                    toolStrip1.Buttons.RemoveAt(e.NewIndex);
                    (item.Tag as ScreenViewInfo).FileNameChanged -= Item_FileNameChanged;
                    ZDBaseUserControl.TriggerEvent(this, 9002, item.Tag);
                    cms.Items.RemoveAt(e.NewIndex);

                    (item.Tag as ScreenViewInfo).DeleteFile();

                    SetControlStyle();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds the first button whose caption equals the old name, and the menu item through the
        /// collection's name indexer, which yields null when no item matches. Names are updated
        /// along with the text so a later rename can find them again.
        /// </summary>
        private void Item_FileNameChanged(object sender, FileRenameEventArgs e)
        {
            try
            {
                var item = toolStrip1.Buttons.FirstOrDefault(x => x.Caption == e.OldName) as NavButton;
                if (item != null)
                {
                    item.Caption = e.NewName;
                    item.Name = item.Caption;
                }
                var citem = cms.Items[e.OldName];
                if (citem != null)
                {
                    citem.Text = e.NewName;
                    citem.Name = citem.Text;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseDown(object sender, EventArgs e)
        {
            try
            {
                var item = sender as NavButton;
                SelectedPage = item;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Flips the check and the linked button's visibility together. The change reaches the list
        /// file only when Save runs.
        /// </summary>
        private void ShowMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                var item = sender as ToolStripMenuItem;
                if (item == null)
                    return;

                item.Checked = !item.Checked;
                (item.Tag as NavButton).Visible = item.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Cancels closing only when the reason is an item click, so several pages can be toggled
        /// in one opening; any other reason closes the menu.
        /// </summary>
        private void ShowMenuItem_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
        }

        /// <summary>
        /// Tries suffixes 1, 2, 3 and so on until no caption matches. With base "Page" and captions
        /// Page_1 and Page_2 present, it returns Page_3. If an exception occurs, it falls back to
        /// "page" followed by the current time as MMddHHmmss.
        /// </summary>
        private string GetDefaultName()
        {
            try
            {
                var str = "FormCustomerLayout_DefaultPageName".ResourceValue();
                var index = 1;
                var fName = "";
                do
                {
                    fName = str + "_" + (index++);
                } while (toolStrip1.Buttons.FirstOrDefault(x => x.Caption == fName) != null);
                return fName;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "page" + System.DateTime.Now.ToString("MMddHHmmss");
        }

        /// <summary>
        /// Resets every button to the unselected colors first, then reapplies the selected colors
        /// to SelectedPage. Reversing this order would leave no page highlighted.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                cms.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
                BackColor = colorConfig.TitleMenuBackColor;
                toolStrip1.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                toolStrip1.Appearance.BackColor = colorConfig.TitleMenuBackColor;
                toolStrip1.AppearanceHovered.BackColor = colorConfig.TabMouseEnterBackColor;
                btn_itemVisibleSet.AppearanceHovered.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                btn_itemVisibleSet.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;

                foreach (NavButton item in toolStrip1.Buttons)
                {
                    item.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    item.Appearance.BackColor = GlobalValues.SystemColorConfig.TitleMenuBackColor;
                }

                SetStyle(SelectedPage, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A null item is ignored. A button without a ScreenViewInfo tag gets a new one named by
        /// its caption, so the Selected flag always has a place to be stored.
        /// </summary>
        private void SetStyle(NavButton item, bool selected)
        {
            if (item == null)
                return;

            var info = item.Tag as ScreenViewInfo;
            if (info == null)
            {
                info = new ScreenViewInfo(item.Caption);
                item.Tag = info;
            }
            info.Selected = selected;

            if (selected)
            {
                item.Appearance.ForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;
                item.Appearance.BackColor = GlobalValues.SystemColorConfig.MainMenuSelectBackColor;
            }
            else
            {
                item.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                item.Appearance.BackColor = GlobalValues.SystemColorConfig.TitleMenuBackColor;
            }
        }

        /// <summary>
        /// Draws a one-pixel line that skips 5 px at the top and bottom. A clip starting at x 0
        /// gets its left edge drawn, and any other clip gets its right edge drawn. For a full 53
        /// px-high repaint the rectangle starts at y 5 and is 43 high. Nothing is drawn while there
        /// are no pages.
        /// </summary>
        private void ZDScreenManagerControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (toolStrip1.Buttons.Count == 0)
                    return;
                if (e.ClipRectangle.X == 0)
                {
                    var rect = new Rectangle(e.ClipRectangle.X, 5, e.ClipRectangle.Width, e.ClipRectangle.Height - 10);
                    ControlPaint.DrawBorder(e.Graphics, rect,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.Solid,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None);
                }
                else
                {
                    var rect = new Rectangle(e.ClipRectangle.X, 5, e.ClipRectangle.Width, e.ClipRectangle.Height - 10);
                    ControlPaint.DrawBorder(e.Graphics, rect,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.Solid,
                        GlobalValues.SystemColorConfig.TradeGridLineColor, 1, ButtonBorderStyle.None);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the menu under the button: its left edge in x and its height in y, converted from
        /// this control's coordinates to screen coordinates.
        /// </summary>
        private void btn_itemVisibleSet_Click(object sender, EventArgs e)
        {
            try
            {
                cms.Show(this.PointToScreen(new System.Drawing.Point(btn_itemVisibleSet.Bounds.X,
                    btn_itemVisibleSet.Height)));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The menu button is visible only while pages exist. The two early returns skip the
        /// Refresh when the visibility already matches, for example zero pages with the button
        /// hidden.
        /// </summary>
        private void SetControlStyle()
        {
            try
            {
                if (toolStrip1.Buttons.Count == 0 && !btn_itemVisibleSet.Visible)
                    return;
                if (toolStrip1.Buttons.Count != 0 && btn_itemVisibleSet.Visible)
                    return;
                btn_itemVisibleSet.Visible = toolStrip1.Buttons.Count != 0;

                this.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region ToolStrip

        /// <summary>
        /// Reads each color from GlobalValues.SystemColorConfig on every get, so a theme change
        /// shows at the next repaint. Several pressed and selected entries return fixed red
        /// instead.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public override Color SeparatorLight
            {
                get { return GlobalValues.SystemColorConfig.MainMenuBackColor; }
            }
            public override Color SeparatorDark
            {
                get { return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor; }
            }
            public override Color MenuItemSelected
            {
                get { return Color.Red; }
            }
            public override Color MenuItemSelectedGradientBegin
            {
                get { return Color.Red; }
            }
            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.Red; }
            }
            public override Color ToolStripBorder
            {
                get { return GlobalValues.SystemColorConfig.TitleMenuBackColor; }
            }
            public override Color ToolStripGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.TitleMenuBackColor; }
            }
            public override Color ToolStripGradientMiddle
            {
                get { return GlobalValues.SystemColorConfig.TitleMenuBackColor; }
            }
            public override Color ToolStripGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.TitleMenuBackColor; }
            }

            public override Color ButtonPressedBorder
            {
                get { return Color.Red; }
            }
            public override Color ButtonPressedHighlight
            {
                get { return Color.Red; }
            }
            public override Color ButtonPressedGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }
            public override Color ButtonPressedGradientMiddle
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }
            public override Color ButtonPressedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }
            public override Color ButtonPressedHighlightBorder
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }
            public override Color ButtonSelectedGradientMiddle
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }
            public override Color ButtonSelectedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }
            public override Color ButtonSelectedHighlightBorder
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }

            public override Color ButtonSelectedBorder
            {
                get { return GlobalValues.SystemColorConfig.DefaultBorderColor; }
            }
            public override Color ButtonSelectedHighlight
            {
                get { return Color.Red; }
            }

            public RenderColorTable()
            {

            }
        }

        /// <summary>
        /// A professional renderer that draws with RenderColorTable.
        /// </summary>
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }

            /// <summary>
            /// Sets the text color from the item's ScreenViewInfo.Selected flag; items without that
            /// tag get the default color. Items not under the mouse get the title background reset
            /// before the base class draws.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                try
                {
                    var info = e.Item.Tag as ScreenViewInfo;
                    if (info == null || !info.Selected)
                    {
                        e.Item.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                    else
                    {
                        e.Item.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                    }

                    if (!e.Item.Selected)
                    {
                        e.Item.BackColor = GlobalValues.SystemColorConfig.TitleMenuBackColor;
                    }

                    base.OnRenderButtonBackground(e);
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }
        #endregion
    }
}
