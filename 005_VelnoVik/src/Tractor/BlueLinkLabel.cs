/*
 * A LinkLabel drawn in blue that underlines its link only while the mouse is over it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// 蓝色链接文字，鼠标经过时加下划线
    /// </summary>
    public class BlueLinkLabel : LinkLabel
    {
        public BlueLinkLabel()
        {
            this.LinkBehavior = LinkBehavior.HoverUnderline;
            this.LinkColor = Color.DodgerBlue;
            this.ActiveLinkColor = Color.DeepSkyBlue;
        }
    }
}
