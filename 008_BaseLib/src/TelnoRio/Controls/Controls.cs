/*
 * Three DevExpress-based editors that share styling and sizing rules. ZDLookUpEdit is a drop-down
 * list whose rows come from MultiLanguage, keyed by the control's own name and its parent's name.
 * ZDLookUpInputEdit is a grid lookup with a delete icon beside each row: a click on the icon calls
 * a handler, keeps the popup open, and the popup is then resized to fit the remaining rows.
 * ZDDateEdit shows and masks a full date and time. The two IRefreshStyle classes take their colors
 * from GlobalValues.SystemColorConfig, and each ResetSize scales Height by DPI once, guarded by
 * NeedResetSize.
 */
using BaseLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// Lookup editor set up to bind rows by a "value" field and show a "DisplayText" field, with no
    /// header or footer and at most ten visible rows in the popup.
    /// </summary>
    public class ZDLookUpEdit : DevExpress.XtraEditors.LookUpEdit, IInitValue, IRefreshStyle, IResetSize
    {
        #region 静态或常量定义
        /// <summary>
        /// Gate for SetValue: when false, SetValue may still add the display column but does not
        /// load a data source.
        /// </summary>
        private bool isNeedSetValue = true;
        #endregion

        /// <summary>
        /// Cleared at the end of a successful ResetSize, so the DPI scaling of Height happens only
        /// once; set it back to true to scale again.
        /// </summary>
        public bool NeedResetSize { get; set; } = true;

        public ZDLookUpEdit()
        {
            this.Properties.ShowHeader = false;
            this.Properties.ShowFooter = false;
            this.Properties.UseDropDownRowsAsMaxCount = true;
            this.Properties.DropDownRows = 10;
            // Each row of the data source must expose these field names; the auto-added column in
            // SetValue binds to DisplayMember.
            this.ValueMember = "value";
            this.DisplayMember = "DisplayText";
            this.Properties.DropDownItemHeight = 25;
            this.FontHeight = 18;
            this.Font = GlobalValues.MainFontYaHeiNomal;
            this.Properties.AppearanceDropDown.Font = GlobalValues.MainFontYaHei;
            // A near-zero minimum size lets the popup shrink to its content; ResetSize reapplies
            // this value before best-fitting.
            this.Properties.PopupFormMinSize = new Size(10, 0);
            this.Properties.NullText = "";
            // Typing does not open the popup by itself, and text search runs only inside an open
            // popup.
            this.Properties.ImmediatePopup = false;
            this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.Properties.ShowPopupShadow = false;//关闭阴影效果
        }

        /// <summary>
        /// Every font assignment is copied to the drop-down appearance. In the constructor, Font is
        /// set first and then the drop-down font is set to MainFontYaHei, so the two differ until
        /// Font is next assigned.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.Properties.AppearanceDropDown.Font = base.Font;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedIndex
        {
            get
            {
                return ItemIndex;
            }
            set
            {
                // A negative index, e.g. -1, clears the selection by nulling EditValue and never
                // reaches ItemIndex.
                if (value < 0)
                {
                    this.EditValue = null;
                    return;
                }
                ItemIndex = value;
            }
        }

        /// <summary>
        /// Returns the whole data row behind the current selection, not its value field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get
            {
                return GetSelectedDataRow();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedValue
        {
            get
            {
                // Never returns null: an empty selection gives "". The setter puts the string into
                // EditValue as it is.
                return this.EditValue == null ? "" : this.EditValue.ToString();
            }
            set
            {
                this.EditValue = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get
            {
                return this.Properties.DataSource;
            }
            set
            {
                this.Properties.DataSource = value;
                // ForceInitialize is called so the editor takes up the new rows right after the
                // source is replaced.
                this.Properties.ForceInitialize();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DisplayMember
        {
            get
            {
                return this.Properties.DisplayMember;
            }
            set
            {
                this.Properties.DisplayMember = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ValueMember
        {
            get
            {
                return this.Properties.ValueMember;
            }
            set
            {
                this.Properties.ValueMember = value;
            }
        }

        /// <summary>
        /// 数据源条目数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Count
        {
            get
            {
                if (DataSource == null)
                    return 0;

                // Only sources that implement ICollection are counted. A null source, or one that
                // is only IEnumerable (such as a LINQ query), reports 0 even when it has rows.
                if (!(DataSource is ICollection))
                    return 0;

                return (DataSource as ICollection).Count;
            }
        }

        [Browsable(true)]
        public bool IsNeedSetValue
        {
            get { return isNeedSetValue; }
            set { isNeedSetValue = value; }
        }

        [Browsable(true), DefaultValue(false)]
        public bool IsNeedAutoSetColumns { get; set; }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        public void SetValue()
        {
            try
            {
                // Adds one DisplayMember column only when none exist, so repeated calls add no
                // duplicate; this step runs even when IsNeedSetValue is false.
                if (this.IsNeedAutoSetColumns && this.Properties.Columns.Count == 0)
                {
                    this.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.DisplayMember));
                }
                if (!this.IsNeedSetValue)
                    return;
                // If Parent is null, this line throws; the exception is only logged and the
                // previous data source stays.
                this.DataSource = MultiLanguage.GetDataSource(this.Name, this.Parent.Name);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public bool UseCustomerStyle { get; set; }

        /// <summary>
        /// 刷新样式
        /// </summary>
        public virtual void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.Properties.Appearance.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.Appearance.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                // Trade forms also get a simple border in the trade border color; when isTradeForm
                // is false, the border style is left as it was.
                if (isTradeForm)
                {
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                    this.Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                }
                this.Properties.AppearanceDropDown.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.AppearanceDropDown.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;

                this.Properties.AppearanceDisabled.BackColor = GlobalValues.SystemColorConfig.DisableColor;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 重置控件大小
        /// </summary>
        public void ResetSize()
        {
            try
            {
                if (!NeedResetSize)
                {
                    return;
                }
                // Restores the minimal popup size, has the popup best-fit its content, then scales
                // Height. The flag is cleared last, so an exception before that leaves it set and
                // the next call tries again.
                this.Properties.PopupFormMinSize = new Size(10, 0);
                this.BestWidth();
                this.Height = this.Height.ToDpiSize();
                this.NeedResetSize = false;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                // Input mode is set only for an enabled editor whose text can be typed in
                // (Standard style); OnLostFocus clears it in every case.
                if (this.Enabled && this.Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
                {
                    GlobalValues.isInputMode = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                base.OnLostFocus(e);
                GlobalValues.isInputMode = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                base.EditValue = value;
            }
        } 
        //根据宽度计算列表的宽度
        public void BestWidth()
        {
            try
            {
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                // The property ends at BestFitResizePopup, which fits the columns to their content
                // and resizes the popup to match.
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }

    /// <summary>
    /// Grid lookup with one text column and one red delete-icon column. A click on the icon raises
    /// OnRemoveItemClick and keeps the popup open; the popup height follows the row count.
    /// </summary>
    public class ZDLookUpInputEdit : ZDInputGridLookUpEdit
    {
        #region 事件
        /// <summary>
        /// 删除历史记录事件
        /// </summary>
        public event Func<object, bool> OnRemoveItemClick;
        #endregion

        public ZDLookUpInputEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the popup grid: a 240-wide text column bound to userId and a 20-wide unbound
        /// image column, with column headers, indicator and grid lines hidden. It also hooks up the
        /// popup open and close events and the view events handled below.
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // Properties
            // 
            this.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemPictureEdit1 });
            this.QueryCloseUp += ZdLookUpEdit1_QueryCloseUp;
            this.QueryPopUp += zdLookUpEdit1_QueryPopUp;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // zdGridLookUpEdit1View
            // 
            this.Properties.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn1,
            gridColumn2});
            this.Properties.View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.Properties.View.Name = "zdGridLookUpEdit1View";
            this.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.Properties.View.OptionsView.RowAutoHeight = true;
            this.Properties.View.OptionsView.ShowColumnHeaders = false;
            this.Properties.View.OptionsView.ShowGroupPanel = false;
            this.Properties.View.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.Properties.View.OptionsView.ShowIndicator = false;
            this.Properties.View.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.Properties.View.RowCellClick += zdGridLookUpEdit1View_RowCellClick;
            this.Properties.View.CustomUnboundColumnData += zdGridLookUpEdit1View_CustomUnboundColumnData;
            this.Properties.View.RowCountChanged += ZdGridLookUpEdit1View_RowCountChanged;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.FieldName = "userId";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 240;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn2.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.gridColumn2.AppearanceCell.Options.UseFont = true;
            this.gridColumn2.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn2.FieldName = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 20;
            // 
            // zdLookUpEdit1
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDLookUpInputEdit";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The delete column has no bound field, so every row gets the same image here.
        /// </summary>
        private void zdGridLookUpEdit1View_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == this.gridColumn2.Name)
                e.Value = BaseLib.Properties.GlobalResources.delete_normal;
        }

        private void zdGridLookUpEdit1View_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // A click in any other column falls through, so normal selection and closing
                // happen.
                if (e.Column == this.gridColumn2)
                {
                    bool b = true;
                    if (OnRemoveItemClick != null)
                    {
                        object item = this.Properties.View.GetFocusedRow();
                        b = OnRemoveItemClick(item);
                    }
                    if (b)
                    {
                        this.Properties.View.RefreshData();
                    }
                    // Clearing this makes the QueryCloseUp that follows the click cancel, so the
                    // popup stays open; isDeleteItem records whether the delete went through.
                    needClosePopup = false;
                    isDeleteItem = b;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZdGridLookUpEdit1View_RowCountChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizes only while the popup is closed; an open popup gets its new size in
                // QueryCloseUp after a delete, or in QueryPopUp.
                if (!this.IsPopupOpen)
                {
                    ResetPopupFormSize();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// False from a delete-icon click until the next QueryCloseUp, which resets it.
        /// </summary>
        private bool needClosePopup = true;

        /// <summary>
        /// Cancels one close after a delete-icon click, then sets needClosePopup back to true so
        /// the next close goes ahead.
        /// </summary>
        private void ZdLookUpEdit1_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                e.Cancel = !needClosePopup;

                needClosePopup = true;
                // needClosePopup is always true at this point, so the resize depends only on
                // isDeleteItem. That flag is not cleared here, so once a delete succeeds, each
                // later close also resizes.
                if (needClosePopup && isDeleteItem)
                {
                    ResetPopupFormSize();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdLookUpEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sizes the popup just before it opens, at least one row tall.
            ResetPopupFormSize(1);
        }

        /// <summary>
        /// 重置下拉列表高度
        /// </summary>
        /// <param name="rowCount">行数</param>
        private void ResetPopupFormSize(int rowCount = 1)
        {
            try
            {
                int lineHeight = 22.ToDpiSize();
                // Row count is the larger of the argument and the view's data rows, never below 1.
                // Example: 5 data rows with a first-row height of 22 give a popup 5 × 22 = 110
                // pixels tall and as wide as the editor.
                rowCount = Math.Max(rowCount, this.Properties.View.DataRowCount);
                rowCount = Math.Max(rowCount, 1);
                if (rowCount >= 1)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo viewInfo = this.Properties.View.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                    // Row height comes from the on-screen bounds of row 0, or from the view's
                    // minimum row height when row 0 has no layout yet.
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridRowInfo rowInfo = viewInfo.RowsInfo.FindRow(0);
                    if (rowInfo != null)
                    {
                        lineHeight = rowInfo.Bounds.Height;
                    }
                    else
                    {
                        lineHeight = viewInfo.MinRowHeight;
                    }
                }
                this.Properties.PopupFormMinSize
                    = new Size(this.Width, rowCount * lineHeight);
                // Both the minimum size and the size are set, so the popup opens at exactly this
                // height.
                this.Properties.PopupFormSize
                    = this.Properties.PopupFormMinSize;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region "声明代码"

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        /// <summary>
        /// Result of the last delete-icon click; QueryCloseUp reads it to decide whether to resize.
        /// </summary>
        private bool isDeleteItem = false;
        #endregion
    }

    /// <summary>
    /// Date editor that shows, edits and masks values as yyyy-MM-dd HH:mm:ss, with a touch-style
    /// time editor in the calendar drop-down.
    /// </summary>
    public class ZDDateEdit : DevExpress.XtraEditors.DateEdit, IRefreshStyle, IResetSize
    {
        public bool UseCustomerStyle { get; set; } = true;

        public bool NeedResetSize { get; set; } = true;

        public ZDDateEdit()
        {
            try
            {
                this.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
                this.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm:ss";
                this.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm:ss";
                this.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm:ss";
                this.Properties.CalendarTimeProperties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
                this.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                this.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike ZDLookUpEdit, the colors go to the control's own BackColor and ForeColor, and the
        /// drop-down is not styled.
        /// </summary>
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
                this.Properties.AppearanceDisabled.BackColor = GlobalValues.SystemColorConfig.DisableColor;
                if (isTradeForm)
                {
                    this.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
                    this.Properties.Appearance.BorderColor = GlobalValues.SystemColorConfig.TradeBorderkColor;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void ResetSize()
        {
            try
            {
                if (!this.NeedResetSize)
                {
                    return;
                }
                // Same once-only DPI scaling of Height as ZDLookUpEdit.ResetSize, but without
                // popup fitting; an exception before the flag is cleared leaves it set for another
                // try.
                this.Height = this.Height.ToDpiSize();
                this.NeedResetSize = false;

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
