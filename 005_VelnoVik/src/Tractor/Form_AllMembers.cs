/*
 * Lists the members offered for selection in a group summary block through one shared,
 * non-top-level window, and keeps that list in step with group and login events. SetCaller or
 * InitData fill a BindingList from GroupUIController for the caller's style, and the grid is bound
 * to that list so added or removed items show as rows. Controller events go through handlers that
 * marshal onto the UI thread with Invoke. Double-clicking a row raises OnMemberSelected with the
 * member ID, and closing only hides the window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib.UITools;
using BaseLib;
using CommonClassLib.Log;
using GroupTradeLib.UIController;
using System.Collections.Generic;

namespace VelnoVik.Tractor
{
	public partial class Form_AllMembers : DummyDoc
	{

		private IContainer components = null;

		public static Form_AllMembers Instance
		{
			get { return form; }
		}
		/// <summary>
		/// The static initializer builds the single instance on first use of the class, so the
		/// constructor's event subscriptions are made once.
		/// </summary>
		private static Form_AllMembers form = new Form_AllMembers();

		//所有成员
		private BindingList<MemberShow> MemberList = new BindingList<MemberShow>();
		/// <summary>
		/// Starting with an empty lambda lets the event be raised without a null check when nobody
		/// has subscribed.
		/// </summary>
		public event Action<string> OnMemberSelected = (a) => { };

		private Form_AllMembers()
		{
			//创建控件
			InitializeComponent();

			//语言转换
			this.ControlTextTranslateExtend();


			//顶层窗体
			this.TopLevel = false;

			this.winlanguage = GlobalValues.currentLanguage;
			GroupUIController.OnNewMemberAdded += GroupUIController_OnNewMemberAdded;
			GroupUIController.OnExistedMemberRemoved += GroupUIController_OnExistedMemberRemoved;
			GroupUIController.OnMemberUnited += GroupUIController_OnMemberUnited;
			GroupUIController.OnMemberExiled += GroupUIController_OnMemberExiled;
			TradeUIController.OnLoginStatusChanged += TradeUIController_OnLoginStatusChanged;

			this.gridViewAllMembers.CellDoubleClick += gridViewAllMembers_CellDoubleClick;
			// Binding the grid to the BindingList makes list Add and Remove calls appear as grid
			// rows.
			this.gridViewAllMembers.DataSource = this.MemberList;
		}  

		/// <summary>
		/// 语言转换
		/// </summary>
		private void ControlTextTranslateExtend()
		{
			try
			{
				this.Column6.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_CustomerAccount");
				this.Column7.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_CustomerName");
			}
			catch (Exception Ex)
			{
				GlobalFunctions.logException(Ex);
			}
		}

		private void TradeUIController_OnLoginStatusChanged(string memberID, bool success, string msg)
		{
			// Invoke needs a created window handle, so events that arrive before the handle exists
			// are dropped, not queued.
			if (!IsHandleCreated)
			{
				return;
			}
			this.Invoke(new MethodInvoker(() =>
			{
				MemberShow member = MemberList.FirstOrDefault(m => m.MemberID == memberID);
				if (member != null)
				{
					member.MemberName = GroupUIController.GetAMember(memberID).MemberName;
					gridViewAllMembers.Refresh();
				}
			}));
		}

		public Block_GroupSummary Caller { get; private set; }

		public void SetCaller(Block_GroupSummary caller)
		{
			this.Caller = caller;
			// The title is the translated base text plus the caller's style name; Bind then
			// reloads the list for that style.
			this.Text = GlobalFunctions.getTxtByKey("Form_AllMembers_Title") + " " + Common.GetTypeStr(caller.Style);
			Bind();
		}

		public void ClearData()
		{
			this.MemberList.Clear();

			gridViewAllMembers.Refresh();

			// With Caller cleared, a later InitData leaves the list empty until SetCaller runs
			// again.
			Caller = null;
		}

		public void InitData()
		{
			Bind();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Cancelling the close keeps the single instance alive; it is only hidden and can be
			// shown again with its data.
			e.Cancel = true;
			this.Hide();
			base.OnClosing(e);
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			Box_AddMember d = new Box_AddMember();
			// The grid gains the new row only when GroupUIController raises OnNewMemberAdded.
			d.ShowDialog();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (gridViewAllMembers.CurrentRow == null)
			{
				return;
			}

			if (BaseLib.UITools.BoxTools.ShowChoose(GlobalFunctions.getTxtByKey("Msg_Content_100608"),
				GlobalFunctions.getTxtByKey("Msg_Title_200021")) == DialogResult.OK)
			{

				// Cell 0 is bound to MemberID; the row leaves the grid only when
				// OnExistedMemberRemoved comes back.
				string memberID = gridViewAllMembers.CurrentRow.Cells[0].Value.ToString();
				GroupUIController.RemoveMember(memberID);
				LogManagement.Log("tractor_ui", Level.Info, "Form_AllMembers RemoveMember. memberID:{0}", new string[] { memberID });
			}
		}

		void gridViewAllMembers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the column header, which holds no member.
			if (e.RowIndex == -1)
			{
				return;
			}

			string memberID = gridViewAllMembers.CurrentRow.Cells[0].Value.ToString();
			OnMemberSelected(memberID);

			LogManagement.Log("tractor_ui", Level.Info, "Form_AllMembers OnMemberSelected. memberID:{0}", new string[] { memberID });
		}

		void GroupUIController_OnMemberExiled(string memberID, string groupID)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			this.Invoke(new MethodInvoker(() =>
			{
				// An exiled member returns to the list only if it is not already shown and the
				// controller still knows it, so no duplicates appear.
				if (!MemberList.Any(m => m.MemberID == memberID)
					&& GroupUIController.IsMemberExistedInAll(memberID))
				{
					MemberShow newMember = new MemberShow() { MemberID = memberID, MemberName = GroupUIController.GetAMember(memberID).MemberName };
					MemberList.Add(newMember);
					LogManagement.Log("tractor_ui", Level.Info, "Form_AllMembers OnNewMemberAdded. {0}", newMember);
				}
			}));
		}

		void GroupUIController_OnMemberUnited(string memberID, string groupID)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			this.Invoke(new MethodInvoker(() =>
			{
				// A member united into a group is taken out of the list.
				MemberShow existMember = this.MemberList.FirstOrDefault(m => m.MemberID == memberID);

				if (existMember != null)
				{
					this.MemberList.Remove(existMember);
				}
			}));
		}

		void GroupUIController_OnNewMemberAdded(string memberID, string password, string userName)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			this.Invoke(new MethodInvoker(() =>
			{

				// A member ID already in the list is ignored, so repeated add events make no
				// duplicate rows.
				if (!MemberList.Any(m => m.MemberID == memberID))
				{
					MemberShow newMember = new MemberShow() { MemberID = memberID , MemberName=userName};
					MemberList.Add(newMember);
					LogManagement.Log("tractor_ui", Level.Info, "Form_AllMembers OnNewMemberAdded. {0}", newMember);
				}
			}));
		}

		void GroupUIController_OnExistedMemberRemoved(string memberID)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			this.Invoke(new MethodInvoker(() =>
			{
				MemberShow existMember = this.MemberList.FirstOrDefault(m => m.MemberID == memberID);

				if (existMember != null)
				{
					this.MemberList.Remove(existMember);
				}
			}));

			// Invoke is synchronous, so this log line runs on the calling thread after the removal
			// has finished.
			LogManagement.Log("tractor_ui", Level.Info, "Form_AllMembers OnExistedMemberRemoved. memberID:{0}", new string[] { memberID });
		}

		/// <summary>
		/// 绑定显示数据
		/// </summary>
		private void Bind()
		{
			// Clearing first means each Bind replaces the list instead of appending to it; with no
			// Caller the list stays empty.
			MemberList.Clear();

			if (this.Caller != null)
			{
				foreach (var select in GroupUIController.GetAllSelectableMembers(this.Caller.Style))
				{
					this.MemberList.Add(select);
				}
			}

			gridViewAllMembers.Refresh();
		}

		//窗体以及控件样式
		public void SetDisplayStyle()
		{
			this.gridViewAllMembers.setStyle(GlobalValues.DrabetorGe, true);
			this.btnAdd.RefreshColor();
			this.btnRemove.RefreshColor();
			this.BackColor = GlobalValues.MainBackColor;
		}
	}

}
