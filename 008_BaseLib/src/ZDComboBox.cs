namespace BaseLib
{
    /// <summary>
    /// 圆角下拉框，行为同 ZDComboBoxBack
    /// </summary>
    public class ZDComboBox : ZDComboBoxBack
    {
    }
}
