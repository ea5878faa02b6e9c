/*
 * Shows an editable grid of weekly trading sessions and lets the user pick one of three exchanges
 * to load a preset schedule. Each row holds an open day and time, a close day and time, and an
 * enabled flag. The constructor binds the grid to a shared BindingList and sets the day drop-downs
 * and headers from GlobalValues.currentLanguage. Form_Load fills the list with the SHFE preset,
 * and Selected_Changed swaps in the CME/COMEX or SHFE preset whenever the exchange choice changes.
 * A caller shows the form, checks DialogOK after it closes and, if that is true, reads
 * TIMESESSIONLIST.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using ZDButton = BaseLib.TelnoRio.Controls.ZDButton;

namespace VelnoVik.Strategy
{
    /// <summary>
    /// Modal-style picker built on ZDBaseForm. Every member works on the single m_TimeSpanList
    /// instance, so the grid and the getters always see the same rows.
    /// </summary>
    public class FormTimeSpanChoose : ZDBaseForm
    {
        /// <summary>
        /// Set to true only by the save button and to false by the cancel button. It starts false,
        /// so closing the window in any other way reports false through DialogOK.
        /// </summary>
        private bool m_isDialogOk;
        /// <summary>
        /// Container checked by Dispose. InitializeComponent never assigns it, so it stays null
        /// unless other code sets it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Grid whose DataSource is m_TimeSpanList. Its five columns bind by DataPropertyName to
        /// OpenDay, OpenTime, CloseDay, CloseTime and ISCheck, in that order. The constructor
        /// addresses them by index 0 to 4, so reordering the columns breaks the localization code.
        /// </summary>
        private ZDDataGridView zdDataGridView_TimeSpan;
        private ZDButton btn_cancel;
        private ZDButton btn_save;
        private Panel panel_Settings;
        /// <summary>
        /// Exchange selector holding "SHFE", "CME" and "COMEX". Its SelectedIndexChanged event is
        /// wired to Selected_Changed, which rebuilds the grid rows from the selected text.
        /// </summary>
        private BaseLib.ZDComboBox zdComboBox1;
        private Label label_ChooseTime;
        private Panel panel2;
        /// <summary>
        /// Open-day drop-down column, index 0. The values bound into it must be among its Items, or
        /// the grid raises its DataError event for that cell.
        /// </summary>
        private DataGridViewComboBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Close-day drop-down column, index 2. It follows the same Items rule as Column1, and the
        /// constructor fills it with the same day list.
        /// </summary>
        private DataGridViewComboBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewCheckBoxColumn Column5;
        /// <summary>
        /// Lookup editor that InitializeComponent creates hidden. No other code here reads it or
        /// sets it, so the exchange choice comes only from zdComboBox1.
        /// </summary>
        private ZDLookUpEdit comboBox_exchanged;
        /// <summary>
        /// Backing store for the grid. Because it is a BindingList, each Add or Clear raises
        /// ListChanged and the bound grid redraws without any explicit refresh. It is created at
        /// field initialization, so it exists before the constructor binds it.
        /// </summary>
        private BindingList<TimeSpanSession> m_TimeSpanList = new BindingList<TimeSpanSession>();

        /// <summary>
        /// Builds the controls, binds the list, fills the exchange combo, and then localizes the
        /// two day columns and all five headers. It matches GlobalValues.currentLanguage exactly
        /// against "zh-CN", "en-US" and "zh-TW". For any other value, none of the three blocks
        /// runs, and the columns keep the day items and Chinese headers set in InitializeComponent.
        /// </summary>
        public FormTimeSpanChoose()
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            // Binding before any rows are added lets the grid pick up each later Add through
            // BindingList change events. The grid gets the list object itself, not a snapshot.
            zdDataGridView_TimeSpan.DataSource = m_TimeSpanList;
            // Clears the designer's items and adds exactly the three exchange names.
            // Selected_Changed compares against these same strings, so renaming one here requires
            // the same change there.
            zdComboBox1.Items.Clear();
            zdComboBox1.Items.Add("SHFE");
            zdComboBox1.Items.Add("CME");
            zdComboBox1.Items.Add("COMEX");
            // IndexOf returns 0 for "SHFE", the first item added, so the combo starts on SHFE.
            // SelectedIndexChanged is already wired by InitializeComponent, so this assignment can
            // route through Selected_Changed. Form_Load clears and refills the list either way.
            zdComboBox1.SelectedIndex = (zdComboBox1.Items.IndexOf("SHFE"));
            // The language is read once here for the columns. Form_Load and Selected_Changed read
            // it again, and all three must agree, or the day strings placed in rows will not match
            // the column Items.
            string currentLanguage = GlobalValues.currentLanguage;
            // Chinese (simplified) branch. Each day column is cleared and given six entries,
            // Monday to Saturday in the same order as the en-US branch. This drops the seventh
            // entry the designer had added.
            if (currentLanguage == "zh-CN")
            {
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期一");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期二");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期三");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期四");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期五");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期六");

                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期一");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期二");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期三");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期四");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期五");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期六");

                // Headers are set by column index: 0 open day, 1 open time, 2 close day, 3 close
                // time, 4 enabled flag. The time columns share one header text in this language.
                zdDataGridView_TimeSpan.Columns[0].HeaderText = "开盘";
                zdDataGridView_TimeSpan.Columns[1].HeaderText = "时间";
                zdDataGridView_TimeSpan.Columns[2].HeaderText = "收盘";
                zdDataGridView_TimeSpan.Columns[3].HeaderText = "时间";
                zdDataGridView_TimeSpan.Columns[4].HeaderText = "是否启用";
            }
            // English branch. It uses the full English weekday names, which must match the OpenDay
            // and CloseDay strings used by Form_Load and Selected_Changed for "en-US".
            if (currentLanguage == "en-US")
            {
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Monday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Tuesday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Wednesday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Thursday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Friday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("Saturday");

                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Monday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Tuesday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Wednesday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Thursday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Friday");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("Saturday");

                // English headers name each column separately, unlike the Chinese branches, which
                // reuse one label for both time columns.
                zdDataGridView_TimeSpan.Columns[0].HeaderText = "OpenDay";
                zdDataGridView_TimeSpan.Columns[1].HeaderText = "OpenTime";
                zdDataGridView_TimeSpan.Columns[2].HeaderText = "CloseDay";
                zdDataGridView_TimeSpan.Columns[3].HeaderText = "CloseTime";
                zdDataGridView_TimeSpan.Columns[4].HeaderText = "IsUseCheck";
            }
            // Traditional Chinese branch. The day items are the same strings as in the zh-CN
            // branch, which is why Selected_Changed can handle zh-CN and zh-TW with one shared
            // block.
            if (currentLanguage == "zh-TW")
            {
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期一");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期二");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期三");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期四");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期五");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[0])).Items.Add("星期六");

                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Clear();
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期一");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期二");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期三");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期四");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期五");
                ((DataGridViewComboBoxColumn)(zdDataGridView_TimeSpan.Columns[2])).Items.Add("星期六");

                // Only the header texts differ from zh-CN here; the day items above are identical.
                zdDataGridView_TimeSpan.Columns[0].HeaderText = "開盤";
                zdDataGridView_TimeSpan.Columns[1].HeaderText = "時間";
                zdDataGridView_TimeSpan.Columns[2].HeaderText = "收盤";
                zdDataGridView_TimeSpan.Columns[3].HeaderText = "時間";
                zdDataGridView_TimeSpan.Columns[4].HeaderText = "是否啟動";
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent. It resets the grid to the SHFE preset for the
        /// current language, whatever rows the constructor's selection produced, and then recolors
        /// the top-level controls. It does not look at zdComboBox1, so it relies on the constructor
        /// having selected SHFE to keep the combo and the rows consistent.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Clearing first prevents duplicates, because the SHFE selection in the constructor
            // may already have filled the list with the same 25 rows.
            m_TimeSpanList.Clear();
            // If the language matches none of the three branches below, the list stays empty after
            // the Clear above and the grid shows no rows.
            string currentLanguage = GlobalValues.currentLanguage;
            // Builds 25 sessions: 4 on Monday, 5 on each day Tuesday to Friday (4 × 5 = 20) and 1
            // on Saturday, giving 4 + 20 + 1 = 25. All are enabled.
            if (currentLanguage == "zh-CN")
            {
                // First morning block, 09:00 to 10:15. Row days use the zh-CN day strings, which
                // are present in the day columns after the constructor's zh-CN branch.
                TimeSpanSession model1_1 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                // Starts at 10:15, the exact close of the previous row, so the two morning blocks
                // are contiguous in the table.
                TimeSpanSession model1_2 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };

                // Afternoon block, 13:30 to 15:00. The 11:30 to 13:30 interval has no row.
                TimeSpanSession model1_3 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                // Evening block. It closes at 23:59:59 because a TimeSpan row keeps open and close
                // on the same named day. The part after midnight becomes a separate 00:00 row on
                // the next day, so each evening row is paired with the next day's first row.
                TimeSpanSession model1_4 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                // Tuesday opens with 00:00 to 02:30, the after-midnight part of Monday's 21:00
                // block. Monday itself has no such row, because no Sunday evening row exists to
                // continue.
                TimeSpanSession model2_1 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_2 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_3 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_4 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_5 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model3_1 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_2 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_3 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_4 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_5 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model4_1 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_2 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_3 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_4 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_5 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };


                TimeSpanSession model5_1 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_2 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_3 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_4 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_5 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                // Saturday's only row, 00:00 to 02:30, carries Friday's 21:00 block past midnight.
                // The variable name does not follow the numbering of the other days, but only the
                // Add below matters.
                TimeSpanSession model6_5 = new TimeSpanSession()
                {
                    OpenDay = "星期六",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期六",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };

                // Rows are added day by day in time order, and the grid shows them in this order.
                // Sorting is only what the user triggers through the columns' Automatic sort mode.
                m_TimeSpanList.Add(model1_1);
                m_TimeSpanList.Add(model1_2);
                m_TimeSpanList.Add(model1_3);
                m_TimeSpanList.Add(model1_4);

                m_TimeSpanList.Add(model2_1);
                m_TimeSpanList.Add(model2_2);
                m_TimeSpanList.Add(model2_3);
                m_TimeSpanList.Add(model2_4);
                m_TimeSpanList.Add(model2_5);

                m_TimeSpanList.Add(model3_1);
                m_TimeSpanList.Add(model3_2);
                m_TimeSpanList.Add(model3_3);
                m_TimeSpanList.Add(model3_4);
                m_TimeSpanList.Add(model3_5);

                m_TimeSpanList.Add(model4_1);
                m_TimeSpanList.Add(model4_2);
                m_TimeSpanList.Add(model4_3);
                m_TimeSpanList.Add(model4_4);
                m_TimeSpanList.Add(model4_5);

                m_TimeSpanList.Add(model5_1);
                m_TimeSpanList.Add(model5_2);
                m_TimeSpanList.Add(model5_3);
                m_TimeSpanList.Add(model5_4);
                m_TimeSpanList.Add(model5_5);

                // Adds the 25th and last row.
                m_TimeSpanList.Add(model6_5);
            }
            // Same 25 sessions with English day names. The times are identical to the zh-CN
            // branch, so a schedule change must be repeated in all three branches here and in both
            // SHFE blocks of Selected_Changed.
            if (currentLanguage == "en-US")
            {
                // The OpenDay and CloseDay strings here must equal the English items added to
                // Column1 and Column3 by the constructor's en-US branch.
                TimeSpanSession model1_1 = new TimeSpanSession()
                {
                    OpenDay = "Monday",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "Monday",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model1_2 = new TimeSpanSession()
                {
                    OpenDay = "Monday",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "Monday",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };

                TimeSpanSession model1_3 = new TimeSpanSession()
                {
                    OpenDay = "Monday",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "Monday",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model1_4 = new TimeSpanSession()
                {
                    OpenDay = "Monday",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "Monday",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model2_1 = new TimeSpanSession()
                {
                    OpenDay = "Tuesday",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "Tuesday",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_2 = new TimeSpanSession()
                {
                    OpenDay = "Tuesday",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "Tuesday",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_3 = new TimeSpanSession()
                {
                    OpenDay = "Tuesday",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "Tuesday",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_4 = new TimeSpanSession()
                {
                    OpenDay = "Tuesday",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "Tuesday",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_5 = new TimeSpanSession()
                {
                    OpenDay = "Tuesday",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "Tuesday",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model3_1 = new TimeSpanSession()
                {
                    OpenDay = "Wednesday",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "Wednesday",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_2 = new TimeSpanSession()
                {
                    OpenDay = "Wednesday",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "Wednesday",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_3 = new TimeSpanSession()
                {
                    OpenDay = "Wednesday",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "Wednesday",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_4 = new TimeSpanSession()
                {
                    OpenDay = "Wednesday",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "Wednesday",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_5 = new TimeSpanSession()
                {
                    OpenDay = "Wednesday",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "Wednesday",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model4_1 = new TimeSpanSession()
                {
                    OpenDay = "Thursday",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "Thursday",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_2 = new TimeSpanSession()
                {
                    OpenDay = "Thursday",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "Thursday",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_3 = new TimeSpanSession()
                {
                    OpenDay = "Thursday",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "Thursday",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_4 = new TimeSpanSession()
                {
                    OpenDay = "Thursday",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "Thursday",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_5 = new TimeSpanSession()
                {
                    OpenDay = "Thursday",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "Thursday",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };


                TimeSpanSession model5_1 = new TimeSpanSession()
                {
                    OpenDay = "Friday",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "Friday",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_2 = new TimeSpanSession()
                {
                    OpenDay = "Friday",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "Friday",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_3 = new TimeSpanSession()
                {
                    OpenDay = "Friday",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "Friday",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_4 = new TimeSpanSession()
                {
                    OpenDay = "Friday",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "Friday",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_5 = new TimeSpanSession()
                {
                    OpenDay = "Friday",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "Friday",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                // Saturday's after-midnight row, as in the Chinese branch.
                TimeSpanSession model6_5 = new TimeSpanSession()
                {
                    OpenDay = "Saturday",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "Saturday",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };

                // Adds in the same order as the other languages, so row N refers to the same
                // session in every language.
                m_TimeSpanList.Add(model1_1);
                m_TimeSpanList.Add(model1_2);
                m_TimeSpanList.Add(model1_3);
                m_TimeSpanList.Add(model1_4);

                m_TimeSpanList.Add(model2_1);
                m_TimeSpanList.Add(model2_2);
                m_TimeSpanList.Add(model2_3);
                m_TimeSpanList.Add(model2_4);
                m_TimeSpanList.Add(model2_5);

                m_TimeSpanList.Add(model3_1);
                m_TimeSpanList.Add(model3_2);
                m_TimeSpanList.Add(model3_3);
                m_TimeSpanList.Add(model3_4);
                m_TimeSpanList.Add(model3_5);

                m_TimeSpanList.Add(model4_1);
                m_TimeSpanList.Add(model4_2);
                m_TimeSpanList.Add(model4_3);
                m_TimeSpanList.Add(model4_4);
                m_TimeSpanList.Add(model4_5);

                m_TimeSpanList.Add(model5_1);
                m_TimeSpanList.Add(model5_2);
                m_TimeSpanList.Add(model5_3);
                m_TimeSpanList.Add(model5_4);
                m_TimeSpanList.Add(model5_5);

                m_TimeSpanList.Add(model6_5);
            }
            // Traditional Chinese branch. Its strings and times are identical to zh-CN; it is kept
            // as a separate exact-match check on the language code.
            if (currentLanguage == "zh-TW")
            {
                // Same Monday 09:00 to 10:15 opening row as the other branches.
                TimeSpanSession model1_1 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model1_2 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };

                TimeSpanSession model1_3 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model1_4 = new TimeSpanSession()
                {
                    OpenDay = "星期一",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期一",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model2_1 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_2 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_3 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_4 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model2_5 = new TimeSpanSession()
                {
                    OpenDay = "星期二",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期二",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model3_1 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_2 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_3 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_4 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model3_5 = new TimeSpanSession()
                {
                    OpenDay = "星期三",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期三",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                TimeSpanSession model4_1 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_2 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_3 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_4 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model4_5 = new TimeSpanSession()
                {
                    OpenDay = "星期四",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期四",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };


                TimeSpanSession model5_1 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_2 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(9, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(10, 15, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_3 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(10, 15, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(11, 30, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_4 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(13, 30, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(15, 0, 0),
                    ISCheck = true
                };
                TimeSpanSession model5_5 = new TimeSpanSession()
                {
                    OpenDay = "星期五",
                    OpenTime = new TimeSpan(21, 0, 0),
                    CloseDay = "星期五",
                    CloseTime = new TimeSpan(23, 59, 59),
                    ISCheck = true
                };

                // Saturday 00:00 to 02:30 row.
                TimeSpanSession model6_5 = new TimeSpanSession()
                {
                    OpenDay = "星期六",
                    OpenTime = new TimeSpan(0, 0, 0),
                    CloseDay = "星期六",
                    CloseTime = new TimeSpan(2, 30, 0),
                    ISCheck = true
                };

                // Fills the list in the same day-then-time order.
                m_TimeSpanList.Add(model1_1);
                m_TimeSpanList.Add(model1_2);
                m_TimeSpanList.Add(model1_3);
                m_TimeSpanList.Add(model1_4);

                m_TimeSpanList.Add(model2_1);
                m_TimeSpanList.Add(model2_2);
                m_TimeSpanList.Add(model2_3);
                m_TimeSpanList.Add(model2_4);
                m_TimeSpanList.Add(model2_5);

                m_TimeSpanList.Add(model3_1);
                m_TimeSpanList.Add(model3_2);
                m_TimeSpanList.Add(model3_3);
                m_TimeSpanList.Add(model3_4);
                m_TimeSpanList.Add(model3_5);

                m_TimeSpanList.Add(model4_1);
                m_TimeSpanList.Add(model4_2);
                m_TimeSpanList.Add(model4_3);
                m_TimeSpanList.Add(model4_4);
                m_TimeSpanList.Add(model4_5);

                m_TimeSpanList.Add(model5_1);
                m_TimeSpanList.Add(model5_2);
                m_TimeSpanList.Add(model5_3);
                m_TimeSpanList.Add(model5_4);
                m_TimeSpanList.Add(model5_5);

                m_TimeSpanList.Add(model6_5);
            }
            // Iterates only the direct children of the form: the two panels and the two buttons.
            // Controls nested in the panels, such as the grid and the exchange combo, are not
            // visited by this loop.
            foreach (Control p in this.Controls)
            {
                // Forces white background and black text on each top-level child after loading,
                // overriding whatever the skin or the designer applied to those four controls.
                p.BackColor = Color.White;
                p.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Returns a new List holding the current rows of m_TimeSpanList, in grid order, including
        /// the user's edits. Adding to or removing from the returned list does not change the grid.
        /// </summary>
        public List<TimeSpanSession> TIMESESSIONLIST
        {
            get
            {
                // A fresh list is built on every read, so repeated reads return distinct list
                // objects with the same contents.
                List<TimeSpanSession> modelsessionlist = new List<TimeSpanSession>();
                // Every row is copied whether or not ISCheck is set; any filtering by the enabled
                // flag is left to the caller.
                foreach (TimeSpanSession s in m_TimeSpanList)
                {
                    modelsessionlist.Add(s);
                }
                return modelsessionlist;
            }
        }

        /// <summary>
        /// Read after the form closes to tell whether the user confirmed. It is true only if the
        /// save button was the last of the two buttons clicked.
        /// </summary>
        public bool DialogOK
        {
            get { return m_isDialogOk; }
        }

        /// <summary>
        /// Cancel path. It records false before closing, so the caller ignores the rows even if the
        /// grid was edited.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // The flag is set before Close because the caller may read DialogOK as soon as the
            // form stops showing.
            m_isDialogOk = false;
            this.Close();
        }

        /// <summary>
        /// Confirm path. It records true and closes, leaving m_TimeSpanList as edited for the
        /// caller to read through TIMESESSIONLIST.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Set ahead of Close so that DialogOK is already true when Close returns control to
            // the caller.
            m_isDialogOk = true;
            this.Close();
        }

        /// <summary>
        /// Handles zdComboBox1.SelectedIndexChanged. It empties the list and rebuilds the preset
        /// for the chosen exchange in the current language. Any rows the user edited are discarded
        /// on every change of exchange. The handler requires a selected item: the comparisons call
        /// SelectedItem.ToString().
        /// </summary>
        private void Selected_Changed(object sender, EventArgs e)
        {
            // This first Clear guarantees the CME/COMEX path starts from an empty list. If the
            // language is none of the three handled, the list simply stays empty.
            m_TimeSpanList.Clear();
            string currentLanguage = GlobalValues.currentLanguage;
            // The two Chinese codes share one block because the constructor gives both the same
            // day strings in the day columns.
            if (currentLanguage == "zh-CN" || currentLanguage == "zh-TW")
            {
                // CME and COMEX get one identical schedule. The text comparison is exact, so it
                // depends on the strings added in the constructor.
                if ((zdComboBox1.SelectedItem).ToString() == "CME" || (zdComboBox1.SelectedItem).ToString() == "COMEX")
                {
                    // Five rows, Monday to Friday, one per day, each opening at 01:00. Monday
                    // closes at 23:15; Tuesday to Friday close at 23:30. There is no Saturday row
                    // and no after-midnight row.
                    TimeSpanSession model1_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期一",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "星期一",
                        CloseTime = new TimeSpan(23, 15, 0),
                        ISCheck = true
                    };

                    // From Tuesday on, the close is 23:30. For example, 01:00 to 23:30 spans 22
                    // hours 30 minutes on the same named day.
                    TimeSpanSession model2_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model3_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model4_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model5_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };
                    // Adds the five rows in weekday order.
                    m_TimeSpanList.Add(model1_1);
                    m_TimeSpanList.Add(model2_1);
                    m_TimeSpanList.Add(model3_1);
                    m_TimeSpanList.Add(model4_1);
                    m_TimeSpanList.Add(model5_1);
                }

                // A separate if rather than else, so exactly one of the two blocks runs for each
                // of the three combo items. Any other text leaves the list empty.
                if ((zdComboBox1.SelectedItem).ToString() == "SHFE")
                {
                    // Repeats the Clear at the top of the method. The SHFE rows therefore replace,
                    // rather than extend, whatever the list holds on entry to this block.
                    m_TimeSpanList.Clear();
                    TimeSpanSession model1_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期一",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "星期一",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model1_2 = new TimeSpanSession()
                    {
                        OpenDay = "星期一",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "星期一",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model1_3 = new TimeSpanSession()
                    {
                        OpenDay = "星期一",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "星期一",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model1_4 = new TimeSpanSession()
                    {
                        OpenDay = "星期一",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "星期一",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model2_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_2 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_3 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_4 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_5 = new TimeSpanSession()
                    {
                        OpenDay = "星期二",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "星期二",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model3_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_2 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_3 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_4 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_5 = new TimeSpanSession()
                    {
                        OpenDay = "星期三",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "星期三",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model4_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_2 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_3 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_4 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_5 = new TimeSpanSession()
                    {
                        OpenDay = "星期四",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "星期四",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };


                    TimeSpanSession model5_1 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_2 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_3 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_4 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_5 = new TimeSpanSession()
                    {
                        OpenDay = "星期五",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "星期五",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    // Saturday 00:00 to 02:30 row, matching the preset built in Form_Load.
                    TimeSpanSession model6_5 = new TimeSpanSession()
                    {
                        OpenDay = "星期六",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "星期六",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };

                    // Adds the same 25 rows, in the same order, as Form_Load for these languages.
                    // Choosing SHFE again therefore restores the initial grid.
                    m_TimeSpanList.Add(model1_1);
                    m_TimeSpanList.Add(model1_2);
                    m_TimeSpanList.Add(model1_3);
                    m_TimeSpanList.Add(model1_4);

                    m_TimeSpanList.Add(model2_1);
                    m_TimeSpanList.Add(model2_2);
                    m_TimeSpanList.Add(model2_3);
                    m_TimeSpanList.Add(model2_4);
                    m_TimeSpanList.Add(model2_5);

                    m_TimeSpanList.Add(model3_1);
                    m_TimeSpanList.Add(model3_2);
                    m_TimeSpanList.Add(model3_3);
                    m_TimeSpanList.Add(model3_4);
                    m_TimeSpanList.Add(model3_5);

                    m_TimeSpanList.Add(model4_1);
                    m_TimeSpanList.Add(model4_2);
                    m_TimeSpanList.Add(model4_3);
                    m_TimeSpanList.Add(model4_4);
                    m_TimeSpanList.Add(model4_5);

                    m_TimeSpanList.Add(model5_1);
                    m_TimeSpanList.Add(model5_2);
                    m_TimeSpanList.Add(model5_3);
                    m_TimeSpanList.Add(model5_4);
                    m_TimeSpanList.Add(model5_5);

                    m_TimeSpanList.Add(model6_5);
                }
            }
            // English block, with the same structure and times as the Chinese block above but with
            // English day names.
            if (currentLanguage == "en-US")
            {
                // Same exact-text test for CME or COMEX as in the Chinese block.
                if ((zdComboBox1.SelectedItem).ToString() == "CME" || (zdComboBox1.SelectedItem).ToString() == "COMEX")
                {
                    // Monday 01:00 to 23:15, the only weekday closing at 23:15 in this preset.
                    TimeSpanSession model1_1 = new TimeSpanSession()
                    {
                        OpenDay = "Monday",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "Monday",
                        CloseTime = new TimeSpan(23, 15, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model2_1 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model3_1 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model4_1 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };

                    // Friday is the last CME/COMEX row; the preset has no weekend rows.
                    TimeSpanSession model5_1 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(1, 0, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(23, 30, 0),
                        ISCheck = true
                    };
                    m_TimeSpanList.Add(model1_1);
                    m_TimeSpanList.Add(model2_1);
                    m_TimeSpanList.Add(model3_1);
                    m_TimeSpanList.Add(model4_1);
                    m_TimeSpanList.Add(model5_1);
                }

                // SHFE preset with English day names. It must stay identical in times to
                // Form_Load's en-US branch.
                if ((zdComboBox1.SelectedItem).ToString() == "SHFE")
                {
                    // Same redundant-safe Clear as the Chinese SHFE block.
                    m_TimeSpanList.Clear();
                    TimeSpanSession model1_1 = new TimeSpanSession()
                    {
                        OpenDay = "Monday",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "Monday",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model1_2 = new TimeSpanSession()
                    {
                        OpenDay = "Monday",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "Monday",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };

                    TimeSpanSession model1_3 = new TimeSpanSession()
                    {
                        OpenDay = "Monday",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "Monday",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model1_4 = new TimeSpanSession()
                    {
                        OpenDay = "Monday",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "Monday",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model2_1 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_2 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_3 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_4 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model2_5 = new TimeSpanSession()
                    {
                        OpenDay = "Tuesday",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "Tuesday",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model3_1 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_2 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_3 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_4 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model3_5 = new TimeSpanSession()
                    {
                        OpenDay = "Wednesday",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "Wednesday",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    TimeSpanSession model4_1 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_2 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_3 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_4 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model4_5 = new TimeSpanSession()
                    {
                        OpenDay = "Thursday",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "Thursday",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };


                    TimeSpanSession model5_1 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_2 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(9, 0, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(10, 15, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_3 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(10, 15, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(11, 30, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_4 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(13, 30, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(15, 0, 0),
                        ISCheck = true
                    };
                    TimeSpanSession model5_5 = new TimeSpanSession()
                    {
                        OpenDay = "Friday",
                        OpenTime = new TimeSpan(21, 0, 0),
                        CloseDay = "Friday",
                        CloseTime = new TimeSpan(23, 59, 59),
                        ISCheck = true
                    };

                    // Saturday 00:00 to 02:30, the end of Friday's evening block.
                    TimeSpanSession model6_5 = new TimeSpanSession()
                    {
                        OpenDay = "Saturday",
                        OpenTime = new TimeSpan(0, 0, 0),
                        CloseDay = "Saturday",
                        CloseTime = new TimeSpan(2, 30, 0),
                        ISCheck = true
                    };

                    // Adds all 25 rows in day-then-time order.
                    m_TimeSpanList.Add(model1_1);
                    m_TimeSpanList.Add(model1_2);
                    m_TimeSpanList.Add(model1_3);
                    m_TimeSpanList.Add(model1_4);

                    m_TimeSpanList.Add(model2_1);
                    m_TimeSpanList.Add(model2_2);
                    m_TimeSpanList.Add(model2_3);
                    m_TimeSpanList.Add(model2_4);
                    m_TimeSpanList.Add(model2_5);

                    m_TimeSpanList.Add(model3_1);
                    m_TimeSpanList.Add(model3_2);
                    m_TimeSpanList.Add(model3_3);
                    m_TimeSpanList.Add(model3_4);
                    m_TimeSpanList.Add(model3_5);

                    m_TimeSpanList.Add(model4_1);
                    m_TimeSpanList.Add(model4_2);
                    m_TimeSpanList.Add(model4_3);
                    m_TimeSpanList.Add(model4_4);
                    m_TimeSpanList.Add(model4_5);

                    m_TimeSpanList.Add(model5_1);
                    m_TimeSpanList.Add(model5_2);
                    m_TimeSpanList.Add(model5_3);
                    m_TimeSpanList.Add(model5_4);
                    m_TimeSpanList.Add(model5_5);

                    m_TimeSpanList.Add(model6_5);
                }
            }
        }

        private void ComboBox_OrderType_TradeStrategy_1_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container when called from Dispose(), then lets the base form
        /// release its controls and handle. Skipping the base call would leave the form's resources
        /// undisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and sets its layout between the SuspendLayout/BeginInit and
        /// ResumeLayout/EndInit calls. With DockStyle.Top, panel_Settings is added after panel2 and
        /// so takes the top 42 pixels. panel2 takes the next 337 pixels, ending at y = 379, and the
        /// buttons sit at about y = 392 inside the 440-pixel client area. The SelectedIndexChanged
        /// handler is attached after SelectedIndex is set to -1, so that reset does not run
        /// Selected_Changed. Equal minimum and maximum sizes make the window fixed at 652 by 478.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.zdDataGridView_TimeSpan = new ZDDataGridView();
            this.Column1 = new DataGridViewComboBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewComboBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewCheckBoxColumn();
            this.panel_Settings = new Panel();
            this.comboBox_exchanged = new ZDLookUpEdit();
            this.zdComboBox1 = new BaseLib.ZDComboBox();
            this.label_ChooseTime = new Label();
            this.btn_cancel = new ZDButton();
            this.btn_save = new ZDButton();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.zdDataGridView_TimeSpan)).BeginInit();
            this.panel_Settings.SuspendLayout();
            ((ISupportInitialize)(this.comboBox_exchanged.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.zdDataGridView_TimeSpan);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(636, 337);
            this.panel2.TabIndex = 33;
            // 
            // zdDataGridView_TimeSpan
            // 
            this.zdDataGridView_TimeSpan.brush_back_data = Color.Empty;
            this.zdDataGridView_TimeSpan.brush_font_data = Color.Empty;
            this.zdDataGridView_TimeSpan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zdDataGridView_TimeSpan.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4,
                this.Column5});
            this.zdDataGridView_TimeSpan.Dock = DockStyle.Fill;
            this.zdDataGridView_TimeSpan.Font = new Font("新宋体", 9F);
            this.zdDataGridView_TimeSpan.Location = new Point(0, 0);
            this.zdDataGridView_TimeSpan.Name = "zdDataGridView_TimeSpan";
            this.zdDataGridView_TimeSpan.RowTemplate.Height = 23;
            this.zdDataGridView_TimeSpan.Size = new Size(636, 337);
            this.zdDataGridView_TimeSpan.TabIndex = 2;
            this.zdDataGridView_TimeSpan.UseCustomerStyle = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "OpenDay";
            this.Column1.FlatStyle = FlatStyle.Flat;
            this.Column1.HeaderText = "开盘";
            this.Column1.Items.AddRange(new object[] {
                "星期一",
                "星期二",
                "星期三",
                "星期四",
                "星期五",
                "星期六",
                "星期日"});
            this.Column1.Name = "Column1";
            this.Column1.Resizable = DataGridViewTriState.True;
            this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "OpenTime";
            this.Column2.HeaderText = "时间";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "CloseDay";
            this.Column3.FlatStyle = FlatStyle.Flat;
            this.Column3.HeaderText = "收盘";
            this.Column3.Items.AddRange(new object[] {
                "星期一",
                "星期二",
                "星期三",
                "星期四",
                "星期五",
                "星期六",
                "星期日"});
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "CloseTime";
            this.Column4.HeaderText = "时间";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "ISCheck";
            this.Column5.FlatStyle = FlatStyle.Flat;
            this.Column5.HeaderText = "是否启用";
            this.Column5.Name = "Column5";
            // 
            // panel_Settings
            // 
            this.panel_Settings.Controls.Add(this.comboBox_exchanged);
            this.panel_Settings.Controls.Add(this.zdComboBox1);
            this.panel_Settings.Controls.Add(this.label_ChooseTime);
            this.panel_Settings.Dock = DockStyle.Top;
            this.panel_Settings.Location = new Point(0, 0);
            this.panel_Settings.Name = "panel_Settings";
            this.panel_Settings.Size = new Size(636, 42);
            this.panel_Settings.TabIndex = 32;
            // 
            // comboBox_exchanged
            // 
            this.comboBox_exchanged.IsNeedSetValue = true;
            this.comboBox_exchanged.Location = new Point(374, 9);
            this.comboBox_exchanged.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchanged.Name = "comboBox_exchanged";
            this.comboBox_exchanged.NeedResetSize = true;
            this.comboBox_exchanged.Properties.Appearance.BackColor = Color.White;
            this.comboBox_exchanged.Properties.Appearance.Font = new Font("宋体", 9F);
            this.comboBox_exchanged.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_exchanged.Properties.Appearance.Options.UseFont = true;
            this.comboBox_exchanged.Properties.AppearanceDropDown.Font = new Font("宋体", 9F);
            this.comboBox_exchanged.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_exchanged.Properties.AutoHeight = false;
            this.comboBox_exchanged.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_exchanged.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SHFE", "SHFE"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CME", "CME"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("COMMEX", "COMMEX")});
            this.comboBox_exchanged.Properties.NullText = "";
            this.comboBox_exchanged.Size = new Size(216, 22);
            this.comboBox_exchanged.TabIndex = 117;
            this.comboBox_exchanged.UseCustomerStyle = false;
            this.comboBox_exchanged.Visible = false;
            // 
            // zdComboBox1
            // 
            this.zdComboBox1.arc = 4;
            this.zdComboBox1.BackColor = Color.White;
            this.zdComboBox1.Color1 = Color.White;
            this.zdComboBox1.Color2 = Color.Gainsboro;
            this.zdComboBox1.Color3 = Color.White;
            this.zdComboBox1.Color4 = Color.PaleGoldenrod;
            this.zdComboBox1.ColorBorder = Color.Silver;
            this.zdComboBox1.ColorDropButton = Color.White;
            this.zdComboBox1.DrawMode = DrawMode.Normal;
            this.zdComboBox1.DropDownHeight = 200;
            this.zdComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.zdComboBox1.DropDownWidth = 252;
            this.zdComboBox1.IsDroppedDown = false;
            this.zdComboBox1.Location = new Point(119, 10);
            this.zdComboBox1.MaxDropDownItems = 8;
            this.zdComboBox1.Name = "zdComboBox1";
            this.zdComboBox1.ReadOnly = false;
            this.zdComboBox1.SelectedIndex = -1;
            this.zdComboBox1.SelectedItem = null;
            this.zdComboBox1.Size = new Size(252, 24);
            this.zdComboBox1.Soreted = false;
            this.zdComboBox1.TabIndex = 1;
            this.zdComboBox1.Text = "zdComboBox1";
            this.zdComboBox1.SelectedIndexChanged += new EventHandler(this.Selected_Changed);
            // 
            // label_ChooseTime
            // 
            this.label_ChooseTime.AutoSize = true;
            this.label_ChooseTime.Location = new Point(15, 14);
            this.label_ChooseTime.Name = "label_ChooseTime";
            this.label_ChooseTime.Size = new Size(83, 14);
            this.label_ChooseTime.TabIndex = 0;
            this.label_ChooseTime.Text = "请选择交易所:";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Cursor = Cursors.Hand;
            this.btn_cancel.Location = new Point(531, 392);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(96, 42);
            this.btn_cancel.TabIndex = 31;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseCustomerStyle = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // btn_save
            // 
            this.btn_save.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_save.Appearance.Options.UseFont = true;
            this.btn_save.Cursor = Cursors.Hand;
            this.btn_save.Location = new Point(386, 393);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(96, 41);
            this.btn_save.TabIndex = 30;
            this.btn_save.Text = "确认";
            this.btn_save.UseCustomerStyle = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // FormTimeSpanChoose
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(636, 440);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_Settings);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximumSize = new Size(652, 478);
            this.MinimumSize = new Size(652, 478);
            this.Name = "FormTimeSpanChoose";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "交易时间区间模板";
            this.UseCustomerStyle = false;
            this.Load += new EventHandler(this.Form_Load);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.zdDataGridView_TimeSpan)).EndInit();
            this.panel_Settings.ResumeLayout(false);
            this.panel_Settings.PerformLayout();
            ((ISupportInitialize)(this.comboBox_exchanged.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
