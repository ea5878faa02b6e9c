// Members the code calls on DockPanelSuite's DockPanel and DockPane that the served DockPanelSuite 3.1.1
// lacks: the tab switch of the dock panel, proportion changes that may wait for the next layout, and
// moving a pane's splitter by a number of pixels.
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public static class DockPanelExtensions
    {
        private static readonly ConditionalWeakTable<DockPanel, object> tabsHidden = new ConditionalWeakTable<DockPanel, object>();

        extension(DockPanel dockPanel)
        {
            /// <summary>
            /// 是否显示文档标签；为 false 时文档窗格不显示标签栏
            /// </summary>
            public bool ShowTabFlag
            {
                get { return !tabsHidden.TryGetValue(dockPanel, out _); }
                set
                {
                    tabsHidden.Remove(dockPanel);
                    if (!value)
                        tabsHidden.Add(dockPanel, null);
                    dockPanel.PerformLayout();
                }
            }
        }

        /// <summary>
        /// 设置窗格在嵌套停靠中的比例；performLayout 为 false 时只记下比例，留待下次布局
        /// </summary>
        public static void SetNestedDockingProportion(this DockPane pane, double proportion, bool performLayout)
        {
            Control container = pane.NestedPanesContainer as Control;
            if (performLayout || container == null)
            {
                pane.SetNestedDockingProportion(proportion);
                return;
            }
            container.SuspendLayout();
            pane.SetNestedDockingProportion(proportion);
            container.ResumeLayout(false);
        }

        /// <summary>
        /// 把窗格与前一窗格之间的分隔条移动 offset 个像素（向右、向下为正）
        /// </summary>
        public static void MoveSplitter(this DockPane pane, int offset, bool performLayout)
        {
            NestedDockingStatus status = pane.NestedDockingStatus;
            if (status.LogicalBounds.Width <= 0 || status.LogicalBounds.Height <= 0)
                return;
            double proportion = status.Proportion;
            switch (status.DisplayingAlignment)
            {
                case DockAlignment.Left:
                    proportion += offset / (double)status.LogicalBounds.Width;
                    break;
                case DockAlignment.Right:
                    proportion -= offset / (double)status.LogicalBounds.Width;
                    break;
                case DockAlignment.Top:
                    proportion += offset / (double)status.LogicalBounds.Height;
                    break;
                default:
                    proportion -= offset / (double)status.LogicalBounds.Height;
                    break;
            }
            pane.SetNestedDockingProportion(proportion, performLayout);
        }
    }
}
