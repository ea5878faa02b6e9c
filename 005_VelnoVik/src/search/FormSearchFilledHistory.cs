/*
 * Shows a client's settlement history in two grids, one for open positions and one for fills, over
 * a chosen date range. The public constructor stores the client number. Load builds both grids'
 * columns from config files, sets the start date seven days before the end date and fires the
 * first search. A search queries nothing itself: it packs the client number and dates into a
 * request and raises InfoHandler, and results reach the grids only through BindHold and BindFill.
 * Closing the form calls RemoveForm with the key given to setAddKey.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using CommonClassLib;

namespace VelnoVik.search
{
    public partial class FormSearchFilledHistory:DummyDoc,FormInterface
    {
        /// <summary>
        /// Fixed key returned by GetFromKey; AddKey is a separate key, set through setAddKey, that
        /// is passed to RemoveForm on close and stays -1 until set.
        /// </summary>
        public const int FORM_KEY = 1048;
        public int AddKey = -1;
        /// <summary>
        /// Client number from the public constructor, sent as FClientNo in each search request.
        /// </summary>
        private string type;

        /// <summary>
        /// Write-only. A value equal to the current tab, or not below the page count, is ignored,
        /// and any exception from the tab control is logged rather than thrown.
        /// </summary>
        public int DefaultTabPageIndex
        {
            set
            {
                try
                {
                    if (tab_Search.SelectedIndex != value && tab_Search.TabPages.Count > value)
                    {
                        tab_Search.SelectedIndex = value;
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        //使用特定的构造函数
        private FormSearchFilledHistory()
        {
            // Runs for every instance, because the public constructor chains here before it stores
            // the client number; assigning winBackImage repaints the background when the image
            // differs from the current one.
            try
            {
                InitializeComponent();

                //加载语言
                base.winlanguage = GlobalValues.currentLanguage;

                //设置窗体背景图片
                this.winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 传入客户号
        /// </summary>
        /// <param name="type">客户号</param>
        public FormSearchFilledHistory(string type)
            : this()
        {
            this.type = type;
        }

        /// <summary>
        /// Raised by btn_Search_Click with a Search_History_Fill request and invoked directly, so a
        /// handler must be attached before Load runs the first search.
        /// </summary>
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
            this.AddKey = addKey;
        }

        private Image WinBackImage;

        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Only a changed image triggers a repaint, so assigning the same image again does
                // nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // Marshals onto the form's UI thread with a blocking Invoke when called from another
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        #region 按钮处理
        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (!Check())
            {
                return;
            }
            // Dates are sent as yyyy-MM-dd strings, so the time part of each picker is dropped
            // from the request.
            SettleDailyReqInfo info = new SettleDailyReqInfo();
            info.FClientNo = this.type;    //客户号
            info.TradeDateBegin = dt_StartDt.Value.ToString("yyyy-MM-dd");   //开始日期
            info.TradeDateEnd = dt_EndDt.Value.ToString("yyyy-MM-dd");     //结束日期

            InfoData data = new InfoData();
            data.InfoType = InfoType.Search_History_Fill;
            data.Info = info;
            InfoHandler(this, new InfoEvent(data));
        }

        private bool Check()
        {
            // A start later than the end shows a localized message and returns false, which stops
            // the search.
            if (DateTime.Compare(this.dt_StartDt.Value, this.dt_EndDt.Value) > 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100464"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return false;
            }
            // The full date and time are compared, so an end picker set to today at a clock time
            // later than now is also rejected.
            if (DateTime.Compare(DateTime.Now, this.dt_EndDt.Value) <= 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100465"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return false;
            }
            return true;
        }
        #endregion


        #region DataGrid的显示
        /// <summary>
        /// 加载DataGridView,绑定按键事件
        /// </summary>
        private void FormSearchFilledHistory_Load(object sender, EventArgs e)
        {
            try
            {
                this.panel_SearchFillHis_Top.BorderColor = GlobalValues.DataGridGridColor;

                initDataGridHold();
                initDataGridFill();

                //默认开始日期是结束日期前7天
                this.dt_StartDt.Value = this.dt_EndDt.Value.AddDays(-7);
                // With a null sender and null args, this runs the same checks and raises the same
                // request as a user click; if the end picker reads day D, the search covers D
                // minus 7 to D.
                btn_Search_Click(null, null);

                this.tabPage_Hold.Text = GlobalFunctions.getTxtByKey("FormTransactionHistory_tabPage_Fill");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridHold()
        {
            try
            {
                // Columns come from this config file; AutoGenerateColumns is turned off afterward
                // so binding shows only those columns and adds none for other properties.
                string filePath = GlobalValues.SelfConfigPath + "\\columns_history_hold_futures.cfg";
                dataGrid_Hold.BorderStyle = BorderStyle.None;
                dataGrid_Hold.ReadOnly = true;
                dataGrid_Hold.AllowDrop = false;
                dataGrid_Hold.Margin = new Padding(0, 0, 0, 0);

                dataGrid_Hold.InitColumns(filePath, false);
                dataGrid_Hold.AutoGenerateColumns = false;

                dataGrid_Hold.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_Hold.VirtualMode = true;//虚拟模式

                // Disables header-click sorting on every configured column.
                foreach (DataGridViewColumn dgv in dataGrid_Hold.Columns)
                {
                    dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridFill()
        {
            try
            {
                // Same setup as initDataGridHold, but it reads the fill column file.
                string filePath = GlobalValues.SelfConfigPath + "\\columns_history_fill_futures.cfg";
                dataGrid_Fill.BorderStyle = BorderStyle.None;
                dataGrid_Fill.ReadOnly = true;
                dataGrid_Fill.AllowDrop = false;
                dataGrid_Fill.Margin = new Padding(0, 0, 0, 0);

                dataGrid_Fill.InitColumns(filePath, false);
                dataGrid_Fill.AutoGenerateColumns = false;

                dataGrid_Fill.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_Fill.VirtualMode = true;//虚拟模式

                foreach (DataGridViewColumn dgv in dataGrid_Fill.Columns)
                {
                    dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        public void BindHold(BindingList<SettleTHold> holdList)
        {
            try
            {
                // Binds the caller's list as given, with no reordering, unlike BindFill.
                this.dataGrid_Hold.DataSource = holdList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void BindFill(BindingList<SettleMatch> fillList)
        {
            try
            {
                // Sorts newest first by joining FMatchDate and STime with a space and parsing the
                // result. The grid gets a sorted copy, so later changes to fillList do not reach
                // it. One unparsable date or time throws, which leaves the grid and the count
                // label unchanged and logs the error.
                this.dataGrid_Fill.DataSource = fillList.OrderByDescending(x => Convert.ToDateTime(x.FMatchDate + " " + x.STime)).ToList();
                
                string lblFormat=GlobalFunctions.getTxtByKey("panel_FoemSearchFill_Bottom_lbl_FillCount");
                // The localized text is a format string whose first placeholder receives the
                // number of fills.
                this.label_FillCount.Text = string.Format(lblFormat, fillList.Count);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormSearchFilledHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.logOperation("提存款窗体关闭操作");
            // Runs on every close, whether it starts from btn_Close or elsewhere, so the form is
            // always unregistered with AddKey.
            GlobalFunctions.RemoveForm(this.AddKey);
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
    }
}
