/*
 * Menu strip and context menu strip subclasses that install a MenuRender as their Renderer when
 * constructed and again whenever setRander is called. The IContainer constructors add the strip to
 * the container so that it is disposed together with the container.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace BaseLib.ZDMenuTrip
{
    public class ZDContextMenuStrip : ContextMenuStrip
    {
        public ZDContextMenuStrip()
            : base()
        {
            this.Renderer = new MenuRender();
        }

        public ZDContextMenuStrip(IContainer container)
            : base()
        {
            container.Add(this);
            this.Renderer = new MenuRender();
        }

        public void setRander()
        {
            // Resets the renderer to a fresh MenuRender, discarding whatever renderer was assigned
            // since construction.
            this.Renderer = new MenuRender();
        }

    }
    public class ZDMenuStrip : MenuStrip
    {
        public ZDMenuStrip()
            : base()
        {
            this.Renderer = new MenuRender();
        }

        public ZDMenuStrip(IContainer container)
            : base()
        {
            container.Add(this);
            this.Renderer = new MenuRender();
        }

        public void setRander()
        {
            this.Renderer = new MenuRender();
        }

    }
}
