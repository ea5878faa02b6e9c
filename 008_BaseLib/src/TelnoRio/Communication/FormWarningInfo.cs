/*
 * Keeps one shared warning window that lists the servers which have lost their connection, shows a
 * moving reconnecting hint beside each one, and offers a link to switch server. Run gives the
 * window its owner, then shows and hides it once so that Load runs; Load binds the grid to the
 * shared list and subscribes to ServerManager's connect-changed event. Each disconnect adds a row,
 * restarts the half-second timer and may pop the window up, while each reconnect removes the row.
 * The timer refreshes the hint text and hides the window once the list is empty; hiding stops the
 * timer and brings the owner forward.
 */
using BaseLib.TelnoRio.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace BaseLib.TelnoRio.Communication
{
    public class FormWarningInfo : ZDBaseForm
    {
        /// <summary>
        /// The constructor is private, so this is the only instance and every static member works
        /// through it.
        /// </summary>
        public static readonly FormWarningInfo Instance = new FormWarningInfo();
        /// <summary>Whether the shared window has been shown (its handle made).</summary>
        public static bool IsCreated { get { return Instance.IsHandleCreated; } }
        /// <summary>Closing only hides the shared window; the program clears this at exit to close it.</summary>
        public bool HideOnClosing { get; set; } = true;
        private System.Windows.Forms.Timer timer_ConnectServer;
        private bool canclose;
        private bool needShow;
        private System.ComponentModel.IContainer components;
        private DoubleBufferDataGridView dataGrid_tradeServer;
        private System.Windows.Forms.Panel panel_FormWarningInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServerStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatusing;
        private System.Windows.Forms.DataGridViewLinkColumn colChangeServer;

        /// <summary>
        /// One grid row per disconnected server. Only Statusing raises PropertyChanged, so it is
        /// the only column the BindingList pushes to the grid after the row is added; Name, Status
        /// and StatusImage are fixed when the row is built.
        /// </summary>
        private class ServerStatus : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            /// <summary>
            /// Picks a localized display name for the three known server types and falls back to
            /// the enum name for any other type. If a lookup throws, the exception is logged and
            /// the row is kept with whatever was already set.
            /// </summary>
            public ServerStatus(ServerType type)
            {
                try
                {
                    this.ServerType = type;
                    switch (this.ServerType)
                    {
                        case ServerType.FrontServer:
                            this.Name = GlobalFunctions.getTxtByKey("ServerType_FrontServer", null);
                            break;
                        case ServerType.MarketServerStock:
                            this.Name = GlobalFunctions.getTxtByKey("ServerType_MarketServerStock", null);
                            break;
                        case ServerType.MarketServerFutures:
                            this.Name = GlobalFunctions.getTxtByKey("ServerType_MarketServerFutures", null);
                            break;
                        default:
                            this.Name = this.ServerType.ToString();
                            break;
                    }
                    this.Status = GlobalFunctions.getTxtByKey("Common_label_ConnectStatus_Disconnected_1", null);
                    this.StatusImage = "X";
                    // The client is stored so the timer can read its reconnectFlag on every tick.
                    this.Client = ServerManager.GetServerManagerConfig(this.ServerType).Client;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            private string statusing;

            public ServerType ServerType
            {
                get;
                private set;
            }

            public string Name
            {
                get;
                private set;
            }

            public string Status
            {
                get;
                private set;
            }

            public string Statusing
            {
                get
                {
                    return this.statusing;
                }
                set
                {
                    // Setting an equal value raises nothing, so ticks that write the same text do
                    // not cause list-change events.
                    if (this.statusing != value)
                    {
                        this.statusing = value;
                        OnPropertyChanged("Statusing");
                    }
                }
            }

            public string StatusImage
            {
                get;
                private set;
            }

            public ClientConnectionBase Client
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Shared by the connect-changed handler, the timer and the grid binding; rows stay in the
        /// order their servers disconnected.
        /// </summary>
        private BindingList<ServerStatus> source = new BindingList<ServerStatus>();

        /// <summary>
        /// Cycles through "", ".", "..", "..." once per tick and is appended to the reconnecting
        /// text to animate it.
        /// </summary>
        private string desc = "";

        private FormWarningInfo()
        {
            try
            {
                this.InitializeComponent();
                // The designer size is converted for the system DPI before the window is first
                // shown.
                Size = Size.ConvertToSystemDpiSize();
                this.timer_ConnectServer = new System.Windows.Forms.Timer();
                // Ticks every 500 ms on the UI thread, since this is a Windows Forms timer.
                this.timer_ConnectServer.Interval = 500;
                this.timer_ConnectServer.Enabled = true;
                this.timer_ConnectServer.Tick += new EventHandler(this.timer_Tick_ConnectServer);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        ~FormWarningInfo()
        {
        }

        /// <summary>
        /// arg1 is the server whose state changed and arg2 is true when it is connected. When
        /// called off the UI thread, the call re-enters itself through Invoke so the list and the
        /// window are only changed on the UI thread.
        /// </summary>
        private void ServerManager_OnServerConnectChanged(ServerType arg1, bool arg2)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    base.Invoke(new Action(() =>
                    {
                        this.ServerManager_OnServerConnectChanged(arg1, arg2);
                    }));
                }
                else
                {
                    // Servers whose config does not ask for display are ignored, both on connect
                    // and on disconnect.
                    if (!ServerManager.GetServerManagerConfig(arg1).IsNeedDisplay)
                    {
                        return;
                    }
                    lock (this.source)
                    {
                        ServerStatus serverStatus = this.source.FirstOrDefault((ServerStatus x) => x.ServerType == arg1);
                        if (arg2)
                        {
                            // A reconnect removes that server's row; once the list is empty the
                            // next timer tick hides the window.
                            this.source.Remove(serverStatus);
                        }
                        else
                        {
                            // Restarted on every disconnect because hiding the window stops the
                            // timer.
                            this.timer_ConnectServer.Start();
                            // At most one row per server type: a repeated disconnect for a listed
                            // server adds nothing and does not show the window again.
                            if (serverStatus == null)
                            {
                                this.source.Add(new ServerStatus(arg1));
                                // IsNeedWarning only decides whether the window pops up; the row
                                // is added either way.
                                if (ServerManager.GetServerManagerConfig(arg1).IsNeedWarning)
                                {
                                    base.Show();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs once, on the first Show made by Run.
        /// </summary>
        private void FormWarningInfo_Load(object sender, EventArgs e)
        {
            try
            {
                this.initDataGridView();
                this.dataGrid_tradeServer.DataSource = this.source;
                base.StartPosition = FormStartPosition.Manual;
                base.ShowInTaskbar = false;
                // Places the window near the bottom-right corner of the working area. For example,
                // a 1920×1040 working area and a 647×176 window give x = 1920 − 647 − 20 = 1253
                // and y = 1040 − 176 − 50 = 814.
                base.Location = new Point(SystemInformation.WorkingArea.Width - base.Width - 20, SystemInformation.WorkingArea.Height - base.Height - 50);
                this.RefreshStyle();
                // The subscription is made here, so connection changes are only received after Run
                // has shown the window once.
                ServerManager.OnServerConnectChanged += new Action<ServerType, bool>(this.ServerManager_OnServerConnectChanged);
                this.label1.Text = "tableLayoutPanel_warning_label1".ResourceValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void timer_Tick_ConnectServer(object sender, EventArgs e)
        {
            try
            {
                foreach (ServerStatus serverStatus in this.source)
                {
                    // Rows whose client is reconnecting get the animated text; all other rows get
                    // an empty status.
                    if (serverStatus.Client != null && serverStatus.Client.reconnectFlag)
                    {
                        serverStatus.Statusing = GlobalFunctions.getTxtByKey("FormWarningInfo_ServerStatus_reconnecting", null) + this.desc;
                    }
                    else
                    {
                        serverStatus.Statusing = "";
                    }
                }
                // The new length is (old length + 1) mod 4. For example, "..." has length 3, so (3
                // + 1) % 4 = 0 and the text goes back to "".
                this.desc = "".PadLeft((this.desc.Length + 1) % 4, '.');
                if (this.source.Count == 0)
                {
                    // Hiding raises VisibleChanged, which stops the timer until the next
                    // disconnect.
                    base.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void setFormColor()
        {
        }

        private void FormWarningInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Once HideOnClosing is cleared, the close goes ahead normally.
                if (!HideOnClosing) return;
                base.Visible = false;
                // Cancelling the close keeps the shared instance alive so it can be shown again.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormWarningInfo_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Every hide stops the timer and shows and raises the owner, so the owner must be
                // set before the first hide (Run does this).
                if (!base.Visible)
                {
                    this.timer_ConnectServer.Stop();
                    base.Owner.Show();
                    base.Owner.BringToFront();
                }
                else if (this.source.Count == 0)
                {
                    base.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridView()
        {
            try
            {
                // Fill mode applies only to columns left on automatic sizing; three columns get
                // fixed widths below, so the status text column takes the remaining width.
                this.dataGrid_tradeServer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.dataGrid_tradeServer.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGrid_tradeServer_CellFormatting);
                this.dataGrid_tradeServer.CellMouseClick += new DataGridViewCellMouseEventHandler(this.DataGrid_tradeServer_CellMouseClick);
                this.dataGrid_tradeServer.NoSelColor = true;

                this.dataGrid_tradeServer.BorderStyle = BorderStyle.None;
                this.dataGrid_tradeServer.ReadOnly = true;
                this.dataGrid_tradeServer.AllowDrop = true;
                // Only the designer columns appear; they are bound through DataPropertyName to
                // ServerStatus.
                this.dataGrid_tradeServer.AutoGenerateColumns = false;
                this.dataGrid_tradeServer.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_tradeServer.VirtualMode = true;

                this.dataGrid_tradeServer.ColumnHeadersVisible = false;

                this.dataGrid_tradeServer.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.dataGrid_tradeServer.MultiSelect = false;
                this.dataGrid_tradeServer.RowHeadersVisible = false;
                this.dataGrid_tradeServer.AllowUserToAddRows = false;
                this.dataGrid_tradeServer.AllowUserToDeleteRows = false;
                this.dataGrid_tradeServer.AllowUserToResizeRows = false;
                this.dataGrid_tradeServer.setStyle(GlobalValues.DrabetorGe, true);

                colServerType.Width = 200.ToDpiSize();
                colServerType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; 
                
                colServerStatus.Width = 125.ToDpiSize();
                colServerStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                colServerType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                colServerStatus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Every row's link shows the same localized switch-server text rather than a bound
                // value.
                colChangeServer.UseColumnTextForLinkValue = true;
                colChangeServer.Text = GlobalFunctions.getTxtByKey("FormWarningInfo_switchServer", null);
                colChangeServer.Width = 125.ToDpiSize();
                colChangeServer.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only a click in the link column of a data row raises Open_Server_Connect, for the server
        /// in the selected row; header clicks have RowIndex −1 and are skipped.
        /// </summary>
        private void DataGrid_tradeServer_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("FormWarningInfo窗体双击列表操作");
                if (e.RowIndex != -1)
                {
                    if (this.dataGrid_tradeServer.SelectedRows.Count != 0)
                    {
                        ServerStatus serverStatus = this.dataGrid_tradeServer.SelectedRows[0].DataBoundItem as ServerStatus;
                        if (this.dataGrid_tradeServer.Columns[e.ColumnIndex] == this.colChangeServer)
                        {
                            ZDBaseForm.TriggerEvent(this, InfoType.Open_Server_Connect, serverStatus.ServerType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGrid_tradeServer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView doubleBufferDataGridView = sender as DoubleBufferDataGridView;
                // Rejects events for rows outside the grid, including header rows with negative
                // indexes.
                if (doubleBufferDataGridView != null && e != null && e.RowIndex < doubleBufferDataGridView.Rows.Count && e.RowIndex >= 0)
                {
                    int columnIndex = e.ColumnIndex;
                    DataGridViewRow dataGridViewRow = doubleBufferDataGridView.Rows[e.RowIndex];
                    DataGridViewColumn dataGridViewColumn = doubleBufferDataGridView.Columns[columnIndex];
                    if (dataGridViewRow != null && dataGridViewColumn != null)
                    {
                        if (dataGridViewColumn == this.colServerStatus)
                        {
                            // The disconnected status is always drawn in the configured red.
                            e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.RedColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else if (dataGridViewColumn == this.colChangeServer)
                        {
                            // The normal link colour, the visited link colour and the cell colour
                            // are all set to the same blue, so clicked links look unchanged.
                            this.colChangeServer.VisitedLinkColor = (this.colChangeServer.LinkColor = e.CellStyle.ForeColor = Color.CornflowerBlue);
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = this.label1.ForeColor;
                            // Setting the selection colour to match the normal colour keeps the
                            // selected row looking the same as the other rows.
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reapplies the grid style, then copies the form's back colour to the grid background, the
        /// row background and the selection background, so the grid blends into the window and
        /// selection has no visible effect.
        /// </summary>
        public override void RefreshStyle()
        {
            try
            {
                base.RefreshStyle();
                this.dataGrid_tradeServer.setStyle(GlobalValues.DrabetorGe,true);
                this.dataGrid_tradeServer.BackgroundColor = this.BackColor;
                this.dataGrid_tradeServer.RowsDefaultCellStyle.BackColor = this.BackColor;
                this.dataGrid_tradeServer.RowsDefaultCellStyle.SelectionBackColor = this.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The owner is set first because the hide below raises VisibleChanged, which calls
        /// Owner.Show. Show creates the handle and runs Load, and the window is then hidden
        /// straight away.
        /// </summary>
        public static void Run(System.Windows.Forms.Form owner)
        {
            try
            {
                FormWarningInfo.Instance.Owner = owner;
                FormWarningInfo.Instance.Show();
                FormWarningInfo.Instance.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: a warning icon and message bar across the top, a blank left margin
        /// panel, and the grid filling the rest. The first three columns are bound to Name, Status
        /// and Statusing, and the link column is unbound.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseLib.TelnoRio.Communication.FormWarningInfo));
            this.dataGrid_tradeServer = new BaseLib.DoubleBufferDataGridView();
            this.colServerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServerStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatusing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeServer = new System.Windows.Forms.DataGridViewLinkColumn();
            this.panel_FormWarningInfo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).BeginInit();
            this.panel_FormWarningInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid_tradeServer
            // 
            this.dataGrid_tradeServer.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_tradeServer.brush_font_data = System.Drawing.Color.Empty;
            this.dataGrid_tradeServer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_tradeServer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colServerType,
            this.colServerStatus,
            this.colStatusing,
            this.colChangeServer});
            this.dataGrid_tradeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_tradeServer.Font = new System.Drawing.Font("新宋体", 9F);
            this.dataGrid_tradeServer.Location = new System.Drawing.Point(45, 34);
            this.dataGrid_tradeServer.Name = "dataGrid_tradeServer";
            this.dataGrid_tradeServer.RowTemplate.Height = 23;
            this.dataGrid_tradeServer.Size = new System.Drawing.Size(602, 142);
            this.dataGrid_tradeServer.TabIndex = 1;
            // 
            // colServerType
            // 
            this.colServerType.DataPropertyName = "Name";
            this.colServerType.HeaderText = "colServerType";
            this.colServerType.Name = "colServerType";
            // 
            // colServerStatus
            // 
            this.colServerStatus.DataPropertyName = "Status";
            this.colServerStatus.HeaderText = "colServerStatus";
            this.colServerStatus.Name = "colServerStatus";
            // 
            // colStatusing
            // 
            this.colStatusing.DataPropertyName = "Statusing";
            this.colStatusing.HeaderText = "colStatusing";
            this.colStatusing.Name = "colStatusing";
            // 
            // colChangeServer
            // 
            this.colChangeServer.HeaderText = "colChangeServer";
            this.colChangeServer.Name = "colChangeServer";
            // 
            // panel_FormWarningInfo
            // 
            this.panel_FormWarningInfo.Controls.Add(this.label1);
            this.panel_FormWarningInfo.Controls.Add(this.label2);
            this.panel_FormWarningInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_FormWarningInfo.Location = new System.Drawing.Point(0, 0);
            this.panel_FormWarningInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_FormWarningInfo.Name = "panel_FormWarningInfo";
            this.panel_FormWarningInfo.Size = new System.Drawing.Size(647, 34);
            this.panel_FormWarningInfo.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(45, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 34);
            this.label1.TabIndex = 18;
            this.label1.Text = " 服务器发生中断";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 34);
            this.label2.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(45, 142);
            this.panel1.TabIndex = 15;
            // 
            // FormWarningInfo
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 176);
            this.Controls.Add(this.dataGrid_tradeServer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_FormWarningInfo);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWarningInfo";
            this.ShowIcon = false;
            this.Text = "警告";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWarningInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormWarningInfo_Load);
            this.VisibleChanged += new System.EventHandler(this.FormWarningInfo_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_tradeServer)).EndInit();
            this.panel_FormWarningInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
