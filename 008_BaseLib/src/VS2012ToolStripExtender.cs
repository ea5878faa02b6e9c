using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 主窗体工具栏的绘制方式：保存系统默认绘制和 VS2012 风格绘制
    /// </summary>
    public class VS2012ToolStripExtender : Component
    {
        public VS2012ToolStripExtender()
        {
        }

        public VS2012ToolStripExtender(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// 系统默认绘制
        /// </summary>
        public ToolStripRenderer DefaultRenderer { get; set; }

        /// <summary>
        /// VS2012 风格绘制
        /// </summary>
        public ToolStripRenderer VS2012Renderer { get; set; }
    }

    /// <summary>
    /// VS2012 风格（平面、无圆角）的工具栏绘制
    /// </summary>
    public class VS2012ToolStripRenderer : ToolStripProfessionalRenderer
    {
        public VS2012ToolStripRenderer()
        {
            this.RoundedEdges = false;
        }
    }
}
