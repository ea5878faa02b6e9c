/*
 * Keeps one shared log window with two bound lists. They are filled at construction from
 * TradeUIController's queries and then appended to by its log events, so rows arrive even while
 * the window is hidden. Operations go in the upper grid and member inserts in the lower one. The
 * operation grid's group column is turned into a name as it is drawn. ClearData empties both
 * lists, and nothing queries them again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseLib;
using GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// Group-trading logs, opened floating by Form_Tractor's log button: the leader's operations and
    /// the orders inserted for the members, newest last, added as GroupTradeLib reports them. Closing
    /// only hides the window, like Form_AllMembers.
    /// </summary>
    public class Form_Logs : DummyDoc
    {
        /// <summary>
        /// Built once, when the type is initialized, so the queries and subscriptions run a single
        /// time for the process.
        /// </summary>
        private static readonly Form_Logs form = new Form_Logs();
        public static Form_Logs Instance
        {
            get { return form; }
        }

        private readonly BindingList<OperationLogShow> operationLogs = new BindingList<OperationLogShow>();
        private readonly BindingList<MemberInsertLogShow> memberInsertLogs = new BindingList<MemberInsertLogShow>();
        private readonly DoubleBufferDataGridView gridViewOperations = new DoubleBufferDataGridView();
        private readonly DoubleBufferDataGridView gridViewMemberInserts = new DoubleBufferDataGridView();

        private Form_Logs()
        {
            Text = GlobalFunctions.getTxtByKey("Form_Logs_Title");
            Width = 640;
            Height = 420;
            SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            // Each string is both the bound property and the header text, and columns keep this
            // order, so GroupID is column 2 of the operation grid.
            InitGrid(gridViewOperations, operationLogs, new[] { "Time", "OperatorName", "GroupID", "Instrument", "TradeDirection", "Volume" });
            InitGrid(gridViewMemberInserts, memberInsertLogs, new[] { "Time", "AccountName", "Instrument", "TradeDirection", "Volume" });
            split.Panel1.Controls.Add(gridViewOperations);
            split.Panel2.Controls.Add(gridViewMemberInserts);
            Controls.Add(split);

            TradeUIController.QueryOperationLogs().ForEach(l => operationLogs.Add(l));
            TradeUIController.QueryMemberInsertLogs().ForEach(l => memberInsertLogs.Add(l));
            TradeUIController.OnOperationLogAdded += log => RunOnUI(() => operationLogs.Add(log));
            TradeUIController.OnMemberInsertLogAdded += log => RunOnUI(() => memberInsertLogs.Add(log));
            gridViewOperations.CellFormatting += gridViewOperations_CellFormatting;
        }

        private static void InitGrid(DoubleBufferDataGridView grid, object dataSource, string[] properties)
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string p in properties)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = p, HeaderText = p });
            }
            grid.DataSource = dataSource;
        }

        /// <summary>
        /// Only column 2, GroupID, is translated. A null or empty ID is shown as it is.
        /// </summary>
        private void gridViewOperations_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The operation log holds the group's ID; the group's name is shown.
            if (e.ColumnIndex == 2 && e.Value != null && e.Value.ToString() != "")
            {
                e.Value = GroupUIController.GetGroupName(e.Value.ToString());
            }
        }

        private void RunOnUI(Action action)
        {
            // With no handle there is nothing to invoke on, so the list is changed on the calling
            // thread. Logs reported before the window is first shown are still collected.
            if (!IsHandleCreated)
            {
                action();
                return;
            }
            BeginInvoke(new MethodInvoker(action));
        }

        public void ClearData()
        {
            operationLogs.Clear();
            memberInsertLogs.Clear();
        }

        public void SetDisplayStyle()
        {
            gridViewOperations.setStyle(GlobalValues.DrabetorGe, true);
            gridViewMemberInserts.setStyle(GlobalValues.DrabetorGe, true);
            BackColor = GlobalValues.MainBackColor;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling the close and hiding keeps the single instance and its lists alive for
            // the next Show.
            e.Cancel = true;
            Hide();
            base.OnClosing(e);
        }
    }
}
