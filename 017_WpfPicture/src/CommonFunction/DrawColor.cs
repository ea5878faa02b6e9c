/*
 * Pairs a name with a WPF Color as a plain holder with settable properties.
 */
using System;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    public class DrawColor
    {
        public String par_Name { get; set; }
        public Color par_Color { get; set; }
        public DrawColor()
        {
        }
    }
}
