/*
 * Shows a trade-history query window with two tabs: individual fills and fills summed per contract
 * or per commodity. The search button checks the date range, builds a SettleDailyReqInfo and
 * raises InfoHandler; the form fetches nothing itself. Results arrive through BindFill, which
 * fills the detail grid, the grouped summary grid and a per-currency total strip below the
 * summary. The date-mode radio group decides both the picker format and the request's date
 * precision. The grouping radio buttons re-run the search when checked, and Export writes
 * whichever tab is showing to CSV.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace VelnoVik.search
{
    public partial class FormTransactionHistory : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Stays -1 until setAddKey is called; FormClosing passes it to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Fixed identifier that GetFromKey returns for this window.
        /// </summary>
        public const int FORM_KEY = 1048;
        /// <summary>
        /// Set only by the string constructor and sent as FClientNo on every search; with the
        /// parameterless constructor it stays null.
        /// </summary>
        private string type;
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        //处理信息 
        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>临时键
        /// 设置窗体ID
        /// </summary>
        /// <param name="addKey">窗口的tempKey</param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public FormTransactionHistory()
        {
            InitializeComponent();

            // The width test uses the primary screen, but the new size uses the screen holding the
            // form. For example, a 1122-pixel-wide form on a 1024-wide working area becomes
            // (int)(1024 * 0.9) = 921.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            if (this.Width >= workingArea.Width)
            {
                this.Width = (int)(Screen.GetWorkingArea(this).Width * 0.9M);
            }
            if (this.Height >= Screen.GetWorkingArea(this).Height)
            {
                this.Height = (int)(Screen.GetWorkingArea(this).Height * 0.8M);
            }
            // Overrides the designer's FixedDialog border so the shrunken window can still be
            // resized.
            this.FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so layout and size fitting run before
        /// type is stored.
        /// </summary>
        public FormTransactionHistory(string type)
            : this()
        {
            this.type = type;
        }

        private void FormTransactionHistory_Load(object sender, EventArgs e)
        {
            try
            {
                initDataGridFill();
                initDataGridFillsummary();
                // Moves the end date one day back from the picker's starting value, and the next
                // line puts the start seven days before that. If the picker starts on day D, the
                // range is D-8 to D-1.
                dt_EndDt.Value = dt_EndDt.Value.AddDays(-1);
                dt_StartDt.Value = dt_EndDt.Value.AddDays(-7);
                
                radioButton_contract.Text = GlobalFunctions.getTxtByKey("radioButton_contract", null);
                radioButton_varieties.Text = GlobalFunctions.getTxtByKey("radioButton_varieties", null);
                // Called directly with nulls to apply the button layout for the tab selected at
                // startup, before any real tab change fires the handler.
                tab_Search_SelectedIndexChanged(null, null);

                //设置居中
                foreach(Control c in this.panel_SearchFillHis_Top.Controls)
                {
                    // Centers each control vertically in the top panel by giving it a top margin
                    // of half the spare height. A 24-pixel button in the 59-pixel panel gets
                    // (59-24)/2 = 17.
                    c.Margin=new Padding(c.Margin.Left,(this.panel_SearchFillHis_Top.Height-c.Height)/2,c.Margin.Right,c.Margin.Bottom);
                }

                this.btn_Export.Text = "panel_strategyExport_btn_Export".ResourceValue();//导出
                this.radioGroup_date_option.Properties.Items[0].Description = "panel_SearchFillHis_Top_Item_fill_datetime".ResourceValue();//成交时间
                this.radioGroup_date_option.Properties.Items[1].Description = "panel_SearchFillHis_Top_lblFlag".ResourceValue();//交易日
                // Any change of index fires radioGroup_date_option_SelectedIndexChanged, which
                // switches both pickers to the date-and-time format used by mode 0.
                radioGroup_date_option.SelectedIndex = 0;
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
                // The column layout for the detail grid is read from a per-user configuration
                // file.
                string path = GlobalValues.SelfConfigPath + "\\columns_history_fill_futures.cfg";

                dataGrid_Fill.AllowDrop = false;
                dataGrid_Fill.Margin = new Padding(0);

                gv_dataGrid_Fill.InitColumns(path);
                gv_dataGrid_Fill.OptionsCustomization.AllowSort = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridFillsummary()
        {
            try
            {
                string path = GlobalValues.SelfConfigPath + "\\columns_history_fillsummary_futures.cfg";

                dataGrid_Fillsummary.AllowDrop = false;
                dataGrid_Fillsummary.Margin = new Padding(0);

                gv_dataGrid_Fillsummary.InitColumns(path);
                gv_dataGrid_Fillsummary.OptionsCustomization.AllowSort = false;
                // Indexes 1 and 2 refer to whichever columns the configuration file puts second
                // and third, so reordering that file changes which columns are left-aligned.
                gv_dataGrid_Fillsummary.Columns[1].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                gv_dataGrid_Fillsummary.Columns[2].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gv_dataGrid_Fillsummary.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gv_dataGrid_Fillsummary.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

                #region 泛型国际化
                // Only these headers are localized at runtime; the designer values Column1 to
                // Column3 show if a lookup returns nothing.
                Column1.HeaderText = GlobalFunctions.getTxtByKey("label_combined", null);//合计
                Column2.HeaderText = GlobalFunctions.getTxtByKey("label_poundage", null);//手续费
                Column3.HeaderText = GlobalFunctions.getTxtByKey("label_royalty", null);//权利金

                Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                doubleBufferDataGridView1.IsShowSortColumn = false;
                doubleBufferDataGridView1.NoSelColor = true;
                doubleBufferDataGridView1.BorderStyle = BorderStyle.None;
                doubleBufferDataGridView1.ReadOnly = true;
                doubleBufferDataGridView1.AllowDrop = true;
                // With automatic generation off, only the three designer columns appear. Each
                // binds by DataPropertyName to FCurrencyNo, FClientFeeDisplay and Royalty, which
                // must match the property names of the totals that BindFill builds.
                doubleBufferDataGridView1.AutoGenerateColumns = false;
                doubleBufferDataGridView1.Margin = new Padding(0);
                doubleBufferDataGridView1.VirtualMode = true;
                doubleBufferDataGridView1.ColumnHeadersVisible = true;
                doubleBufferDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                doubleBufferDataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                doubleBufferDataGridView1.MultiSelect = false;
                doubleBufferDataGridView1.RowHeadersVisible = false;
                doubleBufferDataGridView1.AllowUserToAddRows = false;
                doubleBufferDataGridView1.AllowUserToDeleteRows = false;
                doubleBufferDataGridView1.AllowUserToResizeRows = false;
                doubleBufferDataGridView1.GridColor = GlobalValues.SystemColorConfig.DefaultBackColor;//网格色
                // Selected rows are painted with the form's back colour, so selecting a total row
                // makes no visible change.
                doubleBufferDataGridView1.BackgroundColor = BackColor;
                doubleBufferDataGridView1.RowsDefaultCellStyle.BackColor = BackColor;
                doubleBufferDataGridView1.RowsDefaultCellStyle.SelectionBackColor = BackColor;
                this.Column1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Column2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Column3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            // Aborts when the start date is later than the end date; the user sees a message box
            // and no event is raised.
            if (!Check())//验证日期
            {
                return;
            }

            SettleDailyReqInfo queryModel = new SettleDailyReqInfo();
            queryModel.FClientNo = type;
            // Index 0 (fill time) sends minute-precision values with ReqType "1"; index 1 (trade
            // date) sends date-only values with ReqType "0".
            if (radioGroup_date_option.SelectedIndex == 0)
            {
                queryModel.TradeDateBegin=dt_StartDt.Value.ToString("yyyy-MM-dd HH:mm");
                queryModel.TradeDateEnd=dt_EndDt.Value.ToString("yyyy-MM-dd HH:mm");
                queryModel.ReqType="1";
            }
            else
            {
                queryModel.TradeDateBegin = dt_StartDt.Value.ToString("yyyy-MM-dd");
                queryModel.TradeDateEnd   = dt_EndDt.Value.ToString("yyyy-MM-dd");
                queryModel.ReqType = "0";
            }

            InfoData dataObj = new InfoData();
            dataObj.InfoType = InfoType.Search_History_Fill;
            dataObj.Info = queryModel;
            // Raises the request to whoever subscribed; any results must come back through a
            // separate call to BindFill.
            InfoHandler(this, new InfoEvent(dataObj));
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            // The detail tab exports under the tab's own title; the summary tab's file name also
            // carries the label of the checked grouping.
            if (tab_Search.SelectedTabPage == tabPage_Fill)
            {
                string path = SaveFileDialogHelper.ShowDialog(tabPage_Fill.Text, FileType.Csv);
                // Leaves without exporting or showing the success message when the save dialog
                // gives no path.
                if (path.IsNull())
                {
                    return;
                }
                gv_dataGrid_Fill.ExportToCsv(path);
            }
            else
            {
                string filename = tabPage_Fillsummary.Text + "_" + (radioButton_varieties.Checked ? radioButton_varieties.Text : radioButton_contract.Text);
                filename = SaveFileDialogHelper.ShowDialog(filename, FileType.Csv);
                if (filename.IsNull())
                {
                    return;
                }
                gv_dataGrid_Fillsummary.ExportToCsv(filename);
            }
            "Msg_Content_100055".ShowMessageBoxKey();
        }
        private bool Check()
        {
            // Both values are cut to their dates before comparing, so times are ignored. In
            // fill-time mode, a start of 15:00 and an end of 09:00 on the same day still pass.
            if (DateTime.Compare(DateTime.Parse(dt_StartDt.Value.ToString("yyyy-MM-dd")), DateTime.Parse(dt_EndDt.Value.ToString("yyyy-MM-dd"))) > 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100464", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds all three displays from one result list: the summary grid grouped by the
        /// checked radio button, the per-currency total strip, and the detail grid sorted newest
        /// first.
        /// </summary>
        public void BindFill(BindingList<BaseLib.Bean.Fillsummary> fillList)
        {
            try
            {
                // The contract code and name columns appear only for per-contract grouping,
                // because per-commodity rows leave them out.
                gv_dataGrid_Fillsummary.Columns["code"].Visible = radioButton_contract.Checked;
                gv_dataGrid_Fillsummary.Columns["fCodeName"].Visible = radioButton_contract.Checked;
                if (radioButton_contract.Checked)
                {
                    //按合约汇总手续费和权利金
                    var listContrast = (from x in fillList
                                        orderby Convert.ToDateTime(x.FMatchDate + " " + x.STime) descending
                                        group x by new { x.code, x.fDirectShow, x.FCurrencyNo } into g

                                        orderby g.Key.code, g.Key.FCurrencyNo, g.Key.fDirectShow
                                        select new
                                        {
                                            // The fills are sorted newest first before grouping,
                                            // so First() takes the name, commodity and exchange
                                            // from the group's latest fill.
                                            commodityName = g.First().FCommdityNm,
                                            commodityNo = g.First().FCommodityNo,
                                            code = g.Key.code,
                                            fCodeName = g.First().fCodeName,
                                            fDirectShow = g.Key.fDirectShow,
                                            FExchangeNo = g.First().FExchangeNo,
                                            Volume = GlobalFunctions.getFormatMoney(g.Sum(s => s.FMatchVol).ToString(), 0),
                                            fMatchPrice =GlobalFunctions.getFormatMoney( g.Sum(s => (GlobalFunctions.PaseDecimal(s.FMatchPriceDisplay)*s.FMatchVol) / g.Sum(l => l.FMatchVol)).ToString(),4),
                                            FClientFeeDisplay = g.Sum(s => GlobalFunctions.PaseDecimal(s.FClientFeeDisplay)),
                                            royalty = g.Sum(s => GlobalFunctions.PaseDecimal(s.royalty)),
                                            currencyNo = g.Key.FCurrencyNo
                                        }).ToList();
                    // Groups are keyed by contract, direction and currency, then sorted by
                    // contract, currency and direction. fMatchPrice is the volume-weighted average
                    // price: fills of 2 at 100 and 3 at 110 give (200 + 330) / 5 = 106, shown to 4
                    // decimals.
                    dataGrid_Fillsummary.DataSource = listContrast;
                    //汇总币种、手续费、权利金
                    var listSum = (from x in listContrast
                                   group x by x.currencyNo).Select(x => new
                                   {
                                       FCurrencyNo = x.Key,
                                       FClientFeeDisplay = x.Sum(y => y.FClientFeeDisplay),
                                       Royalty = x.Sum(y => y.royalty)
                                   }).ToList();
                    // Fees and royalties stay as decimals in the grouped rows so they can be
                    // summed again per currency. For example, two USD groups with fees 5 and 7
                    // become one USD row with fee 12.
                    doubleBufferDataGridView1.DataSource = listSum;

                    if (listSum.Count > 0)
                    {
                        // The total strip grows with the number of currency rows plus one header
                        // row. Two currencies with a row height of 23 give 3 * 23 + 20 = 89.
                        panelWithCustomBorder1.Height = (listSum.Count + 1) * doubleBufferDataGridView1.rowHeight + 20;
                    }
                    else
                    {
                        panelWithCustomBorder1.Height = 35;
                    }
                }
                else
                {
                    //按品种汇总手续费和权利金
                    var listVarieties = (from x in fillList
                                         orderby Convert.ToDateTime(x.FMatchDate + " " + x.STime) descending
                                         group x by new { x.FCommodityNo, x.fDirectShow, x.FCurrencyNo } into g

                                         orderby g.Key.FCommodityNo, g.Key.FCurrencyNo, g.Key.fDirectShow
                                         select new
                                         {
                                             // Same shape as the per-contract projection, but
                                             // grouped by commodity instead of contract and
                                             // without the contract code and name fields.
                                             commodityName = g.FirstOrDefault().FCommdityNm,
                                             commodityNo = g.Key.FCommodityNo,

                                             fDirectShow = g.Key.fDirectShow,
                                             FExchangeNo = g.FirstOrDefault().FExchangeNo,
                                             Volume = GlobalFunctions.getFormatMoney(g.Sum(s => s.FMatchVol).ToString(), 0),
                                             fMatchPrice = GlobalFunctions.getFormatMoney(g.Sum(s => (GlobalFunctions.PaseDecimal(s.FMatchPriceDisplay) * s.FMatchVol) / g.Sum(l => l.FMatchVol)).ToString(),4),
                                             FClientFeeDisplay = g.Sum(s => GlobalFunctions.PaseDecimal(s.FClientFeeDisplay)),
                                             royalty = g.Sum(s => GlobalFunctions.PaseDecimal(s.royalty)),
                                             currencyNo = g.Key.FCurrencyNo
                                         }).ToList();
                    dataGrid_Fillsummary.DataSource = listVarieties;
                    //汇总币种、手续费、权利金
                    var listSum = (from x in listVarieties
                                   group x by x.currencyNo).Select(x => new
                                   {
                                       FCurrencyNo = x.Key,
                                       FClientFeeDisplay = x.Sum(y => y.FClientFeeDisplay),
                                       Royalty = x.Sum(y => y.royalty)
                                   }).ToList();
                    doubleBufferDataGridView1.DataSource = listSum;
                    if (listSum.Count > 0)
                    {
                        // Uses the template row height and scales the 20-pixel padding for screen
                        // DPI. Two currencies at height 23 give 3 * 23 plus the scaled 20.
                        panelWithCustomBorder1.Height =(listSum.Count + 1) *doubleBufferDataGridView1.RowTemplate.Height+20.ToDpiSize();
                    }
                    else
                    {
                        panelWithCustomBorder1.Height = 35.ToDpiSize();
                    }
                }
                // The detail grid gets its own newest-first copy of the full list, independent of
                // the grouping chosen.
                dataGrid_Fill.DataSource = fillList.OrderByDescending(x => Convert.ToDateTime(x.FMatchDate + " " + x.STime)).ToList();

                string countFormat = GlobalFunctions.getTxtByKey("panel_FoemSearchFill_Bottom_lbl_FillCount", null);
                // The localized format string takes the detail grid's row count as its argument,
                // counted after the new data source is bound.
                label_FillCount.Text = string.Format(countFormat, gv_dataGrid_Fill.RowCount);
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
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTransactionHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.logOperation("提存款窗体关闭操作");
            // Removes the form using its temporary key; if setAddKey was never called, -1 is
            // passed.
            GlobalFunctions.RemoveForm(AddKey);
        }

        /// <summary>
        /// Shows the grouping radio buttons only on the summary tab and moves the search and close
        /// buttons to match. The two ifs run in turn, and at most one can match.
        /// </summary>
        private void tab_Search_SelectedIndexChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (tab_Search.SelectedTabPage == tabPage_Fillsummary)
            {
                radioButton_varieties.Visible = true;
                radioButton_contract.Visible = true;

                btn_Search.Location = new Point(682, 10);
                btn_Close.Location = new Point(773, 10);
            }
            if (tab_Search.SelectedTabPage == tabPage_Fill)
            {
                radioButton_varieties.Visible = false;
                radioButton_contract.Visible = false;

                btn_Search.Location = new Point(561, 10);
                btn_Close.Location = new Point(652, 10);
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the button being cleared and the one being checked.
        /// Reacting only to the checked one runs a single search per switch.
        /// </summary>
        private void radioButton_varieties_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_varieties.Checked)
            {
                btn_Search_Click(null, null);
            }
        }

        private void radioButton_contract_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_contract.Checked)
            {
                btn_Search_Click(null, null);
            }
        }

        /// <summary>
        /// Mode 0 (fill time) lets the user pick hours and minutes; mode 1 (trade date) shows dates
        /// only, matching the precision btn_Search_Click sends.
        /// </summary>
        private void radioGroup_date_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioGroup_date_option.SelectedIndex == 0)
                {
                    dt_StartDt.CustomFormat = "yyyy-MM-dd HH:mm";
                    dt_EndDt.CustomFormat = "yyyy-MM-dd HH:mm";
                }
                else
                {
                    dt_StartDt.CustomFormat = "yyyy-MM-dd";
                    dt_EndDt.CustomFormat = "yyyy-MM-dd";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
