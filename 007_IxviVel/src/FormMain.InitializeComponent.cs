/*
 * Builds the main window: title bar, menu bar, docking area, status bar, and a chart context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using BaseLib.UITools;
using CommonClassLib;
using SystemLogin;

namespace IxviVel
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// dockPanel is added to Controls first, so the top and bottom bars dock before it fills
        /// the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.tLabel_totalBuySale = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_curSelBuySale = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLabel_curSelaccount = new System.Windows.Forms.ToolStripStatusLabel();
            this.PanelPopMenu = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem_AddSelf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_views = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_view6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SelKlineIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Paint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ModifyIndicator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MainType = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DeaultConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RefreshData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DeleteOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LineVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ViewTenMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_Main = new System.Windows.Forms.ToolTip();
            this.MenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_One = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Two = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Three = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Four = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Five = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Six = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_FormMainTitle = new System.Windows.Forms.Panel();
            this.zdScreenManagerControl1 = new BaseLib.Menu.ZDScreenManagerControl();
            this.zdSwitchMenu1 = new BaseLib.ZDSwitchMenuControl();
            this.zdToolMenuControl1 = new BaseLib.ZDToolMenuControl();
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.vS2003Theme1 = new WeifenLuo.WinFormsUI.Docking.VS2003Theme();
            this.vS2005Theme1 = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            this.vS2012LightTheme1 = new WeifenLuo.WinFormsUI.Docking.VS2012LightTheme();
            this.panel_mainMenu = new System.Windows.Forms.Panel();
            this.zdChartMatrixLayoutMenu1 = new BaseLib.Menu.ZDChartMatrixLayoutMenu();
            this.panel_Title_SearchMenu = new BaseLib.PanelWithCustomBorder();
            this.smartSearchTool1 = new BaseLib.UITools.SmartSearchTool();
            this.zdToolbarControl1 = new BaseLib.ZDToolbarControl();
            this.zdStatusBar1 = new BaseLib.Menu.ZDStatusBar();
            this.vS2012ToolStripExtender1 = new BaseLib.VS2012ToolStripExtender();
            this.vS2012ToolStripExtender2 = new BaseLib.VS2012ToolStripExtender();
            this.toolStripMenuItem_deleteStrategy = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelPopMenu.SuspendLayout();
            this.panel_FormMainTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).BeginInit();
            this.panel_mainMenu.SuspendLayout();
            this.panel_Title_SearchMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLabel_totalBuySale
            // 
            this.tLabel_totalBuySale.Name = "tLabel_totalBuySale";
            this.tLabel_totalBuySale.Size = new System.Drawing.Size(131, Fenvolin_HTBOTTOMRIGHT);
            this.tLabel_totalBuySale.Text = "toolStripStatusLabel1";
            this.tLabel_totalBuySale.Visible = false;
            // 
            // tLabel_curSelBuySale
            // 
            this.tLabel_curSelBuySale.Name = "tLabel_curSelBuySale";
            this.tLabel_curSelBuySale.Size = new System.Drawing.Size(131, Fenvolin_HTBOTTOMRIGHT);
            this.tLabel_curSelBuySale.Text = "toolStripStatusLabel2";
            // 
            // tLabel_curSelaccount
            // 
            this.tLabel_curSelaccount.Name = "tLabel_curSelaccount";
            this.tLabel_curSelaccount.Size = new System.Drawing.Size(131, Fenvolin_HTBOTTOMRIGHT);
            this.tLabel_curSelaccount.Text = "toolStripStatusLabel1";
            // 
            // PanelPopMenu
            // 
            this.PanelPopMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PanelPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_AddSelf,
            this.toolStripSeparator13,
            this.ToolStripMenuItem_views,
            this.ToolStripMenuItem_SelKlineIndex,
            this.toolStripMenuItem_Paint,
            this.toolStripMenuItem_ModifyIndicator,
            this.toolStripMenuItem_deleteStrategy,
            this.toolStripMenuItem_MainType,
            this.ToolStripMenuItem_DeaultConfig,
            this.ToolStripMenuItem_RefreshData,
            this.toolStripSeparator16,
            this.toolStripMenuItem_Close,
            this.toolStripMenuItem_DeleteOrder,
            this.toolStripMenuItem_LineVisible});
            this.PanelPopMenu.Name = "PanelPopMenu";
            this.PanelPopMenu.Size = new System.Drawing.Size(154, 302);
            this.PanelPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PanelPopMenu_Opening);
            // 
            // toolStripMenuItem_AddSelf
            // 
            this.toolStripMenuItem_AddSelf.Name = "toolStripMenuItem_AddSelf";
            this.toolStripMenuItem_AddSelf.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_AddSelf.Text = "加入自选";
            this.toolStripMenuItem_AddSelf.Visible = false;
            this.toolStripMenuItem_AddSelf.Click += new System.EventHandler(this.toolStripMenuItem_AddSelf_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(189, 6);
            // 
            // ToolStripMenuItem_views
            // 
            this.ToolStripMenuItem_views.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_view1,
            this.ToolStripMenuItem_view2,
            this.ToolStripMenuItem_view3,
            this.ToolStripMenuItem_view4,
            this.ToolStripMenuItem_view5,
            this.ToolStripMenuItem_view6});
            this.ToolStripMenuItem_views.Name = "ToolStripMenuItem_views";
            this.ToolStripMenuItem_views.Size = new System.Drawing.Size(192, 22);
            this.ToolStripMenuItem_views.Text = "视图组合";
            // 
            // ToolStripMenuItem_view1
            // 
            this.ToolStripMenuItem_view1.Name = "ToolStripMenuItem_view1";
            this.ToolStripMenuItem_view1.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view1.Tag = "1";
            this.ToolStripMenuItem_view1.Text = "一图组合";
            this.ToolStripMenuItem_view1.Click += new System.EventHandler(this.ToolStripMenuItem_view1_Click);
            // 
            // ToolStripMenuItem_view2
            // 
            this.ToolStripMenuItem_view2.Name = "ToolStripMenuItem_view2";
            this.ToolStripMenuItem_view2.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view2.Tag = "2";
            this.ToolStripMenuItem_view2.Text = "二图组合";
            this.ToolStripMenuItem_view2.Click += new System.EventHandler(this.ToolStripMenuItem_view2_Click);
            // 
            // ToolStripMenuItem_view3
            // 
            this.ToolStripMenuItem_view3.Name = "ToolStripMenuItem_view3";
            this.ToolStripMenuItem_view3.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view3.Tag = "3";
            this.ToolStripMenuItem_view3.Text = "三图组合";
            this.ToolStripMenuItem_view3.Click += new System.EventHandler(this.ToolStripMenuItem_view3_Click);
            // 
            // ToolStripMenuItem_view4
            // 
            this.ToolStripMenuItem_view4.Name = "ToolStripMenuItem_view4";
            this.ToolStripMenuItem_view4.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view4.Tag = "4";
            this.ToolStripMenuItem_view4.Text = "四图组合";
            this.ToolStripMenuItem_view4.Click += new System.EventHandler(this.ToolStripMenuItem_view4_Click);
            // 
            // ToolStripMenuItem_view5
            // 
            this.ToolStripMenuItem_view5.Name = "ToolStripMenuItem_view5";
            this.ToolStripMenuItem_view5.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view5.Tag = "5";
            this.ToolStripMenuItem_view5.Text = "五图组合";
            this.ToolStripMenuItem_view5.Click += new System.EventHandler(this.ToolStripMenuItem_view5_Click);
            // 
            // ToolStripMenuItem_view6
            // 
            this.ToolStripMenuItem_view6.Name = "ToolStripMenuItem_view6";
            this.ToolStripMenuItem_view6.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_view6.Tag = "6";
            this.ToolStripMenuItem_view6.Text = "六图组合";
            this.ToolStripMenuItem_view6.Click += new System.EventHandler(this.ToolStripMenuItem_view6_Click);
            // 
            // ToolStripMenuItem_SelKlineIndex
            // 
            this.ToolStripMenuItem_SelKlineIndex.Name = "ToolStripMenuItem_SelKlineIndex";
            this.ToolStripMenuItem_SelKlineIndex.Size = new System.Drawing.Size(192, 22);
            this.ToolStripMenuItem_SelKlineIndex.Text = "选择指标";
            this.ToolStripMenuItem_SelKlineIndex.DropDownOpening += new System.EventHandler(this.ToolStripMenuItem_SelKlineIndex_DropDownOpening);
            this.ToolStripMenuItem_SelKlineIndex.Click += new System.EventHandler(this.ToolStripMenuItem_SelKlineIndex_Click);
            this.ToolStripMenuItem_SelKlineIndex.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_SelKlineIndex_MouseEnter);
            // 
            // toolStripMenuItem_Paint
            // 
            this.toolStripMenuItem_Paint.Name = "toolStripMenuItem_Paint";
            this.toolStripMenuItem_Paint.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_Paint.Text = "画线工具";
            this.toolStripMenuItem_Paint.Visible = false;
            this.toolStripMenuItem_Paint.Click += new System.EventHandler(this.toolStripMenuItem_Paint_Click);
            // 
            // toolStripMenuItem_ModifyIndicator
            // 
            this.toolStripMenuItem_ModifyIndicator.Name = "toolStripMenuItem_ModifyIndicator";
            this.toolStripMenuItem_ModifyIndicator.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_ModifyIndicator.Text = "指标管理";
            this.toolStripMenuItem_ModifyIndicator.Visible = false;
            this.toolStripMenuItem_ModifyIndicator.Click += new System.EventHandler(this.toolStripMenuItem_ModifyIndicator_Click);
            // 
            // toolStripMenuItem_MainType
            // 
            this.toolStripMenuItem_MainType.Name = "toolStripMenuItem_MainType";
            this.toolStripMenuItem_MainType.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_MainType.Text = "主图类型";
            this.toolStripMenuItem_MainType.Visible = false;
            this.toolStripMenuItem_MainType.Click += new System.EventHandler(this.toolStripMenuItem_MainType_Click);
            this.toolStripMenuItem_MainType.MouseEnter += new System.EventHandler(this.toolStripMenuItem_MainType_MouseEnter);
            // 
            // ToolStripMenuItem_DeaultConfig
            // 
            this.ToolStripMenuItem_DeaultConfig.Name = "ToolStripMenuItem_DeaultConfig";
            this.ToolStripMenuItem_DeaultConfig.Size = new System.Drawing.Size(192, 22);
            this.ToolStripMenuItem_DeaultConfig.Text = "恢复默认";
            this.ToolStripMenuItem_DeaultConfig.Click += new System.EventHandler(this.ToolStripMenuItem_DeaultConfig_Click);
            // 
            // ToolStripMenuItem_RefreshData
            // 
            this.ToolStripMenuItem_RefreshData.Name = "ToolStripMenuItem_RefreshData";
            this.ToolStripMenuItem_RefreshData.Size = new System.Drawing.Size(192, 22);
            this.ToolStripMenuItem_RefreshData.Text = "刷新数据";
            this.ToolStripMenuItem_RefreshData.Click += new System.EventHandler(this.ToolStripMenuItem_RefreshData_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(189, 6);
            // 
            // toolStripMenuItem_Close
            // 
            this.toolStripMenuItem_Close.Name = "toolStripMenuItem_Close";
            this.toolStripMenuItem_Close.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_Close.Text = "关闭窗口";
            this.toolStripMenuItem_Close.Visible = false;
            this.toolStripMenuItem_Close.Click += new System.EventHandler(this.toolStripMenuItem_Close_Click);
            // 
            // toolStripMenuItem_DeleteOrder
            // 
            this.toolStripMenuItem_DeleteOrder.Name = "toolStripMenuItem_DeleteOrder";
            this.toolStripMenuItem_DeleteOrder.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_DeleteOrder.Text = "删除画线";
            this.toolStripMenuItem_DeleteOrder.Visible = false;
            this.toolStripMenuItem_DeleteOrder.Click += new System.EventHandler(this.toolStripMenuItem_DeleteOrder_Click);
            // 
            // toolStripMenuItem_LineVisible
            // 
            this.toolStripMenuItem_LineVisible.Name = "toolStripMenuItem_LineVisible";
            this.toolStripMenuItem_LineVisible.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem_LineVisible.Text = "显示/隐藏画线";
            this.toolStripMenuItem_LineVisible.Visible = false;
            this.toolStripMenuItem_LineVisible.Click += new System.EventHandler(this.toolStripMenuItem_LineVisible_Click);
            // 
            // toolStripMenuItem_ViewTenMarket
            // 
            this.toolStripMenuItem_ViewTenMarket.CheckOnClick = true;
            this.toolStripMenuItem_ViewTenMarket.Name = "toolStripMenuItem_ViewTenMarket";
            this.toolStripMenuItem_ViewTenMarket.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_ViewTenMarket.Text = "显示十档行情";
            this.toolStripMenuItem_ViewTenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ViewTenMarket_Click);
            // 
            // MenuItem_View
            // 
            this.MenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_View_One,
            this.MenuItem_View_Two,
            this.MenuItem_View_Three,
            this.MenuItem_View_Four,
            this.MenuItem_View_Five,
            this.MenuItem_View_Six});
            this.MenuItem_View.Name = "MenuItem_View";
            this.MenuItem_View.Size = new System.Drawing.Size(148, 22);
            this.MenuItem_View.Text = "视图组合";
            // 
            // MenuItem_View_One
            // 
            this.MenuItem_View_One.Name = "MenuItem_View_One";
            this.MenuItem_View_One.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_One.Text = "一图组合";
            this.MenuItem_View_One.Click += new System.EventHandler(this.ToolStripMenuItem_view1_Click);
            // 
            // MenuItem_View_Two
            // 
            this.MenuItem_View_Two.Name = "MenuItem_View_Two";
            this.MenuItem_View_Two.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_Two.Text = "二图组合";
            this.MenuItem_View_Two.Click += new System.EventHandler(this.ToolStripMenuItem_view2_Click);
            // 
            // MenuItem_View_Three
            // 
            this.MenuItem_View_Three.Name = "MenuItem_View_Three";
            this.MenuItem_View_Three.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_Three.Text = "三图组合";
            this.MenuItem_View_Three.Click += new System.EventHandler(this.ToolStripMenuItem_view3_Click);
            // 
            // MenuItem_View_Four
            // 
            this.MenuItem_View_Four.Name = "MenuItem_View_Four";
            this.MenuItem_View_Four.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_Four.Text = "四图组合";
            this.MenuItem_View_Four.Click += new System.EventHandler(this.ToolStripMenuItem_view4_Click);
            // 
            // MenuItem_View_Five
            // 
            this.MenuItem_View_Five.Name = "MenuItem_View_Five";
            this.MenuItem_View_Five.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_Five.Text = "五图组合";
            this.MenuItem_View_Five.Click += new System.EventHandler(this.ToolStripMenuItem_view5_Click);
            // 
            // MenuItem_View_Six
            // 
            this.MenuItem_View_Six.Name = "MenuItem_View_Six";
            this.MenuItem_View_Six.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_View_Six.Text = "六图组合";
            this.MenuItem_View_Six.Click += new System.EventHandler(this.ToolStripMenuItem_view6_Click);
            // 
            // panel_FormMainTitle
            // 
            this.panel_FormMainTitle.Controls.Add(this.zdScreenManagerControl1);
            this.panel_FormMainTitle.Controls.Add(this.zdSwitchMenu1);
            this.panel_FormMainTitle.Controls.Add(this.zdToolMenuControl1);
            this.panel_FormMainTitle.Controls.Add(this.pictureBox_icon);
            this.panel_FormMainTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_FormMainTitle.Location = new System.Drawing.Point(2, 2);
            this.panel_FormMainTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_FormMainTitle.Name = "panel_FormMainTitle";
            this.panel_FormMainTitle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel_FormMainTitle.Size = new System.Drawing.Size(1374, 25);
            this.panel_FormMainTitle.TabIndex = 0;
            // 
            // zdScreenManagerControl1
            // 
            this.zdScreenManagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdScreenManagerControl1.Location = new System.Drawing.Point(550, 0);
            this.zdScreenManagerControl1.Name = "zdScreenManagerControl1";
            this.zdScreenManagerControl1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.zdScreenManagerControl1.SelectedPage = null;
            this.zdScreenManagerControl1.Size = new System.Drawing.Size(284, 25);
            this.zdScreenManagerControl1.TabIndex = 64;
            this.zdScreenManagerControl1.UseCustomerStyle = true;
            // 
            // zdSwitchMenu1
            // 
            this.zdSwitchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdSwitchMenu1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.zdSwitchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.zdSwitchMenu1.Location = new System.Drawing.Point(44, 0);
            this.zdSwitchMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.zdSwitchMenu1.MenuOption = BaseLib.MenuOption.None;
            this.zdSwitchMenu1.Name = "zdSwitchMenu1";
            this.zdSwitchMenu1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.zdSwitchMenu1.Size = new System.Drawing.Size(506, 25);
            this.zdSwitchMenu1.TabIndex = 62;
            this.zdSwitchMenu1.UseCustomerStyle = false;
            // 
            // zdToolMenuControl1
            // 
            this.zdToolMenuControl1.AutoSize = true;
            this.zdToolMenuControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdToolMenuControl1.Location = new System.Drawing.Point(834, 0);
            this.zdToolMenuControl1.Name = "zdToolMenuControl1";
            this.zdToolMenuControl1.Size = new System.Drawing.Size(540, 25);
            this.zdToolMenuControl1.TabIndex = 63;
            this.zdToolMenuControl1.UseCustomerStyle = false;
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_icon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_icon.Image")));
            this.pictureBox_icon.Location = new System.Drawing.Point(3, 0);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(41, 25);
            this.pictureBox_icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_icon.TabIndex = 0;
            this.pictureBox_icon.TabStop = false;
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = System.Drawing.Color.Black;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dockPanel.Location = new System.Drawing.Point(2, 54);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1374, 587);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Skin = dockPanelSkin1;
            this.dockPanel.TabIndex = 9;
            this.dockPanel.ActiveContentChanged += new System.EventHandler(this.dockPanel_ActiveContentChanged);
            this.dockPanel.SizeChanged += new System.EventHandler(this.dockPanel_SizeChanged);
            // 
            // panel_mainMenu
            // 
            this.panel_mainMenu.Controls.Add(this.zdChartMatrixLayoutMenu1);
            this.panel_mainMenu.Controls.Add(this.panel_Title_SearchMenu);
            this.panel_mainMenu.Controls.Add(this.zdToolbarControl1);
            this.panel_mainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_mainMenu.Location = new System.Drawing.Point(2, 27);
            this.panel_mainMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_mainMenu.Name = "panel_mainMenu";
            this.panel_mainMenu.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panel_mainMenu.Size = new System.Drawing.Size(1374, 27);
            this.panel_mainMenu.TabIndex = 43;
            // 
            // zdChartMatrixLayoutMenu1
            // 
            this.zdChartMatrixLayoutMenu1.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdChartMatrixLayoutMenu1.Location = new System.Drawing.Point(1332, 0);
            this.zdChartMatrixLayoutMenu1.Name = "zdChartMatrixLayoutMenu1";
            this.zdChartMatrixLayoutMenu1.Size = new System.Drawing.Size(37, 27);
            this.zdChartMatrixLayoutMenu1.TabIndex = 7;
            this.zdChartMatrixLayoutMenu1.UseCustomerStyle = true;
            // 
            // panel_Title_SearchMenu
            // 
            this.panel_Title_SearchMenu.BorderColor = System.Drawing.Color.Silver;
            this.panel_Title_SearchMenu.BorderWidth = 2;
            this.panel_Title_SearchMenu.Controls.Add(this.smartSearchTool1);
            this.panel_Title_SearchMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Title_SearchMenu.DownBorderFlag = false;
            this.panel_Title_SearchMenu.LeftBorderFlag = false;
            this.panel_Title_SearchMenu.Location = new System.Drawing.Point(102, 0);
            this.panel_Title_SearchMenu.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Title_SearchMenu.Name = "panel_Title_SearchMenu";
            this.panel_Title_SearchMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel_Title_SearchMenu.RightBorderFlag = false;
            this.panel_Title_SearchMenu.Size = new System.Drawing.Size(128, 27);
            this.panel_Title_SearchMenu.TabIndex = 5;
            this.panel_Title_SearchMenu.UpBorderFlag = false;
            // 
            // smartSearchTool1
            // 
            this.smartSearchTool1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartSearchTool1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.smartSearchTool1.IsSmartMode = false;
            this.smartSearchTool1.Location = new System.Drawing.Point(5, 0);
            this.smartSearchTool1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.smartSearchTool1.Name = "smartSearchTool1";
            this.smartSearchTool1.Size = new System.Drawing.Size(123, 27);
            this.smartSearchTool1.TabIndex = 0;
            this.smartSearchTool1.UseCustomerStyle = true;
            // 
            // zdToolbarControl1
            // 
            this.zdToolbarControl1.AutoSize = true;
            this.zdToolbarControl1.BorderColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ContainerBackColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdToolbarControl1.ItemBackColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ItemForeColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.zdToolbarControl1.Location = new System.Drawing.Point(0, 0);
            this.zdToolbarControl1.MenuTitleOption = BaseLib.MenuOption.None;
            this.zdToolbarControl1.Name = "zdToolbarControl1";
            this.zdToolbarControl1.Size = new System.Drawing.Size(102, 27);
            this.zdToolbarControl1.TabIndex = 6;
            this.zdToolbarControl1.UseCustomerStyle = false;
            // 
            // zdStatusBar1
            // 
            this.zdStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zdStatusBar1.Location = new System.Drawing.Point(2, 641);
            this.zdStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.zdStatusBar1.Name = "zdStatusBar1";
            this.zdStatusBar1.Size = new System.Drawing.Size(1374, 24);
            this.zdStatusBar1.TabIndex = 64;
            this.zdStatusBar1.UseCustomerStyle = false;
            // 
            // vS2012ToolStripExtender1
            // 
            this.vS2012ToolStripExtender1.DefaultRenderer = null;
            this.vS2012ToolStripExtender1.VS2012Renderer = null;
            // 
            // vS2012ToolStripExtender2
            // 
            this.vS2012ToolStripExtender2.DefaultRenderer = null;
            this.vS2012ToolStripExtender2.VS2012Renderer = null;
            // 
            // toolStripMenuItem_deleteStrategy
            // 
            this.toolStripMenuItem_deleteStrategy.Name = "toolStripMenuItem_deleteStrategy";
            this.toolStripMenuItem_deleteStrategy.Size = new System.Drawing.Size(153, 22);
            this.toolStripMenuItem_deleteStrategy.Text = "删除指标";
            this.toolStripMenuItem_deleteStrategy.Visible = false;
            this.toolStripMenuItem_deleteStrategy.Click += new System.EventHandler(this.toolStripMenuItem_deleteStrategy_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1378, 667);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.zdStatusBar1);
            this.Controls.Add(this.panel_mainMenu);
            this.Controls.Add(this.panel_FormMainTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "明远鼎赢交易系统V2.0.8.1";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormMain_PreviewKeyDown);
            this.PanelPopMenu.ResumeLayout(false);
            this.panel_FormMainTitle.ResumeLayout(false);
            this.panel_FormMainTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).EndInit();
            this.panel_mainMenu.ResumeLayout(false);
            this.panel_mainMenu.PerformLayout();
            this.panel_Title_SearchMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
