/*
 * Shows the trading groups whose strategy ID appears in the enabled-strategy text passed to the
 * constructor, and lets the user add, remove and rename them, change their strategy, and lock or
 * unlock the block. User actions never change GroupList directly: they call GroupUIController, and
 * rows change only when that controller raises its events. The handlers marshal those events to
 * the UI thread with Invoke and then refresh the grid. InitData loads the list and unlocks
 * editing, while ClearData empties it and locks. Selection changes reach listeners through Notice
 * and OnSelectedGroupChanged, and lock changes through OnComponentCouldEditChanged.
 */
using BaseLib;
using BaseLib.Properties;
using BaseLib.UITools;
using BaseLib.ZDDataGridViewColumn;
using CommonClassLib.Log;
using GroupTradeLib.UIController;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.Tractor
{
    public partial class Block_Groups : UserControlBase
    {
        /// <summary>
        /// Format string from the text table; linkGroupAdd_Click fills its {0} placeholder with the
        /// new group ID.
        /// </summary>
        private string GroupNameFormat = GlobalFunctions.getTxtByKey("Tractor_Desc_Group");

        /// <summary>
        /// Static, so every Block_Groups instance shares one counter of the highest group ID
        /// issued. ClearData resets it to 0, and InitData reseeds it only while it is 0.
        /// </summary>
        private static int LastGroupID = 0;

        /// <summary>
        /// Bind makes this the grid's DataSource, so adding or removing items here adds or removes
        /// grid rows.
        /// </summary>
        BindingList<GroupTradeLib.UIController.GroupShow> GroupList = new BindingList<GroupShow>();

        /// <summary>
        /// Returns null when the grid has no rows. If rows exist but none is selected, it selects
        /// the first row as a side effect before reading it. The value comes from cell 0, the
        /// hidden GroupID column.
        /// </summary>
        public string SelectedGroupID
        {
            get
            {
                if (gridViewGroups.SelectedRows.Count == 0)
                {
                    if (gridViewGroups.Rows.Count == 0)
                    {
                        return null;
                    }
                    else
                    {
                        gridViewGroups.Rows[0].Selected = true;
                    }
                }
                return gridViewGroups.SelectedRows[0].Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// When the check column is hidden (blocks whose first strategy is 2 or 3), this falls back
        /// to the single selection. Otherwise it joins the IDs of checked rows with commas; for
        /// example, checked rows with IDs 1 and 3 give "1,3". It returns null when nothing is
        /// checked.
        /// </summary>
        public string MutilSelectedGroupIDs
        {
            get
            {
                if (!Column3.Visible)
                {
                    return SelectedGroupID;
                }

                List<string> goupIDs = new List<string>();
                for (int i = 0; i < gridViewGroups.Rows.Count; i++)
                {
                    // Convert.ToString turns a null cell into an empty string, so a check cell
                    // never set counts as unchecked instead of reaching bool.Parse.
                    string value = Convert.ToString(gridViewGroups.Rows[i].Cells[Column3.Index].Value);
                    if (!string.IsNullOrEmpty(value) ? bool.Parse(value) : false)
                    {
                        string goupId = gridViewGroups.Rows[i].Cells[0].Value.ToString();
                        goupIDs.Add(goupId);
                    }
                }
                if (goupIDs.Count == 0)
                {
                    return null;
                }
                return string.Join(",", goupIDs);
            }
        }
        public string Title
        {
            get { return labTitle.Text; }
            set { labTitle.Text = value; }
        }
        /// <summary>
        /// True after Bind or EnableEdit and false after DisableEdit. It decides which way btnOnOff
        /// toggles and whether CellFormatting greys the grid.
        /// </summary>
        public bool IsCouldEdit { get; private set; }

        /// <summary>
        /// Both events start with empty handlers, so they can be raised without a null check.
        /// </summary>
        public event Action<string> OnSelectedGroupChanged = a => { };
        public event Action OnComponentCouldEditChanged = () => { };

        /// <summary>
        /// Comma-separated strategy IDs. Membership is tested as a substring of this whole text,
        /// not against the split items.
        /// </summary>
        string EnableStrategyTypesStr;
        /// <summary>
        /// The first entry of the strategy list; new groups created by linkGroupAdd_Click get this
        /// strategy.
        /// </summary>
        int DefaultStrategyID;

        public Block_Groups(string enableStrategy)
            : base()
        {
            InitializeComponent();
            this.ControlTextTranslateExtend();
            GlobalFunctions.changeFormLanguage(this);

            EnableStrategyTypesStr = enableStrategy;
            // int.Parse throws FormatException if the first item is not an integer. For example,
            // "2,3" gives 2, which hides the on/off button and the check column below.
            DefaultStrategyID = int.Parse(EnableStrategyTypesStr.Split(',')[0]);
            if (DefaultStrategyID == 2 || DefaultStrategyID == 3)
            {
                this.btnOnOff.Visible = false;
                this.Column3.Visible = false;
            }

            //事件
            GroupUIController.OnGroupAdded += GroupUIController_OnGroupAdded;
            GroupUIController.OnGroupRemoved += GroupUIController_OnGroupRemoved;
            GroupUIController.OnStrategyUpdated += GroupUIController_OnStrategyUpdated;
            GroupUIController.OnGroupNameUpdated += GroupUIController_OnGroupNameUpdated;
            GroupUIController.OnMemberUnited += GroupUIController_OnMemberUnited;
            GroupUIController.OnMemberExiled += GroupUIController_OnMemberExiled;

            TradeUIController.OnLoginStatusChanged += TradeUIController_OnLoginStatusChanged;

            linkGroupAdd.Image = GlobalResources.tractor_add;
            linkGroupRemove.Image = GlobalResources.tractor_remove;

            gridViewGroups.CellClick += gridViewGroups_CellClick;
            gridViewGroups.CellFormatting += gridViewGroups_CellFormatting;
            gridViewGroups.CellEndEdit += gridViewGroups_CellEndEdit;

            Bind();

            this.Load += Block_Groups_Load;

        }

        /// <summary>
        /// Replaces the designer's header texts with localized ones. If a lookup throws, the
        /// exception is logged and the remaining headers keep their designer text.
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            try
            {
                this.Column2.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_GroupName");
                this.Column3.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Select");
                this.ColAccountCnt.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_AccountCnt");
                this.Col_Dgv_Groups_Strategy.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_OrderStrategy");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resetting the shared LastGroupID makes the next InitData recompute it from the
        /// controller. btnOnOff is disabled here because DisableEdit leaves it enabled, and it
        /// stays disabled until EnableEdit runs.
        /// </summary>
        public void ClearData()
        {
            GroupList.Clear();
            gridViewGroups.Refresh();
            LastGroupID = 0;
            btnOnOff.Enabled = false;
            DisableEdit();
        }

        public void InitData()
        {
            EnableEdit();

            var list = GroupUIController.GetGroupList();
            if (LastGroupID == 0)
            {
                // Seeds the counter with the largest numeric GroupID; for example, IDs "1", "5"
                // and "3" give 5, so the next added group gets "6". A GroupID that is not an
                // integer makes int.Parse throw.
                LastGroupID = list.Count == 0 ? 0 : list.Max(g => int.Parse(g.GroupID));
            }
            list.ForEach(g =>
                {
                    // Only groups whose strategy passes the substring test against
                    // EnableStrategyTypesStr are shown in this block.
                    if (EnableStrategyTypesStr.Contains(g.StrategyID.ToString()))
                    {
                        GroupList.Add(g);
                    }
                });
            this.gridViewGroups.Refresh();
        }

        /// <summary>
        /// Reports the grid's current row, read from the hidden ID cell, to listeners. Nothing is
        /// raised when there is no current row.
        /// </summary>
        private void Notice()
        {
            if (this.gridViewGroups.CurrentRow != null)
            {
                var groupID = this.gridViewGroups.CurrentRow.Cells[0].Value.ToString();
                this.OnSelectedGroupChanged(groupID);

                LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnSelectedGroupChanged. groupID:{0}", groupID);
            }
        }

        private void Bind()
        {
            gridViewGroups.DataSource = GroupList;
            // Editing starts enabled, even though InitData has not run yet.
            this.IsCouldEdit = true;
        }

        /// <summary>
        /// Each controller handler drops the event if this control has no window handle yet. Invoke
        /// runs the update on the UI thread and blocks the raising thread until it finishes.
        /// </summary>
        private void GroupUIController_OnStrategyUpdated(string groupID, int strategyType)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            // Updates for a strategy outside this block's list are ignored here.
            if (!EnableStrategyTypesStr.Contains(strategyType.ToString()))
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        var item = GroupList.FirstOrDefault(g => g.GroupID == groupID);
                        if (item == null)
                        {
                            return;
                        }
                        item.StrategyID = strategyType;

                        gridViewGroups.Refresh();
                    }));

            // This log line is written whether or not the group was found in GroupList.
            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnStrategyUpdated. groupID:{0} strategyType:{1}", groupID, strategyType.ToString());
        }

        private void GroupUIController_OnGroupNameUpdated(string groupID, string groupName)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        var item = GroupList.FirstOrDefault(g => g.GroupID == groupID);
                        if (item != null)
                        {
                            item.GroupName = groupName;

                            gridViewGroups.Refresh();

                            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnGroupNameUpdated. groupID:{0} groupName:{1}", groupID, groupName);
                        }
                    }));
        }

        /// <summary>
        /// No strategy filter is needed here: a group absent from GroupList is simply not found.
        /// Notice then reports whichever row became current after the removal.
        /// </summary>
        private void GroupUIController_OnGroupRemoved(string groupID)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        var item = GroupList.FirstOrDefault(g => g.GroupID == groupID);
                        if (item != null)
                        {
                            GroupList.Remove(item);
                        }

                        gridViewGroups.Refresh();
                        Notice();
                    }));

            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnGroupRemoved. groupID:{0}", groupID);
        }

        /// <summary>
        /// A group whose strategy is outside this block's list is not added, so the same controller
        /// event can fill different blocks.
        /// </summary>
        private void GroupUIController_OnGroupAdded(string groupID, string groupName, int strategyType)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            if (!EnableStrategyTypesStr.Contains(strategyType.ToString()))
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        // The new row starts with an empty member list, because members arrive
                        // later through OnMemberUnited.
                        var item = new GroupShow()
                        {
                            GroupID = groupID,
                            GroupName = groupName,
                            StrategyID = strategyType,
                            Members = new List<MemberShow>()
                        };
                        GroupList.Add(item);

                        gridViewGroups.Refresh();
                        Notice();
                    }));

            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnGroupAdded. groupID:{0}", groupID);
        }

        private void GroupUIController_OnMemberExiled(string memberID, string groupID)
        {
            // Invoke runs on the nearest parent with a handle, so the event is dropped only
            // while the window holding this block has none; a block on a tab page not yet
            // shown still takes it.
            if (this.TopLevelControl == null || !this.TopLevelControl.IsHandleCreated)
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        // The group is found by searching every group's members for memberID, and
                        // the member is removed from the first group that holds it.
                        var item = GroupList.FirstOrDefault(g => g.Members.Where(m => m.MemberID == memberID).Count() > 0);
                        if (item != null)
                        {
                            MemberShow member = item.Members.FirstOrDefault(m => m.MemberID == memberID);
                            item.Members.Remove(member);
                        }

                        gridViewGroups.Refresh();
                    }));
        }

        /// <summary>
        /// The member object comes from the controller and is added only if the target group is
        /// shown in this block.
        /// </summary>
        private void GroupUIController_OnMemberUnited(string memberID, string groupID)
        {
            if (this.TopLevelControl == null || !this.TopLevelControl.IsHandleCreated)
            {
                return;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                    {
                        var item = GroupList.FirstOrDefault(g => g.GroupID == groupID);
                        if (item != null)
                        {
                            MemberShow member = GroupUIController.GetAGroupMember(memberID, groupID);

                            item.Members.Add(member);

                            gridViewGroups.Refresh();
                        }
                    }));
        }

        /// <summary>
        /// Login state is stored on the matching member of the first group that contains memberID,
        /// and the grid is refreshed to show it.
        /// </summary>
        private void TradeUIController_OnLoginStatusChanged(string memberID, bool success, string errorMsg)
        {
            if (this.TopLevelControl == null || !this.TopLevelControl.IsHandleCreated)
            {
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                var item = GroupList.FirstOrDefault(g => g.Members.Where(m => m.MemberID == memberID).Count() > 0);
                if (item != null)
                {
                    item.Members.FirstOrDefault(m => m.MemberID == memberID).IsLogin = success;

                    gridViewGroups.Refresh();
                }
            }));
        }

        #region UI事件

        /// <summary>
        /// Raises OnSelectedGroupChanged once the control loads, so listeners learn the initial
        /// current row.
        /// </summary>
        private void Block_Groups_Load(object sender, EventArgs e)
        {
            Notice();
        }

        /// <summary>
        /// Increments the shared counter; for example, LastGroupID 5 yields group "6". The row
        /// appears only when the controller raises OnGroupAdded.
        /// </summary>
        private void linkGroupAdd_Click(object sender, EventArgs e)
        {
            string groupID = (++LastGroupID).ToString();
            string groupName = string.Format(GroupNameFormat, groupID);
            GroupUIController.AddNewGroup(groupID, groupName, DefaultStrategyID);

            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " AddNewGroup. groupID:{0} strategyID:{1}", groupID, DefaultStrategyID.ToString());
        }

        /// <summary>
        /// After confirmation, removal goes through the controller; the row disappears when
        /// OnGroupRemoved arrives.
        /// </summary>
        private void linkGroupRemove_Click(object sender, EventArgs e)
        {
            if (this.gridViewGroups.CurrentRow == null)
            {
                return;
            }
            if (BaseLib.UITools.BoxTools.ShowChoose(GlobalFunctions.getTxtByKey("Msg_Content_100607"), GlobalFunctions.getTxtByKey("Msg_Title_200021")) == DialogResult.OK)
            {
                string groupID = this.gridViewGroups.CurrentRow.Cells[0].Value.ToString();

                GroupUIController.RemoveGroup(groupID);

                LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " RemoveGroup. groupID:{0}", groupID);
            }
        }

        /// <summary>
        /// Shows the strategy name in place of the bound StrategyID by looking up the row's group
        /// via its hidden ID cell. First throws if that ID is not in GroupList.
        /// </summary>
        void gridViewGroups_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == Col_Dgv_Groups_Strategy.Index)
            {
                string groupID = gridViewGroups.Rows[e.RowIndex].Cells[0].Value.ToString();
                GroupShow item = GroupList.First(g => g.GroupID == groupID);
                e.Value = Common.GetStrategyName(item.StrategyID);
            }

            // While locked, every cell and the link colours are grey. While editable, only the
            // group-name column is blue, and the link colours are set back to blue.
            if (!IsCouldEdit)
            {
                e.CellStyle.ForeColor = Common.ColorGray;

                Col_Dgv_Groups_Strategy.LinkColor = Common.ColorGray;
                Col_Dgv_Groups_Strategy.ActiveLinkColor = Common.ColorGray;
                Col_Dgv_Groups_Strategy.VisitedLinkColor = Common.ColorGray;
            }
            else
            {
                if (e.ColumnIndex == Column2.Index)
                {
                    e.CellStyle.ForeColor = Common.LableBlue;
                }

                Col_Dgv_Groups_Strategy.LinkColor = Common.LableBlue;
                Col_Dgv_Groups_Strategy.ActiveLinkColor = Common.LableBlue;
                Col_Dgv_Groups_Strategy.VisitedLinkColor = Common.LableBlue;
            }
        }

        /// <summary>
        /// RowIndex -1 is the header row, so a header click neither notifies nor opens a dialog.
        /// </summary>
        void gridViewGroups_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            Notice();

            if (e.ColumnIndex == Col_Dgv_Groups_Strategy.Index)
            {
                string groupID = gridViewGroups.Rows[e.RowIndex].Cells[0].Value.ToString();
                GroupShow item = GroupList.First(g => g.GroupID == groupID);
                Box_UpdateStrategyType frm = new Box_UpdateStrategyType();
                frm.StartPosition = FormStartPosition.CenterScreen;

                // The dialog is told it edits a leader group when the strategy text contains "1"
                // or "4" anywhere.
                frm.IsLeaderGroup = EnableStrategyTypesStr.Contains("1") || EnableStrategyTypesStr.Contains("4");
                frm.Strategy = item.StrategyID;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The controller is called only if the strategy actually changed; the grid
                    // shows the new value when OnStrategyUpdated arrives.
                    if (item.StrategyID != frm.Strategy)
                    {
                        GroupUIController.UpdateStrategy(groupID, frm.Strategy);

                        LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " UpdateStrategy. groupID:{0} strategyID:{1}", groupID, frm.Strategy.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Names that are blank, or longer than 8 characters (for example, a 9-character name), are
        /// rejected with a warning. Valid names are sent to the controller.
        /// </summary>
        void gridViewGroups_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == Column2.Index)
            {
                string groupID = gridViewGroups.CurrentRow.Cells[0].Value.ToString();
                string groupName = "";
                if (gridViewGroups.CurrentRow.Cells[Column2.Index].Value != null)
                {
                    groupName = gridViewGroups.CurrentRow.Cells[Column2.Index].Value.ToString();
                }
                if (string.IsNullOrWhiteSpace(groupName))
                {
                    BoxTools.ShowWarning(GlobalFunctions.getTxtByKey("Msg_Content_100610"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
                else if (groupName.Length > 8)
                {
                    BoxTools.ShowWarning(GlobalFunctions.getTxtByKey("Msg_Content_100611"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
                else
                {
                    GroupUIController.UpdateGroupName(groupID, groupName);
                    LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " UpdateGroupName. groupID:{0} groupName:{1}", groupID, groupName);
                }

                // In every case the name is read back from the controller into GroupList, so a
                // rejected edit reverts the cell to the stored name.
                string gName = GroupUIController.GetGroupName(groupID);
                GroupList.First(g => g.GroupID == groupID).GroupName = gName;

                gridViewGroups.Refresh();
            }
        }

        /// <summary>
        /// Locking needs at least one group and a non-empty selection; with the check column
        /// visible and nothing checked, an info message is shown and the block stays editable.
        /// Unlocking has no such checks.
        /// </summary>
        private void btnOnOff_Click(object sender, EventArgs e)
        {
            if (IsCouldEdit)
            {
                if (GroupList.Count == 0)
                {
                    BaseLib.UITools.BoxTools.ShowInfo(GlobalFunctions.getTxtByKey("Msg_Content_100623"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (string.IsNullOrWhiteSpace(MutilSelectedGroupIDs))
                {
                    BaseLib.UITools.BoxTools.ShowInfo(GlobalFunctions.getTxtByKey("Msg_Content_100623"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                DisableEdit();
            }
            else
            {
                EnableEdit();
            }
            OnComponentCouldEditChanged();

            LogManagement.Log("tractor_ui", Level.Information, "Block_Groups:" + this.Name + " OnComponentCouldEditChanged. IsCouldEdit:{0}", IsCouldEdit.ToString());
        }

        /// <summary>
        /// Also re-enables btnOnOff, which ClearData disables.
        /// </summary>
        private void EnableEdit()
        {
            this.IsCouldEdit = true;

            gridViewGroups.Enabled = true;

            this.linkGroupAdd.Enabled = true;
            this.linkGroupRemove.Enabled = true;

            this.btnOnOff.Enabled = true;
            this.btnOnOff.Text = GlobalFunctions.getTxtByKey("Block_Groups_btnOnOff_enable");
            btnOnOff.RefreshColor();
        }

        /// <summary>
        /// btnOnOff stays enabled, so the user can unlock again.
        /// </summary>
        private void DisableEdit()
        {
            this.IsCouldEdit = false;

            gridViewGroups.Enabled = false;

            this.linkGroupAdd.Enabled = false;
            this.linkGroupRemove.Enabled = false;

            this.btnOnOff.Text = GlobalFunctions.getTxtByKey("Block_Groups_btnOnOff_disable");
            btnOnOff.RefreshColor();
        }

        #endregion

        /// <summary>
        /// Resets the link colours to blue in either lock state; while locked, CellFormatting greys
        /// them again on the next paint.
        /// </summary>
        public override void SetDisplayStyle()
        {
            gridViewGroups.setStyle(GlobalValues.DrabetorGe, true);

            if (this.IsCouldEdit)
            {
                btnOnOff.RefreshColor();
            }
            else
            {
                btnOnOff.RefreshColor();
            }

            Col_Dgv_Groups_Strategy.LinkColor = Common.LableBlue;
            Col_Dgv_Groups_Strategy.ActiveLinkColor = Common.LableBlue;
            Col_Dgv_Groups_Strategy.VisitedLinkColor = Common.LableBlue;
        }
    }
}
