/*
 * Shows the login accounts in a read-only grid with a connection mark, a real or simulated trading
 * label and a reconnect link for accounts that are not logged in. The constructor builds the grid,
 * registers the control in ZDBaseUserControl.InstanceList and then runs OnLoad. OnLoad loads the
 * column layout from a config file, styles the grid and subscribes one refresh handler to both the
 * login-success and login-exit events of AccountManager. That handler rebuilds the row list and
 * assigns it on the UI thread. CellFormatting turns each bound LoginAccountView into display text,
 * and a click on the reconnect link raises OnReconnect with the account's user type.
 */
using BaseLib.Account;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    /// <summary>
    /// ZDAccountControl
    /// </summary>
    public class ZDAccountControl : ZDBaseUserControl
    {
        #region Properties & Fields

        private IContainer components;

        private BaseLib.TelnoRio.Controls.ZDGridBase gcMain;

        /// <summary>
        /// Link column holding the reconnect text; the formatting and click handlers find it by
        /// reference, while every other column is matched by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn col_operation;

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// ZDAccountControl
        /// </summary>
        public ZDAccountControl()
        {
            // Must run first, because OnLoad reads gcMain and col_operation.
            this.InitializeComponent();

            ZDBaseUserControl.InstanceList.Add(this);

            this.OnLoad();
        }

        #endregion

        #region Custom events

        /// <summary>
        /// OnReconnect
        /// </summary>
        public event EventHandler<ZDOperationEventArgs> OnReconnect;

        #endregion

        #region Event handling

        /// <summary>
        /// OnLoad
        /// </summary>
        private void OnLoad()
        {
            try
            {
                //设置背景
                this.BackColor = Color.White;

                // The column layout comes from the config directory; if it gives no Status or
                // Remark column, the lookups below throw and the catch skips the rest of the
                // setup, including the login subscriptions.
                string currentUserGridColumnsConfigPath = GlobalValues.SelfConfigPath + "\\columns_account_view_thumbnail.cfg";

                gcMain.InitColumns(currentUserGridColumnsConfigPath, false);

                gcMain.Columns["Status"].DefaultCellStyle.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                //操作
                gcMain.Columns.Add(this.col_operation);
                // Re-adding the column after InitColumns and giving it the last display index
                // keeps the reconnect link at the right edge whatever order the config file sets.
                this.col_operation.DisplayIndex = gcMain.Columns.Count - 1;
                this.col_operation.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.col_operation.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.col_operation.HeaderText = ZDExtensionMethods.ResourceValue("Common_ColumnHeaderText_Operation");
                gcMain.Columns["Remark"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // Taking the current width as the minimum before switching to AllCells stops
                // auto-sizing from shrinking the column when the link text is short or empty.
                this.col_operation.MinimumWidth = this.col_operation.Width;
                this.col_operation.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                gcMain.BorderStyle = BorderStyle.None;
                gcMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
                gcMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

                gcMain.ReadOnly = true;
                gcMain.AllowDrop = false;
                gcMain.AutoGenerateColumns = false;
                gcMain.VirtualMode = true;

                gcMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                gcMain.BackgroundColor = this.BackColor;
                gcMain.NoSelColor = true;

                gcMain.AllowUserToAddRows = false;
                gcMain.AllowUserToDeleteRows = false;
                gcMain.AllowUserToResizeRows = false;

                gcMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gcMain.MultiSelect = false;
                gcMain.RowHeadersVisible = false;

                gcMain.AllowUserToResizeColumns = false;
                gcMain.AllowUserToOrderColumns = true;

                gcMain.ShowCellErrors = false;
                gcMain.ShowCellToolTips = false;
                gcMain.ShowEditingIcon = false;
                gcMain.ShowRowErrors = false;

                gcMain.EnableHeadersVisualStyles = false;

                // The header height follows the DPI-scaled row height; because the last size mode
                // set below is DisableResizing, the headers keep that fixed height.
                gcMain.RowTemplate.Height = 25.ToDpiSize();
                gcMain.ColumnHeadersHeight = gcMain.RowTemplate.Height;

                gcMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

                //行头与表背景色保持一致
                gcMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // Grid lines, selection colors and header background all take the grid background,
                // so the lines blend in and a selected row looks like an unselected one.
                gcMain.GridColor = gcMain.BackgroundColor;
                gcMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

                gcMain.DefaultCellStyle.SelectionBackColor = gcMain.BackgroundColor;
                gcMain.DefaultCellStyle.SelectionForeColor = gcMain.ForeColor;

                gcMain.ColumnHeadersDefaultCellStyle.BackColor = gcMain.BackgroundColor;

                this.Dock = DockStyle.Fill;

                // The same handler answers both login and exit, so the list is rebuilt on either
                // change.
                AccountManager.OnLoginSuccess += TELNORIO_OnLoginSuccess;
                AccountManager.OnLoginExit += TELNORIO_OnLoginSuccess;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// TELNORIO_OnLoginSuccess
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TELNORIO_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                List<LoginAccountView> dataSource;

                // When logged in, the TELNORIO account comes first, then its children ordered by
                // ZDUserType. Otherwise the list holds the login accounts whose type is in
                // ZDUserType.TELNORIO.
                if (AccountManager.TELNORIO.IsLoggedIn)
                {
                    // OrderBy sorts ascending on ZDUserType; the Insert at index 0 then puts the
                    // TELNORIO account above all its children.
                    dataSource = AccountManager.TELNORIOChildrenList.OrderBy(x => x.ZDUserType).Select(x => x.LoginAccountView).ToList();
                    dataSource.Insert(0, AccountManager.TELNORIO.LoginAccountView);
                }
                else
                {
                    dataSource = AccountManager.GetLoginAccountList().Where(x => ZDUserType.TELNORIO.Contains(x.ZDUserType))
                                                                     .OrderBy(x => x.ZDUserType)
                                                                     .Select(x => x.LoginAccountView)
                                                                     .ToList();
                }

                // The list is built on whatever thread raised the event, and only the DataSource
                // assignment is marshalled; Invoke blocks until the UI thread has applied it.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        gcMain.DataSource = dataSource;
                    }));
                }
                else
                {
                    gcMain.DataSource = dataSource;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //仿照账户管理窗体
        private void gcMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Rows not bound to a LoginAccountView keep their default text.
                LoginAccountView account = gcMain.Rows[e.RowIndex].DataBoundItem as LoginAccountView;

                if (account == null)
                {
                    return;
                }

                // The Status and operation columns mirror each other: a logged-in account gets a
                // check mark and no link text, and a logged-out one gets no mark and the reconnect
                // text, which the click handler relies on.
                if (gcMain.Columns[e.ColumnIndex].Name.Equals("Status"))
                {
                    //连接状态
                    if (account.Info.IsLoggedIn)
                    {
                        e.Value = "√";
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
                else if (gcMain.Columns[e.ColumnIndex] == col_operation)
                {
                    //操作——重新连接/重新登录
                    if (account.Info.IsLoggedIn)
                    {
                        e.Value = null;
                    }
                    else
                    {
                        e.Value = ZDExtensionMethods.ResourceValue("FormLoginSystem_Msg_Reconnection");
                    }
                }

                //是否模拟交易服务器
                if (gcMain.Columns[e.ColumnIndex].Name.Equals("IsSimulation"))
                {
                    //1实盘，2模拟交易,
                    if (account.IsSimulation)
                    {
                        // A separate if rather than else-if, so it is tested for every column;
                        // IsSimulation true maps to the resource ending in _2 and false to the one
                        // ending in _1.
                        e.Value = ZDExtensionMethods.ResourceValue("Common_VersionType_RealSimulation_2");
                    }
                    else
                    {
                        //正式交易，展示"实盘"字样，不展示"正式交易"字样同事商量定
                        e.Value = ZDExtensionMethods.ResourceValue("Common_VersionType_RealSimulation_1");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Logged before any filtering, so every cell click is recorded, header clicks
                // included.
                GlobalFunctions.logOperation("ZDAccountControl-gcMain_CellMouseClick");

                // A negative row index means the header row was clicked.
                if (e.RowIndex < 0) return;

                LoginAccountView account = gcMain.Rows[e.RowIndex].DataBoundItem as LoginAccountView;

                // A row that is not a LoginAccountView leaves account null, and the exception is
                // caught and logged below; logged-in accounts show no link, so clicks on them are
                // ignored.
                if (account.Info.IsLoggedIn) return;

                if (gcMain.Columns[e.ColumnIndex] != col_operation) return;

                // Reached only for the reconnect cell of a logged-out account; with no subscriber,
                // nothing happens.
                this.OnReconnect?.Invoke(this, new ZDOperationEventArgs(account.Info.ZDUserType));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            base.RefreshStyle(colorConfig);
            // Set after the base call so the theme's header color replaces the background color
            // that OnLoad gave the headers.
            gcMain.ColumnHeadersDefaultCellStyle.BackColor = colorConfig.TradeDefaultBackColor;
        }

        private void ZDAccountControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel solid border on all four sides of the clip rectangle; the
                // one-pixel Padding set in InitializeComponent keeps the docked grid off that
                // strip.
                Color tradeBorderkColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                                        tradeBorderkColor, 1, ButtonBorderStyle.Solid,
                                        tradeBorderkColor, 1, ButtonBorderStyle.Solid,
                                        tradeBorderkColor, 1, ButtonBorderStyle.Solid,
                                        tradeBorderkColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Runs before OnLoad, which then replaces several values set here, such as
        /// RowTemplate.Height, the operation header text and the column header size mode.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.gcMain = new BaseLib.TelnoRio.Controls.ZDGridBase();
            this.col_operation = new System.Windows.Forms.DataGridViewLinkColumn();

            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.AddScrollRowCount = true;
            this.gcMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gcMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_operation});
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Font = new System.Drawing.Font("新宋体", 9F);
            this.gcMain.Location = new System.Drawing.Point(1, 1);
            this.gcMain.Name = "gcMain";
            this.gcMain.RowTemplate.Height = 23;
            this.gcMain.Size = new System.Drawing.Size(391, 164);
            this.gcMain.TabIndex = 9;
            this.gcMain.UseCustomerStyle = true;
            this.gcMain.CellFormatting += gcMain_CellFormatting;
            this.gcMain.CellMouseClick += gcMain_CellMouseClick;

            //
            //操作 link
            //
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_operation.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_operation.HeaderText = "操作";
            this.col_operation.Name = "col_operation";

            // 
            // ZDAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcMain);
            this.Name = "ZDAccountControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(393, 166);

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ZDAccountControl_Paint);

            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
