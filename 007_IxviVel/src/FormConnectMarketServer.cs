/*
 * Shows a dialog listing the configured stock market servers, marks the one currently connected
 * with a check, measures each server's speed in the background, and asks the main logic to connect
 * to the chosen row. The constructor builds the controls and subscribes to the static
 * ServerManager.OnServerConnectChanged event. Load fills the grid from the server config, focuses
 * the entry matching GlobalValues.currMarketServer and starts the speed test. A Connect click
 * records the target and calls ConnectMarketServerStock. The connection event then closes the form
 * on success, or re-enables the button with an error. FormClosing unsubscribes and sets
 * DialogResult from the main window's connection flag.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    // 功能：连接界面
    public class FormConnectMarketServer : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Given by the constructor; Load falls back to the Owner cast to FormMain when null. It is
        /// used for the connect call and for the closing result.
        /// </summary>
        private FormMain mainWin;
        /// <summary>
        /// Set in Load to the list entry whose "IP:Port" equals GlobalValues.currMarketServer.
        /// </summary>
        private ServerInfo oldMarketServer;
        /// <summary>
        /// The focused row at the last Connect click. The disconnect handler compares it with
        /// config.ServerInfo to decide whether a failure belongs to this attempt.
        /// </summary>
        private ServerInfo newConnectServer;
        /// <summary>
        /// Replaced with a new list on each Load. It is also iterated by the speed-test worker
        /// thread.
        /// </summary>
        private BindingList<ServerInfo> FrontMarketServerInfoList;
        private System.Drawing.Image WinBackImage;
        private BackgroundWorker loginWorker;
        private IContainer components;
        private Panel panel_Market;
        private Label label_selectMarketServer;
        private Panel panel_button;
        private Label label_msg;
        private ZDSimpleButton btn_close;
        private ZDSimpleButton btn_connect;
        private ZDGridControl dataGrid_marketServer;
        private ZDGridView gv_dataGrid_marketServer;
        private GridColumn col_marketserver_image;

        /// <summary>
        /// The setter assigns only when the reference differs and raises no change notification.
        /// </summary>
        public BindingList<ServerInfo> frontMarketServerInfoList
        {
            get
            {
                return FrontMarketServerInfoList;
            }
            set
            {
                if (FrontMarketServerInfoList != value)
                {
                    FrontMarketServerInfoList = value;
                }
            }
        }

        /// <summary>
        /// Only reads obj.InfoType inside the try, so a null obj gives an exception that is logged,
        /// not thrown.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                var infoType = obj.InfoType;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return 3005;
        }

        /// <summary>
        /// Stores into the public AddKey field, which starts at -1.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// The background is reapplied only when a different image reference is assigned.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, the work is marshalled with Invoke and the method
        /// returns, so GlobalFunctions.changeFormBackGround always runs on the form's thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        /// <summary>
        /// Fetched once, at field initialisation before the constructor body. The connect event,
        /// the Connect click and cell formatting all read its ServerInfo and connection state.
        /// </summary>
        private ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerStock);
        public int AddKey = -1;

        /// <summary>
        /// InitializeComponent must run first because initDataGridView uses the grid and column it
        /// creates. The static event subscription is removed in FormClosing.
        /// </summary>
        public FormConnectMarketServer(FormMain main)
        {
            InitializeComponent();
            mainWin = main;
            // 初始化表格控件
            this.initDataGridView();
            ServerManager.OnServerConnectChanged += this.ServerManager_OnServerConnectChanged;
        }

        /// <summary>
        /// Events for other server types are ignored. Work runs only once the handle exists
        /// (Created), and Invoke moves it onto the UI thread before touching controls.
        /// </summary>
        private void ServerManager_OnServerConnectChanged(ServerType type, bool isConnect)
        {
            try
            {
                if (type != ServerType.MarketServerStock)
                {
                    return;
                }
                if (this.Created)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (isConnect)
                        {
                            // The return exits the lambda, so the grid refresh below is skipped
                            // once the form closes.
                            this.Close();
                            return;
                        }
                        else
                        {
                            if (newConnectServer != null)
                            {
                                // A disconnect counts as a failed attempt only when the server
                                // just chosen is the one now in config. The button is then
                                // re-enabled and the message shown; a disconnect of any other
                                // server leaves the dialog as it is.
                                if (this.config.ServerInfo.IP == newConnectServer.IP && this.config.ServerInfo.Port == newConnectServer.Port)
                                {
                                    this.btn_connect.Enabled = true;
                                    this.showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100329", null));
                                }
                            }
                        }
                        // Redraws cells so the check column, computed in CustomColumnDisplayText,
                        // follows the new connection state.
                        this.dataGrid_marketServer.Refresh();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 初始化表格控件
        public void initDataGridView()
        {
            try
            {
                this.dataGrid_marketServer.AllowDrop = true;
                // Columns come from the display file. The check-mark column created in
                // InitializeComponent is then added to the view after them.
                this.gv_dataGrid_marketServer.InitColumns(GlobalValues.ColumnDisplayFile_MarketServer);
                this.dataGrid_marketServer.Margin = new Padding(0, 0, 0, 0);
                // 添加图片显示列
                this.gv_dataGrid_marketServer.Columns.Add(this.col_marketserver_image);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Besides showing red text, this re-enables Connect, undoing the disable done in the click
        /// handler.
        /// </summary>
        public void showErrorMsg(string msg)
        {
            try
            {
                this.label_msg.ForeColor = System.Drawing.Color.Red;
                this.label_msg.Text = msg;
                btn_connect.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike showErrorMsg, this leaves the Connect button's state unchanged.
        /// </summary>
        public void showStatusMsg(string msg)
        {
            try
            {
                this.label_msg.ForeColor = System.Drawing.Color.Blue;
                this.label_msg.Text = msg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectMarketServer_Load(object sender, EventArgs e)
        {
            try
            {
                this.gv_dataGrid_marketServer.OptionsView.ColumnAutoWidth = true;
                // Puts the check column after all the others: if visible indexes run 0 to 4, it
                // becomes 5.
                this.col_marketserver_image.VisibleIndex = this.gv_dataGrid_marketServer.Columns.Max(x => x.VisibleIndex) + 1;
                if (mainWin == null)
                {
                    mainWin = this.Owner as FormMain;
                }
                frontMarketServerInfoList = new BindingList<ServerInfo>();
                ServerInfo focusServerInfo = null;
                // These are the config's own ServerInfo objects. Clearing netSpeed and setting
                // Name changes them in place, not in copies.
                List<ServerInfo> MarketServerList = ServerManager.GetServerManagerConfig(ServerType.MarketServerStock).ServerList;
                foreach (ServerInfo marketServerinfo in MarketServerList)
                {
                    marketServerinfo.netSpeed = "";
                    marketServerinfo.Name = marketServerinfo.getServerName();
                    marketServerinfo.setStatusDisplay();
                    frontMarketServerInfoList.Add(marketServerinfo);
                    // Matches on the "IP:Port" string. If no entry matches, focusServerInfo stays
                    // null and selectFrontServer returns at once.
                    if (marketServerinfo.IP + ":" + marketServerinfo.Port == GlobalValues.currMarketServer)
                    {
                        focusServerInfo = marketServerinfo;
                        this.oldMarketServer = focusServerInfo;
                    }
                }
                // DataSource must be set before selectFrontServer, which reads rows back through
                // the view.
                this.dataGrid_marketServer.DataSource = frontMarketServerInfoList;

                selectFrontServer(focusServerInfo);
                // 测算可以连接服务器的速度
                beginTestSpeed();
                // 设置第一列信息
                this.gv_dataGrid_marketServer.ChangeGridViewColumnWidth();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 选择前置服务器
        public void selectFrontServer(ServerInfo marketinfo)
        {
            try
            {
                if (marketinfo == null)
                {
                    return;
                }
                // Linear scan of the view rows. The first row with equal Name, IP and Port is
                // focused and scrolled to the top, then the loop stops.
                for (int i = 0; i < gv_dataGrid_marketServer.RowCount; i++)
                {
                    ServerInfo info = gv_dataGrid_marketServer.GetRow(i) as ServerInfo;
                    if (info.Name == marketinfo.Name && info.IP == marketinfo.IP && info.Port == marketinfo.Port)
                    {
                        this.gv_dataGrid_marketServer.FocusedRowHandle = i;
                        this.gv_dataGrid_marketServer.TopRowIndex = i; // 当选择行后滚动条滚动到指定位置
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 测算可以连接服务器的速度
        private void beginTestSpeed()
        {
            try
            {
                foreach (ServerInfo info in frontMarketServerInfoList)
                {
                    // Old results are cleared before the worker starts, so values from an earlier
                    // run are not shown.
                    info.netSpeed = "";
                    info.netPingValue = "";
                }
                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true; // 指示该线程启用异步功能
                // 定义线程启动时候要执行的功能，这样就在后台开启了详细方法的执行，不至于使其卡顿
                loginWorker.DoWork += new DoWorkEventHandler((obj, args) =>
                {
                    // Runs on the worker thread, testing servers one after another in list order.
                    // It writes results straight into the bound ServerInfo objects.
                    foreach (ServerInfo info in frontMarketServerInfoList)
                    {
                        // results[0] is parsed as the speed and formatted for display. An empty
                        // results[1] is replaced with the localized status text instead of a ping
                        // value.
                        string[] results = TestNetSpeed.Test(info.IP);
                        info.netSpeedReal = GlobalFunctions.PaseDecimal(results[0]);
                        info.netSpeed = GlobalFunctions.getNetSpeed(info.netSpeedReal);
                        info.netPingValue = results[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5", null) : results[1];
                    }
                    loginWorker.CancelAsync();
                });
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭连接按钮操作");
                label_msg.Text = "";
                // With no selected row, the error shows and the button stays enabled.
                if (gv_dataGrid_marketServer.SelectedRowsCount <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100328", null));
                    return;
                }
                btn_connect.Enabled = false;
                showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332", null));
                ServerInfo info = gv_dataGrid_marketServer.GetFocusedRow() as ServerInfo;
                // Recorded before the connect call so the connection-change handler can tell
                // whether the outcome concerns this server.
                this.newConnectServer = info;
                // If the chosen server is already the configured and connected one, the dialog
                // just closes without reconnecting.
                if (config.ServerInfo.IP == info.IP && config.ServerInfo.Port == info.Port && this.config.Client.connectedFlag)
                {
                    this.Close();
                    return;
                }
                // The result is not returned here; it arrives later through
                // OnServerConnectChanged, which closes the form or shows the error.
                mainWin.mainLogicObj.ConnectMarketServerStock(info.IP, info.Port, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectMarketServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭操作");
                // Unsubscribing here keeps the static event from calling into this closed form.
                ServerManager.OnServerConnectChanged -= this.ServerManager_OnServerConnectChanged;
                // DialogResult is OK only when the main window reports the market server
                // connected, however the dialog was closed.
                if (mainWin.marketServerObj.connectedFlag)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_marketServer_CellFormatting(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                GridColumn column = e.Column;
                //添加图片列
                if (column == col_marketserver_image)
                {
                    // Only for the check column: the list-source index is mapped to a row handle
                    // to fetch that row's ServerInfo.
                    ServerInfo info = this.gv_dataGrid_marketServer.GetRow(this.gv_dataGrid_marketServer.GetRowHandle(e.ListSourceRowIndex)) as ServerInfo;
                    // A check is shown only while config reports connected and the row's IP and
                    // Port equal config.ServerInfo. Every other row shows blank text.
                    if (this.config.IsConnected && info != null && info.IP == this.config.ServerInfo.IP && info.Port == this.config.ServerInfo.Port)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the form, holding the grid (fill), the button bar and message label
        /// (bottom) and the prompt label (top). Grid display text, button clicks, FormClosing and
        /// Load are wired here, with layout suspended and grid init bracketed until everything is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Market = new Panel();
            this.dataGrid_marketServer = new ZDGridControl();
            this.gv_dataGrid_marketServer = new ZDGridView();
            this.col_marketserver_image = new GridColumn();
            this.panel_button = new Panel();
            this.btn_close = new ZDSimpleButton();
            this.btn_connect = new ZDSimpleButton();
            this.label_msg = new Label();
            this.label_selectMarketServer = new Label();
            this.panel_Market.SuspendLayout();
            ((ISupportInitialize)this.dataGrid_marketServer).BeginInit();
            ((ISupportInitialize)this.gv_dataGrid_marketServer).BeginInit();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Market
            // 
            this.panel_Market.Controls.Add(this.dataGrid_marketServer);
            this.panel_Market.Controls.Add(this.panel_button);
            this.panel_Market.Controls.Add(this.label_msg);
            this.panel_Market.Controls.Add(this.label_selectMarketServer);
            this.panel_Market.Dock = DockStyle.Fill;
            this.panel_Market.Location = new System.Drawing.Point(0, 0);
            this.panel_Market.Name = "panel_Market";
            this.panel_Market.Size = new System.Drawing.Size(623, 338);
            this.panel_Market.TabIndex = 2;
            // 
            // dataGrid_marketServer
            // 
            this.dataGrid_marketServer.Dock = DockStyle.Fill;
            this.dataGrid_marketServer.Location = new System.Drawing.Point(0, 26);
            this.dataGrid_marketServer.MainView = this.gv_dataGrid_marketServer;
            this.dataGrid_marketServer.Name = "dataGrid_marketServer";
            this.dataGrid_marketServer.Size = new System.Drawing.Size(623, 247);
            this.dataGrid_marketServer.TabIndex = 11;
            this.dataGrid_marketServer.UseCustomerStyle = true;
            this.dataGrid_marketServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_marketServer});
            // 
            // gv_dataGrid_marketServer
            // 
            this.gv_dataGrid_marketServer.Columns.AddRange(new GridColumn[] {
            this.col_marketserver_image});
            this.gv_dataGrid_marketServer.FocusRectStyle = DrawFocusRectStyle.None;
            this.gv_dataGrid_marketServer.GridControl = this.dataGrid_marketServer;
            this.gv_dataGrid_marketServer.Name = "gv_dataGrid_marketServer";
            this.gv_dataGrid_marketServer.strFilePath = null;
            this.gv_dataGrid_marketServer.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.dataGrid_marketServer_CellFormatting);
            // 
            // col_marketserver_image
            // 
            this.col_marketserver_image.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_marketserver_image.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.col_marketserver_image.AppearanceCell.Options.UseFont = true;
            this.col_marketserver_image.AppearanceCell.Options.UseForeColor = true;
            this.col_marketserver_image.AppearanceCell.Options.UseTextOptions = true;
            this.col_marketserver_image.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_marketserver_image.MaxWidth = 50;
            this.col_marketserver_image.MinWidth = 50;
            this.col_marketserver_image.Name = "col_marketserver_image";
            this.col_marketserver_image.Visible = true;
            this.col_marketserver_image.VisibleIndex = 0;
            this.col_marketserver_image.Width = 50;
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.btn_close);
            this.panel_button.Controls.Add(this.btn_connect);
            this.panel_button.Dock = DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 273);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(623, 39);
            this.panel_button.TabIndex = 9;
            // 
            // btn_close
            // 
            this.btn_close.Cursor = Cursors.Hand;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(323, 7);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(80, 24);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "关闭";
            this.btn_close.UseCustomerStyle = true;
            this.btn_close.Click += new EventHandler(this.button_close_Click);
            // 
            // btn_connect
            // 
            this.btn_connect.Cursor = Cursors.Hand;
            this.btn_connect.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_connect.Location = new System.Drawing.Point(209, 7);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(80, 24);
            this.btn_connect.TabIndex = 4;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseCustomerStyle = true;
            this.btn_connect.Click += new EventHandler(this.button_connect_Click);
            // 
            // label_msg
            // 
            this.label_msg.Dock = DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(0, 312);
            this.label_msg.Margin = new Padding(3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(623, 26);
            this.label_msg.TabIndex = 10;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_selectMarketServer
            // 
            this.label_selectMarketServer.Dock = DockStyle.Top;
            this.label_selectMarketServer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectMarketServer.Location = new System.Drawing.Point(0, 0);
            this.label_selectMarketServer.Margin = new Padding(0);
            this.label_selectMarketServer.Name = "label_selectMarketServer";
            this.label_selectMarketServer.Size = new System.Drawing.Size(623, 26);
            this.label_selectMarketServer.TabIndex = 8;
            this.label_selectMarketServer.Text = "请选择要连接的股票行情服务器：";
            this.label_selectMarketServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormConnectMarketServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 338);
            this.Controls.Add(this.panel_Market);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectMarketServer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "连接股票行情服务器";
            this.UseCustomerStyle = false;
            this.FormClosing += new FormClosingEventHandler(this.FormConnectMarketServer_FormClosing);
            this.Load += new EventHandler(this.FormConnectMarketServer_Load);
            this.panel_Market.ResumeLayout(false);
            ((ISupportInitialize)this.dataGrid_marketServer).EndInit();
            ((ISupportInitialize)this.gv_dataGrid_marketServer).EndInit();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
