/*
 * Lets the user view alarm settings and alarm history in two grids, and add, modify or delete
 * settings. The constructor builds the controls and applies each grid's column layout. Load then
 * binds the grids straight to the shared lists GlobalValues.AlarmSetList and AlarmHistoryList, so
 * edits made here or in the FormAlarmSet dialog change that shared state directly. Add and modify
 * open FormAlarmSet modally with this form as its owner. On closing, the form is removed from the
 * global form registry under the key given to setAddKey. Each handler logs exceptions rather than
 * letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BaseLib;
using BaseLib.Bean;

namespace FenneLio
{
    public partial class FormAlarmManage : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Returns a fixed key that identifies this form type to FormInterface callers.
        /// </summary>
        public int GetFromKey()
        {
            return 2017;
        }

        /// <summary>
        /// Registry key set through setAddKey. It stays -1 until set and is passed unchanged to
        /// RemoveForm when the form closes.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Required by FormInterface; this form ignores incoming info.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        public DataTable alarmSetTable;
        public DataTable alarmHistoryTable;

        public FormAlarmManage()
        {
            try
            {
                // initDataGridView uses the grid views that InitializeComponent creates, so it
                // must run after it.
                InitializeComponent();
                initDataGridView();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);                
            }           
        }

        private void FormAlarmManage_Load(object sender, EventArgs e)
        {
            try
            {
                // The grids use the global lists themselves as data sources, so removing items
                // from AlarmSetList changes what this grid displays.
                dataGridView_AlarmSetting.DataSource = GlobalValues.AlarmSetList;
                dataGridView_AlarmHistory.DataSource = GlobalValues.AlarmHistoryList;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        // 列表加载
        public void initDataGridView()
        {
            try
            {
                #region 预警设置列表
                this.dataGridView_AlarmSetting.AllowDrop = true;
                // Each grid takes its column definitions from its own display file in
                // GlobalValues.
                this.gv_dataGridView_AlarmSetting.InitColumns(GlobalValues.ColumnDisplayFile_Alarm_Seting);
                #endregion

                #region 历史记录列表
                this.dataGridView_AlarmHistory.AllowDrop = true;
                this.gv_dataGridView_AlarmHistory.InitColumns(GlobalValues.ColumnDisplayFile_Alarm_History);
                this.dataGridView_AlarmHistory.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);                
                #endregion
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);                
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks this handler until the settings dialog closes.
                FormAlarmSet _Form = new FormAlarmSet();
                GlobalFunctions.AddForm(_Form);
                _Form.Owner = this;
                _Form.ShowDialog();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void button_modify_Click(object sender, EventArgs e)
        {
            try
            {
                AlarmInfo info = gv_dataGridView_AlarmSetting.GetFocusedRow() as AlarmInfo;
                if (info != null)
                {
                    // The flag is set on the shared AlarmInfo object itself, before the dialog
                    // receives it.
                    info.alarmModifyStatus = "1";  // 判断是否为修改
                    FormAlarmSet _Form = new FormAlarmSet(info);
                    GlobalFunctions.AddForm(_Form);
                    _Form.Owner = this;
                    _Form.ShowDialog();
                }
                else
                {
                    // Shown when no row is focused or the focused row is not an AlarmInfo.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100452"));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            try
            {
                // 删除某一行
                if (gv_dataGridView_AlarmSetting.GetFocusedRow() is AlarmInfo)
                {
                    // A grid row handle can differ from the list position once the grid is sorted
                    // or filtered, so it is converted to the data source index before indexing
                    // AlarmSetList. For example, if sorting puts list item 3 on top, handle 0 maps
                    // to index 3.
                    int rowIndex = gv_dataGridView_AlarmSetting.GetDataSourceRowIndex(gv_dataGridView_AlarmSetting.FocusedRowHandle);  // 获得当前行的索引
                    AlarmInfo info = GlobalValues.AlarmSetList[rowIndex];
                    GlobalValues.AlarmSetList.RemoveAt(rowIndex);  // 删除数据源对应行                    
                    // The same object is also removed by reference from AlarmSetListALL, keeping
                    // both lists in step.
                    GlobalValues.AlarmSetListALL.Remove(info);
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100452"));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void FormAlarmManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If setAddKey was never called, -1 is passed here.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
    }
}
