/*
 * Lets the user pick a date range and sends a history query upward instead of fetching data
 * itself. btn_Search_Click checks the dates, wraps them with the type value in an InfoData, and
 * raises InfoHandler. Result lists come back in through the public BindHold and BindFill, which
 * fill the hold and fill grids. Both grids get their columns from config files when the form
 * loads. Export writes whichever tab is selected to CSV, and closing the form removes it from the
 * global form registry by AddKey.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormPosition : ZDBaseForm, FormInterface
    {
        public int AddKey = -1; // 窗体在tab页表中唯一标识
        /// <summary>
        /// Every instance returns this same key from GetFromKey, unlike AddKey, which is set per
        /// instance through setAddKey.
        /// </summary>
        public const int FORM_KEY = 5555;
        /// <summary>
        /// Only the string constructor sets this; the parameterless one leaves it null, and that
        /// null then goes into FClientNo on search.
        /// </summary>
        private string type;//是否模拟
        public event InfoEvent.InfoEventHander InfoHandler;

        public int GetFromKey()
        {
            return FORM_KEY;
        }
        public void SendInfoToFrom(InfoData obj)
        {
        }
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        private System.Drawing.Image _winBackImage;
        public System.Drawing.Image winBackImage
        {
            get { return _winBackImage; }
            set
            {
                // Compares references, so assigning the same Image object again does not repaint
                // the background.
                if (_winBackImage != value)
                {
                    _winBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 更换背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Invoke blocks until the UI thread has run the change, so a caller on a worker thread
            // sees it finished on return.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        public FormPosition()
        {
            // A failure in InitializeComponent is only logged, so the form can still be created
            // with some controls missing.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public FormPosition(string type) : this()
        {
            this.type = type;
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (!Check())
                return;
            SettleDailyReqInfo reqInfo = new SettleDailyReqInfo();
            reqInfo.FClientNo = this.type;
            // The date part is sent as yyyy-MM-dd, but Check compares the full date-time values,
            // time of day included.
            reqInfo.TradeDateBegin = dt_StartDt.Value.ToString("yyyy-MM-dd");
            reqInfo.TradeDateEnd = dt_EndDt.Value.ToString("yyyy-MM-dd");
            InfoData obj = new InfoData();
            obj.InfoType = InfoType.Search_History_Fill;
            obj.Info = reqInfo;
            this.InfoHandler(this, new InfoEvent(obj));
        }
        /// <summary>
        /// 验证
        /// </summary>
        private bool Check()
        {
            if (DateTime.Compare(dt_StartDt.Value, dt_EndDt.Value) > 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100464"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return false;
            }
            // The end must be strictly earlier than the current moment; for example, an end value
            // of tomorrow is rejected, and so is one equal to DateTime.Now.
            if (DateTime.Compare(DateTime.Now, dt_EndDt.Value) <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100465"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return false;
            }

            return true;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPosition_Load(object sender, EventArgs e)
        {
            try
            {
                this.initDataGridHold();
                this.initDataGridFill();
                // TabPages[0] is tabPage_Position, because the designer adds it first in the
                // AddRange call.
                tab_Search.TabPages[0].Text = GlobalFunctions.getTxtByKey("tab_Search_tabPage_Hold");  //持仓信息
                // The start date is set from the end picker's current value; an end on the 10th
                // gives a start on the 3rd.
                dt_StartDt.Value = dt_EndDt.Value.AddDays(-7);  //设置开始日期默认值
                tabPage_Fill.Text = GlobalFunctions.getTxtByKey("FormTransactionHistory_tabPage_Fill");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化成交表格
        /// </summary>
        private void initDataGridFill()
        {
            try
            {
                // The column layout is read from this file in the user config folder, and the hold
                // grid uses a file of its own.
                string strFilePath = GlobalValues.SelfConfigPath + @"\" + @"columns_history_fill_futures.cfg";
                this.dataGrid_Fill.AllowDrop = false;
                this.dataGrid_Fill.Margin = new Padding(0, 0, 0, 0);
                this.gv_dataGrid_Fill.InitColumns(strFilePath);
                this.gv_dataGrid_Fill.OptionsCustomization.AllowSort = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化持仓表格
        /// </summary>
        private void initDataGridHold()
        {
            try
            {
                string strFilePath = GlobalValues.SelfConfigPath + @"\" + @"columns_history_hold_futures.cfg";
                this.dataGrid_Hold.AllowDrop = false;
                this.dataGrid_Hold.Margin = new Padding(0, 0, 0, 0);
                this.gv_dataGrid_Hold.InitColumns(strFilePath);
                this.gv_dataGrid_Hold.OptionsCustomization.AllowSort = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定持仓信息
        /// </summary>
        /// <param name="holdList"></param>
        public void BindHold(BindingList<SettleTHold> holdList)
        {
            try
            {
                // The grid is bound to a new List copied from the items, so it shows a snapshot
                // and does not follow later changes to the passed BindingList; a null list throws
                // ArgumentNullException, which is caught and logged.
                this.dataGrid_Hold.DataSource = holdList.ToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 绑定成交信息
        /// </summary>
        /// <param name="fillList"></param>
        public void BindFill(BindingList<Fillsummary> fillList)
        {
            try
            {
                this.dataGrid_Fill.DataSource = fillList.ToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        private void FormPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.logOperation("提存款窗体关闭操作");
            // If setAddKey was never called, this removes key -1.
            GlobalFunctions.RemoveForm(AddKey);
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Any tab other than tabPage_Fill, which here means the position tab, exports the
                // hold grid.
                if (tab_Search.SelectedTabPage == tabPage_Fill)
                {
                    string strPath = SaveFileDialogHelper.ShowDialog(tabPage_Fill.Text, FileType.Csv);
                    // A cancelled dialog returns before the success message, so that message
                    // appears only after a completed export.
                    if (strPath.IsNull())
                        return;
                    this.gv_dataGrid_Fill.ExportToCsv(strPath);
                }
                else
                {
                    string strPath = SaveFileDialogHelper.ShowDialog(tabPage_Position.Text, FileType.Csv);
                    if (strPath.IsNull())
                        return;
                    this.gv_dataGrid_Hold.ExportToCsv(strPath);
                }
                "Msg_Content_100055".ShowMessageBoxKey(); //导出成功
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
