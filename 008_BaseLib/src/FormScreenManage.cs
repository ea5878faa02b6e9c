/*
 * Lists the saved screen views from ScreenViewInfo.ScreenViewList in a grid with a name column and
 * a delete link, and lets the user rename or delete them in place. Editing never starts by itself.
 * A double-click opens the cell, CellValidating checks the new name, and a mouse-down elsewhere in
 * the grid sends an Enter key to commit. Delete asks for confirmation and then removes the item
 * from the shared list the grid is bound to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using System.Text.RegularExpressions;
using System.Linq;

namespace BaseLib
{
    public partial class FormScreenManage : ZDBaseForm
    {
        /// <summary>
        /// Accepts one or more ASCII letters, digits, underscores or CJK ideographs in the 一-龥
        /// range and nothing else. For example, "View_1" passes, "View 1" fails on the space, and
        /// an empty string fails the + quantifier.
        /// </summary>
        Regex reg = new Regex("^[a-zA-Z0-9_一-龥]+$");

        public FormScreenManage()
        {
            InitializeComponent();
        }

        private void FormScreenManage_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "MenuTitleToolOption_MenuTool_ScreenManage".ResourceValue();
                this.colTabName.HeaderText = "tableLayoutPanel_FormManualCompOrder_StrategyInfo_label_StrategyName_Title".ResourceValue();
                #region 委托列表
                dgv_main.RefreshToTradeStyle(GlobalValues.DrabetorGe);
                dgv_main.BorderStyle = BorderStyle.None;
                // With EditProgrammatically the grid never enters edit mode from typing or
                // clicking; only the BeginEdit call in the double-click handler opens a cell.
                dgv_main.EditMode = DataGridViewEditMode.EditProgrammatically;
                dgv_main.AllowDrop = false;
                dgv_main.Margin = new Padding(0, 0, 0, 0);
                dgv_main.VirtualMode = true;
                // With AutoGenerateColumns off, the grid shows only the designer's name column,
                // bound to FileName, and the link column added below.
                dgv_main.AutoGenerateColumns = false;
                dgv_main.IsShowSortColumn = false;
                DataGridViewLinkColumn col_operation = new DataGridViewLinkColumn();
                col_operation.Name = "operation";
                dgv_main.Columns.Add(col_operation);
                col_operation.HeaderText = GlobalFunctions.getTxtByKey("Common_ColumnHeaderText_Operation");
                col_operation.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_btn_delete");
                col_operation.VisitedLinkColor = col_operation.LinkColor = GlobalValues.SystemColorConfig.DefaultConfig.RedColor;
                col_operation.Width = 100;
                col_operation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                col_operation.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col_operation.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colTabName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; 
                colTabName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft; 
                dgv_main.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                // UseColumnTextForLinkValue makes every link cell show the column's Text, the
                // delete caption, instead of a bound value.
                dgv_main.DataSource = ScreenViewInfo.ScreenViewList;
                col_operation.UseColumnTextForLinkValue = true;
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dgv_main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicks on headers report index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                this.dgv_main.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                this.dgv_main.CurrentCell = dgv_main.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Passing true selects the whole text, so typing replaces the old name.
                this.dgv_main.BeginEdit(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 修改名称校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_main_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Setting e.Cancel keeps focus in the cell, so the user cannot leave it until the
                // value passes.
                if (e.FormattedValue == null || e.FormattedValue.ToString().IsNull())
                {
                    e.Cancel = true;
                    return;
                }       
                string oldtabname = dgv_main.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString();
                // Only the new value is trimmed, so renaming "A" to " A " counts as unchanged and
                // is accepted with no further checks. Any other new name is compared with every
                // FileName in the list, so it cannot repeat another view's name.
                string newtabname = e.FormattedValue.ToString().Trim();          
                if (oldtabname == newtabname)
                {
                    return;
                }
                if (ScreenViewInfo.ScreenViewList.FirstOrDefault(x => x.FileName == newtabname) != null)
                {
                    "Msg_Content_100849".ShowMessageBoxKey();
                    e.Cancel = true;
                    return;
                }
                // The regex sees the trimmed name, so leading and trailing spaces are dropped
                // rather than rejected, but inner spaces still fail.
                if(!reg.IsMatch(newtabname))
                {
                    "Msg_Content_100858".ShowMessageBoxKey();
                    e.Cancel = true;
                    return;
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 点击删除链接删除列表项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_main_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("FormScreenManage窗体双击列表操作");
                // The row acted on is the clicked row, e.RowIndex, and some row must be selected.
                if (e.RowIndex == -1 || dgv_main.SelectedRows.Count == 0)
                    return;
                ScreenViewInfo info = dgv_main.Rows[e.RowIndex].DataBoundItem as ScreenViewInfo;
                
                #region 点击Link触发的事件
                // The type check is exact, so only the plain link column, the delete column, acts
                // here; clicks in the name column change nothing.
                if (dgv_main.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))
                {
                    GlobalFunctions.logOperation("FormScreenManage窗体删除按钮操作");
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK) == false)
                    {
                        return;
                    }
                    // Reached only after the user chooses OK; Cancel or closing the box returns
                    // first. The bound item is removed from the shared list itself.
                    ScreenViewInfo.ScreenViewList.Remove(info); 
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dgv_main_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts only while a cell is being edited and the press lands outside that cell's
                // visible rectangle; clicks inside the editing cell are left to the editor. The
                // simulated Enter goes through the grid's normal commit, so CellValidating still
                // runs and can refuse it.
                if (dgv_main.IsCurrentCellInEditMode == false)
                    return;
                DataGridViewCell cell = dgv_main.CurrentCell;
                if (cell == null)
                    return;
                // Control.MousePosition is in screen coordinates, so it is converted to the grid's
                // client space before the hit test.
                if (dgv_main.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true).Contains(dgv_main.PointToClient(Control.MousePosition)))
                    return;
                //按回车确认编辑
                global::TelnoRio.Common.WinAPI.WinFunction.keybd_event(13, 0, 0, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
