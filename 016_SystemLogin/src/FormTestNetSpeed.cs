/*
 * The dialog shows the trade, stock-quote and futures-quote servers in three tabs; each grid row
 * holds its ServerInfo in Tag. A BackgroundWorker runs when the form is shown and on each press of
 * the test button. It tests every server of the three lists in turn and writes speed and delay
 * into those same ServerInfo objects, and its completion handler refills the rows from them. OK
 * compares each grid's current row with the stored "IP:Port" text, stores the new addresses and
 * collects the changed ones with their message codes. It then tells the owner and, after login
 * only, raises one connection event per change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace SystemLogin
{
    /// <summary>
    /// 服务器测速：交易（前置）、股票行情、期货行情服务器各一张表，显示 TestNetSpeed 测得的速度和延时。
    /// 确定把各表选中的服务器设为当前服务器（GlobalValues.currFrontServer / currMarketServer /
    /// currMarketServerFutures，"IP:Port"），通知所属的登录画面（TestNetSpeed_ServerChange），
    /// 已登录时再请主窗体连接换过的服务器（1264 前置，1262 股票行情，1263 期货行情）。
    /// </summary>
    public class FormTestNetSpeed : ParentFrom
    {
        private TabControl tabControl_server;
        private DataGridView grid_front;
        private DataGridView grid_market;
        private DataGridView grid_futures;
        private Button button_test;
        private Button button_ok;
        private Button button_cancel;
        /// <summary>
        /// The worker that is running or last ran; kept so that a click while it is busy can be
        /// dropped.
        /// </summary>
        private BackgroundWorker testWorker;

        public FormTestNetSpeed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tabs are added in the order trade, stock, futures. The button panel flows right to
        /// left, so with cancel added first the buttons read test, OK, cancel from left to right.
        /// Showing the form starts a test at once, and Enter and Escape act as OK and cancel.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl_server = new TabControl { Dock = DockStyle.Fill };
            grid_front = AddServerTab("交易服务器", GlobalValues.frontServerList, GlobalValues.currFrontServer);
            grid_market = AddServerTab("股票行情服务器", GlobalValues.marketServerList, GlobalValues.currMarketServer);
            grid_futures = AddServerTab("期货行情服务器", GlobalValues.marketServerFuturesList, GlobalValues.currMarketServerFutures);

            button_test = new Button { Name = "button_test", Text = "测速", Width = 80 };
            button_ok = new Button { Name = "button_ok", Text = "确定", Width = 80 };
            button_cancel = new Button { Name = "button_cancel", Text = "取消", Width = 80 };
            button_test.Click += button_test_Click;
            button_ok.Click += button_ok_Click;
            button_cancel.Click += (s, e) => Close();
            FlowLayoutPanel panel_button = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panel_button.Controls.AddRange(new Control[] { button_cancel, button_ok, button_test });

            this.Controls.Add(tabControl_server);
            this.Controls.Add(panel_button);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 300);
            this.Name = "FormTestNetSpeed";
            this.Text = "服务器测速";
            this.AcceptButton = button_ok;
            this.CancelButton = button_cancel;
            this.Shown += (s, e) => button_test_Click(null, null);
        }

        /// <summary>
        /// 一张服务器表：名称、地址、端口、速度、延时，选中当前服务器那一行
        /// </summary>
        private DataGridView AddServerTab(string title, List<ServerInfo> serverList, string currServer)
        {
            // Full-row single selection keeps CurrentRow as the one chosen server of each tab,
            // which is what SelectedServer reads.
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("IP", "IP");
            grid.Columns.Add("Port", "端口");
            grid.Columns.Add("netSpeed", "速度");
            grid.Columns.Add("netPingValue", "延时");
            grid.Tag = serverList;
            foreach (ServerInfo info in serverList)
            {
                // One empty row per server, tagged with its ServerInfo; FillRows and SelectServer
                // find the server through that tag, so the rows keep the order of the list.
                grid.Rows[grid.Rows.Add()].Tag = info;
            }
            FillRows(grid);
            // A double-click on a data row (RowIndex 0 or more, which leaves out the header) acts
            // as OK and takes the current row of all three tabs.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) button_ok_Click(null, null); };

            TabPage page = new TabPage(title);
            page.Controls.Add(grid);
            tabControl_server.TabPages.Add(page);
            // The current server's row is selected once the grid's handle exists. If no row
            // matches, SelectServer leaves the selection as it is.
            grid.HandleCreated += (s, e) => SelectServer(grid, currServer);
            return grid;
        }

        /// <summary>
        /// Writes the five cells of each row, in column order, from its ServerInfo. It runs once at
        /// setup and again after every test to show what the worker wrote.
        /// </summary>
        private static void FillRows(DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                ServerInfo info = row.Tag as ServerInfo;
                row.SetValues(info.getServerName(), info.IP, info.Port, info.netSpeed, info.netPingValue);
            }
        }

        /// <summary>
        /// Matches on IP and Port joined by a colon, the same text form as GlobalValues' current
        /// servers; the first match becomes the current cell.
        /// </summary>
        private static void SelectServer(DataGridView grid, string server)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                ServerInfo info = row.Tag as ServerInfo;
                if (info.IP + ":" + info.Port == server)
                {
                    grid.CurrentCell = row.Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// 选中行的服务器，没有选中行时为 null
        /// </summary>
        private static ServerInfo SelectedServer(DataGridView grid)
        {
            return grid.CurrentRow == null ? null : grid.CurrentRow.Tag as ServerInfo;
        }

        /// <summary>
        /// 在工作线程里逐个测速，结束后刷新三张表
        /// </summary>
        private void button_test_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click during a test is ignored, so the three lists are never tested by
                // two workers at the same time.
                if (testWorker != null && testWorker.IsBusy)
                {
                    return;
                }
                GlobalFunctions.logOperation("服务器测速操作");
                button_test.Enabled = false;
                // The three lists are joined so that the worker tests them one after another. The
                // ServerInfo objects are the ones the grid rows are tagged with, so FillRows shows
                // the new values.
                List<ServerInfo> servers = new List<ServerInfo>();
                servers.AddRange(GlobalValues.frontServerList);
                servers.AddRange(GlobalValues.marketServerList);
                servers.AddRange(GlobalValues.marketServerFuturesList);
                testWorker = new BackgroundWorker();
                testWorker.DoWork += (s, args) =>
                {
                    foreach (ServerInfo item in servers)
                    {
                        // Test returns strings: the first is the speed and the second the delay.
                        var ret = TestNetSpeed.Test(item.IP);
                        item.netSpeedReal = GlobalFunctions.PaseDecimal(ret[0]);
                        // The parsed speed is kept in netSpeedReal, and netSpeed holds the text
                        // that getNetSpeed makes from it for the grid.
                        item.netSpeed = GlobalFunctions.getNetSpeed(item.netSpeedReal);
                        // An empty delay is shown as the text of key Common_ServerNetStatus_5.
                        item.netPingValue = ret[1] == "" ? GlobalFunctions.getTxtByKey("Common_ServerNetStatus_5") : ret[1];
                    }
                };
                testWorker.RunWorkerCompleted += (s, args) =>
                {
                    // If the dialog closed before the test ended, its grids are disposed, so
                    // nothing is refilled.
                    if (IsDisposed)
                    {
                        return;
                    }
                    FillRows(grid_front);
                    FillRows(grid_market);
                    FillRows(grid_futures);
                    button_test.Enabled = true;
                };
                // Started from the UI thread, so RunWorkerCompleted runs on that thread and may
                // touch the grids and the button.
                testWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("服务器测速画面切换服务器操作");
                // Holds (message code, server) pairs only for tabs whose selection differs from
                // the current server.
                List<KeyValuePair<int, ServerInfo>> changed = new List<KeyValuePair<int, ServerInfo>>();
                // Each current server is assigned in any case; ChangeServer hands back the old
                // text when nothing changed.
                GlobalValues.currFrontServer = ChangeServer(grid_front, GlobalValues.currFrontServer, InfoType.FormConnertTradeServer, changed);
                GlobalValues.currMarketServer = ChangeServer(grid_market, GlobalValues.currMarketServer, InfoType.FormConnectMarketServer, changed);
                GlobalValues.currMarketServerFutures = ChangeServer(grid_futures, GlobalValues.currMarketServerFutures, InfoType.FormConnertFuturesServer, changed);

                FormInterface owner = this.Owner as FormInterface;
                if (owner != null)
                {
                    // The owner is told even when no server changed.
                    owner.SendInfoToFrom(new InfoData { InfoType = InfoType.TestNetSpeed_ServerChange });
                }
                // 登录后才由主窗体连接新的服务器；登录前由登录画面带着选中的服务器登录
                if (GlobalValues.hasLogin)
                {
                    foreach (var item in changed)
                    {
                        // One event per changed server, in the order trade, stock, futures.
                        DummyDoc.TriggerEvent(this, item.Key, item.Value);
                    }
                }
                // Reached only when nothing above threw; after an exception the dialog stays open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Example: current "host:8000" and a selected row with host and port 8001 adds (infoType,
        /// that ServerInfo) to changed and returns "host:8001". No selection, or the same address,
        /// adds nothing and returns currServer.
        /// </summary>
        private static string ChangeServer(DataGridView grid, string currServer, int infoType, List<KeyValuePair<int, ServerInfo>> changed)
        {
            ServerInfo info = SelectedServer(grid);
            if (info == null || info.IP + ":" + info.Port == currServer)
            {
                return currServer;
            }
            changed.Add(new KeyValuePair<int, ServerInfo>(infoType, info));
            return info.IP + ":" + info.Port;
        }
    }
}
