using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SystemLogin
{
    /// <summary>
    /// Scales a window's controls with the window: controllInitializeSize records the window's and
    /// every control's first bounds, controlAutoSize then sets each control's bounds and font in
    /// proportion to the window's current size against the recorded one.
    /// </summary>
    public class AutoSizeFormClass
    {
        /// <summary>The recorded bounds and font size: the window first, then its controls, depth first.</summary>
        public List<ControlRect> oldCtrl = new List<ControlRect>();

        public struct ControlRect
        {
            public Control Ctrl;
            public Rectangle Bounds;
            public float FontSize;
        }

        public void controllInitializeSize(Control form)
        {
            oldCtrl.Clear();
            oldCtrl.Add(new ControlRect { Ctrl = form, Bounds = new Rectangle(form.Location, form.ClientSize), FontSize = form.Font.Size });
            AddControls(form);
        }

        private void AddControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                oldCtrl.Add(new ControlRect { Ctrl = c, Bounds = c.Bounds, FontSize = c.Font.Size });
                AddControls(c);
            }
        }

        public void controlAutoSize(Control form)
        {
            if (oldCtrl.Count == 0)
            {
                controllInitializeSize(form);
                return;
            }
            Rectangle first = oldCtrl[0].Bounds;
            if (first.Width == 0 || first.Height == 0)
            {
                return;
            }
            float wScale = (float)form.ClientSize.Width / first.Width;
            float hScale = (float)form.ClientSize.Height / first.Height;
            for (int i = 1; i < oldCtrl.Count; i++)
            {
                ControlRect r = oldCtrl[i];
                if (r.Ctrl.IsDisposed)
                {
                    continue;
                }
                r.Ctrl.Bounds = new Rectangle((int)(r.Bounds.X * wScale), (int)(r.Bounds.Y * hScale),
                    (int)(r.Bounds.Width * wScale), (int)(r.Bounds.Height * hScale));
                float size = r.FontSize * System.Math.Min(wScale, hScale);
                if (size > 0 && System.Math.Abs(r.Ctrl.Font.Size - size) > 0.1f)
                {
                    r.Ctrl.Font = new Font(r.Ctrl.Font.FontFamily, size, r.Ctrl.Font.Style);
                }
            }
        }
    }
}
