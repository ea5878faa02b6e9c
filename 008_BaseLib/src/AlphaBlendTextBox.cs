/*
 * A text box with a settable background opacity.
 */
namespace BaseLib
{
    /// <summary>
    /// 透明背景输入框（登录框用），BackAlpha 为背景不透明度 0-255
    /// </summary>
    public class AlphaBlendTextBox : TextBoxTouMingBase
    {
        private int backAlpha = 255;

        public int BackAlpha
        {
            get { return backAlpha; }
            set
            {
                // Out-of-range values are clamped, e.g. 300 becomes 255 and -5 becomes 0, then
                // Invalidate repaints with the new alpha.
                backAlpha = value < 0 ? 0 : value > 255 ? 255 : value;
                Invalidate();
            }
        }
    }
}
