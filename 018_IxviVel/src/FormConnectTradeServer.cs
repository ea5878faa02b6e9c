/*
 * Shows the front trade servers from GlobalValues.frontServerList in a grid, preselects the
 * current one, measures each server's speed in the background, and connects to the row the user
 * picks. Load copies the servers into a BindingList bound to the grid, selects the row whose
 * "IP:Port" equals GlobalValues.currFrontServer, then starts the speed test. The connect click
 * stores the chosen key in GlobalValues, asks FormMain to connect, and closes the form once the
 * client reports it is connected. On closing, DialogResult follows the FormMain client's
 * connection state rather than which button was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using System.Threading;
using System.ComponentModel;

namespace IxviVel
{
    public partial class FormConnectTradeServer : DummyDoc ,FormInterface
    {
        /// <summary>
        /// Set by the constructor, or taken from Owner in Load when it is null; the connect click
        /// and FormClosing read its frontServerObj, and a null there throws, which is caught and
        /// logged.
        /// </summary>
        private FormMain mainWin;

        /// <summary>
        /// The server whose IP:Port matched currFrontServer when the form loaded.
        /// </summary>
        private ServerInfo oldServer = null;
        /// <summary>
        /// Set to the selected row's server on each connect click.
        /// </summary>
        private ServerInfo newConnectServer = null;//要连接上的前置服务器
        /// <summary>
        /// Starts at -1 until setAddKey assigns it.
        /// </summary>
        public int AddKey = -1;

        private BindingList<ServerInfo> FrontServerInfoList;
        public BindingList<ServerInfo> frontServerInfoList
        {
            get { return FrontServerInfoList; }
            // Assigns only when the reference differs; no change notification is raised.
            set
            {
                if (FrontServerInfoList != value)
                {
                    FrontServerInfoList = value;
                }
            }
        }

        public FormConnectTradeServer(FormMain main)
        {
            try
            {
                InitializeComponent();
                // These come after InitializeComponent because the winBackImage setter repaints
                // the form's background, which needs the controls to exist.
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
                mainWin = main;
                initDataGridView();
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the form is still created, possibly without its
                // grid columns.
                GlobalFunctions.logException(ex);
            }
        }

        /**
         * @初始化交易服务器列表显示列
         */
        public void initDataGridView()
        {
            try
            {
                dataGrid_tradeServer.BorderStyle = BorderStyle.None;
                dataGrid_tradeServer.ReadOnly = true;
                dataGrid_tradeServer.AllowDrop = true;
                // With auto-generation off, only the columns loaded from the config file appear
                // once Load sets the DataSource.
                dataGrid_tradeServer.AutoGenerateColumns = false;
                this.dataGrid_tradeServer.InitColumns(GlobalValues.ColumnDisplayFile_TradeServer);
                 
                dataGrid_tradeServer.Margin = new Padding(0, 0, 0, 0);

                dataGrid_tradeServer.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_tradeServer.VirtualMode = true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**
         * @修改窗体的显示语言
         */
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the language change on the UI thread and returns without
                    // waiting.
                    this.BeginInvoke(ChangeLanguageDelegate, null);//异步
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**
         * @发送消息给当前窗体
         */
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == (int)RequestType.UpdateTradeSocket)
                {
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**
        * @获取当前窗体的唯一标识符
        */
        public int GetFromKey()
        {
            // Returns the same fixed key for every instance; the per-instance value is AddKey.
            return (int)GLOBALCONSTS.TradeSocketWinKey;
        }

        /**
         * @设置当前窗体的唯一标识符
         */
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        //交易事件发布器——与窗体消息相关联的事件
        public event InfoEvent.InfoEventHander InfoHandler;
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // The background is reapplied only when a different image is assigned.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /**
        * @修改窗体的背景
        */
        public virtual void changeFormBackGround()
        {
            Action temp = null;
            if (this.InvokeRequired)
            {
                if (temp == null) temp = new Action(() => { GlobalFunctions.changeFormBackGround(this); });
                // Invoke blocks the calling thread until the UI thread has applied the background.
                this.Invoke(temp);
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        /**
         * @显示错误信息
         */
        public void showErrorMsg(string msg)
        {
            try
            {
                this.label_msg.ForeColor = Color.Red;
                this.label_msg.Text = msg;
                // Re-enabling the button here lets the user retry after any error.
                button_connect.Enabled = true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**
         * @显示状态消息
         */
        public void showStatusMsg(string msg)
        {
            try
            {
                this.label_msg.ForeColor = Color.Blue;
                label_msg.Text = msg;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /**
         * @连接按钮点击事件
         */
        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体连接按钮操作");
                // With no selected row, an error is shown and nothing is connected.
                if (dataGrid_tradeServer.SelectedRows == null || dataGrid_tradeServer.SelectedRows.Count <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100330"));
                    return;
                }

                // Disabled for the duration of the attempt so a second click cannot start another
                // connection.
                button_connect.Enabled = false;
                showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332"));

                ServerInfo serverInfo = dataGrid_tradeServer.SelectedRows[0].DataBoundItem as ServerInfo;

                newConnectServer = serverInfo;

                string key = serverInfo.IP+":"+ serverInfo.Port;
                GlobalValues.currFrontServer = key;
                GlobalValues.isReconnectedFrontServer = true;

                mainWin.ConnectFrontServer(serverInfo.IP, serverInfo.Port);
                // The button is re-enabled as soon as ConnectFrontServer returns, whether or not
                // the connection succeeded.
                button_connect.Enabled = true;

                // Waits 100 ms on the UI thread before reading the connection flag; if it is still
                // false, the error is shown and the form stays open.
                Thread.Sleep(100);
                if (mainWin.frontServerObj.client.isConnected)
                {
                    // Closing raises FormClosing, which sets DialogResult to OK because the client
                    // is connected.
                    this.Close();
                }
                else
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100331"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /**
         * @关闭按钮点击事件
         */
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

        /**
         * @窗体加载事件
         */
        private void FormConnectTradeServer_Load(object sender, EventArgs e)
        {
            try
            {
                //间接创建的界面（创建窗体的时候,就知道父窗体）
                if (mainWin == null) mainWin = this.Owner as FormMain;
 
                frontServerInfoList = new BindingList<ServerInfo>();
                ServerInfo result = null;
                foreach (ServerInfo info in GlobalValues.frontServerList)
                {
                    // The same ServerInfo objects from the global list are added, so clearing
                    // netSpeed and setting Name changes them there as well.
                    info.netSpeed = "";
                    info.Name = info.getServerName();//初始化映射名称
                    frontServerInfoList.Add(info);
                    // If several entries share the same IP:Port, the last one becomes result and
                    // oldServer.
                    if (info.IP + ":" + info.Port == GlobalValues.currFrontServer)
                    { 
                            result = info;
                            oldServer = result;
                    }
                }

                dataGrid_tradeServer.DataSource = frontServerInfoList;
                // Runs after DataSource is set so the grid rows exist to be searched.
                selectFrontServer(result);

                beginTestSpeed();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择指定的交易前置服务器
        /// </summary>
        /// <param name="info"></param>
        public void selectFrontServer(ServerInfo info)
        {
            try
            {
                // A null server, meaning no entry matched, leaves the grid selection unchanged.
                if (info == null) return;
                for (int i = 0; i< dataGrid_tradeServer.Rows.Count; i++)
                {
                    ServerInfo rowInfo = dataGrid_tradeServer.Rows[i].DataBoundItem as ServerInfo;
                    // A row must match on Name, IP and Port; only the first match is selected.
                    if (rowInfo.Name == info.Name && rowInfo.IP == info.IP && rowInfo.Port == info.Port)
                    {
                        dataGrid_tradeServer.Rows[i].Selected = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //获取网络速度显示
        private string getNetSpeed(double speed)
        {
            string result = "";
            try
            {
                // Negative-style sentinel values from NetStatus are mapped to fixed texts; any
                // other value is treated as a speed.
                if (speed == (int)NetStatus.NetworkBroken)
                {
                    result = "无法连接";
                }
                else if (speed == (int)NetStatus.TimeOut)
                {
                    result = "请求超时";
                }
                else if (speed == (int)NetStatus.NewworkErr)
                {
                    result = "无法解析";
                }
                else if (speed == (int)NetStatus.NonCounnectedServer)
                {
                    result = "不通";
                }
                else
                {
                    // Formatted with one decimal place and the suffix "KB/S".
                    result = GlobalFunctions.getFormatMoney(speed + "", 1) + "KB/S";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Returns an empty string if formatting throws.
            return result;
        }
        
        /// <summary>
        /// Replaced with a new worker on every call to beginTestSpeed.
        /// </summary>
        BackgroundWorker loginWorker= null;
        //开始测试速度
        private void beginTestSpeed()
        {
            try
            {
                // Clears old results before the test so stale values are not shown.
                foreach (ServerInfo info in frontServerInfoList)
                {
                    info.netSpeed = "";
                    info.netPingValue = "";
                }
                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                loginWorker.DoWork += new DoWorkEventHandler(
                (object obj, DoWorkEventArgs args) =>
                {
                    string[] result ;
                    // Runs on the worker thread and tests the servers one after another, so the
                    // total time grows with the number of servers.
                    foreach (ServerInfo info in frontServerInfoList)
                    {
                        result = TestNetSpeed.Test(info.IP);
                        // result[0] is parsed as the speed and result[1] is the ping text; an
                        // empty ping becomes "未知".
                        info.netSpeed = getNetSpeed(GlobalFunctions.PaseDouble(result[0]));
                        info.netPingValue = result[1]=="" ? "未知" : result[1];
                    }
                    // CancelAsync only sets CancellationPending; by this point the loop has
                    // already finished, and no completion handler is attached.
                    loginWorker.CancelAsync();//直接取消工作线程，当前任务依然会完成;CancelAsync（）取消挂起的后台操作。
                });
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        Image WinBackImage;

 
        /**
         * @窗体关闭后的操作
         */
        private void FormConnectTradeServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接交易服务器窗体关闭操作");
                // Every close path, including the close button, ends here, so callers get OK only
                // while the main client is connected.
                if (this.mainWin.frontServerObj.client.isConnected)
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
    }
}
