/*
 * Lets the user pick a stock market server from GlobalValues.marketServerList and connect to it
 * through the main window. On Load the servers go into a BindingList bound to the grid, and the
 * row whose "IP:Port" equals GlobalValues.currMarketServer is preselected. A BackgroundWorker then
 * fills each server's speed and ping text. Connect writes the chosen address to
 * GlobalValues.currMarketServer, calls mainWin.ConnectMarketServerStock and closes the form if the
 * client reports connected. On any close, DialogResult comes from
 * mainWin.marketServerObj.client.isConnected, so the caller reads the connection state from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using CommonFunction;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

namespace IxviVel
{
    /// <summary>
    /// 连接股票行情服务器
    /// </summary>
    public partial class FormConnectMarketServer : DummyDoc, FormInterface
    {
        #region 后台主窗体对象
        // 后台主窗体对象
        FormMain mainWin = null;
        #endregion

        #region 前置行情服务器列表属性
        // 前置行情服务器列表
        private BindingList<ServerInfo> FrontMarketServerInfoList = null;
        // 行情服务器列表属性
        public BindingList<ServerInfo> frontMarketServerInfoList
        {
            // Stays null until Load builds a new list; the constructor and initDataGridView never
            // touch it.
            get
            {
                return FrontMarketServerInfoList;
            }
            set
            {
                // Only a different reference is stored. Assigning the list does not rebind the
                // grid; Load sets DataSource itself afterwards.
                if (FrontMarketServerInfoList != value)
                {
                    // 设置行情服务器列表属性值
                    FrontMarketServerInfoList = value;                    
                }
            }
        }
        #endregion

        #region 实现字窗体显示的方法 -- 多语言支持
        /// <summary>
        /// 实现字窗体显示的方法
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // On a non-UI thread this queues ChangeLanguageDelegate with BeginInvoke and
                // returns without waiting, so changeFormLanguage below only runs on the form's own
                // thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                //几个需要换肤和语言的Panel
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                // Like every handler in this form, failures are logged and swallowed, so callers
                // never see an exception.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 实现外部消息传送给该窗体的方法
        /// <summary>
        /// 实现外部消息传送给该窗体的方法
        /// </summary>
        /// <param name="obj">输入的数据对象</param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Only InfoType 2006 has a case and its body is empty, so no message changes the
                // form; a null obj throws inside the try and is only logged.
                switch (obj.InfoType)
                {
                    case 2006:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 添加的委托调用的事件处理
        /// <summary>
        /// 添加的委托调用的事件处理，先声明一个委托变量
        /// </summary>
        new private InfoEvent.InfoEventHander pv;
        /// <summary>
        /// 添加或移除外部窗体传入进来的数据
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler
        {
            add
            {
                // Lock-free add: it combines the handler into a snapshot of pv, and
                // CompareExchange installs the result only if pv still equals that snapshot; if
                // another thread changed pv in between, the loop retries with the newer value.
                InfoEvent.InfoEventHander handler = this.pv;
                InfoEvent.InfoEventHander handler2;
                do
                {
                    handler2 = handler;
                    InfoEvent.InfoEventHander value2 = (InfoEvent.InfoEventHander)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref this.pv, value2, handler2);
                }
                while ((Object)handler != (Object)handler2);
            }
            remove
            {
                InfoEvent.InfoEventHander handler = this.pv;
                InfoEvent.InfoEventHander handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove returns the same delegate when value is not in the list, so
                    // the CompareExchange then succeeds and nothing changes.
                    InfoEvent.InfoEventHander value2 = (InfoEvent.InfoEventHander)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref this.pv, value2, handler2);
                }
                while ((Object)handler != (Object)handler2);
            }
        }
        /// <summary>
        /// 获取窗体对象的Key值
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // A fixed key identifying this form; callers compare against it, so it must not
            // change.
            return 3005;
        }
        /// <summary>
        /// 背景图片属性的成员变量
        /// </summary>
        private System.Drawing.Image WinBackImage = null;
        /// <summary>
        /// 图片属性
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // The background is redrawn only when the reference differs; the constructor
                // assigns GlobalValues.background, which repaints unless that value is null,
                // because null equals the initial field.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 修改窗体背景图片的方法
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the background is applied on the UI
                // thread, unlike the BeginInvoke used for the language change.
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
        /// 设置发送消息窗体的关键字
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            // Stores the sender's key in AddKey, which stays -1 until this is called.
            this.AddKey = addKey;
        }
        #endregion

        #region 与行情连接相关的变量
        // 缓存上次连接的行情服务器
        private ServerInfo oldMarketServer = null;
        // 缓存新的行情服务器连接
        private ServerInfo newConnectServer = null;        
        // 发送消息窗体的关键字，-1为未定义
        public int AddKey = -1;
        #endregion
        
        #region 添加连接测试速度需要的变量
        /// <summary>
        /// 后台测速逻辑对象
        /// </summary>
        private System.ComponentModel.BackgroundWorker loginWorker = null;
        #endregion

        #region 窗体的构造函数
        // 窗体的构造函数
        public FormConnectMarketServer(FormMain main)
        {
            // Must come first: initDataGridView and the background change use controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.winlanguage = GlobalValues.currentLanguage;
            winBackImage = GlobalValues.background;
            // main may be null; Load then falls back to the form's Owner cast to FormMain.
            mainWin = main;
            initDataGridView();
        }
        #endregion

        #region 初始化数据状态   
        /// <summary>
        ///  初始化数据状态
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                this.dataGrid_marketServer.BorderStyle = BorderStyle.None;
                this.dataGrid_marketServer.ReadOnly = true;
                this.dataGrid_marketServer.AllowDrop = true;
                this.dataGrid_marketServer.AutoGenerateColumns = false;
                // With AutoGenerateColumns off, only the columns from the
                // ColumnDisplayFile_MarketServer configuration appear once Load binds the list.
                dataGrid_marketServer.InitColumns(GlobalValues.ColumnDisplayFile_MarketServer);
                this.dataGrid_marketServer.Margin = new Padding(0, 0, 0, 0);
                dataGrid_marketServer.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_marketServer.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 显示提示信息方法
        /// <summary>
        /// 显示错误提示消息
        /// </summary>
        public void showErrorMsg(string msg)
        {
            try
            {
                // Red marks an error, and the connect button is re-enabled so the user can retry
                // after a failed or empty selection.
                this.label_msg.ForeColor = System.Drawing.Color.Red;
                this.label_msg.Text = msg;
                // 使连接按钮有效
                this.button_connect.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示状态提示消息
        /// </summary>
        public void showStatusMsg(string msg)
        {
            try
            {
                // Blue marks progress; unlike showErrorMsg this leaves the connect button as it
                // is.
                this.label_msg.ForeColor = System.Drawing.Color.Blue;
                this.label_msg.Text = msg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 窗体加载后逻辑方法
        // 窗体加载后逻辑方法
        private void FormConnectMarketServer_Load(object sender, EventArgs e)
        {
            try
            {
                if (mainWin == null)
                    mainWin = this.Owner as FormMain;
                // 将行情服务器列表数据绑定到数据表格列表界面
                frontMarketServerInfoList = new BindingList<ServerInfo>();

                // Stays null when no server's "IP:Port" equals currMarketServer (e.g. "h:80"
                // against "h:81"); selectFrontServer then selects nothing and oldMarketServer
                // keeps its prior value.
                ServerInfo selectMarket = null;
                // 将基础数据里面的行情服务列表数据添加到界面绑定列表中
                foreach (ServerInfo item in GlobalValues.marketServerList)
                {
                    // The foreach assigns to item, so ServerInfo is a class; these edits change
                    // the same objects held in GlobalValues.marketServerList.
                    item.netSpeed = "";
                    item.Name = item.getServerName();
                    frontMarketServerInfoList.Add(item);
                    // If several entries match, the last one wins, because the loop does not
                    // break.
                    if (item.IP + ":" + item.Port == GlobalValues.currMarketServer)
                    {
                        selectMarket = item;
                        oldMarketServer = selectMarket;
                    }
                }  
                // 绑定行情服务器列表
                this.dataGrid_marketServer.DataSource = frontMarketServerInfoList;
                // 默认选择上次登录的行情服务器
                this.selectFrontServer(selectMarket);
                
                // 启动后台线程，测试服务器连接速度
                this.beginTestSpeed();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 选择行情服务器方法
        /// <summary>
        /// 选择行情服务器方法
        /// </summary>
        /// <param name="marketinfo">要定位的IP对象</param>
        public void selectFrontServer(ServerInfo marketinfo)
        {
            try
            {
                // Null means no server matched the current address, so the grid keeps its default
                // selection.
                if (marketinfo == null)
                    return;

                //遍历并寻找该行情服务器地址
                for (int i = 0; i < this.dataGrid_marketServer.Rows.Count; i++)
                {
                    // The first row whose Name, IP and Port all equal the target is selected and
                    // passed to displayDataGridRow; later duplicates are ignored.
                    ServerInfo info = dataGrid_marketServer.Rows[i].DataBoundItem as ServerInfo;
                    //如果在列表中找到该服务器地址，那么定位该行到当前行
                    if (info.Name == marketinfo.Name && info.IP == marketinfo.IP && info.Port == marketinfo.Port)
                    {
                        this.dataGrid_marketServer.Rows[i].Selected = true;
                        GlobalFunctions.displayDataGridRow(this.dataGrid_marketServer, i);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 测试速度的方法
        /// <summary>
        /// 测试速度的方法
        /// </summary>
        private void beginTestSpeed()
        {
            try
            {
                // Clears old results first, so values from an earlier test do not show while the
                // new one runs.
                foreach (ServerInfo item in frontMarketServerInfoList)
                {
                    item.netSpeed = "";
                    item.netPingValue = "";
                }
                loginWorker = new System.ComponentModel.BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                loginWorker.DoWork += new DoWorkEventHandler((object obj, DoWorkEventArgs args) =>
                {
                    string[] netDetail;
                    foreach (ServerInfo item in frontMarketServerInfoList)
                    {
                        // Servers are tested one after another on the worker thread, so the total
                        // time is the sum of all tests. Element 0 is parsed as the speed number
                        // and element 1 is the ping text.
                        netDetail = TestNetSpeed.Test(item.IP);
                        item.netSpeed = getNetSpeed(GlobalFunctions.PaseDouble(netDetail[0]));
                        // An empty ping result is shown as "未知" rather than as a blank cell.
                        item.netPingValue = netDetail[1] == "" ? "未知" : netDetail[1];
                    }
                    // Called after the loop has already finished, it only sets
                    // CancellationPending; no work is stopped.
                    loginWorker.CancelAsync();
                });
                // Returns at once, so Load completes and the dialog shows while the speed tests
                // are still running.
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 计算网速方法
        /// <summary>
        /// 计算网速方法
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        private string getNetSpeed(double speed)
        {
            string retStr = "";
            try
            {
                // -10, -11 and -12 map to fixed status texts and 0 to "不通". Any other value,
                // negatives included, goes through getFormatMoney with "KB/S" appended, e.g. 125.5
                // becomes the formatted text followed by "KB/S".
                if (speed == -10d)
                {
                    retStr = "无法连接";
                }
                else if (speed == -11d)
                {
                    retStr = "请求超时";
                }
                else if (speed == -12d)
                {
                    retStr = "无法解析";
                }
                else if (speed == 0d)
                {
                    retStr = "不通";
                }
                else
                {
                    retStr = GlobalFunctions.getFormatMoney(speed.ToString(), 1) + "KB/S";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            // If formatting throws, the exception is logged and an empty string is returned.
            return retStr;
        }
        #endregion
        
        #region 关闭和连接按钮事件
        //-------------------------------关闭和连接按钮事件-----------------------------
        // 连接按钮事件
        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                // 操作日志
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭连接按钮操作");
                // 清空显示的提示信息
                this.label_msg.Text = "";
                // With no selected row, showErrorMsg shows the prompt and leaves the connect
                // button enabled.
                if (this.dataGrid_marketServer.SelectedRows == null || this.dataGrid_marketServer.SelectedRows.Count <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100328"));
                    return;
                }
                // 将连接按钮设置为无效
                this.button_connect.Enabled = false;
                this.showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332"));
                
                // 获取当前选择的行内容
                ServerInfo info = this.dataGrid_marketServer.SelectedRows[0].DataBoundItem as ServerInfo;
                // The global current address is overwritten before the connection attempt, so it
                // holds the new server even if connecting fails.
                newConnectServer = info;
                string connectip = info.IP + ":" + info.Port;

                // 设置全局变量中的当前行情服务器
                GlobalValues.currMarketServer = connectip;
                // 连接股票行情服务器
                mainWin.ConnectMarketServerStock(info.IP, info.Port, true);
                // 将连接按钮设置为有效
                this.button_connect.Enabled = true;
                // 线程休息100毫秒
                Thread.Sleep(100);
                // Success is judged after a 100 ms pause on the UI thread. On success Close raises
                // FormClosing, which sets DialogResult to OK; on failure the form stays open with
                // an error.
                if (this.mainWin.marketServerObj.client != null && this.mainWin.marketServerObj.client.isConnected)
                {
                    #region 连接成功
                    // 关闭窗体
                    this.Close();
                    #endregion
                }
                else
                {
                    #region 连接失败
                    // 连接失败显示提示信息
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100329"));
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
     
        // 关闭按钮事件
        private void button_close_Click(object sender, EventArgs e)
        {
            // Closing still goes through FormClosing, so the result reflects the connection state,
            // not which button was pressed.
            try
            {
                // 操作日志
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭按钮操作");
                // 关闭窗体
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        
        #region 重写关闭事件
        /// <summary>
        /// 重写关闭事件
        /// </summary>
        private void FormConnectMarketServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // 操作日志
                GlobalFunctions.logOperation("连接股票行情服务器窗体关闭操作");
                // Whichever way the form closes, a live connection, including one made before it
                // opened, gives OK and anything else gives Cancel.
                if (mainWin.marketServerObj.client.isConnected)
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
        #endregion
    }
}
