/*
 * Lets the user choose entries that carry strategy data from GlobalValues.StrategyMarketDataList
 * and export their strategyInfo objects to a file the user picks. On load, both grids are
 * configured to show only the code column, and the left grid is bound to the filtered source list
 * while the right grid is bound to the export list. The four arrow buttons and the double-click
 * handlers pass entries through the isAdd overload of MoveData. That overload only ever changes
 * the export list, so the source list stays as loaded. Export writes the chosen strategies to a
 * timestamped XML file, passes it to ZipFloClass.ZipFile with the chosen path, and then deletes
 * the XML file. Each handler's exceptions are caught and logged instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using System.ComponentModel;
using System.IO;

namespace VelnoVik
{
    public partial class FormStrategyExport : BaseLib.TelnoRio.Controls.ZDBaseForm, BaseLib.FormInterface
    {
        /// <summary>
        /// Filled once in Load with the entries whose strategyInfo is not null. The add and remove
        /// handlers never change it, so an entry stays listed on the left after it has been added.
        /// </summary>
        private BindingList<StockInfo> sourceDataList = new BindingList<StockInfo>();
        /// <summary>
        /// Bound to dgv_export. MoveData keeps it free of duplicates, and the export handler reads
        /// strategyInfo from each entry.
        /// </summary>
        private BindingList<StockInfo> exportDataList = new BindingList<StockInfo>();

        /// <summary>
        /// Only builds the controls here; columns, styling and data binding are set up later in
        /// Load.
        /// </summary>
        public FormStrategyExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared for BaseLib.FormInterface; nothing in this class raises it.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Always returns 0.
        /// </summary>
        public int GetFromKey()
        {
            return 0;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
        }

        /// <summary>
        /// Gives both grids the same setup from the same column file, then hides all but one
        /// column. Errors are logged here, so Load still goes on to bind data even if setup stopped
        /// partway.
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                dgv_StrategyList.BorderStyle = BorderStyle.None;
                dgv_StrategyList.ReadOnly = true;
                dgv_StrategyList.AllowDrop = true;
                // Without this, binding the BindingList would add a column for every public
                // StockInfo property.
                dgv_StrategyList.AutoGenerateColumns = false;
                this.dgv_StrategyList.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList, false);
                dgv_StrategyList.Margin = new Padding(0, 0, 0, 0);
                this.dgv_StrategyList.RefreshToNormalStyle(GlobalValues.DrabetorGe, true);
                dgv_StrategyList.VirtualMode = true;
                // Columns are matched on DataPropertyName, so any column bound to a property other
                // than "code" is hidden.
                string[] iconTxts = new string[] { "code" };
                foreach (DataGridViewColumn dc in this.dgv_StrategyList.Columns)
                {
                    dc.Visible = iconTxts.Contains(dc.DataPropertyName);
                    if (dc.Visible)
                    {
                        dc.HeaderText = GlobalFunctions.getTxtByKey("FormStrategyExport_sourceData_HeaderText");
                        // Uses the same width rule as dgv_StrategyList_SizeChanged, which applies
                        // it again on every resize.
                        dc.Width = dgv_StrategyList.Width - 5; 
                    }
                }
                dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;



                dgv_export.BorderStyle = BorderStyle.None;
                dgv_export.ReadOnly = true;
                dgv_export.AllowDrop = true;
                dgv_export.AutoGenerateColumns = false;
                this.dgv_export.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList, false);
                dgv_export.Margin = new Padding(0, 0, 0, 0);
                this.dgv_export.RefreshToNormalStyle(GlobalValues.DrabetorGe, true);
                dgv_export.VirtualMode = true;
                foreach (DataGridViewColumn dc in this.dgv_export.Columns)
                {
                    dc.Visible = iconTxts.Contains(dc.DataPropertyName);
                    if (dc.Visible)
                    {
                        dc.HeaderText = GlobalFunctions.getTxtByKey("FormStrategyExport_exportData_HeaderText");
                        dc.Width = dgv_export.Width - 5; 
                    }
                }
                dgv_export.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                dgv_export.CellBorderStyle = DataGridViewCellBorderStyle.None;


                // Lets the add and remove buttons move several selected rows in one click.
                dgv_StrategyList.MultiSelect = true;
                dgv_export.MultiSelect = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategyExport_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before DataSource is set, so that binding fills the columns InitColumns
                // created instead of generating new ones.
                initDataGridView();
                foreach (StockInfo tempObj in GlobalValues.StrategyMarketDataList)
                {
                    // Entries without strategyInfo are left out, because the export step
                    // serializes only strategyInfo.
                    if (tempObj.strategyInfo != null)
                    {
                        sourceDataList.Add(tempObj);
                    }
                }

                dgv_StrategyList.DataSource = sourceDataList;
                dgv_export.DataSource = exportDataList;

                // Sets the initial split. Passing nulls works because that handler ignores its
                // arguments.
                panel_topContainer_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_topContainer_SizeChanged(object sender, EventArgs e)
        {
            // The left grid gets half the width left over after the button panel, and dgv_export,
            // docked Fill, takes the rest. For example, at 692 wide with a 107-wide panel, (692 -
            // 107) / 2 = 292 goes to the left grid and 293 to the right.
            dgv_StrategyList.Width = (panel_topContainer.Width - panelWithCustomBorder2.Width) / 2;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_StrategyList == null)
                {
                    return;
                }
                if (dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }


                // The selected items are copied out first and then handed to MoveData in one call.
                List<StockInfo> moveList = new List<StockInfo>();
                for (int i = 0; i < dgv_StrategyList.SelectedRows.Count; i++)
                {
                    StockInfo stockInfo = dgv_StrategyList.SelectedRows[i].DataBoundItem as StockInfo;                                       
                    moveList.Add(stockInfo);
                }

                // Entries that are already in the export list are skipped. The source grid is left
                // unchanged.
                MoveData(moveList, exportDataList, true);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_export == null)
                {
                    return;
                }
                if (dgv_export.SelectedRows == null || dgv_export.SelectedRows.Count == 0)
                {
                    return;
                }

                // Collecting the items before removing them matters here: removing from the bound
                // list changes dgv_export.SelectedRows, so the removals can't run while that
                // collection is being read.
                List<StockInfo> moveList = new List<StockInfo>();
                for (int i = 0; i < dgv_export.SelectedRows.Count; i++)
                {
                    StockInfo stockInfo = dgv_export.SelectedRows[i].DataBoundItem as StockInfo;
                    moveList.Add(stockInfo);
                }
                MoveData(moveList, exportDataList, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_AddAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds every source entry; duplicates are still filtered by MoveData.
                MoveData(sourceDataList.ToList(), exportDataList, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_RemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // ToList takes a copy, because MoveData removes from exportDataList while it walks
                // the list it was given.
                MoveData(exportDataList.ToList(), exportDataList, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds each item to addList and removes it from removeList, with no duplicate check.
        /// BindingList.Remove on an item that isn't present just returns false.
        /// </summary>
        private void MoveData(List<StockInfo> list, BindingList<StockInfo> addList, BindingList<StockInfo> removeList)
        {
            try
            {                
                for (int i = 0; i < list.Count; i++)
                {
                    StockInfo stockInfo = list[i];
                    addList.Add(stockInfo);
                    removeList.Remove(stockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Contains uses StockInfo's default equality. For example, if A is already exported and A
        /// and B are selected, only B is added. Removal likewise skips items that aren't present.
        /// </summary>
        private void MoveData(List<StockInfo> list, BindingList<StockInfo> exportList,bool isAdd)
        {
            try
            {
                for (int i = 0; i < list.Count; i++)
                {
                    StockInfo stockInfo = list[i];
                    if (isAdd)
                    {
                        //不添加重复项
                        if (!exportList.Contains(stockInfo))
                        {
                            exportList.Add(stockInfo);
                        }
                    }
                    else//移除
                    {
                        if (exportList.Contains(stockInfo))
                        {
                            exportList.Remove(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty export list, a message is shown and no save dialog opens.
                if (exportDataList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100505"));
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = "C://";
                saveFileDialog.Filter = "zip files (*.zip)|*.zip";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = GlobalFunctions.getTxtByKey("FormStrategyExport_defaultFileName");
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The intermediate XML goes into SelfConfigPath\data\, and the folder is created
                // if it is missing.
                string pathData = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(pathData))
                {
                    Directory.CreateDirectory(pathData);
                }
                string tempPath;
                // The flag chooses both the saver and the file prefix. The timestamp, down to
                // milliseconds, gives each export a distinct file name.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    tempPath = pathData + "StrategyExportClient" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml";
                    GlobalFunctions.SaveStrategyDataList(tempPath, exportDataList.Select(x => x.strategyInfo).ToList());
                }
                else
                {
                    tempPath = pathData + "StrategyExportServer" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml";
                    GlobalFunctions.SaveStrategyDataListServer(tempPath, exportDataList.Select(x => x.strategyInfo).ToList());
                }
                // If the saver produced no file, a message is shown and no archive is written.
                if (!File.Exists(tempPath))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100506"));
                    return;
                }
                var zipPath = saveFileDialog.FileName;
                var zipObj = new ZipFloClass();
                // If ZipFile throws, control jumps to the catch block before File.Delete runs, so
                // the XML file stays in the data folder.
                zipObj.ZipFile(tempPath, zipPath);
                File.Delete(tempPath);
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100507"));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Both grids are wired to this handler, so it works on sender. It looks the column up by
        /// Name, not by DataPropertyName as initDataGridView does.
        /// </summary>
        private void dgv_StrategyList_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.Columns["code"] != null)
                {
                    dgv.Columns["code"].Width = dgv.Width - 5;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Acts on the current selection, like the add button; the null arguments are ignored.
        /// </summary>
        private void dgv_StrategyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btn_Add_Click(null, null);
        }

        /// <summary>
        /// Removes the selected export rows, just as the remove button does.
        /// </summary>
        private void dgv_export_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btn_Remove_Click(null, null);
        }
    }
}
