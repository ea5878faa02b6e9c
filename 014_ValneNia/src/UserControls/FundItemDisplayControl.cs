/*
 * Shows a fixed, read-only list of fund figures in a grid with no header row, with title, value
 * and currency columns. It covers a futures account and a stock account. On Load the grid is
 * styled, ten FundItem rows are put into a BindingList that becomes the grid's data source, and
 * the control then subscribes to GlobalValues.ZiJinDataChanged. Each notification names one or
 * more trade types as flags. For each named type the handler finds the base account's record and
 * writes its figures into the matching rows. FundItem raises PropertyChanged, so the BindingList
 * reports each changed row to the grid without an explicit refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Net.Sockets;
namespace ValneNia.UserControls {
    /// <summary>
    /// 资金项显示面板
    /// </summary>
    public partial class FundItemDisplayControl : ZDBaseUserControl {

        /// <summary>
        /// One grid row. The designer binds Column1, Column2 and Column3 to Title, Value and
        /// CurrencyNo by name, so renaming these properties breaks the binding. Only Value and
        /// CurrencyNo raise change notifications. Title, TradeType and DataPropertyName are set
        /// once in CreateItems, before the item is added to the list.
        /// </summary>
        class FundItem : INotifyPropertyChanged {
            private string value;
            private string currencyNo;
            
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged only when a handler is attached, as the BindingList does for
            /// each item it holds.
            /// </summary>
            void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public Func<string, Color> RenderForeColor;

            public TradeType TradeType { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// 资金集合的字段名称
            /// </summary>
            public string DataPropertyName { get; set; }
            /// <summary>
            /// 值
            /// </summary>
            public string Value { 
                get { return value; } 
                set 
                {
                    // Raising only on a real change keeps repeated updates with the same figure
                    // from causing a ListChanged event and a repaint. Strings compare by value
                    // here, so equal text counts as unchanged.
                    if (this.value != value)
                    {
                        this.value = value;
                        OnPropertyChanged("Value");
                    }
                }
            }
            /// <summary>
            /// 币种号
            /// </summary>
            public string CurrencyNo
            {
                get { return currencyNo; }
                set
                {
                    // Same change check as Value, so an unchanged currency number causes no
                    // notification.
                    if (currencyNo != value)
                    {
                        currencyNo = value;
                        OnPropertyChanged("CurrencyNo");
                    }
                }
            }
        }

        /// <summary>
        /// Holds the rows in display order: the five futures rows, then the five stock rows.
        /// ZiJinDataChanged updates these objects in place and never adds or removes rows.
        /// </summary>
        BindingList<FundItem> dataSource = new BindingList<FundItem>();
        public FundItemDisplayControl()
        {
            InitializeComponent();
        }

        #region 实时资金
        /// <summary>
        /// The order matters. Columns are set up first, and rows are created before binding so the
        /// grid receives all ten at once. The subscription comes last so a change notification
        /// never finds an empty list. An exception is logged, and the control keeps whatever steps
        /// had already completed.
        /// </summary>
        private void FundItemDisplayControl_Load(object sender, EventArgs e)
        {
            try
            {
                InitGridView();
                CreateItems();
                doubleBufferDataGridView1.DataSource = dataSource;
                GlobalValues.ZiJinDataChanged += ZiJinDataChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitGridView()
        {
            try
            {
                doubleBufferDataGridView1.NoSelColor = true;
                doubleBufferDataGridView1.BorderStyle = BorderStyle.None;//无边框
                doubleBufferDataGridView1.ReadOnly = true;//只读
                doubleBufferDataGridView1.AllowDrop = true;
                doubleBufferDataGridView1.AutoGenerateColumns = false;
                doubleBufferDataGridView1.Margin = new Padding(0, 0, 0, 0);
                doubleBufferDataGridView1.setStyle(GlobalValues.DrabetorGe, false);
                doubleBufferDataGridView1.VirtualMode = true;//设置为虚拟模式
                doubleBufferDataGridView1.ColumnHeadersVisible = false;
                doubleBufferDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                doubleBufferDataGridView1.MultiSelect = false;
                doubleBufferDataGridView1.RowHeadersVisible = false;
                doubleBufferDataGridView1.AllowUserToAddRows = false;
                doubleBufferDataGridView1.AllowUserToDeleteRows = false;
                doubleBufferDataGridView1.AllowUserToResizeRows = false;
                
                // Fill mode shares the width. Column1 sizes to its displayed titles, Column2 is
                // set to fill the rest, and Column3 starts at 50 pixels for the currency number.
                doubleBufferDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                Column1.AutoSizeMode=DataGridViewAutoSizeColumnMode.DisplayedCells;
                Column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                Column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                Column2.AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
                Column3.Width = 50;

                doubleBufferDataGridView1.rowHeight = 22;

                // Rebuilds the font at 9 points in the grid's current family, as RefreshStyle also
                // does.
                doubleBufferDataGridView1.Font = new Font(doubleBufferDataGridView1.Font.FontFamily,9);
                doubleBufferDataGridView1.ScrollBars = ScrollBars.None;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds two groups of five rows. Each group starts with a heading row that has a title
        /// but no DataPropertyName, so ZiJinDataChanged never fills in a figure for it. The other
        /// four rows carry the name used to fetch their figure. Both groups end with a row named
        /// prePingYing, which is computed from three fields rather than read directly.
        /// </summary>
        private void CreateItems()
        {
            try
            {
                //2=期货
                FundItem fundItem = new FundItem();
                fundItem.TradeType = TradeType.Futures;
                fundItem.Title = GlobalFunctions.getTxtByKey("FormMakerMain_accoutn_futures");
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.Futures;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_futures_todayTotal");
                fundItem.DataPropertyName = "todayTotal";
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.Futures;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_futures_todayCanUse");
                fundItem.DataPropertyName = "todayCanUse";
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.Futures;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_futures_promiseMoney");
                fundItem.DataPropertyName = "promiseMoney";
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.Futures;
                fundItem.Title = GlobalFunctions.getTxtByKey("panel_holdyingkui_lbl_updown");
                fundItem.DataPropertyName = "prePingYing";
                dataSource.Add(fundItem);

                //32=现货
                fundItem = new FundItem();
                fundItem.TradeType = TradeType.StockHA;
                fundItem.Title = GlobalFunctions.getTxtByKey("FormMakerMain_accoutn_stock");
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.StockHA;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_stock_cashable");
                fundItem.DataPropertyName = "cashable";
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.StockHA;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_stock_FCanCashOut");
                fundItem.DataPropertyName = "FCanCashOut";
                dataSource.Add(fundItem);

                fundItem = new FundItem();
                fundItem.TradeType = TradeType.StockHA;
                fundItem.Title = GlobalFunctions.getTxtByKey("FundItem_stock_TotalMoney");
                fundItem.DataPropertyName = "TotalMoney";
                dataSource.Add(fundItem);
                


                fundItem = new FundItem();
                fundItem.TradeType = TradeType.StockHA;
                fundItem.Title = GlobalFunctions.getTxtByKey("panel_holdyingkui_lbl_updown");
                fundItem.DataPropertyName = "prePingYing";
                dataSource.Add(fundItem);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reapplies the grid style when the color scheme changes, taking colors from
        /// GlobalValues.SystemColorConfig. Setting SelectionBackColor equal to BackColor makes the
        /// selected row look the same as the others.
        /// </summary>
        public override void RefreshStyle(BaseLib.SystemColorConfig colorConfig)
        {
            try
            {
                doubleBufferDataGridView1.setStyle(GlobalValues.DrabetorGe, false);
                doubleBufferDataGridView1.BackgroundColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                doubleBufferDataGridView1.RowsDefaultCellStyle.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                doubleBufferDataGridView1.RowsDefaultCellStyle.SelectionBackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                doubleBufferDataGridView1.Font = new Font(doubleBufferDataGridView1.Font.FontFamily, 9);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 资金数据发生改变
        /// </summary>
        /// <param name="type"></param>
        public void ZiJinDataChanged(TradeType type)
        {
            // The argument is a flag set. For type = Futures | StockHA both blocks below run, and
            // for Futures alone only the first runs. Each block looks up the first record whose
            // accountNo equals GlobalConstants.baseAccountNo. If there is none, or that group's
            // current user is null, every row of the group is blanked instead, heading included.
            // An exception is logged and ends the update, leaving rows already changed in place.
            try
            {
                //期货
                if ((type & TradeType.Futures) == TradeType.Futures)
                {
                    var ziJinInfo = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                    if (ziJinInfo != null && !GlobalFunctions.isNull(GlobalValues.CurrentUserFutures))
                    {
                        foreach (var item in dataSource)
                        {
                            // Only futures rows are filled here, even when the argument combines
                            // several types. Header rows have no DataPropertyName and are skipped
                            // here, so they keep just their title.
                            if (item.TradeType == TradeType.Futures && !item.DataPropertyName.IsNull())
                            {
                                if (item.DataPropertyName == "prePingYing")
                                {
                                    // Combined figure is preFuYing + prePingYing - operationMoney.
                                    // For example, 100 + 50 - 20 gives 130, shown through the
                                    // decimal's ToString.
                                    item.Value = (ziJinInfo.preFuYing.Decimal() + ziJinInfo.prePingYing.Decimal() - ziJinInfo.operationMoney.Decimal()).ToString();
                                }
                                else
                                {
                                    // Any other row takes whatever GetObjValue returns for the
                                    // record and the row's DataPropertyName. Each name set in
                                    // CreateItems must therefore match what that lookup accepts.
                                    item.Value = GlobalFunctions.GetObjValue(ziJinInfo, item.DataPropertyName);
                                }
                                // All rows of a group show the record's single currency number.
                                item.CurrencyNo = ziJinInfo.currencyNo;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in dataSource)
                        {
                            if (item.TradeType == TradeType.Futures)
                            {
                                // Blanking uses empty strings. Rows start with null values, so the
                                // first blanking still raises change events and clears the cells
                                // on screen.
                                item.Value = "";
                                item.CurrencyNo = "";
                            }
                        }
                    }
                }

                //现货
                if ((type & TradeType.StockHA) == TradeType.StockHA)
                {
                    // The stock group reads from ZiJinDataListStockHK and checks
                    // CurrentUserStockHK. Otherwise it follows the futures block step for step,
                    // including the blanking branch.
                    var ziJinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                    if (ziJinInfo != null && !GlobalFunctions.isNull(GlobalValues.CurrentUserStockHK))
                    {
                        foreach (var item in dataSource)
                        {
                            if (item.TradeType == TradeType.StockHA && !item.DataPropertyName.IsNull())
                            {
                                if (item.DataPropertyName == "prePingYing")
                                {
                                    // Same combined formula as the futures row, applied to the
                                    // stock record's fields.
                                    item.Value = (ziJinInfo.preFuYing.Decimal() + ziJinInfo.prePingYing.Decimal() - ziJinInfo.operationMoney.Decimal()).ToString();
                                }
                                else
                                {
                                    item.Value = GlobalFunctions.GetObjValue(ziJinInfo, item.DataPropertyName);
                                }
                                item.CurrencyNo = ziJinInfo.currencyNo;
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in dataSource)
                        {
                            if (item.TradeType == TradeType.StockHA)
                            {
                                item.Value = "";
                                item.CurrencyNo = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
