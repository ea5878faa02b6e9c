/*
 * Runs the top strip of the main window: the title text, the account and notice buttons, a "系统"
 * button that opens a context menu, icon labels for lock, alarm, news and mobile download, and the
 * minimise, maximise and close labels. Most clicks are not handled here; the clicked control or
 * menu item is passed on through ZDBaseUserControl.TriggerEvent, and an ItemType value in its Tag
 * tells the receiver what was chosen. The context menu exists only after Init has run, so callers
 * must call Init after construction. Login events on AccountManager.Futures switch the Online menu
 * item on and off, and RefreshStyle reapplies theme images, colours and icon widths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using BaseLib.Menu;
using BaseLib.TelnoRio.Controls;
namespace BaseLib
{
    public partial class ZDToolMenuControl : ZDBaseUserControl
    {

        public ZDToolMenuControl()
        {
            this.InitializeComponent();
            // Registering in the shared InstanceList puts this control with the other
            // ZDBaseUserControl instances tracked by the base class.
            ZDBaseUserControl.InstanceList.Add(this);
            // Both login handlers touch toolStripMenuItem_Online, which InitContentMenuItem
            // creates, so they rely on Init having run before a login event is raised.
            AccountManager.Futures.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            AccountManager.Futures.OnLoginExit += new EventHandler(Futures_OnLoginExit);

        }

        /// <summary>
        /// After logout the Online item is enabled again, reversing the sub-account check in
        /// Futures_OnLoginSuccess.
        /// </summary>
        void Futures_OnLoginExit(object sender, EventArgs e)
        {
            toolStripMenuItem_Online.Enabled = true;
        }

        void Futures_OnLoginSuccess(object sender, EventArgs e)
        {
            // Invoke runs the update on the thread that owns this control, so the event may be
            // raised from another thread.
            this.Invoke(new Action(() =>
            {
                // Online is disabled only for AccountType.Sub and enabled for every other account
                // type.
                toolStripMenuItem_Online.Enabled = !(AccountManager.Futures.AccountType == AccountType.Sub);
            }));

        }
        /// <summary>
        /// Builds the context menu, fills its two submenus, loads translated captions and sets the
        /// title; any exception is logged and the remaining steps are skipped.
        /// </summary>
        public void Init(ZDCommonMenu commonMenu)
        {
            try
            {
                // This must run first: the two AddRange calls below target menu items that
                // InitContentMenuItem creates.
                this.InitContentMenuItem();
                this.toolStripMenuItem_SystemTool.DropDownItems.AddRange(commonMenu.GetMenuList(ZDCommonMenu.MenuOption.MenuTool_SystemTool));
                this.toolStripMenuItem_SystemHelp.DropDownItems.AddRange(commonMenu.GetMenuList(ZDCommonMenu.MenuOption.MenuTool_SystemHelp));

                //菜单语言设置
                //单个菜单
                this.toolStripLabel_importentNotice.Text = GlobalFunctions.getTxtByKey("panel_importentNotice_label_importentNotice", null);
                // The text key given here is the same one used for the SystemTool menu caption, so
                // only the account button's text comes from it.
                this.toolStripButton_account.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_Account", null);
                this.toolStripLabel_tool.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_SystemTool", null);
                this.label4.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_panel1_label4", null);
                this.label1.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_label1", null);
                this.label2.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_label2", null);
                // The title is set after the captions so that the title label's text is replaced
                // by the configured product title.
                this.UpdateTitle();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Creates a new ContextMenuStrip and its items on each call, replacing the fields set by
        /// any earlier call.
        /// </summary>
        private  void InitContentMenuItem()
        {
            try
            {
                this.menu = new System.Windows.Forms.ContextMenuStrip();
                this.toolStripMenuItem_Online = new System.Windows.Forms.ToolStripMenuItem();
                // 
                // toolStripMenuItem_Refresh
                // 
                this.toolStripMenuItem_Online.Name = "toolStripMenuItem_Refresh";
                this.toolStripMenuItem_Online.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_Online.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_Online", null);
                this.toolStripMenuItem_Online.Tag = ItemType.Online;
                this.toolStripMenuItem_Online.Click += new System.EventHandler(this.toolStrip_ItemClicked);
                // The Online item stays in the menu but is only shown when
                // GlobalValues.CanUseOnlineBusiness is true.
                this.toolStripMenuItem_Online.Visible = GlobalValues.CanUseOnlineBusiness;
                this.menu.Items.Add(this.toolStripMenuItem_Online);

                toolStripMenuItem_SystemTool = new System.Windows.Forms.ToolStripMenuItem();
                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SystemTool.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SystemTool.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SystemTool.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_SystemTool", null);
                this.toolStripMenuItem_SystemTool.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.menu.Items.Add(this.toolStripMenuItem_SystemTool);                
                // This local item is tagged StockAlarm, so choosing it raises the same event as
                // clicking the alarm icon label.
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stockStrength = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_stockStrength.Name = "toolStripMenuItem_alertstock";
                toolStripMenuItem_stockStrength.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_stockStrength.Text = GlobalFunctions.getTxtByKey("panel_alertstock_text_label_alertstock", null);
                toolStripMenuItem_stockStrength.Tag = ItemType.StockAlarm;
                toolStripMenuItem_stockStrength.Click += new System.EventHandler(this.toolStrip_ItemClicked);
                this.menu.Items.Add(toolStripMenuItem_stockStrength);

                // The screen items are added only when multi-screen is allowed, with a separator
                // above and below them.
                if (GlobalValues.CanUseMultiScreen)
                {
                    this.menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_addScreen = new System.Windows.Forms.ToolStripMenuItem();
                    toolStripMenuItem_addScreen.Name = "toolStripMenuItem_AddScreen";
                    toolStripMenuItem_addScreen.Size = new System.Drawing.Size(120, 22);
                    toolStripMenuItem_addScreen.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_AddScreen", null);
                    toolStripMenuItem_addScreen.Tag = ItemType.AddScreen;
                    toolStripMenuItem_addScreen.Click += new System.EventHandler(this.toolStrip_ItemClicked);
                    this.menu.Items.Add(toolStripMenuItem_addScreen);
                    System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ScreenManage = new System.Windows.Forms.ToolStripMenuItem();
                    toolStripMenuItem_ScreenManage.Name = "toolStripMenuItem_ScreenManage";
                    toolStripMenuItem_ScreenManage.Size = new System.Drawing.Size(120, 22);
                    toolStripMenuItem_ScreenManage.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_ScreenManage", null);
                    // Screen management has no Tag and gets its own handler, which opens a dialog
                    // instead of forwarding the click.
                    toolStripMenuItem_ScreenManage.Click += new System.EventHandler(this.toolStripMenuItem_ScreenManage_ItemClicked);
                    this.menu.Items.Add(toolStripMenuItem_ScreenManage);
                    System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SaveScreen = new System.Windows.Forms.ToolStripMenuItem();
                    toolStripMenuItem_SaveScreen.Name = "toolStripMenuItem_SaveScreen";
                    toolStripMenuItem_SaveScreen.Size = new System.Drawing.Size(120, 22);
                    toolStripMenuItem_SaveScreen.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_SaveScreen", null);
                    toolStripMenuItem_SaveScreen.Tag = ItemType.SaveScreen;
                    toolStripMenuItem_SaveScreen.Click += new System.EventHandler(toolStrip_ItemClicked);
                    // SaveScreen is added but kept hidden, as its own comment explains.
                    toolStripMenuItem_SaveScreen.Visible = false;//由自己保存界面来进行保存
                    this.menu.Items.Add(toolStripMenuItem_SaveScreen);
                    this.menu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                }

                toolStripMenuItem_SystemHelp = new System.Windows.Forms.ToolStripMenuItem();
                // 
                // toolStripMenuItem_AutoSizeColumnsWidth
                // 
                this.toolStripMenuItem_SystemHelp.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
                this.toolStripMenuItem_SystemHelp.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SystemHelp.Text = GlobalFunctions.getTxtByKey("MenuTitleToolOption_MenuTool_SystemHelp", null);
                this.toolStripMenuItem_SystemHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.menu.Items.Add(this.toolStripMenuItem_SystemHelp);


            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        
        /// <summary>
        /// Returns the left edge of the minimise label in the parent's coordinates: control X of
        /// 100 plus a label left of 596 gives 696.
        /// </summary>
        public int MenuLocation() {

            return this.Location.X + toolStripLabel_min.Bounds.Left;
        }
 
        /// <summary>
        /// Values that follow are numbered implicitly from Account=1, so Online is 2, SystemLock 3
        /// and so on up to SaveScreen at 10; inserting a member in the middle changes the numbers
        /// of all members after it.
        /// </summary>
        public enum ItemType
        {
            ImportentNotice=0,
            Account=1,
            Online,
            SystemLock,
            StockAlarm,
            SystemNews,
            WindowStateMin,
            WindowStateMax,
            SystemClose,
            AddScreen,
            SaveScreen,
        }

        /// <summary>
        /// Overload for ToolStrip ItemClicked events: items without a Tag are ignored, and tagged
        /// items are forwarded with -1 as the second argument.
        /// </summary>
        private void toolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null) return;

                ZDBaseUserControl.TriggerEvent(this, -1, e.ClickedItem);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Overload that matches the plain EventHandler wiring used by the labels, buttons and menu
        /// items: the sender itself is forwarded and no Tag check is done here.
        /// </summary>
        private void toolStrip_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                ZDBaseUserControl.TriggerEvent(this, -1, sender);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void ZDToolMenuControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The alarm label is forced visible on load whatever the designer state.
                this.toolStripLabel_StockHKAlarm.Visible = true;
                this.AutoSize = true;
                // The download icon is hidden only when the DisplayMobileAppDownloadMenu setting
                // equals "0"; any other returned value shows it.
                this.toolStripLabel_download.Visible = GlobalFunctions.getIniValueFromDic("SystemInfo", "DisplayMobileAppDownloadMenu", GlobalValues.CompanyConfig) != "0";

                // The four text buttons take the shared 9-point font, replacing the font set in
                // the designer.
                this.toolStripLabel_Text.Font = BaseLib.ZDFontConfig.FontDefault.Font9;
                this.toolStripLabel_importentNotice.Font = BaseLib.ZDFontConfig.FontDefault.Font9;
                this.toolStripButton_account.Font = BaseLib.ZDFontConfig.FontDefault.Font9;
                this.toolStripLabel_tool.Font = BaseLib.ZDFontConfig.FontDefault.Font9;

            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void toolStripLabel_tool_Click(object sender, EventArgs e)
        {
            try
            {
                // Bottom is the label's bottom in parent coordinates; since the label is docked
                // from Y 0, a height of 508 gives client point (0, 508), and the menu opens just
                // under its bottom-left corner.
                menu.Show(this.toolStripLabel_tool.PointToScreen(new Point(0, this.toolStripLabel_tool.Bottom)));
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        private void toolStripMenuItem_ScreenManage_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                FormScreenManage screenManager = new FormScreenManage();
                // ShowDialog blocks until the screen management form is closed.
                screenManager.ShowDialog();
            }catch(Exception er){
                 GlobalFunctions.logException(er);
            }
        }

        private void UpdateTitle()
        {
            try
            {
                // The title is the company title plus a space and the version number; Trim removes
                // the extra space when either part is empty.
                String title = GlobalFunctions.GetValue("SystemInfo", "Title", GlobalValues.CompanyConfig, true);
                title = title + " " + GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                this.toolStripLabel_Text.Text = title.Trim();
                // The hosting window's caption is set to the same text; if the control has no
                // top-level parent, the exception is caught and logged.
                this.TopLevelControl.Text = this.toolStripLabel_Text.Text;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Theme images and colours are read from GlobalValues and SystemImageConfig rather than
        /// from the colorConfig argument.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                toolStripLabel_systemLock.Image = GlobalValues.Lock;
                toolStripLabel_StockHKAlarm.Image = GlobalValues.Alarm;
                toolStripLabel_systemNews.Image = GlobalValues.News;
                // The context menu is replaced on each Init, so RefreshStyle must run after Init
                // for the new menu to get this renderer.
                this.menu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;

                this.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                this.toolStripLabel_Text.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;

                this.toolStripLabel_importentNotice.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                this.toolStripButton_account.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
                this.toolStripLabel_tool.AppearanceHovered.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;

                this.toolStripLabel_min.Image = SystemImageConfig.GetObject("minimizebox");
                this.toolStripLabel_close.Image = SystemImageConfig.GetObject("close");
                this.toolStripButton_account.Image = SystemImageConfig.GetObject("arrow_down");
                this.toolStripLabel_tool.Image = SystemImageConfig.GetObject("arrow_down");
                this.toolStripLabel_download.Image = SystemImageConfig.GetObject("phone");

                flyoutPanel1.OptionsBeakPanel.BorderColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                // The maximise label's image is chosen only when the top-level control is a Form;
                // otherwise it keeps its current image.
                Form frm = this.TopLevelControl as Form;
                if (frm != null)
                {
                    if (frm.WindowState == FormWindowState.Maximized)
                    {
                        // A maximised window shows WinMaxStatus; any other state (normal or
                        // minimised) shows WinReturnStatus.
                        this.toolStripLabel_max.Image = GlobalValues.WinMaxStatus;
                    }
                    else
                    {
                        this.toolStripLabel_max.Image = GlobalValues.WinReturnStatus;
                    }
                }

                // Each icon label is made 15 pixels wider than its image, so a 16-pixel icon gives
                // a 31-pixel label; a missing image throws here, and the widths after it are left
                // unchanged.
                this.toolStripLabel_systemLock.Width = this.toolStripLabel_systemLock.Image.Width + 15;
                this.toolStripLabel_StockHKAlarm.Width = this.toolStripLabel_StockHKAlarm.Image.Width + 15;
                this.toolStripLabel_systemNews.Width = this.toolStripLabel_systemNews.Image.Width + 15;
                this.toolStripLabel_download.Width = this.toolStripLabel_download.Image.Width + 15;
                this.toolStripLabel_min.Width = this.toolStripLabel_min.Image.Width + 15;
                this.toolStripLabel_close.Width = this.toolStripLabel_close.Image.Width + 15;
                this.toolStripLabel_max.Width = this.toolStripLabel_max.Image.Width + 15;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Wired to the download label's Click event; it shows the phone-download flyout with its
        /// beak pointing at the label.
        /// </summary>
        private void toolStripLabel_download_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The beak point is the label's horizontal middle at its bottom edge: a
                // 30-pixel-wide label gives X 15, converted to screen coordinates.
                this.flyoutPanel1.ShowBeakForm(this.toolStripLabel_download.PointToScreen(new System.Drawing.Point(this.toolStripLabel_download.Width / 2, this.toolStripLabel_download.Bottom)));
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
    }
}
