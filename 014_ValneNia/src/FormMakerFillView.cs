/*
 * Shows the shared GlobalValues.listFilledFutureStock list in a read-only grid and colors its
 * value cells by sign or by trade direction. On Load the grid's columns and style are set up
 * before the list is bound. Cell colors are decided per cell in the CellFormatting handler, and
 * the grid's column header info is saved when the form closes. A skin change restyles both the
 * form and the grid, hopping to the UI thread first if needed.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Windows.Forms;

namespace ValneNia
{
    public partial class FormMakerFillView : DummyDoc,
        FormInterface
    {
        public FormMakerFillView()
        {
            InitializeComponent();
            // The language is read once, at construction, from the global setting current at that
            // moment.
            this.winlanguage = GlobalValues.currentLanguage;
        }

        #region 界面初始化

        /// <summary>
        /// Always returns the fixed key 0.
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
        /// When called from a non-UI thread it re-invokes through ChangeSkinNODelegate. On the UI
        /// thread it applies the form skin, then reapplies the grid style with the same arguments
        /// InitDataGridView uses. Any exception is logged, not rethrown.
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(this.ChangeSkinNODelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormSkinNo(this);
                    dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }



        private void FormMakerFillView_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must be defined before binding: with AutoGenerateColumns off, only the
                // columns InitColumns created are shown for the bound list.
                InitDataGridView();
                dgv_StrategyList.DataSource = GlobalValues.listFilledFutureStock;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        /// <summary>
        /// Sets grid behavior and columns, loads the column layout from the maker fill view display
        /// file, and attaches the coloring handler. It runs once per Load, so the handler is
        /// attached once per load.
        /// </summary>
        private void InitDataGridView()
        {
            try
            {
                //DataGridView属性设置
                this.dgv_StrategyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                dgv_StrategyList.ReadOnly = true;
                dgv_StrategyList.AllowDrop = true;
                dgv_StrategyList.AutoGenerateColumns = false;

                dgv_StrategyList.InitColumns(CommonValues.ColumnDisplayFile_FillView_Maker, false);
                dgv_StrategyList.Margin = new Padding(0, 0, 0, 0);
                dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_StrategyList.VirtualMode = true;
                //当VirtualMode=true的时候可以将DataGridView运行在虚拟模式下
                dgv_StrategyList.CellFormatting += DataGridView_Market_CellFormatting;

            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }




        /// <summary>
        /// Colors one cell from the row's bound FilledDataFutureStock. For totalProfit,
        /// futureFuYing and stockFuYing, a positive value gets buyForeColor and a negative one
        /// saleForeColor. For example, 12.5 is shown in buy color and -3 in sale color. The two fee
        /// columns are inverted: a fee of -2 is shown in buy color and 5 in sale color. Zero or an
        /// unmatched direction name leaves the existing color.
        /// </summary>
        private void DataGridView_Market_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView sendGrid = sender as DoubleBufferDataGridView;
                // Row index -1 is the header row, and any index past the last row has no bound
                // item. Both are skipped.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= sendGrid.Rows.Count) return;
                string columnName = sendGrid.Columns[e.ColumnIndex].Name;
                FilledDataFutureStock temp_filled_db = sendGrid.Rows[e.RowIndex].DataBoundItem as FilledDataFutureStock;

                if (columnName == "totalProfit")
                {
                    // The field is converted with the library's Decimal() extension before
                    // comparing, so the sign test is numeric.
                    decimal profit = temp_filled_db.totalProfit.Decimal();
                    if (profit > 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (profit < 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    // Copying the color to SelectionForeColor keeps the sign color visible while
                    // the row is selected.
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "FutureBuySaleName")
                {
                    // The direction column is matched by exact name against the buy and sell
                    // constants.
                    if (temp_filled_db.FutureBuySaleName == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (temp_filled_db.FutureBuySaleName == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "futureFilledFee")
                {
                    // Here a negative fee maps to the buy color, the reverse of the profit
                    // columns.
                    decimal profit = temp_filled_db.futureFilledFee.Decimal();
                    if (profit < 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (profit > 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "futureFuYing")
                {
                    decimal profit = temp_filled_db.futureFuYing.Decimal();
                    if (profit > 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (profit < 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "stockFilledFee")
                {
                    decimal profit = temp_filled_db.stockFilledFee.Decimal();
                    if (profit < 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (profit > 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (columnName == "stockFuYing")
                {
                    decimal profit = temp_filled_db.stockFuYing.Decimal();
                    if (profit > 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (profit < 0)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// Saves the grid's header settings on close so they can be restored from the same file
        /// path next time.
        /// </summary>
        private void FormMakerFillView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The file is resolved from the grid's strFilePath, falling back to a default
                // file, and the path itself is passed as well.
                GlobalFunctions.SavehangqingheadInfo(dgv_StrategyList, GlobalFunctions.GetConfigFileOrDefaultFile(dgv_StrategyList.strFilePath), dgv_StrategyList.strFilePath);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion


    }
}
