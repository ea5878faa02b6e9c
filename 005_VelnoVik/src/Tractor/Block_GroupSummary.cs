/*
 * Shows one group's strategy line and member grid, filled by Bind from GroupUIController whenever
 * SetGroupID picks a group. Add, Remove and quota edits never change the list themselves: they
 * call GroupUIController, and the grid is rebuilt only when one of the controller's events names
 * this group, through RunOnUI. SetCouldEdit turns all three editing paths on or off together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// A group's strategy and its members with their quota. Form_Tractor shows one per tab; Style holds
    /// the strategy types of that tab ("1,4" or "2,3"). Add opens Form_AllMembers for this summary and
    /// unites the member picked there into the group; Remove exiles the selected member; a quota typed
    /// in the grid is stored for the member.
    /// </summary>
    public class Block_GroupSummary : UserControlBase
    {
        /// <summary>
        /// The grid's data source, so emptying and refilling it is what changes the rows. Bind
        /// always clears it first, so rebinding never duplicates members.
        /// </summary>
        private readonly BindingList<MemberShow> members = new BindingList<MemberShow>();
        private readonly Label labStrategy = new Label();
        private readonly DoubleBufferDataGridView gridViewMembers = new DoubleBufferDataGridView();
        private readonly Button btnAdd = new Button();
        private readonly Button btnRemove = new Button();
        /// <summary>
        /// The group shown. When it is null or empty, every handler returns early and
        /// RefreshIfGroup never matches.
        /// </summary>
        private string groupID;

        public string Style { get; set; }

        public Block_GroupSummary() : this(string.Empty) { }

        public Block_GroupSummary(string style)
        {
            Style = style;
            labStrategy.Dock = DockStyle.Top;
            labStrategy.Height = 22;
            labStrategy.TextAlign = ContentAlignment.MiddleLeft;
            // RightToLeft flow puts the first control added at the right, so Remove, added before
            // Add, ends up rightmost.
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 30, FlowDirection = FlowDirection.RightToLeft };
            btnAdd.Text = GlobalFunctions.getTxtByKey("Common_Add");
            btnRemove.Text = GlobalFunctions.getTxtByKey("Common_Delete");
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            buttons.Controls.Add(btnRemove);
            buttons.Controls.Add(btnAdd);

            gridViewMembers.Dock = DockStyle.Fill;
            gridViewMembers.AutoGenerateColumns = false;
            gridViewMembers.AllowUserToAddRows = false;
            gridViewMembers.AllowUserToDeleteRows = false;
            gridViewMembers.RowHeadersVisible = false;
            gridViewMembers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridViewMembers.MultiSelect = false;
            // AutoGenerateColumns is off, so columns bind by property name. Only StrategyQuota,
            // column index 2, is editable, and SetCouldEdit relies on that index.
            gridViewMembers.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "MemberID", HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Acccount"), ReadOnly = true });
            gridViewMembers.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "MemberName", HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_CustomerName"), ReadOnly = true });
            gridViewMembers.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "StrategyQuota", HeaderText = "策略值" });
            gridViewMembers.Columns.Add(new DataGridViewCheckBoxColumn() { DataPropertyName = "IsLogin", HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Status"), ReadOnly = true });
            gridViewMembers.DataSource = members;
            gridViewMembers.CellEndEdit += gridViewMembers_CellEndEdit;

            // The Fill grid is added first so that the Bottom buttons and the Top label, added
            // later, claim their edges and the grid takes the space that remains.
            Controls.Add(gridViewMembers);
            Controls.Add(buttons);
            Controls.Add(labStrategy);

            // Every handler goes through RunOnUI, so Bind runs on the control's thread whatever
            // thread raised the event. The login-status event carries no group, so any login
            // change rebinds the current group.
            GroupUIController.OnMemberUnited += (m, g) => RefreshIfGroup(g);
            GroupUIController.OnMemberExiled += (m, g) => RefreshIfGroup(g);
            GroupUIController.OnStrategyUpdated += (g, s) => RefreshIfGroup(g);
            GroupUIController.OnGroupRemoved += g => { if (g == groupID) RunOnUI(ClearData); };
            TradeUIController.OnLoginStatusChanged += (m, ok, msg) => RefreshIfGroup(groupID);
        }

        public void SetGroupID(string groupID)
        {
            this.groupID = groupID;
            Bind();
        }

        public void ClearData()
        {
            groupID = null;
            members.Clear();
            labStrategy.Text = string.Empty;
            gridViewMembers.Refresh();
        }

        public void SetCouldEdit(bool couldEdit)
        {
            btnAdd.Enabled = couldEdit;
            btnRemove.Enabled = couldEdit;
            // Column 2 is StrategyQuota, and making it read-only is what blocks quota edits.
            gridViewMembers.Columns[2].ReadOnly = !couldEdit;
        }

        public override void SetDisplayStyle()
        {
            gridViewMembers.setStyle(GlobalValues.DrabetorGe, true);
            BackColor = GlobalValues.MainBackColor;
            labStrategy.ForeColor = GlobalValues.MainFontColor;
        }

        private void Bind()
        {
            members.Clear();
            // A group whose name lookup comes back empty is treated as gone: the label is blanked
            // and the grid left empty.
            if (string.IsNullOrEmpty(groupID) || string.IsNullOrEmpty(GroupUIController.GetGroupName(groupID)))
            {
                labStrategy.Text = string.Empty;
                return;
            }
            GroupShow group = GroupUIController.GetStrategySummary(groupID);
            // Name, strategy name and account count, two spaces apart. For example, group "A" with
            // 3 accounts gives "A  <strategy name>  3".
            labStrategy.Text = string.Format("{0}  {1}  {2}", group.GroupName, Common.GetStrategyName(group.StrategyID), group.AccountCnt);
            foreach (MemberShow m in GroupUIController.GetGroupMemberList(groupID))
            {
                members.Add(m);
            }
            gridViewMembers.Refresh();
        }

        private void RefreshIfGroup(string changedGroupID)
        {
            if (changedGroupID != null && changedGroupID == groupID)
            {
                RunOnUI(Bind);
            }
        }

        private void RunOnUI(Action action)
        {
            // BeginInvoke throws before the handle exists, so the update is dropped instead.
            // SetGroupID binds directly, without this path.
            if (!IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(action));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(groupID)) return;
            // Removing before adding keeps a single subscription however often Add is clicked, so
            // one pick unites the member once.
            Form_AllMembers.Instance.OnMemberSelected -= AllMembers_OnMemberSelected;
            Form_AllMembers.Instance.OnMemberSelected += AllMembers_OnMemberSelected;
            Form_AllMembers.Instance.SetCaller(this);
            Form_AllMembers.Instance.Show();
            Form_AllMembers.Instance.BringToFront();
        }

        private void AllMembers_OnMemberSelected(string memberID)
        {
            // Form_AllMembers is shared by both summaries: only the one it was opened for unites.
            if (Form_AllMembers.Instance.Caller != this || string.IsNullOrEmpty(groupID)) return;
            GroupUIController.UniteMember(memberID, groupID);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (gridViewMembers.CurrentRow == null || string.IsNullOrEmpty(groupID)) return;
            // DataBoundItem is the MemberShow behind the current row. If it is anything else, the
            // as-cast gives null and nothing is exiled.
            MemberShow member = gridViewMembers.CurrentRow.DataBoundItem as MemberShow;
            if (member != null)
            {
                GroupUIController.ExileMember(member.MemberID, groupID);
            }
        }

        private void gridViewMembers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes are skipped. CellEndEdit comes after the grid commits the edit,
            // so member.StrategyQuota already holds the typed value that is stored.
            MemberShow member = e.RowIndex >= 0 ? gridViewMembers.Rows[e.RowIndex].DataBoundItem as MemberShow : null;
            if (member != null && !string.IsNullOrEmpty(groupID))
            {
                GroupUIController.UpdateMemberStrategyValue(member.MemberID, groupID, member.StrategyQuota);
            }
        }
    }
}
