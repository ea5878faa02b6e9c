using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 指标页头菜单：记住最近一次点击的菜单项
    /// </summary>
    public class ZDMenuStrategyItem : ZDMenuItemControl
    {
        public ZDMenuStrategyItem()
        {
            // Click selects the item before MouseClick is raised, so the selected item is the
            // one clicked; this handler is attached first and runs before the users' handlers.
            this.OnItemMouseClick += (s, e) => LatestClickTabPage = SelectedTabPage;
        }

        /// <summary>
        /// 最近一次点击的菜单项
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control LatestClickTabPage { get; set; }
    }
}
