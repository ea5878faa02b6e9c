/*
 * Shows a grid of exceptional orders by group, account and status. The rows are seeded in the
 * constructor from TradeUIController.QueryExceptionalLog, sorted by group ID, and are then kept in
 * sync by events from the trade and group controllers. Each event handler marshals its change onto
 * the UI thread through Invoke, edits the shared BindingList bound to the grid, and refreshes the
 * grid. Cell formatting turns stored group IDs and status codes into display text at draw time.
 * Clicking a row raises OnSelectedChanged with that row's raw account and group ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib.Log;
using BaseLib;
using GroupTradeLib.Models;
using GroupTradeLib.UIController;

namespace VelnoVik.Tractor
{
    public partial class Block_ExceptionMembers : UserControlBase
    {
        /// <summary>
        /// Bound to the grid at the end of the constructor; the event handlers edit it inside
        /// Invoke so that list-change notifications reach the grid on the UI thread.
        /// </summary>
        private readonly BindingList<OrderSimple> DataSource = new BindingList<OrderSimple>();
        public Block_ExceptionMembers()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the translated headers overwrite the designer's
            // texts.
            this.ControlTextTranslateExtend();
            GlobalFunctions.changeFormLanguage(this);
            TradeUIController.OnExceptionalOrderImproved += TradeUIController_OnExceptionalOrderImproved;
            TradeUIController.OnExceptionalOrderRemoved += TradeUIController_OnExceptionalOrderRemoved;
            // Only the initial rows are sorted by GroupID; later additions are appended at the
            // end, so that order is not kept after updates.
            TradeUIController.QueryExceptionalLog().ExceptionalOrders.OrderBy(o => o.GroupID).ToList().ForEach(o => { DataSource.Add(o); });
            GroupUIController.OnGroupRemoved += GroupUIController_OnGroupRemoved;
            GroupUIController.OnMemberExiled += GroupUIController_OnMemberExiled;
            GroupUIController.OnGroupNameUpdated += GroupUIController_OnGroupNameUpdated;
            this.gridViewLogs.CellClick += gridViewLogs_CellClick;
            this.gridViewLogs.CellFormatting += gridViewLogs_CellFormatting;
            // only the designer's columns, as the other tractor blocks' grids
            this.gridViewLogs.AutoGenerateColumns = false;
            this.gridViewLogs.DataSource = DataSource;
        }

        private void ControlTextTranslateExtend()
        {
            //列头
            try
            {
                // If any lookup throws, the exception is logged and the headers not yet set keep
                // their designer texts.
                this.Column1.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_GroupName");
                this.Column2.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Acccount");
                this.Column3.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Status");
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        public void ClearData()
        {
            DataSource.Clear();
            gridViewLogs.Refresh();
        }

        private void GroupUIController_OnGroupNameUpdated(string groupID, string groupName)
        {
            // Invoke needs a window handle, so events that arrive before the handle exists are
            // dropped.
            if (!this.IsHandleCreated) { return; }
            this.Invoke(new MethodInvoker(() =>
            {
                // The list itself is unchanged; refreshing reruns CellFormatting, which looks each
                // group name up again by its ID.
                this.gridViewLogs.Refresh();
            }));
        }

        private void gridViewLogs_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null or empty values are shown as they are.
            if (e.Value == null) { return; }
            if (e.Value.ToString() == "") { return; }
            // Index 2 is the Status column and index 0 the GroupID column, so the grid displays a
            // group name while the cell's value stays the ID.
            if (e.ColumnIndex == 2)
            {
                e.Value = Common.GetOrderStatusStr(e.Value.ToString());
            }
            if (e.ColumnIndex == 0)
            {
                e.Value = GroupUIController.GetGroupName(e.Value.ToString());
            }
        }

        private void gridViewLogs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) { return; }
            // Value is the bound value, not the formatted text, so groupId is the raw ID even
            // though the column shows a name.
            string groupId = this.gridViewLogs.CurrentRow.Cells[0].Value.ToString();
            string yonghu = this.gridViewLogs.CurrentRow.Cells[1].Value.ToString();
            // The arguments go account first, then group ID.
            this.OnSelectedChanged(yonghu, groupId);
            LogManagement.Log("tractor_ui", Level.DEBUG, "Block_ExceptionMembers OnSelectedChanged.", groupId, yonghu);
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event Action<string, string> OnSelectedChanged = (a, b) => { };

        private void GroupUIController_OnMemberExiled(string memberID, string groupID)
        {
            if (!this.IsHandleCreated) { return; }
            this.Invoke(new MethodInvoker(() =>
            {
                // ToList snapshots the matches before any removal, because removing from
                // DataSource while enumerating it would throw.
                this.DataSource.Where(o => o.GroupID == groupID && o.LoginUser == memberID).ToList().ForEach(o =>
                {
                    DataSource.Remove(o);
                });
                this.gridViewLogs.Refresh();
            }));
            LogManagement.Log("tractor_ui", Level.DEBUG, "Block_ExceptionMembers OnMemberExiled. memberID:{0} groupID:{1}", memberID, groupID);
        }

        private void GroupUIController_OnGroupRemoved(string groupID)
        {
            if (!this.IsHandleCreated) { return; }
            this.Invoke(new MethodInvoker(() =>
            {
                this.DataSource.Where(o => o.GroupID == groupID).ToList().ForEach(o =>
                {
                    DataSource.Remove(o);
                });
                this.gridViewLogs.Refresh();
            }));
            LogManagement.Log("tractor_ui", Level.DEBUG, "Block_ExceptionMembers OnGroupRemoved. groupID:{0}", groupID);
        }

        private void TradeUIController_OnExceptionalOrderRemoved(OrderSimple order)
        {
            if (!this.IsHandleCreated) { return; }
            this.Invoke(new MethodInvoker(() =>
            {
                // Orders are matched by SystemNo, not by reference; an order not in the list only
                // triggers a refresh.
                OrderSimple x = DataSource.FirstOrDefault(o => o.SystemNo == order.SystemNo);
                if (x != null)
                {
                    DataSource.Remove(x);
                }
                this.gridViewLogs.Refresh();
            }));
            LogManagement.Log("tractor_ui", Level.DEBUG, "Block_ExceptionMembers OnExceptionalOrderRemoved. {0}", order);
        }

        private void TradeUIController_OnExceptionalOrderImproved(OrderSimple order)
        {
            if (!this.IsHandleCreated) { return; }
            this.Invoke(new MethodInvoker(() =>
            {
                // Works as an upsert keyed on SystemNo: an order already listed is removed and the
                // new object appended, so it moves to the last row.
                OrderSimple x = DataSource.FirstOrDefault(o => o.SystemNo == order.SystemNo);
                if (x == null)
                {
                    DataSource.Add(order);
                }
                else
                {
                    DataSource.Remove(x);
                    DataSource.Add(order);
                }
                this.gridViewLogs.Refresh();
            }));
            LogManagement.Log("tractor_ui", Level.DEBUG, "Block_ExceptionMembers OnExceptionalOrderImproved. {0}", order);
        }

        public override void SetDisplayStyle()
        {
            this.gridViewLogs.setStyle(GlobalValues.DrabetorGe, true);
        }
    }
}
