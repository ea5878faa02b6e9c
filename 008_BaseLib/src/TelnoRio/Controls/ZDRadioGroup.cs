/*
 * Exposes the DevExpress radio group's EditValue as SelectedValue, and stores a UseCustomerStyle
 * flag that starts true.
 */
namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 单选按钮组
    /// </summary>
    public class ZDRadioGroup : DevExpress.XtraEditors.RadioGroup
    {
        /// <summary>
        /// 是否使用自定义风格
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        /// <summary>
        /// 选中项的值
        /// </summary>
        public object SelectedValue
        {
            // No separate state is kept: reading and writing go straight to EditValue.
            get { return this.EditValue; }
            set { this.EditValue = value; }
        }
    }
}
