/*
 * Shows the fund fields of one account as a two-column grid of titles and values, switching layout
 * by trade type. Setting StockType derives a TradeType; when it changes, InitItems builds or
 * reuses a cached ControlGroup for that type, loading the fields from a config file and binding
 * the group's list to the grid. It then attaches the matching fund object from GlobalValues and
 * copies formatted values into the rows. Global fund, data-change and login events attach, refresh
 * or clear the groups. A hidden right-edge splitter and size changes after load report the width
 * through CurrentWidth and ExpandChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;

namespace BaseLib
{
    /// <summary>
    /// 资金面板
    /// </summary>
    public partial class FundPropertyControl : UserControl
    {
        public FundPropertyControl()
        {
            // InitGridView must run after InitializeComponent because it configures Column1 and
            // Column2, which are created there.
            InitializeComponent();

            InitGridView();
            AccountManager.OnLoginStateChanged += AccountManager_OnLoginStateChanged;
            GlobalValues.OnFundListReceived += GlobalValues_OnFundListReceived;
            GlobalValues.ZiJinDataChanged += GlobalValues_ZiJinDataChanged;
            // The field is set directly, so no ExpandChanged is raised; 270 matches the control
            // width set in InitializeComponent.
            currentWidth = 270;

            btn_Self.Text = GlobalFunctions.getTxtByKey("panel_property_btn_Self");
        }

        /// <summary>
        /// One ControlGroup per TradeType. An entry is added by CreateItems and removed only by
        /// btn_Self_Click, so switching back to a type reuses its rows instead of reloading the
        /// config file.
        /// </summary>
        private Dictionary<TradeType, ControlGroup> configDic = new Dictionary<TradeType, ControlGroup>();

        /// <summary>
        /// Set once the control has loaded, so OnSizeChanged ignores the resizes made during
        /// InitializeComponent and raises no ExpandChanged before then.
        /// </summary>
        private bool isLoaded;
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            isLoaded = true;
        }

        private BaseLib.DraraVio.ZDEnumCls.StockType stockType;
        public BaseLib.DraraVio.ZDEnumCls.StockType StockType
        {
            get { return stockType; }
            set
            {
                if (stockType == value)
                {
                    return;
                }
                stockType = value;

                // IsStock is tested first, then IsFutures, then IsFuturesCN. FUTURE_INE gives
                // FuturesCNOut, other futures give Futures, CN futures give FuturesInner, and
                // anything else stays None, which InitItems skips.
                var newtype = TradeType.None;
                if (BusinessFunction.IsStock(stockType))
                {
                    newtype = TradeType.StockHA;
                }
                else if (BusinessFunction.IsFutures(stockType))
                {
                    if (stockType == ZDEnumCls.StockType.FUTURE_INE)
                    {
                        newtype = TradeType.FuturesCNOut;
                    }
                    else
                    {
                        newtype = TradeType.Futures;
                    }
                }
                else if (BusinessFunction.IsFuturesCN(stockType))
                {
                    newtype = TradeType.FuturesInner;
                }
                // Rebuilding happens only when the derived type changes, so two stock types that
                // both map to StockHA do not rebuild the grid.
                if (tradeType != newtype)
                {
                    previousTradeType = tradeType;
                    tradeType = newtype;
                    // InitItems rebinds the grid, so it must run on the UI thread; Invoke blocks
                    // the caller until it finishes.
                    if (this.InvokeRequired)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                InitItems();
                            }));
                        }
                    }
                    else
                    {
                        InitItems();
                    }
                }
            }
        }

        private TradeType previousTradeType;
        /// <summary>
        /// 正在处理的tradeType
        /// </summary>
        private TradeType tradeType;
        /// <summary>
        /// Only a transition from logged in to not logged in clears anything, and the sender must
        /// be an AccountDataInfo. A Futures logout also clears the FuturesCNOut group. Clearing a
        /// type that has no group is a no-op.
        /// </summary>
        private void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                var item = sender as AccountDataInfo;
                if (item == null)
                {
                    return;
                }

                if (item.PreviousLoginState == AccountState.Login && item.LoginState != AccountState.Login)
                {
                    GlobalValues_OnFundListClear(item.TradeType);

                    if ((item.TradeType == TradeType.Futures))
                    {
                        GlobalValues_OnFundListClear(TradeType.FuturesCNOut);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FundPropertyControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The parameter is a TradeType despite its name. If no group exists for the type yet,
        /// nothing is cached; InitItems calls this method itself after building a group, so late
        /// data is still picked up.
        /// </summary>
        private void GlobalValues_OnFundListReceived(TradeType stockType)
        {
            try
            {
                if (!configDic.ContainsKey(stockType))
                {
                    return;
                }

                INotifyPropertyChanged iNotifyPropertyChanged = null;
                switch (stockType)
                {
                    case TradeType.StockHA:
                        // Each list is searched for the entry whose accountNo matches the base
                        // account; FuturesInner instead takes the first entry of its list.
                        iNotifyPropertyChanged = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        break;
                    case TradeType.Futures:
                        iNotifyPropertyChanged = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        break;
                    case TradeType.FuturesCNOut:
                        iNotifyPropertyChanged = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNoINE);
                        break;
                    case TradeType.FuturesInner:
                        iNotifyPropertyChanged = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                        break;
                    default:
                        break;
                }

                // When no matching entry is found, any previously attached object stays in place.
                if (iNotifyPropertyChanged != null)
                {
                    configDic[stockType].RefrenceObject = iNotifyPropertyChanged;
                }

                // Futures data also refreshes the FuturesCNOut group. The nested call passes
                // FuturesCNOut, so it recurses no further.
                if (stockType == TradeType.Futures)
                {
                    GlobalValues_OnFundListReceived(TradeType.FuturesCNOut);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the type currently shown, with a group and an attached fund object, is refreshed;
        /// other types update when they are next shown through InitItems.
        /// </summary>
        private void GlobalValues_ZiJinDataChanged(TradeType stockType)
        {
            try
            {
                if (stockType != this.tradeType)
                {
                    return;
                }
                if (!configDic.ContainsKey(stockType))
                {
                    return;
                }

                if (configDic[stockType].RefrenceObject == null)
                {
                    return;
                }
                RefreshControlData(stockType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Off the UI thread, the method re-invokes itself through Invoke and returns. The
        /// parameter shadows the field, so only the type currently shown is refreshed. Each
        /// configured field name is read from the attached object, formatted, and written to its
        /// row. The Value setter raises PropertyChanged only on a real change, so only changed rows
        /// repaint.
        /// </summary>
        public void RefreshControlData(TradeType tradeType)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        RefreshControlData(tradeType);
                    }));

                    return;
                }

                if (tradeType != this.tradeType)
                {
                    return;
                }
                if (!configDic.ContainsKey(tradeType))
                {
                    return;
                }

                var cg = configDic[tradeType];
                if (cg.RefrenceObject == null)
                {
                    return;
                }

                foreach (var key in cg.ControlDic.Keys)
                {
                    // If this returns null, EndsWith throws; the catch below logs it, and later
                    // keys in this pass are not updated.
                    string newvalue = GlobalFunctions.GetObjValue(cg.RefrenceObject, key);
                    // Account number, currency number and currency name are shown raw. Uncolored
                    // fields pass 0 to getFormatMoney unless the text ends in "%". Colored fields
                    // always pass 2, even percentages.
                    if (key != "accountNo" && key != "currencyNo" && key != "currencyName")
                    {
                        if (cg.ControlDic[key].RenderForeColor == null)
                        {
                            if (!newvalue.EndsWith("%"))
                            {
                                newvalue = GlobalFunctions.getFormatMoney(newvalue, 0);
                            }                               
                        }
                        else
                        {
                            newvalue = GlobalFunctions.getFormatMoney(newvalue, 2);
                        }
                    }
                    cg.ControlDic[key].Value = newvalue;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Detaching the fund object stops ZiJinDataChanged and RefreshControlData from updating
        /// this group, and every row's value is blanked. The rows themselves stay in place.
        /// </summary>
        private void GlobalValues_OnFundListClear(TradeType type)
        {
            try
            {
                if (!configDic.ContainsKey(type))
                {
                    return;
                }

                var cg = configDic[type];
                cg.RefrenceObject = null;

                foreach (var key in cg.ControlDic.Keys)
                {
                    cg.ControlDic[key].Value = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the Title and Value columns defined in
        /// InitializeComponent are shown. Titles are right-aligned in a fixed 130-pixel column, and
        /// values fill the remaining width left-aligned.
        /// </summary>
        private void InitGridView()
        {
            try
            {
                doubleBufferDataGridView1.NoSelColor = true;//去除选择框 避免频繁数据赋值引起闪烁
                doubleBufferDataGridView1.BorderStyle = BorderStyle.None;
                doubleBufferDataGridView1.ReadOnly = true;
                doubleBufferDataGridView1.AllowDrop = true;
                doubleBufferDataGridView1.AutoGenerateColumns = false;
                doubleBufferDataGridView1.Margin = new Padding(0, 0, 0, 0);
                doubleBufferDataGridView1.VirtualMode = true;
                doubleBufferDataGridView1.ColumnHeadersVisible = false;
                doubleBufferDataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                doubleBufferDataGridView1.MultiSelect = false;
                doubleBufferDataGridView1.RowHeadersVisible = false;
                doubleBufferDataGridView1.AllowUserToAddRows = false;
                doubleBufferDataGridView1.AllowUserToDeleteRows = false;
                doubleBufferDataGridView1.AllowUserToResizeRows = false;
                Column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                Column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                Column1.Width = 130;
                Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void InitItems()
        {
            try
            {
                // The grid is unbound first, so it never shows the previous type's rows while the
                // new group is being built.
                doubleBufferDataGridView1.DataSource = null;
                if (!configDic.ContainsKey(tradeType))
                {
                    string path;
                    switch (tradeType)
                    {
                        case TradeType.StockHA:
                            // Each trade type has its own file under SelfConfigPath;
                            // btn_Self_Click edits the same file through the group's
                            // ConfigFilePath.
                            path = GlobalValues.SelfConfigPath + "\\property_fund_stockhk.cfg";
                            break;
                        case TradeType.Futures:
                            path = GlobalValues.SelfConfigPath + "\\property_fund_futures.cfg";
                            break;
                        case TradeType.FuturesCNOut:
                            path = GlobalValues.SelfConfigPath + "\\property_fund_futuresine.cfg";
                            break;
                        case TradeType.FuturesInner:
                            path = GlobalValues.SelfConfigPath + "\\property_fund_futuresinner.cfg";
                            break;
                        default:
                            return;
                    }
                    CreateItems(tradeType, path);
                }

                // The order matters: attach the fund object, bind the grid, then fill the values.
                // RefreshControlData returns early while no object is attached, leaving the titles
                // with empty values.
                GlobalValues_OnFundListReceived(tradeType);
                doubleBufferDataGridView1.DataSource = configDic[tradeType].DataSource;

                RefreshControlData(tradeType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化显示信息
        /// </summary>
        private void CreateItems(TradeType stockType, string path)
        {
            try
            {
                // The group is registered before the file is read, so a failed load leaves an
                // empty group rather than none, and the configDic lookup in InitItems still
                // succeeds.
                ControlGroup cg = new ControlGroup(stockType);
                configDic.Add(stockType, cg);

                cg.ConfigFilePath = path;

                // Fields whose display flag is "0" are hidden. The field name keys ControlDic, so
                // a duplicated field makes Add throw; the exception is logged and the remaining
                // fields are skipped.
                var list = GlobalFunctions.LoadColumnDisplayData(path).FindAll(x => x.display != "0");
                foreach (var col in list)
                {
                    ControlItem item = new ControlItem();
                    item.Title = col.getName() + ":";
                    cg.DataSource.Add(item);
                    cg.ControlDic.Add(col.field, item);

                    // A nonzero shunxu gives the row a sign-based color. For example, "-3.2" gets
                    // SaleColor, "5" gets BuyColor and "0" gets the default fore color. A color
                    // function also makes RefreshControlData format the value with 2 rather than
                    // 0.
                    if (col.shunxu != "0")
                    {
                        item.RenderForeColor = valueText =>
                        {
                            decimal d = valueText.Decimal();
                            if (d < 0)
                            {
                                return GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                            }
                            else if (d > 0)
                            {
                                return GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                            }
                            else
                            {
                                return GlobalValues.SystemColorConfig.DefaultForeColor;
                            }
                        };
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Holds one type's state. DataSource is the list bound to the grid, and ControlDic maps
        /// field names to the same ControlItem instances, so writing a value through ControlDic
        /// changes the row shown.
        /// </summary>
        private class ControlGroup
        {
            public ControlGroup()
            {
                DataSource = new BindingList<ControlItem>();
                ControlDic = new Dictionary<string, FundPropertyControl.ControlItem>();
            }

            public ControlGroup(TradeType tradeType)
                : this()
            {
                TradeType = tradeType;
            }

            public TradeType TradeType
            {
                get;
                set;
            }

            public string ConfigFilePath
            {
                get;
                set;
            }

            public INotifyPropertyChanged RefrenceObject
            {
                get;
                set;
            }

            public BindingList<ControlItem> DataSource
            {
                get;
                set;
            }

            public Dictionary<string, ControlItem> ControlDic
            {
                get;
                set;
            }
        }


        /// <summary>
        /// One grid row. PropertyChanged lets the BindingList report item changes, so the grid
        /// repaints the row when Title or Value is set.
        /// </summary>
        private class ControlItem : INotifyPropertyChanged
        {
            private string title;
            private string value;


            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Null means the value is shown without sign coloring and is formatted with 0 in
            /// RefreshControlData.
            /// </summary>
            public Func<string, Color> RenderForeColor = null;

            private void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public string Title
            {
                get { return title; }
                set
                {
                    if (title != value)
                    {
                        title = value;
                        OnPropertyChanged("Title");
                    }
                }
            }
            public string Value
            {
                get { return value; }
                set
                {
                    if (this.value != value)
                    {
                        this.value = value;
                        OnPropertyChanged("Value");
                    }

                }
            }
        }

        private void btn_Self_Click(object sender, EventArgs e)
        {
            try
            {
                // With no group for the current type, such as None, the indexer throws
                // KeyNotFoundException, which is logged.
                FormSetPropertyDisplay fset = new FormSetPropertyDisplay(configDic[tradeType].ConfigFilePath);
                if (fset.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // After the dialog confirms, the cached group is dropped so InitItems reloads the
                // edited file and reattaches the fund object.
                configDic.Remove(tradeType);
                InitItems();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the value column, index 1, is colored. The color is worked out from the already
        /// formatted text, which the Decimal extension parses. SelectionForeColor is set to match,
        /// so a selected row keeps its color.
        /// </summary>
        private void doubleBufferDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView selgrid = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= selgrid.Rows.Count) return;
                ControlItem ditem = selgrid.Rows[e.RowIndex].DataBoundItem as ControlItem;

                if (e.ColumnIndex == 1 && ditem != null && ditem.RenderForeColor != null)
                {
                    e.CellStyle.ForeColor = ditem.RenderForeColor(ditem.Value);
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private int currentWidth;

        /// <summary>
        /// ExpandChanged is raised only when the width actually changes, with the new width as its
        /// argument.
        /// </summary>
        public int CurrentWidth
        {
            get { return this.currentWidth; }
            set
            {
                if (this.currentWidth != value)
                {
                    currentWidth = value;
                    if (ExpandChanged != null)
                        ExpandChanged(this, currentWidth);
                }
            }
        }

        /// <summary>
        /// Reapplies the splitter, bottom panel and grid colors from the current color
        /// configuration, so it needs calling again after that configuration changes.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                this.splitter_main.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                this.panel_property.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
                
                this.doubleBufferDataGridView1.setStyle(GlobalValues.DrabetorGe, true);               
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Records the splitter's left edge in screen coordinates and how far into the splitter the
        /// pointer was pressed, so the release point can be turned into a movement of that edge.
        /// </summary>
        private void splitter_main_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                isMove = true;

                screenX = splitter_main.RectangleToScreen(splitter_main.DisplayRectangle).X;
                offsetX = Control.MousePosition.X - screenX;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 屏幕坐标
        /// </summary>
        int screenX = 0;
        /// <summary>
        /// 计算鼠标与屏幕坐标的偏移值
        /// </summary>
        int offsetX = 0;
        bool isMove = false;

        /// <summary>
        /// The control's own width is not changed here; the new width is only reported through
        /// CurrentWidth and ExpandChanged. The splitter starts hidden, so a drag needs it to be
        /// made visible first.
        /// </summary>
        private void splitter_main_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (isMove)
                {
                    // For example, with screenX 1000, offsetX 1 and the mouse released at 1051,
                    // the edge moved 50 pixels, so a width of 270 becomes 320.
                    int newscreenX = Control.MousePosition.X - screenX - offsetX;

                    int newWidth = this.Width + newscreenX;
                    // The width is clamped so it never drops below the splitter's own width of 3.
                    if (newWidth < splitter_main.Width)
                    {
                        newWidth = splitter_main.Width;
                    }
                    CurrentWidth = newWidth;

                    screenX = splitter_main.RectangleToScreen(splitter_main.DisplayRectangle).X;
                }
                isMove = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raised with this control as sender and the new width.
        /// </summary>
        public event Action<object, int> ExpandChanged;

        private void splitter_main_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 当前控件宽度发生变化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Before load this only lays out. After load it centres the button in the bottom
            // panel, so a width of 270 with a 75-pixel button gives a Left of 97.
            base.OnSizeChanged(e);

            if (isLoaded)
            {
                btn_Self.Left = (this.Width - btn_Self.Width) / 2;

                // When a listener resizes the control to the width it was just given, this sets an
                // equal value, so ExpandChanged is not raised again.
                CurrentWidth = this.Width;
            }
        }
    }
}
