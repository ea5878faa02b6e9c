using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// BNMeasureItemEventHandler 按钮Item测量事件的代理
    /// </summary>
    public delegate void BNMeasureItemEventHandler(object sender, MeasureItemEventArgs e);
}
