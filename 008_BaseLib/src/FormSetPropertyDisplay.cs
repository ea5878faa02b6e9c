/*
 * Lets the user choose which columns are shown, working on the column-display file whose path is
 * passed to the public constructor. On Load the grid is set up by initDataGridColumnHead, then
 * filled with one row per file entry: its name and a View checkbox taken from its display flag.
 * The show-all and hide-all buttons only change the grid. The OK button reloads the same file,
 * copies each grid row's checkbox back into the matching entry's display flag, and rewrites the
 * whole file. Any exception in these handlers is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BaseLib
{
    /// <summary>
    /// 设置列头显示窗体
    /// </summary>
    public partial class FormSetPropertyDisplay : ZDBaseForm
    {
        #region 变量

        /// <summary>
        /// Path of the column-display file, read on Load to build the rows and used on OK as both
        /// source and destination; when empty, Load leaves the grid without data.
        /// </summary>
        private string strFilePath = "";

        #endregion

        #region 私有方法

        /// <summary>
        /// Reached only through the public constructor's this() call, so the controls exist before
        /// the path is stored; a failure here is logged and the form is still created.
        /// </summary>
        private FormSetPropertyDisplay() 
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }  
        }

        public FormSetPropertyDisplay(string filepath)
            : this()
        {
            strFilePath = filepath;          
        }

        private void FormSetColumnHead_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid must be editable for the View checkboxes to toggle;
                // initDataGridColumnHead then locks every other column.
                gv_dataGridView_ColumnHead.OptionsView.ColumnAutoWidth = true;
                gv_dataGridView_ColumnHead.OptionsBehavior.Editable = true;
                gv_dataGridView_ColumnHead.OptionsBehavior.ReadOnly = false;
                gv_dataGridView_ColumnHead.OptionsSelection.MultiSelect = true;
                gv_dataGridView_ColumnHead.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;

                // 初始化列头设置
                initDataGridColumnHead();

                if (!string.IsNullOrEmpty(strFilePath))
                {
                    // Each entry gives one row. For example, entries A with display "1" and B with
                    // "0" become rows (A, true) and (B, false).
                    List<ColumnDisplayInfo> infoList = GlobalFunctions.LoadColumnDisplayData(strFilePath);
                    DataTable table = new DataTable();
                    table.Columns.Add("ColumnName"); //0
                    table.Columns.Add("View", typeof(bool)); //1

                    for (int i = 0; i < infoList.Count(); i++)
                    {
                        DataRow row = table.NewRow();
                        row[0] = infoList[i].getName();
                        // Only the exact string "1" counts as shown; any other value becomes
                        // false.
                        if (infoList[i].display == "1")
                        {
                            row[1] = true;
                        }
                        else
                        {
                            row[1] = false;
                        }
                        // For a path containing that file name after its first character, the loop
                        // stops at the entry whose field is "up", so that entry and every later
                        // one get no row.
                        if (infoList[i].field == "up" && strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0)
                        {
                            break;
                        }
                        table.Rows.Add(row);
                    }
                    dataGridView_ColumnHead.DataSource = table;
                    // Rows with an empty name are filtered out of view, so the buttons and the OK
                    // handler never see them.
                    gv_dataGridView_ColumnHead.ActiveFilterString = "[ColumnName] != ''";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 功能：表格列头初始化
        /// </summary>
        private void initDataGridColumnHead() 
        {
            try
            {
                dataGridView_ColumnHead.AllowDrop = false;
                dataGridView_ColumnHead.Margin = new Padding(0, 0, 0, 0);

                // Grid columns come from the column-head layout file; their field names must match
                // the table's ColumnName and View for the data to bind.
                gv_dataGridView_ColumnHead.InitColumns(GlobalValues.ColumnDisplayFile_Set_ColumnHead);

                RepositoryItemCheckEdit check = new RepositoryItemCheckEdit();
                dataGridView_ColumnHead.RepositoryItems.AddRange(new RepositoryItem[] { check });
                // The checkbox editor goes on the last defined column, and the loop below locks
                // all columns except that one, so the layout must place View last.
                gv_dataGridView_ColumnHead.Columns.LastOrDefault().ColumnEdit = check;
                check.AutoHeight = false;
                check.Name = "repositoryItemCheckEdit1";

                // 禁止点击表格头编辑
                for (int i = 0; i < gv_dataGridView_ColumnHead.Columns.Count - 1; i++)
                {
                    gv_dataGridView_ColumnHead.Columns[i].OptionsColumn.AllowEdit = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #region 公共事件

        /// <summary>
        /// 功能：设置页－按钮－查看全部（列头）
        /// </summary>
        private void button_viewAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体显示全部按钮操作");
                // RowCount counts only rows left after the filter, so rows hidden by the
                // empty-name filter are not changed.
                for (int i = 0; i < gv_dataGridView_ColumnHead.RowCount; i++)
                {
                    gv_dataGridView_ColumnHead.SetRowCellValue(i, "View", true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 功能：设置页－按钮－隐藏全部（列头）
        /// </summary>
        private void button_HideAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体全部隐藏按钮操作");
                for (int i = 0; i < gv_dataGridView_ColumnHead.RowCount; i++)
                {
                    gv_dataGridView_ColumnHead.SetRowCellValue(i, "View", false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置页--按钮--确定（列头）
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体确定按钮操作");
                // The file is read again so every other attribute of an entry is written back as
                // stored; only display is replaced.
                List<ColumnDisplayInfo> infoList = GlobalFunctions.LoadColumnDisplayData(strFilePath);

                List<string> info = new List<string>();
                info.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");
                           
                for (int i = 0; i < infoList.Count; i++)
                {
                    for (int j = 0; j < gv_dataGridView_ColumnHead.RowCount; j++)
                    {
                        // The first row whose name matches an entry decides that entry's flag;
                        // "True" is how a true bool cell converts to text.
                        if (gv_dataGridView_ColumnHead.GetRowCellValue(j, "ColumnName").ToString() == infoList[i].getName())
                        {
                            if (gv_dataGridView_ColumnHead.GetRowCellValue(j, "View").ToString() == "True")
                            {
                                infoList[i].display = "1";
                                break;
                            }
                            else 
                            {
                                infoList[i].display = "0";
                                break;
                            }
                        }
                    }
                    // Every entry is written, including entries with no matching row, which keep
                    // the display value they were loaded with.
                    string listInfo = infoList[i].MyToString();
                    info.Add(listInfo);
                }

                // A header line of @-separated field names is written first, followed by one
                // serialized line per entry.
                GlobalFunctions.saveFileContent_UTF8(strFilePath, info);
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体取消按钮操作");
                // Closes without writing the file.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
