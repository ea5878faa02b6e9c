using System;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 可设为只读的单选按钮：只读时点击不改变选中状态
    /// </summary>
    public class ZDRadioButton : RadioButton
    {
        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (ReadOnly)
                return;
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ReadOnly)
                return;
            base.OnMouseDown(e);
        }
    }
}
