/*
 * Shows the configured servers of one ServerType in a grid, tests their network speed in the
 * background and switches the connection to the server the user picks. The constructor loads the
 * ServerManager config for the type and subscribes to OnServerConnectChanged; Load fills
 * FrontServerInfoList from config.ServerList, focuses the current server and starts the speed
 * test. Clicking connect records the chosen row in newConnectServer and either closes at once or
 * calls ServerManager.SwitchServer, and the form then reacts to OnServerConnectChanged. A success
 * closes the form, and FormClosing unsubscribes and sets DialogResult from config.IsConnected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using StockCNLib;
using BaseLib.TelnoRio;
using CommonClassLib;
using BaseLib.TelnoRio.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BaseLib.TelnoRio.Forms;
using System.Drawing;

namespace BaseLib.TelnoRio.Communication
{
    public partial class FormConnectTradeServer : ZDBaseForm
    {
        /// <summary>
        /// Connection state for this form's ServerType, fetched once in the constructor; its
        /// IsConnected and ServerInfo are read live by the handlers below.
        /// </summary>
        ServerManagerConfig config;
        /// <summary>
        /// Server last chosen through the connect button; the failure branch of
        /// ServerManager_OnServerConnectChanged compares it with the configured server.
        /// </summary>
        ServerInfo newConnectServer = null;
        BindingList<ServerInfo> FrontServerInfoList;
        /// <summary>
        /// Runs the speed test started in beginTestSpeed.
        /// </summary>
        BackgroundWorker loginWorker;
        public ServerType ServerType { get; private set; }
        public BindingList<ServerInfo> frontServerInfoList
        {
            get { return FrontServerInfoList; }
            // Only a different list reference replaces the backing field; setting the same list
            // again does nothing.
            set
            {
                if (FrontServerInfoList != value)
                {
                    FrontServerInfoList = value;
                }
            }
        }

        /// <summary>
        /// Only ServerResponseData messages are handled: the row whose IP and Port equal the
        /// response's serverIp and serverPort gets the new status and refreshes its status display
        /// text. Other info types, a null payload or no matching row leave the grid as it is.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == (int)ZDInfoTypeEnum.ServerResponseData)
                {
                    ServerResponseInfo info = obj.Info as ServerResponseInfo;

                    if (info == null) { return; }

                    ServerInfo model = FrontServerInfoList.FirstOrDefault(x => x.IP == info.serverIp && x.Port == info.serverPort);
                    if (model != null)
                    {
                        model.status = info.status;
                        model.setStatusDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public FormConnectTradeServer(ServerType type)
        {
            try
            {
                InitializeComponent();

                ServerType = type;
                // Read only here, so the config object used by every handler is the one current
                // when the form was built.
                config = ServerManager.GetServerManagerConfig(type);

                initDataGridView();

                // Removed again in FormClosing, so the closed form stops getting connection
                // events.
                ServerManager.OnServerConnectChanged += ServerManager_OnServerConnectChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void ServerManager_OnServerConnectChanged(ServerType type, bool isConnect)
        {
            try
            {
                // The event is raised for every server type; changes for other types are ignored.
                if (type != ServerType) { return; }

                // Invoke needs the window handle to exist, and it runs the block on the form's UI
                // thread whatever thread raised the event.
                if (this.Created)
                {
                    this.Invoke(new System.Action(() =>
                    {
                        if (isConnect)
                        {
                            this.Close();
                            return;
                        }
                        else
                        {
                            // A failed connection only shows an error when the configured server
                            // is the one this form asked for, so failures not started here leave
                            // the button and message alone.
                            if (newConnectServer != null && config.ServerInfo.IP == newConnectServer.IP && config.ServerInfo.Port == newConnectServer.Port)
                            {
                                btn_connect.Enabled = true;
                                showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100331"));
                            }
                        }
                        // Redraws the grid so the check-mark column follows the new IsConnected
                        // value.
                        dataGrid_tradeServer.Refresh();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///  设置列表样式
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                this.dataGrid_tradeServer.AllowDrop = true;
                // Builds the view's columns from the column display file; the designer's
                // check-mark column is added after that.
                gv_dataGrid_tradeServer.InitColumns(GlobalValues.ColumnDisplayFile_TradeServer);

                this.dataGrid_tradeServer.Margin = new Padding(0, 0, 0, 0);

                this.gv_dataGrid_tradeServer.Columns.Add(
                     col_tradeserver_image);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="msg"></param>
        public void showErrorMsg(String msg)
        {
            try
            {
                // Also enables btn_connect, so any error shown lets the user try again.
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
        /// 显示状态信息
        /// </summary>
        /// <param name="msg"></param>
        public void showStatusMsg(String msg)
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

        /// <summary>
        /// 按钮-连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体连接按钮操作");
                // Without a selected row there is nothing to connect to; the button stays enabled
                // and an error is shown.
                if (this.gv_dataGrid_tradeServer.SelectedRowsCount <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100330"));
                    return;
                }

                // Disabled until an error re-enables it or a connection event closes the form.
                btn_connect.Enabled = false;
                showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332"));
                ServerInfo info = this.gv_dataGrid_tradeServer.GetFocusedRow() as ServerInfo;
                newConnectServer = info;

                // Choosing the server that is already configured and connected needs no switch, so
                // the form just closes.
                if (config.ServerInfo.IP == info.IP && config.ServerInfo.Port == info.Port && config.IsConnected)
                {
                    this.Close();
                    return;
                }

                bool isReConnect = false;
                if (config.Client == null)
                {
                    isReConnect = true;
                }
                else
                {
                    if (GlobalValues.currFrontServer != (info.IP + ":" + info.Port))
                    {
                        isReConnect = true;
                    }
                    else
                    {
                        if (!config.Client.connectedFlag)
                        {
                            isReConnect = true;
                        }
                    }
                }

                // The chosen server is already the current front server and its client is
                // connected, so no switch is made.
                if (!isReConnect)
                {
                    this.Close();
                    return;
                }

                GlobalValues.isReconnectedFrontServer = true;
                // The result is not returned here: it is handled in
                // ServerManager_OnServerConnectChanged.
                ServerManager.SwitchServer(ServerType, info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 按钮-关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体关闭按钮操作");

                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectTradeServer_Load(object sender, EventArgs e)
        {
            try
            {
                gv_dataGrid_tradeServer.OptionsView.ColumnAutoWidth = true;
                // Puts the check-mark column after every other visible column; with columns at
                // visible indexes 0 to 3 it gets 4.
                col_tradeserver_image.VisibleIndex = gv_dataGrid_tradeServer.Columns.Max(x => x.VisibleIndex) + 1;

                this.FrontServerInfoList = new BindingList<ServerInfo>();
                ServerInfo currServer = null;
                foreach (var info in config.ServerList)
                {
                    // Clears any old speed text and refreshes name and status text before the row
                    // is shown.
                    info.netSpeed = "";
                    info.Name = info.getServerName();
                    info.setStatusDisplay();

                    this.FrontServerInfoList.Add(info);

                    // The current server is found by the same "IP:Port" string that
                    // button_connect_Click compares with currFrontServer.
                    if (info.IP + ":" + info.Port == GlobalValues.currFrontServer)
                    {
                        currServer = info;
                    }
                }
                this.dataGrid_tradeServer.DataSource = this.FrontServerInfoList;

                // Focuses the current server's row; with no match currServer stays null and
                // nothing is focused.
                selectFrontServer(currServer);

                beginTestSpeed();

                this.gv_dataGrid_tradeServer.ChangeGridViewColumnWidth();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Walks the view's rows and focuses and scrolls to the first row whose Name, IP and Port
        /// all equal those of info; a null info returns at once.
        /// </summary>
        public void selectFrontServer(ServerInfo info)
        {
            try
            {
                if (info == null) { return; }

                for (int j = 0; j < gv_dataGrid_tradeServer.RowCount; j++)
                {
                    ServerInfo model = this.gv_dataGrid_tradeServer.GetRow(j) as ServerInfo;

                    if (model.Name == info.Name && model.IP == info.IP && model.Port == info.Port)
                    {
                        this.gv_dataGrid_tradeServer.FocusedRowHandle = j;
                        this.gv_dataGrid_tradeServer.TopRowIndex = j;

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void beginTestSpeed()
        {
            try
            {
                // Blanks the speed and ping text of each row before the new test starts.
                foreach (var info in FrontServerInfoList)
                {
                    info.netSpeed = "";
                    info.netPingValue = "";
                }

                loginWorker = new System.ComponentModel.BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                // Runs on a worker thread and tests each server in list order, one after another.
                loginWorker.DoWork += new DoWorkEventHandler((object obj, DoWorkEventArgs args) =>
                {
                    foreach (var info in FrontServerInfoList)
                    {
                        // Element 0 is parsed as the speed value and formatted for display;
                        // element 1 is the ping text, and an empty one is replaced by the
                        // Common_ServerNetStatus_5 text.
                        string[] ss = TestNetSpeed.Test(info.IP);
                        info.netSpeedReal = GlobalFunctions.PaseDecimal(ss[0]);
                        info.netSpeed = GlobalFunctions.getNetSpeed(info.netSpeedReal);
                        info.netPingValue = ss[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : ss[1];
                    }
                    // Called after every server has been tested.
                    loginWorker.CancelAsync();
                });
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormConnectTradeServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation(String.Format("{0} 连接交易服务器窗体关闭操作", ServerType));

                ServerManager.OnServerConnectChanged -= ServerManager_OnServerConnectChanged;

                // The dialog result depends only on whether this server type ends up connected,
                // not on which button closed the form: OK when connected, otherwise Cancel.
                if (config.IsConnected)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills only the check-mark column: "√" on the row whose IP and Port equal the configured
        /// server while it is connected, and an empty cell everywhere else.
        /// </summary>
        private void dataGrid_tradeServer_CellFormatting(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column == col_tradeserver_image)
                {
                    // ListSourceRowIndex is an index in the data source; it is turned into a row
                    // handle before the row object is read.
                    ServerInfo info = this.gv_dataGrid_tradeServer.GetRow(this.gv_dataGrid_tradeServer.GetRowHandle(e.ListSourceRowIndex)) as ServerInfo;
                    if (config.IsConnected && info != null && info.IP == config.ServerInfo.IP && info.Port == config.ServerInfo.Port)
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
    }
}
