/*
 * A dialog that edits up to five reminder time periods within the trading hours shared by two
 * stocks. On load it intersects the trading periods of firstStock and lastStock and shows them in
 * the header. It then adds one ZDDateTimeBetween row per default period, or per shared trading
 * period when no defaults are given. Rows are tracked by name in runTimeCtrlLst, and the form
 * height is recomputed after every add or delete. OK checks the rows in list order for overlap and
 * for at most one cross-midnight period, warns if any period lies outside trading time, and then
 * publishes the list in runDateTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.CommonForm
{
    /// <summary>
    /// 交易时间设置窗体
    /// </summary>
    public partial class FormTradeTimes : DummyDoc
    {
        #region 字段
        /// <summary>
        /// Prefix for row control names; with the index appended this gives names such as
        /// "DateTimePeriods0", "DateTimePeriods1".
        /// </summary>
        private string rowCtrlNm = "DateTimePeriods";

        /// <summary>
        /// Names of live rows in the order they were created; btnConfirm_Click validates them in
        /// this order, and btnDelete_Click removes entries from it.
        /// </summary>
        private List<string> runTimeCtrlLst = new List<string>();

        /// <summary>
        /// Must be set before the form loads, since FormTradeTimes_Load passes it to
        /// BusinessFunction.GetTradeTime.
        /// </summary>
        public StockInfo firstStock;

        public StockInfo lastStock;

        /// <summary>
        /// 外部设定的可生成提醒周期
        /// </summary>
        public List<DateTime[]> defaultTimePeriodLst;
        /// <summary>
        /// 绑定窗体后生成的可生成提醒周期
        /// </summary>
        public List<DateTime[]> runDateTime;
        /// <summary>
        /// 该窗体中加载的可生成提醒的交易时间
        /// </summary>
        List<DateTime[]> tradePeriodLst;
        /// <summary>
        /// 目前窗体中最大的控件序号。
        /// 用于命名控件，防止出现控件重名情况
        /// </summary>
        int maxRowIdx;
        #endregion

        #region 生命周期
        public FormTradeTimes()
        {
            InitializeComponent();
            // Stores the current language on the form; GlobalFunctions.changeFormSkinNo is then
            // applied in Load.
            this.winlanguage = GlobalValues.currentLanguage;
        }

        private void FormTradeTimes_Load(object sender, EventArgs e)
        {
            GlobalFunctions.changeFormSkinNo(this);

            DateTime[][] firstStockTimePeriodLst = BusinessFunction.GetTradeTime(firstStock);
            DateTime[][] lastStockTimePeriodLst = BusinessFunction.GetTradeTime(lastStock);

            // The shared trading periods are kept in tradePeriodLst for the out-of-hours check on
            // OK and as the fallback default rows.
            tradePeriodLst = BusinessFunction.GetTimeIntersection(firstStockTimePeriodLst, lastStockTimePeriodLst);

            // Each period is shown as its start and end times with no date, one per line, for
            // example "09:30:00  ～  11:30:00".
            var tradePeriodNowLst = tradePeriodLst.Select(a => { return a[0].ToString("HH:mm:ss") + "  ～  " + a[1].ToString("HH:mm:ss"); });
            lblTradeTime.Text = string.Join(Environment.NewLine, tradePeriodNowLst);

            // The header is sized to 1.2 times the three labels' heights, so more trading periods,
            // and hence a taller lblTradeTime, give a taller header.
            this.pnlHeader.Height = (int)((this.lblRunTimes.Height + this.lblTradeTime.Height + this.lblTradeTimes.Height) * 1.2);

            // Rows are added after the header height is set, because SetFormHeight reads
            // pnlHeader.Height.
            SetRunTimeLst();
        }
        #endregion

        #region 界面控制
        /// <summary>
        /// 增加新生成提醒周期控件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //添加控件
            AddCtrlToForm(null, maxRowIdx + 1);
            // AddCtrlToForm already set maxRowIdx to the new index, so this leaves it one higher:
            // with rows 0–2 from load, Add creates row 3, maxRowIdx becomes 4, and the next Add
            // creates row 5. Names keep rising and stay distinct.
            maxRowIdx++;

            SetFormHeight();
        }

        /// <summary>
        /// 输入验证，确认按钮。如果验证不通过，则不关闭窗体
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<DateTime[]> runTimePeriodLst = new List<DateTime[]>();

            bool isOut = false;
            int startFlag = 0;

            for (int i = 0; i < runTimeCtrlLst.Count; i++)
            {
                Control[] control = pnlTradeTimes.Controls.Find(runTimeCtrlLst[i], true);

                if (control != null && control.Length > 0 && control[0] is ZDDateTimeBetween)
                {
                    ZDDateTimeBetween dtpStaTimeNew = control[0] as ZDDateTimeBetween;

                    #region 时间段是否重复。多个时间段之间不能有交集
                    if (runTimePeriodLst.Count > 0)
                    {
                        // Each period must start after the previous accepted period ends: with
                        // 09:00–11:00 accepted, a next start of 11:00 or earlier is rejected.
                        if (dtpStaTimeNew.TimeFrm.CompareTo(runTimePeriodLst[runTimePeriodLst.Count - 1][1]) <= 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100785"));
                            dtpStaTimeNew.Focus();
                            return;
                        }
                    }

                    // Once a cross-midnight period has been seen, later periods must start and end
                    // no later than the first period's start; with a first period from 21:00, a
                    // later 01:00–02:30 passes and 22:00–23:00 fails.
                    if (startFlag > 0)
                    {
                        if (dtpStaTimeNew.TimeFrm.CompareTo(runTimePeriodLst[0][0]) > 0 || dtpStaTimeNew.TimeTo.CompareTo(runTimePeriodLst[0][0]) > 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100785"));
                            dtpStaTimeNew.Focus();
                            return;
                        }
                    }
                    #endregion

                    #region 时间段是否跨天，跨天的时间段只能有一个
                    // Start later than end marks a period crossing midnight; a second such period
                    // is rejected, and if the first one is not the first row, its end may not pass
                    // the first row's start.
                    if (dtpStaTimeNew.TimeFrm.CompareTo(dtpStaTimeNew.TimeTo) > 0)
                    {
                        if (startFlag > 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100784"));
                            dtpStaTimeNew.Focus();
                            return;
                        }
                        else
                        {
                            if (i != 0)
                            {
                                if (dtpStaTimeNew.TimeTo.CompareTo(runTimePeriodLst[0][0]) > 0)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100785"));
                                    dtpStaTimeNew.Focus();
                                    return;
                                }
                            }
                        }

                        startFlag++;
                    }
                    #endregion

                    DateTime[] newTImePeriod = new DateTime[] { dtpStaTimeNew.TimeFrm, dtpStaTimeNew.TimeTo };
                    // Being outside trading time does not stop validation; it only sets isOut for
                    // one OK/Cancel prompt after all rows pass.
                    if (!BusinessFunction.IsInTimePeriods(newTImePeriod, tradePeriodLst))
                    {
                        isOut = true;
                    }

                    runTimePeriodLst.Add(newTImePeriod);
                }
            }

            if (isOut)
            {
                DialogResult dr = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100786"), this.Text, MessageBoxButtons.OKCancel);

                // Cancel leaves the form open and runDateTime unchanged.
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }

            // runDateTime is assigned only here, after every check has passed.
            this.runDateTime = runTimePeriodLst;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 编辑取消，关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 删除生成提醒周期控件
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // DeleteClick passes the row itself as sender; any other sender is ignored.
            ZDDateTimeBetween ctrl = sender as ZDDateTimeBetween;
            if (ctrl != null)
            {
                pnlTradeTimes.Controls.Remove(ctrl);
                runTimeCtrlLst.Remove(ctrl.Name);
                // Removing a row drops the count below the cap of five, so adding is allowed
                // again.
                btnAdd.Enabled = true;
                ctrl.Dispose();
                ctrl = null;

                SetFormHeight();
            }
        }

        /// <summary>
        /// 载入界面时,对生成提醒周期进行初始化展示
        /// </summary>
        private void SetRunTimeLst()
        {
            List<DateTime[]> timePeriodLst = this.defaultTimePeriodLst;
            if (timePeriodLst == null)
            {
                // Without external defaults, every shared trading period becomes an editable row.
                timePeriodLst = this.tradePeriodLst;
            }

            for (int i = 0; i < timePeriodLst.Count; i++)
            {
                AddCtrlToForm(timePeriodLst[i], i);
            }

            SetFormHeight(); 
        }
        #endregion

        #region UserFunc
        /// <summary>
        /// 增加生成提醒周期控件到窗体
        /// </summary>
        /// <param name="timePeriod"></param>
        /// <param name="ctrlIdx"></param>
        ZDDateTimeBetween AddCtrlToForm(DateTime[] timePeriod, int ctrlIdx)
        {
            ZDDateTimeBetween dtpNew = new ZDDateTimeBetween();
            if (timePeriod != null)
            {
                dtpNew.TimeFrm = timePeriod[0];
                dtpNew.TimeTo = timePeriod[1];
            }

            // maxRowIdx follows the index of the row just created, which btnAdd_Click then
            // increments.
            this.maxRowIdx = ctrlIdx;
            dtpNew.Name = this.rowCtrlNm + this.maxRowIdx;
            dtpNew.ForeColor = GlobalValues.MainFontColor;
            dtpNew.BackColor = GlobalValues.MainBackColor;
            dtpNew.DeleteClick += new EventHandler(this.btnDelete_Click);
            pnlTradeTimes.Controls.Add(dtpNew);
            // Each new row is docked to the top and brought to the front.
            dtpNew.Dock = DockStyle.Top;
            dtpNew.BringToFront();
            runTimeCtrlLst.Add(dtpNew.Name);

            // Reaching five rows disables Add; deleting a row re-enables it.
            if (runTimeCtrlLst.Count == 5)
            {
                this.btnAdd.Enabled = false;
            }

            return dtpNew;
        }

        /// <summary>
        /// 动态设置窗体高度
        /// </summary>
        void SetFormHeight()
        {
            int maxHeight = 0;
            foreach (Control ctrl in pnlTradeTimes.Controls)
            {
                if ((ctrl.Top + ctrl.Height) > maxHeight)
                {
                    maxHeight = ctrl.Top + ctrl.Height;
                }
            }

            // Height is 40 plus header, rows and footer: with an 80 header, a 40 footer and the
            // lowest row's bottom edge at 90, the form becomes 250 high.
            this.Height = 40 + pnlHeader.Height + maxHeight + pnlFooter.Height;
        }
        #endregion
    }
}
