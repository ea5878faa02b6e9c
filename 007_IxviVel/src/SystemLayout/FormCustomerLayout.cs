/*
 * Hosts a free-form trading layout. The user adds floating windows from a right-click menu: a
 * market list, chart pages, order forms, account search and multi-level quotes. Each window is a
 * FormControlContainer that becomes a child control of this form, is tracked in ContainerList, and
 * becomes ActiveContainer when clicked. The layout is written to XML at
 * ViewInfo.ContentConfigFilePath when the form closes and rebuilt from that file in OnShown, after
 * which one market data request is sent once every market container has loaded. Keyboard shortcuts
 * and the inherited open or switch commands all act on the content of ActiveContainer through the
 * shared handler.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using ZDEnum = BaseLib.DraraVio;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel.SystemLayout
{
    /// <summary>
    /// Layout form whose child windows are not top-level forms but controls inside it, so they move
    /// and stack only within this form's client area.
    /// </summary>
    public class FormCustomerLayout : FormSystemLayoutBase
    {
        #region 定义内容菜单项

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ToolStripItem[] itemList;

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip contextMenu;

        /// <summary>
        /// 菜单项：添加内容
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent;

        /// <summary>
        /// 菜单项：添加行情列表
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_MarketList;

        /// <summary>
        /// 菜单项：添加分时
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_PicMinute;

        /// <summary>
        /// 菜单项：添加K线
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_PicKLine;

        /// <summary>
        /// 菜单项：添加闪电
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_PicTick;

        /// <summary>
        /// 菜单项：添加点价下单
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_Clickorder;

        /// <summary>
        /// 菜单项：添加现代下单
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_Modern;

        /// <summary>
        /// 菜单项：添加账户查询
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_Account;

        /// <summary>
        /// 菜单项：添加多档行情
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_AddNewContent_MultiLevel;

        /// <summary>
        /// 菜单项：删除窗口
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_DeletePanel;
        #endregion 定义内容菜单项

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Full-size hint label that is visible only while no child window is present;
        /// FormCustomerLayout_ControlAdded switches its visibility.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_guidancePrompt;

        /// <summary>
        /// 客户布局子面板列表
        /// </summary>
        public List<FormControlContainer> ContainerList = new List<FormControlContainer>();

        /// <summary>
        /// 客户布局文件
        /// </summary>
        public ScreenViewInfo ViewInfo { get; private set; }

        /// <summary>
        /// True only when the content that handler reports for ActiveContainer is a
        /// FormMarketContainer.
        /// </summary>
        protected override bool IsInMarketDockPane
        {
            get
            {
                return handler.GetDockPanelContent(ActiveContainer) is FenneLio.FormMarket.FormMarketContainer;
            }
        }

        /// <summary>
        /// Returns the page currently shown inside the active market container, such as a minute,
        /// K-line or tick chart (ChangeMarketDisplay tests for these), or null when the active
        /// container holds something else.
        /// </summary>
        public override FormLayoutContentBase ActiveMarketContentForm
        {
            get
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (desTopForm is FenneLio.FormMarket.FormMarketContainer)
                {
                    return (desTopForm as FenneLio.FormMarket.FormMarketContainer).ActiveContent;
                }
                return null;
            }
        }

        /// <summary>
        /// 初始化dockpanel的菜单项
        /// </summary>
        private void InitContentMenuItem()
        {
            // Builds one context menu that this form and every container share, because
            // CreateContainer assigns the same strip. Each add item carries a
            // DockPanelContentInitConfig in its Tag, and toolStripMenuItem_AddNewContent_Click
            // reads it to pick the content type and size.
            try
            {
                contextMenu = new ContextMenuStrip();
                contextMenu.Name = "MarketPopMenu";
                contextMenu.Size = new System.Drawing.Size(181, 88);
                contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
                // Right-clicking the empty layout surface shows the same menu as right-clicking
                // inside a container.
                this.ContextMenuStrip = contextMenu;

                toolStripMenuItem_AddNewContent = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent.Name = "toolStripMenuItem_AddNewContent"; toolStripMenuItem_AddNewContent.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent.Text = GlobalFunctions.getTxtByKey("FormCustomerLayout_toolStripMenuItem_AddNewContent");


                toolStripMenuItem_AddNewContent_MarketList = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_MarketList.Name = "toolStripMenuItem_AddNewContent_MarketList"; toolStripMenuItem_AddNewContent_MarketList.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_MarketList.Text = GlobalFunctions.getTxtByKey("FormCustomerLayout_toolStripMenuItem_AddNewContent_MarketList");
                toolStripMenuItem_AddNewContent_MarketList.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                // The market list is sized relative to the layout, at 70% of its width and 50% of
                // its height. MenuOption tells the new market container which page to open first.
                toolStripMenuItem_AddNewContent_MarketList.Tag = new DockPanelContentInitConfig { FormType = typeof(FenneLio.FormMarket.FormMarketContainer), MenuOption = MenuOption.Menu_Market, WidthRate = 0.7M, HeightRate = 0.5M };

                toolStripMenuItem_AddNewContent_PicMinute = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_PicMinute.Name = "toolStripMenuItem_AddNewContent_PicMinute"; toolStripMenuItem_AddNewContent_PicMinute.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_PicMinute.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicMinute_1");
                toolStripMenuItem_AddNewContent_PicMinute.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                // No size is given here, so the click handler falls back to 35% of the layout's
                // width and 35% of its height.
                toolStripMenuItem_AddNewContent_PicMinute.Tag = new DockPanelContentInitConfig { FormType = typeof(FenneLio.FormMarket.FormMarketContainer), MenuOption = MenuOption.Menu_PicMinute };

                toolStripMenuItem_AddNewContent_PicKLine = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_PicKLine.Name = "toolStripMenuItem_AddNewContent_PicKLine"; toolStripMenuItem_AddNewContent_PicKLine.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_PicKLine.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicKLine_1");
                toolStripMenuItem_AddNewContent_PicKLine.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                toolStripMenuItem_AddNewContent_PicKLine.Tag = new DockPanelContentInitConfig { FormType = typeof(FenneLio.FormMarket.FormMarketContainer), MenuOption = MenuOption.Menu_PicKLineday };

                toolStripMenuItem_AddNewContent_PicTick = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_PicTick.Name = "toolStripMenuItem_AddNewContent_PicTick"; toolStripMenuItem_AddNewContent_PicTick.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_PicTick.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_PicTicks_1");
                toolStripMenuItem_AddNewContent_PicTick.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                toolStripMenuItem_AddNewContent_PicTick.Tag = new DockPanelContentInitConfig { FormType = typeof(FenneLio.FormMarket.FormMarketContainer), MenuOption = MenuOption.Menu_PicTicks };

                toolStripMenuItem_AddNewContent_Clickorder = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_Clickorder.Name = "toolStripMenuItem_AddNewContent_Clickorder"; toolStripMenuItem_AddNewContent_Clickorder.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_Clickorder.Text = ZDExtensionMethods.ResourceValue("Common_zdTradeMode_2");
                toolStripMenuItem_AddNewContent_Clickorder.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                // A fixed pixel width taken from the order form's DefaultWidth, with a height of
                // 90% of the layout. A positive Width takes precedence over WidthRate in the click
                // handler.
                toolStripMenuItem_AddNewContent_Clickorder.Tag = new DockPanelContentInitConfig {
                    FormType = typeof(VelnoVik.FormDragOrder), Width = VelnoVik.FormDragOrder.DefaultWidth
                    ,HeightRate=0.9M
                };

                toolStripMenuItem_AddNewContent_Modern = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_Modern.Name = "toolStripMenuItem_AddNewContent_Modern"; toolStripMenuItem_AddNewContent_Modern.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_Modern.Text = ZDExtensionMethods.ResourceValue("FormTradeModern_Text"); 
                toolStripMenuItem_AddNewContent_Modern.Click += new EventHandler(toolStripMenuItem_AddNewContent_Click);
                // Same pattern as the drag order item: a fixed DefaultWidth and 40% of the layout
                // height.
                toolStripMenuItem_AddNewContent_Modern.Tag = new DockPanelContentInitConfig
                {
                    FormType = typeof(VelnoVik.FormTradeModern),
                    Width = VelnoVik.FormTradeModern.DefaultWidth
                    ,
                    HeightRate = 0.4M
                };

                toolStripMenuItem_AddNewContent_Account = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_Account.Name = "toolStripMenuItem_AddNewContent_Account"; toolStripMenuItem_AddNewContent_Account.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_Account.Text = ZDExtensionMethods.ResourceValue("MenuTitleToolOption_MenuTool_Account");
                toolStripMenuItem_AddNewContent_Account.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                // The account search container gets 70% of the layout width and 40% of its height.
                toolStripMenuItem_AddNewContent_Account.Tag = new DockPanelContentInitConfig { FormType = typeof(VelnoVik.TradeSearch.FormTradeSearchContainer), WidthRate = 0.7M, HeightRate = 0.4M };
                toolStripMenuItem_AddNewContent_MultiLevel = new ToolStripMenuItem();
                toolStripMenuItem_AddNewContent_MultiLevel.Name = "toolStripMenuItem_AddNewContent_MultiLevel"; toolStripMenuItem_AddNewContent_MultiLevel.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_AddNewContent_MultiLevel.Text = ZDExtensionMethods.ResourceValue("Common_FiveTen_Title");
                toolStripMenuItem_AddNewContent_MultiLevel.Click += new EventHandler(this.toolStripMenuItem_AddNewContent_Click);
                // The multi-level quote form gets its own DefaultWidth and 90% of the layout
                // height.
                toolStripMenuItem_AddNewContent_MultiLevel.Tag = new DockPanelContentInitConfig { FormType = typeof(FenneLio.FormMarket.FormMarketMultiLevel), Width = FenneLio.FormMarket.FormMarketMultiLevel.DefaultWidth, HeightRate = 0.9M };

                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_MarketList);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_PicMinute);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_PicKLine);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_PicTick);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_Clickorder);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_Modern);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_Account);
                toolStripMenuItem_AddNewContent.DropDownItems.Add(toolStripMenuItem_AddNewContent_MultiLevel);
                toolStripMenuItem_DeletePanel = new ToolStripMenuItem();
                toolStripMenuItem_DeletePanel.Name = "toolStripMenuItem_DeletePanel"; toolStripMenuItem_DeletePanel.Size = new System.Drawing.Size(120, 22); toolStripMenuItem_DeletePanel.Text = GlobalFunctions.getTxtByKey("FormCustomerLayout_toolStripMenuItem_DeletePanel");
                // The delete item closes whichever container is active, through
                // GetCurrentDockPanel.
                toolStripMenuItem_DeletePanel.Click += new EventHandler(this.toolStripMenuItem_DeletePanel_Click);
                toolStripMenuItem_DeletePanel.Tag = typeof(VelnoVik.FormTradeAndSearch);

                // Context-menu order, from top: market list, minute, K-line, tick, drag order,
                // modern order, account, multi-level.
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_MarketList);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_PicMinute);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_PicKLine);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_PicTick);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_Clickorder);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_Modern);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_Account);
                contextMenu.Items.Add(toolStripMenuItem_AddNewContent_MultiLevel);
            }
            catch (Exception exc)
            {
                // A failure here is only logged, so the menu keeps whatever items were added
                // before the exception and construction goes on.
                GlobalFunctions.logException(exc);
            }
        }

        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 添加行情莱单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_AddNewContent_Click(object sender, EventArgs e)
        {
            // Creates a floating container, sizes it from the clicked item's config, places it at
            // the menu or cursor position, makes it active and loads the configured content. Each
            // dimension uses the first positive value among the fixed size, the rate and 0.35. For
            // example, on a 1000x600 layout the market list item gives 700x300 and the minute item
            // gives 350x210.
            try
            {
                // sender must be a menu item whose Tag is a DockPanelContentInitConfig; if it is
                // not, reading config.Width throws and the exception is only logged.
                var config = (sender as ToolStripMenuItem).Tag as DockPanelContentInitConfig;
                // Passing false keeps the container out of Controls for now; it is added at the
                // end, after its content is set. CreateContainer has already put it in
                // ContainerList and shown it.
                FormControlContainer container = CreateContainer(false);
                if (config.Width > 0)
                {
                    container.Width = config.Width;
                }
                else if (config.WidthRate > 0)
                {
                    // The rate is a decimal, so the product is a decimal and the cast drops the
                    // fraction: 0.7 × 1001 = 700.7 becomes 700.
                    container.Width = (int)(this.Width * config.WidthRate);
                }
                else
                {
                    container.Width = (int)(this.Width * 0.35);
                }

                if (config.Height > 0)
                {
                    container.Height = config.Height;
                }
                else if (config.HeightRate > 0)
                {
                    container.Height = (int)(this.Height * config.HeightRate);
                }
                else
                {
                    container.Height = (int)(this.Height * 0.35);
                }
                // e is null only when OpenClickOrderForm calls this method, and then the container
                // goes to the current cursor. A real click uses the context menu's screen
                // location. PointToClient converts either point into this form's coordinates.
                container.Location = this.PointToClient(e == null ? Control.MousePosition : contextMenu.Location);

                // The new container becomes active directly, so keyboard and menu commands that
                // use ActiveContainer act on it next.
                ActiveContainer = container;
                // handler creates a form of config.FormType inside the container. Only a market
                // container is then told which page (MenuOption) to show.
                FormLayoutContentBase safeSearchForm = handler.SetForm(container, config.FormType, true, true);
                if (safeSearchForm is FenneLio.FormMarket.FormMarketContainer)
                {
                    (safeSearchForm as FenneLio.FormMarket.FormMarketContainer).MarketFormType = config.MenuOption;
                }
                // A Form can only be added to another control's Controls after TopLevel is false;
                // WinForms throws otherwise.
                container.TopLevel = false; 
                container.GroupId = -1;
                // Adding the container raises ControlAdded, which hides the guidance label.
                this.Controls.Add(container);
                container.BringToFront();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 菜单项点击事件-删除DockPanel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DeletePanel_Click(object sender, EventArgs e)
        {
            try
            {
                // sender is not used to find the panel; the active container is always the one
                // closed.
                var dockPanelBase = GetCurrentDockPanel(sender);
                if (dockPanelBase != null)
                {
                    dockPanelBase.Close();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 支持客户布局的四个窗口鼠标拾起事件(快速加入自选股的界面暂时不能支持--先暂时设置只有四个窗口中的才支持)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DockPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Each Set releases the waiting loop in StartMonitorMarketRequest for one pass. An
                // AutoResetEvent resets itself after releasing one waiter, and several Sets before
                // a wait count as one.
                autoEventStart.Set();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 开始监视行情报价表单
        /// </summary>
        private void StartMonitorMarketRequest()
        {
            try
            {
                // The background loop sleeps one second and then blocks until DockPanel_MouseUp
                // signals, so it runs at most one pass per second however many mouse-ups arrive.
                // The loop has no exit condition.
                Task task = new Task(new Action(() =>
                {
                    while (true)
                    {
                        Thread.Sleep(1000);
                        autoEventStart.WaitOne();
                    }
                }));
                task.Start();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Starts unsignalled, so the monitor loop blocks on its first WaitOne until a mouse-up
        /// signals it.
        /// </summary>
        AutoResetEvent autoEventStart = new AutoResetEvent(false);



        /// <summary>
        /// Only reachable through the public constructor. It sets the handler's mode and layout
        /// type around InitializeComponent and builds the context menu last.
        /// </summary>
        private FormCustomerLayout()
        {
            handler.IsSingletonMode = false;
            InitializeComponent();
            handler.LayoutType = LayoutType.自定义;
            //添加菜单项
            InitContentMenuItem();
        }

        /// <summary>
        /// viewInfo must not be null, because its FileName becomes the form's Name. OnShown and
        /// SaveLayout later read its ContentConfigFilePath.
        /// </summary>
        public FormCustomerLayout(ScreenViewInfo viewInfo)
            : this()
        {
            this.Name = viewInfo.FileName;
            ViewInfo = viewInfo;
        }

        /// <summary>
        /// Returns the first unused name made from the resource text plus a counter that starts at
        /// 1, checked against child control names. With base name N and children N1 and N2 present,
        /// the result is N3. If anything throws, the fallback is dockPanel followed by the current
        /// month, day, hour, minute and second.
        /// </summary>
        private string GetDefaultName()
        {
            try
            {
                var name = ZDExtensionMethods.ResourceValue("FormCustomerLayout_DefaultPanelName");
                var i = 1;
                var result = "";
                do
                {
                    result = name + i;
                    i++;
                } while (this.Controls.ContainsKey(result));
                return result;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
            return "dockPanel" + DateTime.Now.ToString("MMddHHmmss");
        }

        /// <summary>
        /// Applies the skin colours and the localised hint text. changeFormSkinNo repeats the
        /// colour part when the skin changes.
        /// </summary>
        private void FormCustomerLayout_Load(object sender, EventArgs e)
        {
            try
            {
                this.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                this.labelControl_guidancePrompt.ForeColor = GlobalValues.SystemColorConfig.MenuForeColor;
                this.labelControl_guidancePrompt.Text = GlobalFunctions.getTxtByKey("FormCustomerLayout_labelControl_guidancePrompt");
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Despite its name, this runs from OnFormClosing, before the FormClosing event is raised.
        /// </summary>
        private void FormCustomerLayout_FormClosed()
        {
            try
            {
                SaveLayout();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                // The layout is saved before base.OnFormClosing raises FormClosing, so it is
                // written even if a handler then cancels the close.
                FormCustomerLayout_FormClosed();
                base.OnFormClosing(e);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Restores the saved layout. Each child element of the XML root becomes a container
        /// created with isOpenForm true, which adds it to Controls at once. ReadLayoutConfig
        /// applies the container's stored layout, and the Content element names the form type to
        /// load. After the file is processed, or when it does not exist, RequestMarket and the
        /// monitor loop are started.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            try
            {
                //读取上次的布局
                if (System.IO.File.Exists(this.ViewInfo.ContentConfigFilePath))
                {
                    var xDoc = XDocument.Load(this.ViewInfo.ContentConfigFilePath);
                    var root = xDoc.Root;
                    // The loop sits inside the try, so an exception on one element stops the
                    // remaining elements and also skips RequestMarket and
                    // StartMonitorMarketRequest.
                    foreach (XElement elm in root.Elements())
                    {
                        FormControlContainer container = CreateContainer(true);
                        container.ReadLayoutConfig(elm);
                        XElement formNode = elm.Element("Content");
                        string formType = formNode.GetValue("FormType");
                        // An element with no FormType still produces a container, which is left
                        // empty.
                        if (!formType.IsNull())
                        {
                            // Type.GetType resolves a namespace-qualified name only in the calling
                            // assembly or the core library. Types from other assemblies need an
                            // assembly-qualified name.
                            Type t = Type.GetType(formType);
                            FormLayoutContentBase activeContent = handler.SetForm(container, t, false, false);
                            // The form is shown and initialised before its saved state is
                            // restored, so the restored values are applied on top of the
                            // initialised state.
                            activeContent.Show();
                            activeContent.InitForm();
                            activeContent.RestoreContentInfoFromXml(formNode);
                        }
                    }
                }
                RequestMarket();
                StartMonitorMarketRequest();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        private void FormCustomerLayout_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 保存布局
        /// </summary>
        public void SaveLayout()
        {
            // Rebuilds the file from scratch. The old file is deleted, a Panels root receives one
            // entry per container in ContainerList through SetLayoutConfig, and the result is
            // saved.
            try
            {
                if (System.IO.File.Exists(this.ViewInfo.ContentConfigFilePath))
                {
                    System.IO.File.Delete(this.ViewInfo.ContentConfigFilePath);
                }
                XElement root = new XElement("Panels");
                // Containers that were closed are absent, because Container_FormClosed removes
                // them from ContainerList. The file lists entries in ContainerList order, which is
                // also the order OnShown recreates them.
                foreach (var content in ContainerList)
                {
                    var container = content as FormControlContainer;
                    if (container != null)
                    {
                        container.SetLayoutConfig(root);
                    }
                }
                root.Save(this.ViewInfo.ContentConfigFilePath);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 获得当前dockPanel
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public FormControlContainer GetCurrentDockPanel(object sender)
        {
            // Ignores sender and always returns ActiveContainer, which is null when nothing is
            // active.
            try
            {
                return ActiveContainer;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
            return null;
        }

        /// <summary>
        /// Reapplies this form's background and hint colours after the base class handles the skin
        /// change.
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                base.changeFormSkinNo();
                this.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                this.labelControl_guidancePrompt.ForeColor = GlobalValues.SystemColorConfig.MenuForeColor;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Switches the active market container back to its market list page. Any other kind of
        /// content is ignored.
        /// </summary>
        public override void OpenMarketAll()
        {
            try
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (desTopForm is FenneLio.FormMarket.FormMarketContainer)
                {
                    var currForm = desTopForm as FenneLio.FormMarket.FormMarketContainer;
                    currForm.OpenForm(MenuOption.Menu_Market, null);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Switches the active market container to the minute chart and sends the container's
        /// current stock to the new page. The container's GroupId is set to 0 while the message is
        /// sent and put back afterwards. OpenKLine, OpenTick and SynchroSmartSearchStockInfo use
        /// the same pattern.
        /// </summary>
        public override void OpenMinute(int days, string marketType)
        {
            try
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (!(desTopForm is FenneLio.FormMarket.FormMarketContainer))
                {
                    return;
                }
                var currForm = desTopForm as FenneLio.FormMarket.FormMarketContainer;
                currForm.OpenForm(MenuOption.Menu_PicMinute, null);
                // fi is null when the new page does not implement FormInterface; the call below
                // then throws and is only logged.
                FormInterface fi = currForm.ActiveContent as FormInterface;
                var sourceGroupId = currForm.GroupId;
                currForm.GroupId = 0;
                fi.SendInfoToFrom(new InfoData { InfoType = InfoType.Pic_Mess_Merket_Change, Info = currForm.CurrentStockInfo });
                currForm.GroupId = sourceGroupId;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        public override void OpenKLine(string KLineType)
        {
            try
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (!(desTopForm is FenneLio.FormMarket.FormMarketContainer))
                {
                    return;
                }
                var currForm = desTopForm as FenneLio.FormMarket.FormMarketContainer;
                currForm.OpenForm(MenuOption.Menu_PicKLineday, null);
                // The null-conditional call skips ChangeKLineType when ConvertToInstance does not
                // yield a FormPicKLine.
                handler.ConvertToInstance<FenneLio.FormPicKLine>(currForm.ActiveContent)?.ChangeKLineType(KLineType);
                var sourceGroupId = currForm.GroupId;
                currForm.GroupId = 0;
                FormInterface fi = currForm.ActiveContent as FormInterface;
                fi.SendInfoToFrom(new InfoData { InfoType = InfoType.Pic_Mess_Merket_Change, Info = currForm.CurrentStockInfo });
                currForm.GroupId = sourceGroupId;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        public override void OpenTick()
        {
            try
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (desTopForm is FenneLio.FormMarket.FormMarketContainer)
                {
                    var currForm = desTopForm as FenneLio.FormMarket.FormMarketContainer;
                    // Unlike OpenMinute and OpenKLine, a non-market content is handled by the if
                    // around this block rather than by an early return.
                    currForm.OpenForm(MenuOption.Menu_PicTicks, null);
                    var fi = currForm.ActiveContent as FormInterface;

                    var sourceGroupId = currForm.GroupId;
                    currForm.GroupId = 0;
                    fi.SendInfoToFrom(new InfoData { InfoType = InfoType.Pic_Mess_Merket_Change, Info = currForm.CurrentStockInfo });
                    currForm.GroupId = sourceGroupId;
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        public override void OpenClickOrderForm()
        {
            // Reuses the add-item handler with null EventArgs, which makes it place the new drag
            // order container at the cursor.
            this.toolStripMenuItem_AddNewContent_Click(toolStripMenuItem_AddNewContent_Clickorder, null);
        }

        /// <summary>
        /// Steps the active market page through a cycle (F6 calls this): market list → minute →
        /// K-line → tick → market list. A minute page opens K-line with type "10", and any page not
        /// listed below, the market list included, opens the one-minute chart. With no market page
        /// active, nothing happens.
        /// </summary>
        public override void ChangeMarketDisplay()
        {
            try
            {
                FormLayoutContentBase currForm = ActiveMarketContentForm;
                if (currForm == null)
                {
                    return;
                }
                if (currForm is FenneLio.FormPicKLine)
                {
                    this.OpenTick();
                }
                else if (currForm is FenneLio.FormPicMinute)
                {
                    this.OpenKLine("10");
                }
                else if (currForm is FenneLio.FormPicTicks)
                {
                    this.OpenMarketAll();
                }
                else
                {
                    this.OpenMinute(1, CommonClassLib.MarketConst.MIN01);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Acts only when the pane's active content is not already this form. It activates the
        /// form, then either notifies the all-market window, if one exists, or sends the market
        /// request itself.
        /// </summary>
        public override void Display()
        {
            try
            {
                if (Pane != null && Pane.ActiveContent != this)
                {
                    this.Activate();
                    if(handler.ExistsInstance<FenneLio.FormAllMarket>())
                    {
                        handler.GetInstance<FenneLio.FormAllMarket>().WindowActived();
                    }
                    else
                    {
                        //如果所有行情窗口没有打开，则客户布局被激活后需要发请求
                        this.SendMarketDataRequestMessageReal();
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Acts only when the active market page is a FormMarketBaseForm. The handler's selected
        /// stock is pushed to it only when the global sync setting is on, but the market request is
        /// sent either way.
        /// </summary>
        public override void SynchroSmartSearchStockInfo()
        {
            try
            {
                FormLayoutContentBase desTopForm = handler.GetDockPanelContent(ActiveContainer);
                if (desTopForm is FenneLio.FormMarket.FormMarketContainer)
                {
                    var currForm = desTopForm as FenneLio.FormMarket.FormMarketContainer;
                    var fi = currForm.ActiveContent as FormInterface;
                    if (!(fi is FenneLio.FormMarket.FormMarketBaseForm)) { return; }
                    if (GlobalValues.IsSmartSearchSynchroStockInfo)
                    {
                        var sourceGroupId = currForm.GroupId;
                        currForm.GroupId = 0;
                        fi.SendInfoToFrom(new InfoData { InfoType = InfoType.Pic_Mess_Merket_Change, Info = handler.CurrSelectedStockInfo });
                        currForm.GroupId = sourceGroupId;
                    }
                    SendMarketDataRequestMessageReal();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Rebuilds the handler's two request lists. Both are cleared first, so their contents
        /// afterwards come only from the SetRequestMarketList(false) calls on the current
        /// containers' contents. Distinct then keeps one copy of each entry.
        /// </summary>
        public override void ResetRequestMarketList()
        {
            try
            {
                //清除托管请求
                handler.RequestMarketList.Clear();
                handler.RequestMarketList10.Clear();

                foreach (var item in ContainerList)
                {
                    var content = item as FormControlContainer;
                    // Null entries and containers without content are skipped through the
                    // null-conditional chain.
                    content?.Content?.SetRequestMarketList(false);
                }

                //去重
                handler.RequestMarketList = handler.RequestMarketList.Distinct().ToList();
                handler.RequestMarketList10 = handler.RequestMarketList10.Distinct().ToList();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Does nothing while the global loading flag is set. Otherwise it builds a MARKET01
        /// NetInfo, wraps it as an AskMarket message, raises it through DummyDoc.TriggerEvent and
        /// logs what was sent.
        /// </summary>
        public override void SendMarketDataRequestMessageReal()
        {
            try
            {
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }

                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.MARKET01;
                //这里忽略DatagridInfo的传入
                var strCinfo = GlobalFunctions.generateMarketRequestStringByDataGridInfo(null);

                netInfo.todayCanUse = "+T";

                InfoData msg = new InfoData();
                msg.InfoType = InfoType.TYPE_SEND_MESSAGE_AskMarket;
                msg.Info = netInfo;
                DummyDoc.TriggerEvent(this, new InfoEvent(msg));
                GlobalFunctions.logSended(netInfo.MyToString());
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// On a thread-pool thread, waits in one-second steps until no open market container in
        /// handler.OpenForms has a null ActiveContent, then sends a single market request from that
        /// thread. The check runs after the first sleep, so the request is delayed by at least one
        /// second even when no market container is open.
        /// </summary>
        private void RequestMarket()
        {
            try
            {
                ThreadPool.QueueUserWorkItem(x =>
                {
                    List<FenneLio.FormMarket.FormMarketContainer> unLoadedFormList = null;
                    do
                    {
                        Thread.Sleep(1000);
                        unLoadedFormList = (from y in handler.OpenForms.OfType<FenneLio.FormMarket.FormMarketContainer>() where y.ActiveContent == null select y).ToList();
                    } while (unLoadedFormList.Count > 0);

                    this.SendMarketDataRequestMessageReal();
                });
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// /客户布局子panel改变时改变页面状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCustomerLayout_ControlAdded(object sender, ControlEventArgs e)
        {
            // Serves both ControlAdded and ControlRemoved. The label is itself one of Controls, so
            // a count of 1 means only the label is left. With the label and one container the
            // count is 2 and the label hides; removing that container brings it back to 1 and the
            // label shows again.
            this.labelControl_guidancePrompt.Visible = this.Controls.Count <= 1;
        }

        /// <summary>
        /// Wires the container's click activation and close events and gives it the shared menu.
        /// With isOpenForm true (the restore path) it joins Controls at once; with false the caller
        /// adds it after setting its content. Either way it is added to ContainerList, shown and
        /// brought to the front. Any exception is logged and null is returned.
        /// </summary>
        private FormControlContainer CreateContainer(bool isOpenForm)
        {
            try
            {
                FormControlContainer container = new FormControlContainer(this);
                container.OnClickActivated += DockManager1_ActivePanelChanged;
                container.FormClosed += Container_FormClosed;
                container.ContextMenuStrip = contextMenu;
                if (isOpenForm)
                {
                    container.TopLevel = false;
                    this.Controls.Add(container);
                }
                this.ContainerList.Add(container);
                container.Show();

                container.BringToFront(); //激活的panel始终放到前
                return container;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return null;
        }

        /// <summary>
        /// Moves the IsActivate flag from the previously active container to the clicked one.
        /// Senders that are not containers are ignored.
        /// </summary>
        private void DockManager1_ActivePanelChanged(object sender, EventArgs e)
        {
            try
            {
                var panel = sender as FormControlContainer;
                if (panel == null) { return; }
                if (ActiveContainer != null)
                {
                    ActiveContainer.IsActivate = false;
                }
                ActiveContainer = panel;
                if (ActiveContainer != null)
                {
                    ActiveContainer.IsActivate = true;
                }

            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Keeps ContainerList in step with the open containers, so that SaveLayout and
        /// ResetRequestMarketList skip closed ones.
        /// </summary>
        private void Container_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ContainerList.Remove(sender as FormControlContainer);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 股票信息改变 发行情请求
        /// </summary>
        private void FormControlContainer_MarketSelectionChanged(object sender, StockInfo stockInfo)
        {
            // The same full market request is sent whichever stock was chosen; stockInfo is not
            // read.
            SendMarketDataRequestMessageReal();
        }

        /// <summary>
        /// Routes a key to the active content. For the trade search container, F8 shows Account, F9
        /// Weituo, F10 Hold, F11 Filled and F12 查行权, each ending handling. Its other keys go to the
        /// search form when not in input mode and then continue below. F6 cycles the market page,
        /// Escape returns to the market list, and H toggles the line order box. All remaining keys
        /// may be forwarded to the trade forms and then reach DoKeyHandler.
        /// </summary>
        public override void ReceiveKey(object sender, KeyEventArgs e)
        {
            try
            {
                if (ActiveContainer == null || ActiveContainer.Content == null) { return; }
                FormLayoutContentBase activeContent = ActiveContainer.Content;
                // Set for every key once an active content exists, before any branch is taken.
                handler.IsSupportQuickKey = true;
                if (activeContent is VelnoVik.TradeSearch.FormTradeSearchContainer)
                {
                    var frm = (activeContent as VelnoVik.TradeSearch.FormTradeSearchContainer)?.GetCurrentSearchForm();
                    if (e.KeyCode == Keys.F8)
                    {
                        frm?.ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType.Account);
                        return;
                    }
                    else if (e.KeyCode == Keys.F10)
                    {
                        frm?.ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType.Hold);
                        return;
                    }
                    else if (e.KeyCode == Keys.F9)
                    {
                        frm?.ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType.Weituo);
                        return;
                    }
                    else if (e.KeyCode == Keys.F11)
                    {
                        frm?.ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType.Filled);
                        return;
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        frm?.ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType.查行权);
                        return;
                    }
                    else if (!GlobalValues.isInputMode)
                    {
                        frm?.ReceiveKey(e);
                    }
                }

                if (e.KeyCode == Keys.F6)
                {
                    GlobalFunctions.logOperation("切换行情显示");
                    ChangeMarketDisplay();
                    return;
                }
                else if (e.KeyCode == Keys.Escape)    //档窗口中的行情切换为宫格模式
                {
                    OpenMarketAll();
                    return;
                }
                else if (e.KeyCode == Keys.H && !GlobalValues.isInputMode)  //显示快捷下单框
                {
                    var currForm = ActiveMarketContentForm;
                    if (currForm is FenneLio.FormPicMinute)
                    {
                        FenneLio.FormPicMinute f = currForm as FenneLio.FormPicMinute;
                        // The order box toggles only when the chart allows line orders;
                        // isShowLineOrderFlag selects hide or show.
                        if (f.canLineOrder)
                        {
                            if (f.isShowLineOrderFlag)
                            {
                                f.getPicObj().HideOrderBox();
                            }
                            else
                            {
                                f.getPicObj().ShowOrderBox();
                            }
                        }
                    }
                    return;
                }

                // Set for every key that reaches the generic forwarding step.
                GlobalValues.isSearchOK = true;
                InfoData info = new InfoData();
                info.Info = e;
                info.InfoType = InfoType.MainForm_SendKey;
                // In input mode only Tab and Return are forwarded to the four trade form types;
                // outside input mode every key is.
                if (!GlobalValues.isInputMode || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                {
                    if (activeContent is VelnoVik.FormTradeClassic || activeContent is VelnoVik.FormTradeModern || activeContent is VelnoVik.FormLightningHandOrder || activeContent is VelnoVik.FormDragOrder)
                    {
                        (activeContent as FormInterface).SendInfoToFrom(info);
                    }
                }
                // Runs for every key that reaches this point, whether or not it was forwarded.
                DoKeyHandler(sender, e);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Runs the base handling first. Then, outside input mode, if the active content implements
        /// ILocationToQuantityControl and the key matches the configured LocationNumberQuickKey, it
        /// calls ToLocation. Every other case returns with no further effect.
        /// </summary>
        protected override void DoKeyHandler(object sender, KeyEventArgs e)
        {
            try
            {
                base.DoKeyHandler(sender, e);
                if (GlobalValues.isInputMode || ActiveContainer == null || ActiveContainer.Content == null)
                {
                    return;
                }
                var currForm = ActiveContainer.Content as ILocationToQuantityControl;
                if (currForm == null)
                {
                    return;
                }
                if (ZDExtensionMethods.IsEquals(e.KeyCode, GlobalValues.ParameterConfig.Common.LocationNumberQuickKey))
                {
                    currForm.ToLocation();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class dispose the
        /// form.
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
        /// Designer setup: the hint label fills the whole client area, and one handler is attached
        /// to both ControlAdded and ControlRemoved.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_guidancePrompt = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl_guidancePrompt
            // 
            this.labelControl_guidancePrompt.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl_guidancePrompt.Appearance.Options.UseFont = true;
            this.labelControl_guidancePrompt.Appearance.Options.UseTextOptions = true;
            this.labelControl_guidancePrompt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_guidancePrompt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_guidancePrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_guidancePrompt.Location = new System.Drawing.Point(0, 0);
            this.labelControl_guidancePrompt.Name = "labelControl_guidancePrompt";
            this.labelControl_guidancePrompt.Size = new System.Drawing.Size(895, 413);
            this.labelControl_guidancePrompt.TabIndex = 0;
            this.labelControl_guidancePrompt.Text = "右键菜单添加窗口";
            // 
            // FormCustomerLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 413);
            this.Controls.Add(this.labelControl_guidancePrompt);
            this.Name = "FormCustomerLayout";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormCustomerLayout";
            this.Load += new System.EventHandler(this.FormCustomerLayout_Load);
            this.SizeChanged += new System.EventHandler(this.FormCustomerLayout_SizeChanged);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.FormCustomerLayout_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.FormCustomerLayout_ControlAdded);
            this.ResumeLayout(false);
        }
    }
}
