using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// TelnoRio.Controls.SpinEdit 数值控件类型类型
    /// </summary>
    public enum SpinEditType
    {
        /// <summary>
        /// 普通数字
        /// </summary>
        Normal,

        /// <summary>
        /// 价格
        /// </summary>
        Price,

        /// <summary>
        /// 数量
        /// </summary>
        Quality,

    }
}
