/*
 * A Windows Forms Panel that draws its own border on any chosen mix of its four sides, all sharing
 * one color, width and line style. Each property setter calls Invalidate only when the value
 * actually changes, so the next paint uses the new setting. OnPaint draws all four sides in one
 * ControlPaint.DrawBorder call over the client rectangle. By default only the right side is drawn,
 * as a 2-pixel solid silver line.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib
{
    public class PanelWithCustomBorder : Panel
    {
        /// <summary>
        /// These fields are public as well, and writing them directly skips the setters, so the
        /// panel is not repainted until something else invalidates it.
        /// </summary>
        public Color borderColor = Color.Silver;
        public int borderWidth = 2;
        public bool leftBorderFlag = false;
        public bool rightBorderFlag = true;
        public bool upBorderFlag = false;
        public bool downBorderFlag = false;
        /// <summary>
        /// BorderLineStyle has no property wrapper, so a caller who changes it must call Invalidate
        /// to see the change.
        /// </summary>
        public ButtonBorderStyle BorderLineStyle = ButtonBorderStyle.Solid;

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                // Comparing before assigning avoids a repaint when the same value is assigned
                // again.
                if (this.borderColor != value)
                {
                    this.borderColor = value;
                    this.Invalidate();
                }
            }
        }

        public int BorderWidth
        {
            get
            {
                return this.borderWidth;
            }
            set
            {
                if (this.borderWidth != value)
                {
                    this.borderWidth = value;
                    this.Invalidate();
                }
            }
        }

        public bool LeftBorderFlag
        {
            get
            {
                return this.leftBorderFlag;
            }
            set
            {
                if (this.leftBorderFlag != value)
                {
                    this.leftBorderFlag = value;
                    this.Invalidate();
                }
            }
        }

        public bool RightBorderFlag
        {
            get
            {
                return this.rightBorderFlag;
            }
            set
            {
                if (this.rightBorderFlag != value)
                {
                    this.rightBorderFlag = value;
                    this.Invalidate();
                }
            }
        }

        public bool UpBorderFlag
        {
            get
            {
                return this.upBorderFlag;
            }
            set
            {
                if (this.upBorderFlag != value)
                {
                    this.upBorderFlag = value;
                    this.Invalidate();
                }
            }
        }

        public bool DownBorderFlag
        {
            get
            {
                return this.downBorderFlag;
            }
            set
            {
                if (this.downBorderFlag != value)
                {
                    this.downBorderFlag = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color1 = this.BorderColor;
            // A side that is turned off gets width 0 and style None, so DrawBorder paints nothing
            // there. With the defaults this gives right = 2 and Solid, and left, top and bottom =
            // 0 and None. The border is drawn inside ClientRectangle, so it uses the panel's own
            // edge pixels.
            if (e != null && e.Graphics != null)
            {
                //左、上、右、下
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    BorderColor,
                    this.LeftBorderFlag ? this.BorderWidth : 0,
                    this.LeftBorderFlag ? this.BorderLineStyle : ButtonBorderStyle.None,
                    BorderColor,
                    this.UpBorderFlag ? this.BorderWidth : 0,
                    this.UpBorderFlag ? this.BorderLineStyle : ButtonBorderStyle.None,
                    BorderColor,
                    this.RightBorderFlag ? this.BorderWidth : 0,
                    this.RightBorderFlag ? this.BorderLineStyle : ButtonBorderStyle.None,
                    BorderColor,
                    this.DownBorderFlag ? this.BorderWidth : 0,
                    this.DownBorderFlag ? this.BorderLineStyle : ButtonBorderStyle.None
                    );
            }
        }
    }
}
