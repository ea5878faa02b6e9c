using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 单选按钮
    /// </summary>
    public class RadioButtonEx : RadioButton
    {
    }
}
