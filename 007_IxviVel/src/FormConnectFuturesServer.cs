/*
 * Lists the futures market-data servers from the server manager configuration and lets the user
 * pick one and connect to it. It also measures each server's network speed on a background worker.
 * On load it copies the configured servers into a binding list and focuses the row whose address
 * matches the current futures server. Connect passes the chosen IP and port to the main window's
 * logic object and remembers that server. The result arrives through
 * ServerManager.OnServerConnectChanged, which closes the form on success or re-enables the button
 * with an error when the failed server is the one just tried. That subscription starts in the
 * constructor and is removed in FormClosing.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{    
   public class FormConnectFuturesServer : ZDBaseForm, FormInterface
    {
       private FormMain  mainWin;
       /// <summary>
       /// Set in Load to the listed server whose address matches the current futures server at that
       /// time.
       /// </summary>
       private ServerInfo   oldFuturesServer;
       /// <summary>
       /// Set only by the connect button, because Load declares a local of the same name. The
       /// connection handler compares it with config.ServerInfo to decide whether a failure belongs
       /// to this form's attempt.
       /// </summary>
       private ServerInfo newConnectServer;//判断是否连接新的前置机
       private BindingList<ServerInfo> FrontFuturesServerInfoList;
       private Image WinBackImage;

       private BackgroundWorker loginWorker;

       private IContainer components;
       private Panel panel_Futures;
       private Label label_selectFuturesServer;
       private Label label_msg;
       private Panel panel_button;
       private ZDSimpleButton btn_close;
       private ZDSimpleButton btn_connect;
       private ZDGridControl dataGrid_FuturesServer;
       private ZDGridView gv_dataGrid_FuturesServer;
       private GridColumn col_futureserver_image;

       /// <summary>
       /// Fetched once when the form is built. The connect click, the connection handler and the
       /// tick column all compare against its ServerInfo address and connection state.
       /// </summary>
       private ServerManagerConfig config = ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures);

       /// <summary>
       /// Stays -1 until setAddKey is called.
       /// </summary>
       public int AddKey = -1;

       public void SendInfoToFrom(InfoData obj)
       {
           try
           {
               int infoType = obj.InfoType;
           }

           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);             
               
           }

       }
       /// <summary>
       /// Returns a fixed key for this form, independent of AddKey.
       /// </summary>
       public int GetFromKey()
       {
           return 3006;
       }

       public void setAddKey(int addKey)
       {
           AddKey = addKey;
       }

       public event InfoEvent.InfoEventHander InfoHandler;

           
          /// <summary>
          /// The setter replaces the list only when a different reference is assigned.
          /// </summary>
          public BindingList<ServerInfo> frontFuturesServerInfoList
           {
               get { 
                   return FrontFuturesServerInfoList;
               }
               set
               {
                   if (FrontFuturesServerInfoList != value)
                   {
                       FrontFuturesServerInfoList = value;
                   }
               }
           }




        public FormConnectFuturesServer(FormMain main)
        {
            InitializeComponent();
            mainWin = main;

            initDataGridView();

            ServerManager.OnServerConnectChanged += ServerManager_OnServerConnectChanged;

        }

        /// <summary>
        /// Raised for every server type, so anything other than the futures market server is
        /// ignored.
        /// </summary>
        private void ServerManager_OnServerConnectChanged(ServerType type, bool isConnect)
        {
            try
            {
                if (type != ServerType.MarketServerFutures) return;

                // Invoke needs a window handle and runs the body on the UI thread. The check skips
                // events that arrive before the form has been created.
                if (this.Created)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (isConnect)
                        {
                            this.Close();
                        }
                        else
                        {
                            // The error is shown only when the server that failed, matched by IP
                            // and port, is the one this form asked to connect to. Failures of
                            // other servers just refresh the grid.
                            if (newConnectServer != null && config.ServerInfo.IP == newConnectServer.IP && config.ServerInfo.Port == newConnectServer.Port)
                            {
                                btn_connect.Enabled = true;
                                showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100327"));
                            }
                            // Refreshing recalculates the tick column, which reads
                            // config.IsConnected.
                            dataGrid_FuturesServer.Refresh();
                        }
                    }));
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }



        #region 初始化DataGridView

        public void initDataGridView()
        {
            try
            {
                dataGrid_FuturesServer.AllowDrop = true;
                // The configured columns are set up first, and the tick column is added to the
                // view afterwards.
                gv_dataGrid_FuturesServer.InitColumns(GlobalValues.ColumnDisplayFile_FuturesServer);
                dataGrid_FuturesServer.Margin = new Padding(0, 0, 0, 0);

                gv_dataGrid_FuturesServer.Columns.Add(col_futureserver_image);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }
        #endregion

      
        #region 显示错误消息
        /// <summary>
        /// Also re-enables the connect button so the user can retry after an error.
        /// </summary>
        public void showErrorMsg(string msg)
        {
            try
            {
                this.label_msg.ForeColor = Color.Red;
                this.label_msg.Text = msg;
                btn_connect.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }
        #endregion

        #region 显示状态消息
        /// <summary>
        /// Unlike showErrorMsg, this leaves the connect button's state alone.
        /// </summary>
        public void showStatusMsg(string msg)
        {
            try
            {
                label_msg.ForeColor = Color.Blue;
                label_msg.Text = msg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }
        #endregion

        #region 窗体加载完成触发事件
        private void FormConnectFuturesServer_Load(object sender, EventArgs e)
        {
            try
            {
                gv_dataGrid_FuturesServer.OptionsView.ColumnAutoWidth = true;

                // Moves the tick column to the end: if the visible indices run from 0 to 4, it
                // gets 5.
                col_futureserver_image.VisibleIndex = gv_dataGrid_FuturesServer.Columns.Max(x => x.VisibleIndex) + 1;

                // Falls back to the owner form when the constructor received no main window.
                if (mainWin == null)
                {
                    mainWin = this.Owner as FormMain;
                }

                frontFuturesServerInfoList = new BindingList<ServerInfo>();

                // This local shadows the field, so the match found below is used only for focusing
                // the row.
                ServerInfo newConnectServer = null;

                foreach (ServerInfo tempFutures in ServerManager.GetServerManagerConfig(ServerType.MarketServerFutures).ServerList)
                {
                    // Speed text is cleared and the display name and status are recomputed before
                    // each server is listed. If several servers match the current address, the
                    // last one wins.
                    tempFutures.netSpeed = "";
                    tempFutures.Name = tempFutures.getServerName();
                    tempFutures.setStatusDisplay();
                    frontFuturesServerInfoList.Add(tempFutures);
                    if (tempFutures.IP + ":" + tempFutures.Port == GlobalValues.currMarketServerFutures)
                    {
                        newConnectServer = tempFutures;
                        oldFuturesServer = newConnectServer;
                    }
                }

                dataGrid_FuturesServer.DataSource = frontFuturesServerInfoList;

                // When no configured server matched, null is passed and no row is focused.
                selectFrontServer(newConnectServer);

                beginTestSpeed();

                gv_dataGrid_FuturesServer.ChangeGridViewColumnWidth();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }

        /// <summary>
        /// Scans the visible rows in order and focuses and scrolls to the first one whose name, IP
        /// and port all equal the given server. A null argument does nothing.
        /// </summary>
        public void selectFrontServer(ServerInfo futuresinfo)
        {
            try
            {
                if (futuresinfo == null) return;

                for (int i = 0; i < gv_dataGrid_FuturesServer.RowCount; i++)
                {
                    ServerInfo findItem = gv_dataGrid_FuturesServer.GetRow(i) as ServerInfo;

                    if (findItem.Name == futuresinfo.Name && findItem.IP == futuresinfo.IP && findItem.Port == futuresinfo.Port)
                    {
                        gv_dataGrid_FuturesServer.FocusedRowHandle = i;
                        gv_dataGrid_FuturesServer.TopRowIndex = i;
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

        #region 开始检测网络
        /// <summary>
        /// Clears every server's speed and ping. It then tests the servers one at a time, in list
        /// order, on a worker thread.
        /// </summary>
        private void beginTestSpeed()
        {
            try
            {
                foreach (ServerInfo tempFutures in frontFuturesServerInfoList)
                {
                    tempFutures.netSpeed = "";
                    tempFutures.netPingValue = "";
                }

                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                loginWorker.DoWork += ((object obj, DoWorkEventArgs args) =>
                {
                    foreach (ServerInfo tempFutures in frontFuturesServerInfoList)
                    {
                        // result[0] carries the speed, which is parsed to a decimal and then
                        // formatted. result[1] carries the ping, and an empty ping is replaced by
                        // a localized status text.
                        string[] result = TestNetSpeed.Test(tempFutures.IP);
                        tempFutures.netSpeedReal = GlobalFunctions.PaseDecimal(result[0]);
                        tempFutures.netSpeed = GlobalFunctions.getNetSpeed(tempFutures.netSpeedReal);
                        tempFutures.netPingValue = result[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : result[1];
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
        #endregion

        #region 连接按钮点击事件
        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接期货行情服务器窗体连接按钮操作");
                // Clicking with no row selected only shows an error.
                if (gv_dataGrid_FuturesServer.SelectedRowsCount <= 0)
                {
                    showErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100326"));
                    return;
                }
                // Disabled until the connection handler or showErrorMsg enables it again.
                btn_connect.Enabled = false;
                showStatusMsg(GlobalFunctions.getTxtByKey("Msg_Content_100332"));


                // The focused row, not the selection, decides which server is used.
                ServerInfo newFrontSelectFutuers = gv_dataGrid_FuturesServer.GetFocusedRow() as ServerInfo;
                newConnectServer = newFrontSelectFutuers;

                // When the chosen server is already the configured one and the client is
                // connected, there is nothing to do, so the form just closes.
                if (config.ServerInfo.IP == newFrontSelectFutuers.IP && config.ServerInfo.Port == newFrontSelectFutuers.Port && config.Client.connectedFlag)
                {
                    this.Close();
                    return;
                }

                // The third argument tells the main logic whether the main window has no
                // marketServerObj yet.
                mainWin.mainLogicObj.ConnectMarketServerFutures(newFrontSelectFutuers.IP, newFrontSelectFutuers.Port, mainWin.marketServerObj == null);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }
        #endregion

        #region 关闭按钮点击事件
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接期货行情服务器窗体关闭按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                
            }
        }
        #endregion

        #region 窗体关闭之前触发事件
        private void FormConnectFuturesServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("连接期货行情服务器窗体关闭操作");

                // Unsubscribing here stops the handler from being called for a form that is
                // closing.
                ServerManager.OnServerConnectChanged -= ServerManager_OnServerConnectChanged;

                // OK tells the caller that the futures market connection is up when the form
                // closes, whichever button closed it.
                if (mainWin.marketServerFuturesObj.connectedFlag)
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

        /// <summary>
        /// Fills the tick column. It shows "√" only on the row whose IP and port equal the
        /// configured server while config.IsConnected holds, and leaves other rows and columns
        /// untouched.
        /// </summary>
        private void dataGrid_FuturesServer_CellFormatting(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column == col_futureserver_image)
                {
                    // The event gives a list source index, so it is converted to a row handle
                    // before the row is read.
                    ServerInfo findItem = gv_dataGrid_FuturesServer.GetRow(gv_dataGrid_FuturesServer.GetRowHandle(e.ListSourceRowIndex)) as ServerInfo;

                    if (config.IsConnected && findItem != null && findItem.IP == config.ServerInfo.IP && findItem.Port == config.ServerInfo.Port)
                    {
                        e.DisplayText = "√";
                    }
                    else
                    {
                        e.DisplayText = "";
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // The background is repainted only when a different image reference is assigned.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// When called from another thread, the repaint is marshalled to the UI thread with Invoke
        /// and the method returns early.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title label at the top, the grid filling the middle, and the button panel
        /// and message label docked at the bottom. It also wires the click, load, closing and
        /// display-text handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Futures = new System.Windows.Forms.Panel();
            this.dataGrid_FuturesServer = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGrid_FuturesServer = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_futureserver_image = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_button = new System.Windows.Forms.Panel();
            this.btn_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_connect = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.label_msg = new System.Windows.Forms.Label();
            this.label_selectFuturesServer = new System.Windows.Forms.Label();
            this.panel_Futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_FuturesServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_FuturesServer)).BeginInit();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Futures
            // 
            this.panel_Futures.Controls.Add(this.dataGrid_FuturesServer);
            this.panel_Futures.Controls.Add(this.panel_button);
            this.panel_Futures.Controls.Add(this.label_msg);
            this.panel_Futures.Controls.Add(this.label_selectFuturesServer);
            this.panel_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Futures.Location = new System.Drawing.Point(0, 0);
            this.panel_Futures.Name = "panel_Futures";
            this.panel_Futures.Size = new System.Drawing.Size(623, 338);
            this.panel_Futures.TabIndex = 3;
            // 
            // dataGrid_FuturesServer
            // 
            this.dataGrid_FuturesServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_FuturesServer.Location = new System.Drawing.Point(0, 26);
            this.dataGrid_FuturesServer.MainView = this.gv_dataGrid_FuturesServer;
            this.dataGrid_FuturesServer.Name = "dataGrid_FuturesServer";
            this.dataGrid_FuturesServer.Size = new System.Drawing.Size(623, 247);
            this.dataGrid_FuturesServer.TabIndex = 13;
            this.dataGrid_FuturesServer.UseCustomerStyle = true;
            this.dataGrid_FuturesServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGrid_FuturesServer});
            // 
            // gv_dataGrid_FuturesServer
            // 
            this.gv_dataGrid_FuturesServer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_futureserver_image});
            this.gv_dataGrid_FuturesServer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGrid_FuturesServer.GridControl = this.dataGrid_FuturesServer;
            this.gv_dataGrid_FuturesServer.Name = "gv_dataGrid_FuturesServer";
            this.gv_dataGrid_FuturesServer.strFilePath = null;
            this.gv_dataGrid_FuturesServer.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.dataGrid_FuturesServer_CellFormatting);
            // 
            // col_futureserver_image
            // 
            this.col_futureserver_image.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_futureserver_image.AppearanceCell.ForeColor = System.Drawing.Color.Green;
            this.col_futureserver_image.AppearanceCell.Options.UseFont = true;
            this.col_futureserver_image.AppearanceCell.Options.UseForeColor = true;
            this.col_futureserver_image.AppearanceCell.Options.UseTextOptions = true;
            this.col_futureserver_image.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_futureserver_image.MaxWidth = 50;
            this.col_futureserver_image.MinWidth = 50;
            this.col_futureserver_image.Name = "col_futureserver_image";
            this.col_futureserver_image.Visible = true;
            this.col_futureserver_image.VisibleIndex = 0;
            this.col_futureserver_image.Width = 50;
            // 
            // panel_button
            // 
            this.panel_button.Controls.Add(this.btn_close);
            this.panel_button.Controls.Add(this.btn_connect);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 273);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(623, 39);
            this.panel_button.TabIndex = 11;
            // 
            // btn_close
            // 
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_close.Location = new System.Drawing.Point(323, 7);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(80, 24);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "关闭";
            this.btn_close.UseCustomerStyle = true;
            this.btn_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // btn_connect
            // 
            this.btn_connect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_connect.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_connect.Location = new System.Drawing.Point(209, 7);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(80, 24);
            this.btn_connect.TabIndex = 4;
            this.btn_connect.Text = "连接";
            this.btn_connect.UseCustomerStyle = true;
            this.btn_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.Location = new System.Drawing.Point(0, 312);
            this.label_msg.Margin = new System.Windows.Forms.Padding(3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(623, 26);
            this.label_msg.TabIndex = 12;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_selectFuturesServer
            // 
            this.label_selectFuturesServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_selectFuturesServer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_selectFuturesServer.Location = new System.Drawing.Point(0, 0);
            this.label_selectFuturesServer.Margin = new System.Windows.Forms.Padding(0);
            this.label_selectFuturesServer.Name = "label_selectFuturesServer";
            this.label_selectFuturesServer.Size = new System.Drawing.Size(623, 26);
            this.label_selectFuturesServer.TabIndex = 9;
            this.label_selectFuturesServer.Text = "请选择要连接的期货行情服务器：";
            this.label_selectFuturesServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormConnectFuturesServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 338);
            this.Controls.Add(this.panel_Futures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectFuturesServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连接期货行情服务器";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConnectFuturesServer_FormClosing);
            this.Load += new System.EventHandler(this.FormConnectFuturesServer_Load);
            this.panel_Futures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_FuturesServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGrid_FuturesServer)).EndInit();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
