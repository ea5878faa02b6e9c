/*
 * Gives DevExpress PanelControl its own type name without adding behaviour.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDPanelControl : DevExpress.XtraEditors.PanelControl
    {
        public ZDPanelControl()
            :base()
        {
        }
    }
}
