/*
 * A grid lookup editor for typing part of a stock code or name and picking a StockInfo row from a
 * filtered popup. Setup configures the popup's columns and handlers, then binds the market list,
 * which TradeType can later swap. Filtering reaches into the grid view's non-public extraFilter
 * field and ApplyColumnsFilterEx method through reflection. It runs on popup and, deferred, after
 * each edit change. SendKey turns key events into SendKeys strings so keys handled elsewhere can
 * be typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

using BaseLib;

namespace BaseLib.TelnoRio.Controls
{
   public class ZDAutoMatchTextEdit : ZDGridLookUpEdit, IRefreshStyle
    {
        /// <summary>
        /// Raised on every edit value change, even when no row is selected and the argument is
        /// null.
        /// </summary>
        public event System.Action<object, StockInfo> ValueChanged;
        /// <summary>
        /// Raised only when the selected row is a different object from
        /// GlobalValues.currSelectedStockInfo.
        /// </summary>
        public event System.Action<object, StockInfo> SelectionChanged;

        /// <summary>
        /// Both reflected members are looked up once in ZDAutoMatchTextEdit_Load, and FilterLookup
        /// needs both to have been found.
        /// </summary>
        FieldInfo extraFilter;
        MethodInfo ApplyColumnsFilterEx;
        /// <summary>
        /// {0} becomes the typed text. For example, "60" yields Contains([NameFirstLette], '60') Or
        /// Contains([code], '60') Or Contains([name], '60').
        /// </summary>
        string filterCondition = "Contains([NameFirstLette], '{0}') Or Contains([code], '{0}') Or Contains([name], '{0}')";

        TradeType tradeType;
        /// <summary>
        /// Separates "never assigned" from the enum's default value, so a first assignment of the
        /// default still rebinds the data source.
        /// </summary>
        bool tradeTypeSet;
        public TradeType TradeType
        {
            get
            {
                return tradeType;
            }
            set
            {
                // Skips rebinding when the same trade type is already applied.
                if (tradeTypeSet && tradeType == value)
                {
                    return;
                }
                tradeType = value;
                tradeTypeSet = true;

                TradeDataInfo info = TradeDataManager.Instance[tradeType];
                // With no data for this trade type, it falls back to the global market list that
                // the constructor also uses.
                if (info == null)
                {
                    Properties.DataSource = TradeDataManager.MarketInfoList;
                }
                else
                {
                    Properties.DataSource = info.MarketInfoList;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StockInfo StockInfo
        {
            get
            {
                // Null when nothing is selected or the row is not a StockInfo.
                return GetSelectedDataRow() as StockInfo;
            }
        }

        public ZDAutoMatchTextEdit()
        {
            // Columns are added with AutoPopulateColumns off before any data source is bound, so
            // the popup shows only code and name.
            ZDAutoMatchTextEdit_Load();

            Properties.DataSource = TradeDataManager.MarketInfoList;
            ImeMode = System.Windows.Forms.ImeMode.Disable;
            Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // Replaces the empty NullText set during load.
            Properties.NullText = "panel_buttons_button_quickSearch".ResourceValue();
        }


        /// <summary>
        /// 初始化下拉列表的列、显示选项和事件
        /// </summary>

        private void ZDAutoMatchTextEdit_Load()
        {
            try
            {

                Properties.View.OptionsBehavior.AutoPopulateColumns = false;
                Properties.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = "code", Visible = true });
                Properties.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = "name", Visible = true });
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.NullText = "";
                Properties.AllowNullInput = DefaultBoolean.True;
                Properties.AutoComplete = false;
                Properties.ImmediatePopup = false;
                Properties.ShowFooter = false;
                Properties.View.OptionsView.ShowIndicator = false;
                Properties.View.OptionsView.ShowColumnHeaders = false;
                Properties.View.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
                Properties.View.OptionsView.ShowVerticalLines = DefaultBoolean.False;
                Properties.View.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
                Properties.View.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                Properties.PopupFilterMode = PopupFilterMode.StartsWith;
                Properties.TextEditStyle = TextEditStyles.Standard;
                // Value and display are both the code field, so EditValue holds the code string
                // and the box shows the code.
                Properties.ValueMember = "code";
                Properties.DisplayMember = "code";
                this.EditValueChanged += new System.EventHandler(this.gridLookUpEdit1_EditValueChanged);
                this.Properties.Popup+=new System.EventHandler(this.cmbZyzd_Properties_Popup);
                this.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbZyzd_EditValueChanging);
                this.TextChanged += new System.EventHandler(this.cmbZyzd_TextChanged);

                extraFilter = Properties.View.GetType().GetField("extraFilter", BindingFlags.Instance | BindingFlags.NonPublic);
                ApplyColumnsFilterEx = Properties.View.GetType().GetMethod("ApplyColumnsFilterEx", BindingFlags.Instance | BindingFlags.NonPublic);

            }
            catch (Exception se)
            {
                // Any failure is only logged, so setup may stop partway through.
                GlobalFunctions.logException(se);
            }
        }


        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // Selecting all on focus lets new typing replace the previous code.
                this.SelectAll();
            }
            catch (Exception se)
            {
                GlobalFunctions.logException(se);
            }
        }

        private void FilterLookup()
        {
            // Single quotes are doubled so the text stays a valid criteria literal. For example,
            // O'N becomes 'O''N'.
            string quotedText = this.Text == null ? "" : this.Text.Replace("'", "''");
            extraFilter.SetValue(Properties.View, string.Format(filterCondition, quotedText));
            // Re-applies the view's filter so the new extraFilter takes effect.
            ApplyColumnsFilterEx.Invoke(Properties.View, null);
        }


        /// <summary>
        /// 列表开始显示时，对列表进行过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void cmbZyzd_Properties_Popup(object sender, System.EventArgs e)
        {
            FilterLookup();
        }


        /// <summary>
        /// 编辑框内容改变后，自动设置光标位置在编辑文本的最后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void cmbZyzd_TextChanged(object sender, System.EventArgs e) 
        {
            // Keeps the caret at the end after each text change, including changes made by
            // upper-casing.
            SelectionStart = this.Text.Length;
        }


        /// <summary>
        /// 编辑框内容改变过程中，立刻过滤下拉框列表内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void cmbZyzd_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Deferred with BeginInvoke because during EditValueChanging the Text does not yet
            // hold the new value. The queued call filters using the committed text.
            this.BeginInvoke(new MethodInvoker(() =>
                {
                    FilterLookup();
                }));
        }



        /// <summary>
        /// 选中项改变时，通知订阅者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void gridLookUpEdit1_EditValueChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // ValueChanged is raised first, with the row as it now stands.
                StockInfo info = GetSelectedDataRow() as StockInfo;
                if (ValueChanged != null)
                {
                    ValueChanged(this, info);
                }
                if (SelectionChanged != null && !ReferenceEquals(info, GlobalValues.currSelectedStockInfo))
                { // 在GlobalValues.currSelectedStockInfo改变之前通知一次（排除由GlobalValues.currSelectedStockInfo改变导致的输入框改变）
                    SelectionChanged(this, info);
                }
            }
            catch (Exception se)
            {
                GlobalFunctions.logException(se);
            }
        }

        /// <summary>
        /// 在编辑框中发送快捷键，便于合并文本类和快捷键功能
        /// </summary>
        /// <param name="e"></param>

        public void SendKey(KeyEventArgs e)
        {
            string key = "";
            // 48–57 are top-row digits and 96–105 are keypad digits. Both map to a braced digit;
            // for example, NumPad7 (103) gives "{7}".
            if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                key = "{" + ((int)(e.KeyValue - 48)).ToString() + "}";
            }
            else if (e.KeyValue >= 96 && e.KeyValue <= 105)
            {
                key = "{" + ((int)(e.KeyValue - 96)).ToString() + "}";
            }
            else if (e.KeyValue >= 65 && e.KeyValue <= 90)
            {
                // For letters, the KeyCode name is the letter itself. Shift or
                // ZDSearchInput.CapsLockStatus makes it upper case, and both together still give
                // upper case.
                if (e.Shift || ZDSearchInput.CapsLockStatus)
                {
                    key = "{" + e.KeyCode.ToString().ToUpper() + "}";
                }
                else
                {
                    key = "{" + e.KeyCode.ToString().ToLower() + "}";
                }
            }
            else if (e.KeyValue >= 106 && e.KeyValue <= 111)
            {
                if (e.KeyCode == Keys.Decimal)
                    key = "{.}";
                else if (e.KeyCode != Keys.Separator)
                    key = "{" + e.KeyCode.ToString() + "}";
            }
            // Keys outside these ranges produce an empty string and send nothing.
            if (!string.IsNullOrEmpty(key))
            {
                // SendKeys delivers to whichever control has focus, so the text lands here only
                // when this editor is focused.
                SendKeys.Send(key);
            }
        }

        /// <summary>
        /// 按照界面metro主题修改颜色
        /// </summary>
        /// <param name="backColor"></param>
        /// <param name="foreColor"></param>

        public void RefreshStyle(Color backColor, Color foreColor)
        {
            try
            {
                // Applies the theme colours; a failure is logged and the previous colours remain.
                BackColor = backColor;
                ForeColor = foreColor;
            }
            catch (Exception se)
            {
                GlobalFunctions.logException(se);
            }
        }
    }
}
