/*
 * A WinForms user control that lets the user pick one trading member from a drop-down and shows
 * that member's group name and ID above it. Bind rebuilds the list from GroupUIController for the
 * current Style, with a placeholder entry first, and resets the selection to that placeholder.
 * Picking a member sets MemberID and GroupID, opens a login dialog if that member is not logged
 * in, and raises OnSelectedMemberChanged. Group and login events from the controllers are
 * marshalled to the UI thread with Invoke, and either rebuild the list or refresh the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using GroupTradeLib.UIController;
using CommonClassLib.Log;

namespace VelnoVik.Tractor {
    public class Block_CurrentUser : UserControlBase {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel_BlockCurrentUser;
        private Label labTips;
        private GoldenLabel labMemberInfo;
        private ZDComboBox comboBoxMembers;

        /// <summary>
        /// Starts with an empty handler so every raise site can call it without a null check.
        /// </summary>
        public event Action OnSelectedMemberChanged = () => { };
        /// <summary>
        /// Bound to the combo box; after Bind its first entry is always the placeholder.
        /// </summary>
        private BindingList<MemberShow> DataSource = new BindingList<MemberShow>();

        /// <summary>
        /// Localized placeholder text, stored as the MemberID of the first list entry; comparing
        /// the selected value with it is how "no member chosen" is detected.
        /// </summary>
        private String blankItem = GlobalFunctions.getTxtByKey("Common_PleaseSelect");

        public Block_CurrentUser() {
            InitializeComponent();
            GlobalFunctions.changeFormLanguage(this);
            GroupUIController.OnMemberExiled += GroupUIController_OnMemberExiled;
            GroupUIController.OnMemberUnited += GroupUIController_OnMemberUnited;
            GroupUIController.OnGroupRemoved += GroupUIController_OnGroupRemoved;
            GroupUIController.OnGroupNameUpdated += GroupUIController_OnGroupNameUpdated;
            TradeUIController.OnLoginStatusChanged += TradeUIController_OnLoginStatusChanged;
            // 设置交易账号下拉框
            comboBoxMembers.DataSource = DataSource;
            // Both display and value are MemberID, so SelectedValue.ToString() yields the member
            // ID string.
            comboBoxMembers.DisplayMember = "MemberID";
            comboBoxMembers.ValueMember = "MemberID";
            // Attached after the data source is assigned, so selection changes caused by that
            // assignment do not reach the handler.
            comboBoxMembers.SelectedIndexChanged += comboBoxMembers_SelectedIndexChanged;
            Style = "1,4";
            Bind();
        }

        public String GroupID { get; private set; }

        public String MemberID { get; private set; }

        public String Style { get; private set; }

        public void SetStyle(string style) {
            Style = style;
            Bind();
        }

        /// <summary>
        /// Returns early when both IDs already match. Setting SelectedValue can raise
        /// SelectedIndexChanged, which may also update the fields and raise the event. If the
        /// member is not in the list, the previous selection and MemberID stay. The label uses the
        /// groupID argument rather than the derived GroupID.
        /// </summary>
        public void SetUser(string memberID, string groupID) {
            if (GroupID == groupID && memberID == MemberID)
                return;
            if (DataSource.Any(d => d.MemberID == memberID))
                comboBoxMembers.SelectedValue = memberID;
            if (comboBoxMembers.SelectedItem != null && comboBoxMembers.SelectedValue != null
                && comboBoxMembers.SelectedValue.ToString() != blankItem) {
                MemberID = comboBoxMembers.SelectedValue.ToString();
                GroupID = GroupUIController.GetGroupIDByMemberID(MemberID, Style);
            }
            labMemberInfo.Text = String.Format("{0} {1}", GroupUIController.GetGroupName(groupID), MemberID);
            LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser SetUser invoked. memberID:{0} groupID:{1}", new string[] { memberID, groupID });
        }

        /// <summary>
        /// Rebuilds the list and resets the selection. Because index 0 is the placeholder, the else
        /// branch is the one normally taken: MemberID becomes empty and listeners are notified.
        /// </summary>
        private void Bind() {
            // 设置交易账号下拉框
            DataSource.Clear();
            // 添加临时项
            MemberShow member = new MemberShow();
            member.MemberID = blankItem;
            DataSource.Add(member);
            // 添加交易账号
            GroupUIController.GetAllGroupMembers(Style).ForEach(m => DataSource.Add(m));
            comboBoxMembers.Refresh();
            // The placeholder added above means the list has at least one item here.
            if (comboBoxMembers.Items.Count > 0)
                comboBoxMembers.SelectedIndex = 0;
            if (comboBoxMembers.SelectedItem != null && comboBoxMembers.SelectedValue != null
                && comboBoxMembers.SelectedValue.ToString() != blankItem) {
                MemberID = comboBoxMembers.SelectedValue.ToString();
                GroupID = GroupUIController.GetGroupIDByMemberID(MemberID, Style);
                labMemberInfo.Text = String.Format("{0} {1}", GroupUIController.GetGroupName(GroupID), MemberID);
                OnSelectedMemberChanged();
            } else {
                comboBoxMembers.Refresh();
                MemberID = "";
                labMemberInfo.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_BlockCurrentUser_labMemberInfo");
                OnSelectedMemberChanged();
            }
            LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser bind. memberID:{0} groupID:{1}", new string[] { MemberID, GroupID });
        }

        public void InitData() {
            Bind();
        }

        /// <summary>
        /// Unlike Bind, this leaves the list without a placeholder and raises no event; InitData
        /// restores the list.
        /// </summary>
        public void ClearData() {
            GroupID = String.Empty;
            MemberID = String.Empty;
            DataSource.Clear();
            comboBoxMembers.Text = "";
            comboBoxMembers.Refresh();
            labMemberInfo.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_BlockCurrentUser_labMemberInfo");
        }

        private void GroupUIController_OnGroupNameUpdated(String groupID, String groupName) {
            // Invoke needs a window handle, so events that arrive before the handle exists are
            // dropped.
            if (!IsHandleCreated)
                return;
            // Only a rename of the currently selected group changes the label.
            if (groupID != GroupID)
                return;
            Invoke(new MethodInvoker(() => {
                labMemberInfo.Text = String.Format("{0} {1}", GroupUIController.GetGroupName(groupID), MemberID);
            }));
        }

        /// <summary>
        /// Any group removal rebuilds the whole list, which also clears the current selection.
        /// </summary>
        private void GroupUIController_OnGroupRemoved(String groupID) {
            if (!IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() => {
                this.Bind();
            }));
            LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser OnGroupRemoved. groupID:{0}", new string[] { groupID });
        }

        private void GroupUIController_OnMemberUnited(String memberID, String groupID) {
            if (!IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() => {
                this.Bind();
            }));
            LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser OnMemberUnited. memberID:{0} groupID:{1}", new string[] { memberID, groupID });
        }

        private void GroupUIController_OnMemberExiled(String memberID, String groupID) {
            if (!IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() => {
                this.Bind();
            }));
            LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser OnMemberExiled. memberID:{0} groupID:{1}", new string[] { memberID, groupID });
        }

        /// <summary>
        /// Runs on user picks and on programmatic selection changes from Bind and SetUser.
        /// </summary>
        private void comboBoxMembers_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBoxMembers.SelectedItem != null && comboBoxMembers.SelectedValue != null
                && comboBoxMembers.SelectedValue.ToString() != blankItem) {
                MemberID = comboBoxMembers.SelectedValue.ToString();
                GroupID = GroupUIController.GetGroupIDByMemberID(MemberID, Style);
                labMemberInfo.Text = String.Format("{0} {1}", GroupUIController.GetGroupName(GroupID), MemberID);
                // 若交易账号未登录，立刻弹出登录框
                if (!GroupUIController.GetAGroupMember(MemberID, GroupID).IsLogin) {
                    Box_MemberLogin login = new Box_MemberLogin();
                    login.StartPosition = FormStartPosition.CenterScreen;
                    login.User = MemberID;
                    login.ShowDialog();
                }
                OnSelectedMemberChanged();
                LogManagement.Log("tractor_ui", Level.Info, "Block_CurrentUser OnSelectedMemberChanged. memberID:{0} groupID:{1}", new string[] { MemberID, GroupID });
            } else {
                // Placeholder or empty selection: MemberID is cleared, but GroupID keeps its last
                // value.
                MemberID = "";
                labMemberInfo.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_BlockCurrentUser_labMemberInfo");
                OnSelectedMemberChanged();
            }
        }

        /// <summary>
        /// 交易账号登录情况改变
        /// </summary>
        private void TradeUIController_OnLoginStatusChanged(String memberID, Boolean success, String errorMsg) {
            // The event is re-raised only when the status change concerns the selected member, so
            // listeners can re-read its login state.
            if (!IsHandleCreated)
                return;
            Invoke(new MethodInvoker(() => {
                if (comboBoxMembers.SelectedItem != null && memberID == MemberID)
                    OnSelectedMemberChanged();
            }));
        }

        /// <summary>
        /// Colors come from the shared GlobalValues theme, applied to the tip label and the combo
        /// box.
        /// </summary>
        public override void SetDisplayStyle() {
            comboBoxMembers.setColor(GlobalValues.MainBackColor, GlobalValues.MainFontColor, GlobalValues.DataGridGridColor);
            labTips.ForeColor = GlobalValues.MainFontColor;
            labTips.BackColor = GlobalValues.MainBackColor;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the tip label, the member label and the combo box in rows of 20, 20 and 40 pixels
        /// in a single column; the fourth row takes the remaining height.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel_BlockCurrentUser = new TableLayoutPanel();
            this.labTips = new Label();
            this.labMemberInfo = new GoldenLabel();
            this.comboBoxMembers = new ZDComboBox();
            this.tableLayoutPanel_BlockCurrentUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_BlockCurrentUser
            // 
            this.tableLayoutPanel_BlockCurrentUser.ColumnCount = 1;
            this.tableLayoutPanel_BlockCurrentUser.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_BlockCurrentUser.Controls.Add(this.labTips, 0, 0);
            this.tableLayoutPanel_BlockCurrentUser.Controls.Add(this.labMemberInfo, 0, 1);
            this.tableLayoutPanel_BlockCurrentUser.Controls.Add(this.comboBoxMembers, 0, 2);
            this.tableLayoutPanel_BlockCurrentUser.Dock = DockStyle.Fill;
            this.tableLayoutPanel_BlockCurrentUser.Location = new Point(0, 0);
            this.tableLayoutPanel_BlockCurrentUser.Name = "tableLayoutPanel_BlockCurrentUser";
            this.tableLayoutPanel_BlockCurrentUser.RowCount = 4;
            this.tableLayoutPanel_BlockCurrentUser.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_BlockCurrentUser.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_BlockCurrentUser.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel_BlockCurrentUser.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel_BlockCurrentUser.Size = new Size(184, 200);
            this.tableLayoutPanel_BlockCurrentUser.TabIndex = 0;
            // 
            // labTips
            // 
            this.labTips.Anchor = AnchorStyles.None;
            this.labTips.AutoSize = true;
            this.labTips.Location = new Point(41, 4);
            this.labTips.Name = "labTips";
            this.labTips.Size = new Size(101, 12);
            this.labTips.TabIndex = 1;
            this.labTips.Text = "当前关联交易账号";
            // 
            // labMemberInfo
            // 
            this.labMemberInfo.Anchor = AnchorStyles.None;
            this.labMemberInfo.AutoSize = true;
            this.labMemberInfo.Font = new Font("宋体", 11F);
            this.labMemberInfo.ForeColor = Color.FromArgb(255, 234, 1);
            this.labMemberInfo.Location = new Point(66, 22);
            this.labMemberInfo.Name = "labMemberInfo";
            this.labMemberInfo.Size = new Size(52, 15);
            this.labMemberInfo.TabIndex = 2;
            this.labMemberInfo.Text = "未选择";
            // 
            // comboBoxMembers
            // 
            this.comboBoxMembers.Anchor = AnchorStyles.None;
            this.comboBoxMembers.arc = 4;
            this.comboBoxMembers.BackColor = Color.White;
            this.comboBoxMembers.Color1 = Color.White;
            this.comboBoxMembers.Color2 = Color.Gainsboro;
            this.comboBoxMembers.Color3 = Color.White;
            this.comboBoxMembers.Color4 = Color.PaleGoldenrod;
            this.comboBoxMembers.ColorBorder = Color.White;
            this.comboBoxMembers.ColorDropButton = Color.White;
            this.comboBoxMembers.DrawMode = DrawMode.Normal;
            this.comboBoxMembers.DropDownHeight = 200;
            this.comboBoxMembers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMembers.DropDownWidth = 95;
            this.comboBoxMembers.IsDroppedDown = false;
            this.comboBoxMembers.Location = new Point(44, 49);
            this.comboBoxMembers.MaxDropDownItems = 8;
            this.comboBoxMembers.Name = "comboBoxMembers";
            this.comboBoxMembers.ReadOnly = false;
            this.comboBoxMembers.SelectedIndex = -1;
            this.comboBoxMembers.SelectedItem = null;
            this.comboBoxMembers.Size = new Size(95, 22);
            this.comboBoxMembers.Soreted = false;
            this.comboBoxMembers.TabIndex = 3;
            this.comboBoxMembers.Text = "demo002";
            // 
            // Block_CurrentUser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_BlockCurrentUser);
            this.Name = "Block_CurrentUser";
            this.Size = new Size(184, 200);
            this.tableLayoutPanel_BlockCurrentUser.ResumeLayout(false);
            this.tableLayoutPanel_BlockCurrentUser.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
