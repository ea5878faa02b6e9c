/*
 * Shows the configured front servers in a grid and lets the user switch the trade connection to
 * one of them. Load copies each server from the ServerManager config into a binding list, focuses
 * the row matching GlobalValues.currFrontServer, and starts a background worker that measures
 * speed and ping per server. The connect button decides whether a reconnect is needed and asks
 * mainWin.mainLogicObj to connect. The result arrives later through the static
 * ServerManager.OnServerConnectChanged event: success closes the form, and failure re-enables the
 * button. The form subscribes to that event in the constructor and unsubscribes in FormClosing,
 * where DialogResult is derived from the main window's connection flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BaseLib;
using DevExpress.XtraGrid.Views.Base;
using System.Net.NetworkInformation;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 可连接的交易服务器列表窗体对象
    /// </summary>
    public class FormConnectTradeServer : ZDBaseForm,FormInterface
    {
        /// <summary>
        /// Stays -1 until setAddKey assigns it; FormClosing passes it to
        /// GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// 交易平台主窗体引用对象
        /// </summary>
        FormMain mainWin ;

        /// <summary>
        /// 切换前，之前连接的服务器
        /// </summary>
        ServerInfo oldServer = null;

        /// <summary>
        /// 新连接的服务器
        /// </summary>
        ServerInfo newConnectServer = null;

        /// <summary>
        /// 测试网速的后台线程
        /// </summary>
        private BackgroundWorker loginWorker;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_selectTradeServer;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Label label_msg;
        private ZDSimpleButton btn_connect;
        private ZDSimpleButton btn_close;
        private ZDGridControl dataGrid_tradeServer;
        private ZDGridView gv_dataGrid_tradeServer;
        /// <summary>
        /// Despite its name, this column holds no image; dataGrid_tradeServer_CellFormatting fills
        /// its text with a check mark for the connected server.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn col_tradeserver_image;

        /// <summary>
        /// 前置服务器集合
        /// </summary>
        BindingList<ServerInfo> FrontServerInfoList;
        /// <summary>
        /// The setter only swaps the reference and does not rebind the grid; Load assigns
        /// DataSource itself after creating the list.
        /// </summary>
        public BindingList<ServerInfo> frontServerInfoList
        {
            set
            {
                if (FrontServerInfoList != value)
                {
                    FrontServerInfoList = value;

                }
            }
            get { return FrontServerInfoList; }
        }

        private Image WinBackImage;
        /// <summary>
        /// Repaints the background only when a different Image reference is assigned, so assigning
        /// the same image twice does nothing.
        /// </summary>
        public Image winBackImage
        {
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    changeFormBackGround();
                }
            }
            get { return WinBackImage; }
        }

        /// <summary>
        /// 改变窗体背景图片
        /// </summary>
        public virtual  void changeFormBackGround()
        {
            // The setter may run off the UI thread, so the repaint is marshalled through Invoke
            // when needed.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else 
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// 服务器管理器配置对象
        /// </summary>
        ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.FrontServer);

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="main"></param>
        public FormConnectTradeServer(FormMain main)
        {
            try
            {
                // Controls must exist before initDataGridView touches the grid and column.
                InitializeComponent();
                // main may be null here; Load then falls back to Owner cast to FormMain.
                mainWin = main;
                this.initDataGridView();
                //service连接服务器情况改变事件
                ServerManager.OnServerConnectChanged += new Action<ServerType, bool>(ServerManager_OnServerConnectChanged);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //服务器连接情况改变事件
        private void ServerManager_OnServerConnectChanged(ServerType type, bool isConnect)
        {
            try
            {
                if (type == ServerType.FrontServer) 
                {
                    // Invoke needs a window handle, so events raised before the form is created
                    // are dropped; Invoke also moves the handler onto the UI thread.
                    if (this.Created)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (isConnect)
                            {
                                // On success the form closes, and FormClosing then sets
                                // DialogResult from mainWin.frontServerObj.connectedFlag.
                                this.Close();
                            }
                            else
                            {
                                // A failure is reported only when the config's current server has
                                // the IP and port the user last asked for. For example, if the
                                // user picked server B and B fails, the error shows; a failure on
                                // another server only refreshes the grid.
                                if (newConnectServer != null && config.ServerInfo.IP == newConnectServer.IP && config.ServerInfo.Port == newConnectServer.Port)
                                {
                                    btn_connect.Enabled = true;

                                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100331"));
                                }
                                // Forces a repaint, so the check-mark column is recomputed from
                                // config.IsConnected.
                                dataGrid_tradeServer.Refresh();
                            }
                        }));
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化前置服务器datagridview
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                //是否可编辑
                this.dataGrid_tradeServer.AllowDrop = true;

                //设置列显示
                this.gv_dataGrid_tradeServer.InitColumns(GlobalValues.ColumnDisplayFile_TradeServer);

                //设置窗体边距为0
                dataGrid_tradeServer.Margin = new Padding(0, 0, 0, 0);

                // Adds the check column after the display-file columns are set up; Load later
                // moves it to the last visible position.
                gv_dataGrid_tradeServer.Columns.Add(col_tradeserver_image);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 提示错误信息
        /// </summary>
        /// <param name="msg"></param>
        public void showErrorMsg(string msg)
        {
            try
            {
                label_msg.ForeColor = Color.Red;
                label_msg.Text = msg;
                // Any error re-enables connect so the user can retry; showStatusMsg leaves the
                // button as it is.
                btn_connect.Enabled = true;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示状态消息
        /// </summary>
        /// <param name="msg"></param>
        public void showStatusMsg(string msg)
        {
            try
            {
                label_msg.ForeColor = Color.Blue;
                label_msg.Text = msg;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接交易服务器窗体连接按钮操作
        /// </summary>
        /// <param name="sender"></param>
        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体连接按钮操作");
                if (gv_dataGrid_tradeServer.SelectedRowsCount <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100330"));
                    return;
                }
                // Stays disabled until a connect event closes the form or a failure re-enables it.
                btn_connect.Enabled = false;
                showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332"));

                // Reads the focused row, while the guard above tests only that some row is
                // selected.
                ServerInfo selectInfo = gv_dataGrid_tradeServer.GetFocusedRow() as ServerInfo;
                newConnectServer = selectInfo;

                //判断需要切换服务器与当前连接的服务器是否一样，一样直接关闭窗体
                if (config.ServerInfo.IP == selectInfo.IP && config.ServerInfo.Port == selectInfo.Port && config.IsConnected)
                {
                    this.Close();
                    return;
                }

                //判断前置服务器是否重连
                bool reConnectFlag = false;
                // Reconnects when there is no front server object, when the "IP:Port" string
                // differs from currFrontServer, or when the existing connection has dropped. For
                // example, if currFrontServer is "A:7000" and the user picks A on port 7001, the
                // strings differ and a reconnect starts.
                if (mainWin.frontServerObj == null)
                {
                    //与原来服务器对象为空，服务器需要重连
                    reConnectFlag = true;
                }
                else
                {//前置服务器IP与端口不同
                    if (GlobalValues.currFrontServer != selectInfo.IP + ":" + selectInfo.Port)
                    {
                        reConnectFlag = true;
                    }
                    else
                    {
                        if (mainWin.frontServerObj.connectedFlag == false)//原服务器断开
                        {
                            reConnectFlag = true;
                        }
                    }
                }
                //不需要重连,直接关闭切换窗体
                if (!reConnectFlag)
                {
                    // The same server is already connected through the main window, so the form
                    // closes without a new connection.
                    this.Close();
                }
                else
                {
                    //设置重新连接前置服务器标识为true
                    GlobalValues.isReconnectedFrontServer = true;
                    // The connect outcome arrives asynchronously through
                    // ServerManager_OnServerConnectChanged, not as a return value.
                    mainWin.mainLogicObj.ConnectFrontServer(selectInfo.IP, selectInfo.Port);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接交易服务器窗体关闭按钮操作
        /// </summary>
        /// <param name="sender"></param>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体关闭按钮操作");
                this.Close();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConnectTradeServer_Load(object sender, EventArgs e)
        {
            try
            {
                //列宽自适应列表列宽
                gv_dataGrid_tradeServer.OptionsView.ColumnAutoWidth = true;

                //设置显示序号位置
                this.col_tradeserver_image.VisibleIndex = gv_dataGrid_tradeServer.Columns.Max(x => x.VisibleIndex) + 1;

                //主窗体引用为空时取父窗体
                if (this.mainWin == null)
                {
                    mainWin = this.Owner as FormMain;
                }

                this.frontServerInfoList = new BindingList<ServerInfo>();
                ServerInfo selectInfo = null;
                // ServerInfo is a reference type, since it is used with "as". The grid rows are
                // therefore the config's own objects, and the speed and status fields written
                // later change those shared objects.
                foreach (ServerInfo info in ServerManager.GetServerManagerConfig(ServerType.FrontServer).ServerList)
                {
                    info.netSpeed = "";
                    info.Name = info.getServerName();
                    info.setStatusDisplay();
                    this.frontServerInfoList.Add(info);
                    // Matches on the "IP:Port" string; the loop does not break, so if two entries
                    // match, the last one becomes selectInfo and oldServer.
                    if (info.IP + ":" + info.Port == GlobalValues.currFrontServer)
                    {
                        selectInfo = info;
                        this.oldServer = selectInfo;
                    }
                }
                dataGrid_tradeServer.DataSource = this.frontServerInfoList;

                //定位当前服务器
                this.selectFrontServer(selectInfo);

                //异步测试网速
                beginTestSpeed();

                gv_dataGrid_tradeServer.ChangeGridViewColumnWidth();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定位当前服务器
        /// </summary>
        /// <param name="info"></param>
        public void selectFrontServer(ServerInfo info)
        {
            try
            {
                if (info == null) return;
                for (int i = 0; i < gv_dataGrid_tradeServer.RowCount; i++)
                {
                    ServerInfo item = gv_dataGrid_tradeServer.GetRow(i) as ServerInfo;
                    // Requires name, IP and port to all match; the first matching row is focused
                    // and scrolled to the top.
                    if (item.Name == info.Name && item.IP == info.IP && item.Port == info.Port)
                    {
                        gv_dataGrid_tradeServer.FocusedRowHandle = i;
                        gv_dataGrid_tradeServer.TopRowIndex = i;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 异步测试网速
        /// </summary>
        private void beginTestSpeed()
        {
            try
            {
                // Clears old values on the calling thread before the worker starts, so stale
                // results are not shown.
                foreach (ServerInfo item in this.frontServerInfoList)
                {
                    item.netSpeed = "";
                    item.netPingValue = "";
                }

                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;

                // Runs on a worker thread and tests servers one after another, so the total time
                // grows with the number of servers. speed[0] is parsed into netSpeedReal and
                // formatted; an empty speed[1] is replaced by a localized text.
                loginWorker.DoWork += (obj, args) =>
                {
                    foreach (ServerInfo item in this.frontServerInfoList)
                    {
                        var speed = TestNetSpeed.Test(item.IP);
                        item.netSpeedReal = GlobalFunctions.PaseDecimal(speed[0]);
                        item.netSpeed = GlobalFunctions.getNetSpeed(item.netSpeedReal);

                        item.netPingValue = (speed[1] == "") ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : speed[1];
                    }

                    loginWorker.CancelAsync();
                };

                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConnectTradeServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体关闭操作");
                //取消对ServerManager_OnServerConnectChanged事件的订阅
                ServerManager.OnServerConnectChanged -= new Action<ServerType, bool>(ServerManager_OnServerConnectChanged);
                // OK depends only on the main window's front server being connected, not on which
                // button closed the form; a missing mainWin or frontServerObj gives Cancel.
                if (this.mainWin != null && this.mainWin.frontServerObj != null && this.mainWin.frontServerObj.connectedFlag)
                    this.DialogResult = DialogResult.OK;
                else
                    this.DialogResult = DialogResult.Cancel;
                // Removes the entry registered under AddKey, which is -1 if setAddKey was never
                // called.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == 2006)//前置服务器连接情况指示回报
                {
                    // Reports whose payload is not a ServerResponseInfo are ignored.
                    ServerResponseInfo info = obj.Info as ServerResponseInfo;
                    if (info == null) return;

                    //拿到相应的服务器
                    ServerInfo svrInfo = frontServerInfoList.FirstOrDefault(x => x.IP == info.serverIp && x.Port == info.serverPort);
                    if (svrInfo != null)
                    {
                        svrInfo.status = info.status;
                        svrInfo.setStatusDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns a constant, unlike AddKey, which is assigned per instance through setAddKey.
        /// </summary>
        public int GetFromKey()
        {
            return 3003;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        private void dataGrid_tradeServer_CellFormatting(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column == col_tradeserver_image)
                {
                    // The event gives a data-source index, so it is converted to a row handle
                    // before GetRow. After sorting, the two can differ.
                    ServerInfo si = gv_dataGrid_tradeServer.GetRow(gv_dataGrid_tradeServer.GetRowHandle(e.ListSourceRowIndex)) as ServerInfo;
                    // The check mark needs a live connection and an IP and port match. Rows of a
                    // disconnected or different server get empty text.
                    if (config.IsConnected && si != null && si.IP == config.ServerInfo.IP && si.Port == config.ServerInfo.Port)
                    {
                        e.DisplayText = "√";
                    }
                    else 
                    {
                        e.DisplayText = "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the worker and the event subscription
            // are handled elsewhere or not at all.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Click, CustomColumnDisplayText, Load and FormClosing
        /// handlers; the handlers above run only because of these hookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGrid_tradeServer = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_tradeServer = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_tradeserver_image = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_button = new System.Windows.Forms.Panel();
            this.btn_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_connect = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_msg = new System.Windows.Forms.Label();
            this.label_selectTradeServer = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_tradeServer)).BeginInit();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGrid_tradeServer);
            this.panel1.Controls.Add(this.panel_button);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Controls.Add(this.label_selectTradeServer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 350);
            this.panel1.TabIndex = 0;
            // 
            // dataGrid_tradeServer
            // 
            this.dataGrid_tradeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_tradeServer.Location = new System.Drawing.Point(0, 26);
            this.dataGrid_tradeServer.MainView = this.gv_dataGrid_tradeServer;
            this.dataGrid_tradeServer.Name = "dataGrid_tradeServer";
            this.dataGrid_tradeServer.Size = new System.Drawing.Size(623, 259);
            this.dataGrid_tradeServer.TabIndex = 8;
            this.dataGrid_tradeServer.UseCustomerStyle = true;
            this.dataGrid_tradeServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_tradeServer});
            // 
            // gv_dataGrid_tradeServer
            // 
            this.gv_dataGrid_tradeServer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_tradeserver_image});
            this.gv_dataGrid_tradeServer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_tradeServer.GridControl = this.dataGrid_tradeServer;
            this.gv_dataGrid_tradeServer.Name = "gv_dataGrid_tradeServer";
            this.gv_dataGrid_tradeServer.strFilePath = null;
            this.gv_dataGrid_tradeServer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dataGrid_tradeServer_CellFormatting);
            // 
            // col_tradeserver_image
            // 
            this.col_tradeserver_image.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_tradeserver_image.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.col_tradeserver_image.AppearanceCell.Options.UseFont = true;
            this.col_tradeserver_image.AppearanceCell.Options.UseForeColor = true;
            this.col_tradeserver_image.AppearanceCell.Options.UseTextOptions = true;
            this.col_tradeserver_image.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_tradeserver_image.MaxWidth = 50;
            this.col_tradeserver_image.MinWidth = 50;
            this.col_tradeserver_image.Name = "col_tradeserver_image";
            this.col_tradeserver_image.Visible = true;
            this.col_tradeserver_image.VisibleIndex = 0;
            this.col_tradeserver_image.Width = 50;
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.btn_close);
            this.panel_button.Controls.Add(this.btn_connect);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 285);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(623, 39);
            this.panel_button.TabIndex = 6;
            // 
            // btn_close
            // 
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(314, 7);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(80, 24);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "关闭";
            this.btn_close.UseCustomerStyle = true;
            this.btn_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // btn_connect
            // 
            this.btn_connect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_connect.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_connect.Location = new System.Drawing.Point(215, 7);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(80, 24);
            this.btn_connect.TabIndex = 2;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseCustomerStyle = true;
            this.btn_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(0, 324);
            this.label_msg.Margin = new System.Windows.Forms.Padding(3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(623, 26);
            this.label_msg.TabIndex = 7;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_selectTradeServer
            // 
            this.label_selectTradeServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_selectTradeServer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectTradeServer.Location = new System.Drawing.Point(0, 0);
            this.label_selectTradeServer.Margin = new System.Windows.Forms.Padding(0);
            this.label_selectTradeServer.Name = "label_selectTradeServer";
            this.label_selectTradeServer.Size = new System.Drawing.Size(623, 26);
            this.label_selectTradeServer.TabIndex = 4;
            this.label_selectTradeServer.Text = "请选择要连接的交易服务器：";
            this.label_selectTradeServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormConnectTradeServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 350);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectTradeServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接交易服务器";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnectTradeServer_FormClosing);
            this.Load += new System.EventHandler(this.FormConnectTradeServer_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_tradeServer)).EndInit();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
