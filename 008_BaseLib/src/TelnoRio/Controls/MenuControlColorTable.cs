/*
 * Holds eight settable menu colours: background and border, plus item foreground and background
 * for the normal, mouse-over and selected states. The properties have no defaults or checks, so
 * each starts as Color.Empty until assigned.
 */
using System.Drawing;

namespace BaseLib.TelnoRio.Controls
{
    public class MenuControlColorTable
    {
        public Color BackColor
        {
            set;
            get;
        }
        public Color BorderColor
        {
            get;
            set;
        }
        public Color ItemForeColor
        {
            get;
            set;
        }
        public Color ItemBackColor
        {
            get;
            set;
        }
        public Color ItemMouseEnterForeColor
        {
            get;
            set;
        }
        public Color ItemMouseEnterBackColor
        {
            get;
            set;
        }

        public Color ItemSelectForeColor
        {
            get;
            set;
        }

        public Color ItemSelectBackColor
        {
            get;
            set;
        }
    }
}
