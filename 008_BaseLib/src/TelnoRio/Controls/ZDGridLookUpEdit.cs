using System;
using System.Collections;
using System.ComponentModel;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 下拉表格选择框基类，加入了样式刷新
    /// </summary>
    public class ZDGridLookUpEdit : DevExpress.XtraEditors.GridLookUpEdit
    {
        /// <summary>
        /// 是否使用自定义风格
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        public bool NeedResetSize { get; set; } = true;

        /// <summary>
        /// 刷新样式
        /// </summary>
        public virtual void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.Properties.Appearance.BackColor = GlobalValues.SystemColorConfig.InputControlBackColor;
                this.Properties.Appearance.ForeColor = GlobalValues.SystemColorConfig.InputControlForeColor;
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

        // Typing here is input, as in the other ZD editors: the layouts then keep letter keys
        // from the order windows' shortcuts.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!this.ReadOnly) GlobalValues.isInputMode = true;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            GlobalValues.isInputMode = false;
        }
    }

    /// <summary>
    /// 可输入的下拉表格选择框，带下拉框式的数据源、选中项接口
    /// </summary>
    public class ZDInputGridLookUpEdit : ZDGridLookUpEdit, IResetSize
    {
        public ZDInputGridLookUpEdit()
        {
            // 可输入：输入的文字不在列表中时也作为值（如新的登录账号）
            this.Properties.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.True;
        }

        public void ResetSize()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return this.Properties.DataSource; }
            set { this.Properties.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return this.Properties.DisplayMember; }
            set { this.Properties.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return this.Properties.ValueMember; }
            set { this.Properties.ValueMember = value; }
        }

        /// <summary>
        /// 选中行在数据源中的序号，未选中为 -1
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                var rows = DataSource as IList;
                if (rows == null || EditValue == null)
                    return -1;
                for (int i = 0; i < rows.Count; i++)
                {
                    if (Equals(ValueOf(rows[i]), EditValue) || Equals(ValueOf(rows[i])?.ToString(), EditValue.ToString()))
                        return i;
                }
                return -1;
            }
            set
            {
                var rows = DataSource as IList;
                EditValue = rows != null && value >= 0 && value < rows.Count ? ValueOf(rows[value]) : null;
            }
        }

        /// <summary>
        /// 选中行
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 ? null : (DataSource as IList)[index];
            }
        }

        private object ValueOf(object row)
        {
            if (row == null || string.IsNullOrEmpty(ValueMember))
                return row;
            return TypeDescriptor.GetProperties(row)[ValueMember]?.GetValue(row) ?? row;
        }
    }
}
