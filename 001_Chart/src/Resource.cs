/*
 * A static class whose fields each hold one brush or pen, created once when the class is first
 * used and then shared by every caller, so drawing code reuses them on each paint instead of
 * creating its own.
 */
using System.Drawing;

namespace Chart
{
    /// <summary>
    /// Brushes and pens of KBar: text, up and down bars and its moving averages.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// The fields are readonly, so the references cannot be replaced, but the objects are
        /// shared: setting a property such as Color on one changes it for every chart that draws
        /// with it.
        /// </summary>
        public static readonly SolidBrush brush_white = new SolidBrush(Color.White);
        public static readonly SolidBrush brush_black = new SolidBrush(Color.Black);
        public static readonly SolidBrush brush_negative = new SolidBrush(Color.Cyan);
        /// <summary>
        /// Each moving-average brush has the same colour as the pen of the same period below, from
        /// ma5 white to ma60 DodgerBlue, so an average's label and its line match.
        /// </summary>
        public static readonly SolidBrush brush_ma5 = new SolidBrush(Color.White);
        public static readonly SolidBrush brush_ma10 = new SolidBrush(Color.Yellow);
        public static readonly SolidBrush brush_ma20 = new SolidBrush(Color.Magenta);
        public static readonly SolidBrush brush_ma40 = new SolidBrush(Color.Lime);
        public static readonly SolidBrush brush_ma60 = new SolidBrush(Color.DodgerBlue);
        public static readonly Pen pen_white = new Pen(Color.White);
        public static readonly Pen pen_line = new Pen(Color.DarkRed);
        /// <summary>
        /// pen_dotline differs from pen_line only in its dotted DashStyle.
        /// </summary>
        public static readonly Pen pen_dotline = new Pen(Color.DarkRed) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot };
        public static readonly Pen pen_positive = new Pen(Color.Red);
        public static readonly Pen pen_negative = new Pen(Color.Cyan);
        public static readonly Pen pen_ma5 = new Pen(Color.White);
        public static readonly Pen pen_ma10 = new Pen(Color.Yellow);
        public static readonly Pen pen_ma20 = new Pen(Color.Magenta);
        public static readonly Pen pen_ma40 = new Pen(Color.Lime);
        public static readonly Pen pen_ma60 = new Pen(Color.DodgerBlue);
    }
}
