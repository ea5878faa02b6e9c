using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// BNDrawItemEventHandler 按钮Item绘制的代理
    /// </summary>
    public delegate void BNDrawItemEventHandler(object sender, DrawItemEventArgs e);
}
