using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 带显示风格切换的用户控件基类
    /// </summary>
    public class UserControlBase : UserControl
    {
        /// <summary>
        /// 按当前风格设置颜色（子类按各自控件实现）
        /// </summary>
        public virtual void SetDisplayStyle()
        {
            this.BackColor = GlobalValues.MainBackColor;
            this.ForeColor = GlobalValues.MainFontColor;
        }
    }
}
