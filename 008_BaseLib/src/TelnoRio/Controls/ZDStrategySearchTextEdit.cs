/*
 * Drop-down search box for strategies. Typing filters a grid popup by substring over a name column
 * and description columns, and picking a row raises events carrying the selected StrategyCumtums.
 * The setup method builds the columns and wires the handlers, and it also fetches a private filter
 * field and a private method of the grid view by reflection. FilterLookup writes a criteria string
 * into that field and reapplies it. It runs when the popup opens and, deferred, after each pending
 * edit. SendKey lets other code forward a key press into the control as SendKeys text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDStrategySearchTextEdit : ZDGridLookUpEdit, IRefreshStyle
    {
        /// <summary>
        /// Private field of the popup grid view's runtime type, found by reflection in the setup
        /// method; FilterLookup writes the criteria string into it.
        /// </summary>
        private FieldInfo extraFilter;
        /// <summary>
        /// Private method of the same view, invoked with no arguments after extraFilter is set so
        /// that the new criteria takes effect.
        /// </summary>
        private MethodInfo ApplyColumnsFilterEx;
        DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit fProperties;
        DevExpress.XtraGrid.Views.Grid.GridView fPropertiesView;
        private TradeType tradeType;
        /// <summary>
        /// Both this event and SelectionChanged are raised together, ValueChanged first. Each
        /// carries the selected row cast to StrategyCumtums, or null when there is no row or the
        /// row is of another type.
        /// </summary>
        public event Action<object, StrategyCumtums> ValueChanged;

        public event Action<object, StrategyCumtums> SelectionChanged;

        /// <summary>
        /// 指定是搜索哪个交易接口的数据
        /// </summary>
        public TradeType TradeType
        {
            get { return this.tradeType; }
            set
            {
                // An unchanged value returns early, so the data source is not reassigned.
                if (this.tradeType == value)
                    return;
                this.tradeType = value;
                var tradeData = TradeDataManager.Instance[this.tradeType];
                // When the manager has no entry for this trade type, the shared static
                // MarketInfoList is bound instead.
                if (tradeData == null)
                {
                    this.Properties.DataSource = TradeDataManager.MarketInfoList;
                    return;
                }
                this.Properties.DataSource = tradeData.MarketInfoList;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StockInfo StockInfo
        {
            get
            {
                // Returns null when no row is selected or when the row is not a StockInfo.
                return this.GetSelectedDataRow() as StockInfo;
            }
        }

        /// <summary>
        /// Composite-format template in which every {0} takes the same text, so one input matches
        /// if it occurs in DrawName or in any of the three description fields.
        /// </summary>
        string filterCondition = @"Contains([DrawName], '{0}') Or Contains([Des], '{0}') Or Contains([DesEn], '{0}') Or Contains([DesTW], '{0}')";
        public ZDStrategySearchTextEdit()
        {
            // Setup runs first and sets NullText to empty; the last line here then overrides it
            // with the localized prompt.
            ZDAutoMatchTextEdit_Load();
            // Binds every strategy except those whose UpName equals the fixed literal; ToList
            // takes a snapshot of the dictionary values at this moment.
            this.Properties.DataSource = GlobalValues.strategyAllDic.Values.Where(x => x.UpName != "主图指标").ToList();
            this.ImeMode = ImeMode.Disable;
            this.Properties.CharacterCasing = CharacterCasing.Upper;
            this.Properties.NullText = "panel_buttons_button_quickSearch".ResourceValue();
        }

        private void ZDAutoMatchTextEdit_Load()
        {
            try
            {
                // Automatic columns are off, so the popup shows only the name column plus one
                // description column chosen by the current language: DesTW for TW, DesEn for EN,
                // Des otherwise.
                this.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
                this.Properties.View.Columns.Add(new GridColumn()
                {
                    FieldName = "DrawName",
                    Visible = true
                });
                if (GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.TW)
                {
                    this.Properties.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn()
                    {
                        FieldName = "DesTW",
                        Visible = true
                    });
                }
                else if (GlobalValues.Language == global::TelnoRio.Common.CultureLanguage.EN)
                {
                    this.Properties.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn()
                    {
                        FieldName = "DesEn",
                        Visible = true
                    });
                }
                else
                {
                    this.Properties.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn()
                    {
                        FieldName = "Des",
                        Visible = true
                    });
                }
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.NullText = "";
                this.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                this.Properties.AutoComplete = false;
                this.Properties.ImmediatePopup = false;
                this.Properties.ShowFooter = false;
                this.Properties.View.OptionsView.ShowIndicator = false;
                this.Properties.View.OptionsView.ShowColumnHeaders = false;
                this.Properties.View.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
                this.Properties.View.OptionsView.ShowVerticalLines = DefaultBoolean.False;
                this.Properties.View.ScrollStyle = ScrollStyleFlags.None;
                this.Properties.View.VertScrollVisibility = ScrollVisibility.Never;
                this.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
                this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                // The code field is both the stored edit value and the text shown in the box once
                // a row is picked.
                this.Properties.ValueMember = "code";
                this.Properties.DisplayMember = "code";
                this.EditValueChanged += gridLookUpEdit1_EditValueChanged;
                this.Properties.Popup += cmbZyzd_Properties_Popup;
                this.EditValueChanging += cmbZyzd_EditValueChanging;
                this.TextChanged += cmbZyzd_TextChanged;
                // Both lookups use the view's actual runtime type and its non-public instance
                // members.
                extraFilter = this.Properties.View.GetType().GetField("extraFilter", BindingFlags.NonPublic | BindingFlags.Instance);
                ApplyColumnsFilterEx = this.Properties.View.GetType().GetMethod("ApplyColumnsFilterEx", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                // The strategy list is rebuilt on each focus, so changes made to the global
                // dictionary since the last focus appear in the popup.
                this.Properties.DataSource = GlobalValues.strategyAllDic.Values.Where(x => x.UpName != "主图指标").ToList();
                base.OnGotFocus(e);
                // Selecting all the text lets the next keystroke replace the previous search.
                this.SelectAll();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FilterLookup()
        {
            // Single quotes in the text are doubled so they stay inside the quoted criteria
            // literal. For example, typing A'B yields Contains([DrawName], 'A''B') and the same
            // for each of the other three fields. A null Text is treated as empty.
            extraFilter.SetValue(this.Properties.View, string.Format(filterCondition, (this.Text ?? string.Empty).Replace("'", "''")));
            ApplyColumnsFilterEx.Invoke(this.Properties.View, null);
        }

        private void cmbZyzd_Properties_Popup(object sender, EventArgs e)
        {
            FilterLookup();  
        }

        private void cmbZyzd_TextChanged(object sender, EventArgs e)
        {
            // Keeps the caret at the end of the text after every change.
            this.SelectionStart = this.Text.Length;
        }

        private void cmbZyzd_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // BeginInvoke queues the filter on the UI thread to run after this handler returns,
            // rather than while the edit value is still changing.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                FilterLookup();
            }));
        }



        void gridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var stockInfo = this.GetSelectedDataRow() as StrategyCumtums;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, stockInfo);
                }
                if (this.SelectionChanged != null)
                {
                    this.SelectionChanged(this, stockInfo);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendKey(KeyEventArgs e)
        {
            string key = "";
            // Key codes map to SendKeys text. Codes 48-57 are top-row digits and 96-105 are keypad
            // digits, and both are sent as the digit in braces; for example, KeyValue 101 gives
            // 101-96 = 5 and sends {5}.
            if ((e.KeyValue >= 48) && (e.KeyValue <= 57))
            {
                key = "{" + (e.KeyValue - 48).ToString() + "}";
            }
            else if ((e.KeyValue >= 96) && (e.KeyValue <= 105))
            {
                key = "{" + (e.KeyValue - 96).ToString() + "}";
            }
            else if ((e.KeyValue >= 65) && (e.KeyValue <= 90))
            {
                // Letters 65-90 are sent upper-case when Shift is held or CapsLockStatus is set,
                // and lower-case otherwise; for example, A becomes {a}.
                if (e.Shift || ZDSearchInput.CapsLockStatus)
                {
                    key = "{" + e.KeyCode.ToString().ToUpper() + "}";
                }
                else
                {
                    key = "{" + e.KeyCode.ToString().ToLower() + "}";
                }

            }
            else if ((e.KeyValue >= 106) && (e.KeyValue <= 111))
            {
                // Keypad operators 106-111: Decimal is sent as a period, Separator is dropped, and
                // the rest are sent as their uppercase key name, such as {MULTIPLY} or {ADD}.
                if (e.KeyCode == Keys.Decimal)
                    key = "{.}";
                else if (e.KeyCode != Keys.Separator)
                    key = "{" + e.KeyCode.ToString().ToUpper() + "}";
            }
            // Any other key leaves the string empty, and nothing is sent.
            if (!string.IsNullOrEmpty(key))
            {
                SendKeys.Send(key);
            }
        }
        #region IRefreshStyle 成员

        public void RefreshStyle(Color backColor, Color foreColor)
        {
            try
            {
                this.BackColor = backColor;
                this.ForeColor = foreColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
