/*
 * Supplies a professional-style tool strip renderer whose drop-down background and image-margin
 * colors come from GlobalValues.SystemColorConfig, so menus follow the active color configuration.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    public class DefaultRenderColorTable : ProfessionalColorTable
    {
        public DefaultRenderColorTable() : base()
        {
        }

        /// <summary>
        /// The getter reads the global config on every call instead of caching, so a changed color
        /// configuration shows on the next repaint.
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get { return GlobalValues.SystemColorConfig.ContextMenuStripBackColor; }
        }

        public override Color ImageMarginGradientBegin
        {
            get { return GlobalValues.SystemColorConfig.ContextMenuStripMarginBackColor; }
        }

        /// <summary>
        /// Begin, middle and end all return one color, which turns the margin gradient into a flat
        /// fill.
        /// </summary>
        public override Color ImageMarginGradientMiddle
        {
            get { return GlobalValues.SystemColorConfig.ContextMenuStripMarginBackColor; }
        }

        public override Color ImageMarginGradientEnd
        {
            get { return GlobalValues.SystemColorConfig.ContextMenuStripMarginBackColor; }
        }
    }

    /// <summary>
    /// Pass an instance to a ToolStrip's Renderer to get the colors above; all other drawing stays
    /// with the base renderer.
    /// </summary>
    public class DefaultMenuRender : ToolStripProfessionalRenderer
    {
        public DefaultMenuRender()
            : base(new DefaultRenderColorTable())
        {
        }
    }
}
