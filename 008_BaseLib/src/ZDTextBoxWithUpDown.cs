namespace BaseLib
{
    /// <summary>
    /// 配合上下调整按钮使用的圆角数字输入框（价格、数量），行为同 ZDTextBoxBack
    /// </summary>
    public class ZDTextBoxWithUpDown : ZDTextBoxBack
    {
    }
}
