/*
 * A settable bundle of GDI+ fonts, brushes and pens whose property initializers run for every new
 * instance, so each TimeStyle owns its own drawing objects. Two charts share one only if a host
 * assigns the same object to both. Replacing a property swaps the object the chart reads from then
 * on, and this style no longer holds the old one.
 */
using System.Drawing;

namespace Chart
{
    /// <summary>
    /// Fonts, brushes and pens of KTime; every member starts with a usable default so a host sets
    /// only what it changes.
    /// </summary>
    public class TimeStyle
    {
        public Font Font_Text { get; set; } = new Font("Arial", 9f);
        public Font Font_CrossBox_Numbers { get; set; } = new Font("Arial", 9f, FontStyle.Bold);
        public SolidBrush Color_Background_SingleDay { get; set; } = new SolidBrush(Color.Black);
        /// <summary>
        /// FromArgb with three values gives an opaque dark grey-blue (alpha 255, then 20, 20, 30),
        /// so by default the multi-day background can be told apart from the black single-day one.
        /// </summary>
        public SolidBrush Color_Background_MutilDays { get; set; } = new SolidBrush(Color.FromArgb(20, 20, 30));
        public SolidBrush Color_Background_CrossBox { get; set; } = new SolidBrush(Color.Black);
        public SolidBrush Color_TitleText { get; set; } = new SolidBrush(Color.White);
        public SolidBrush Color_UpText { get; set; } = new SolidBrush(Color.Red);
        public SolidBrush Color_DownText { get; set; } = new SolidBrush(Color.Lime);
        public SolidBrush Color_AvgPriceText { get; set; } = new SolidBrush(Color.Yellow);
        public SolidBrush Color_TradedVol { get; set; } = new SolidBrush(Color.Yellow);
        /// <summary>
        /// The close-price and average-price lines are 1.2 wide and Pen_AxisLine_Wide is 2, while
        /// the other pens get width 1 from the Pen(Color) constructor.
        /// </summary>
        public Pen Pen_ClosePrice { get; set; } = new Pen(Color.White, 1.2f);
        public Pen Pen_AvgPrice { get; set; } = new Pen(Color.Yellow, 1.2f);
        public Pen Pen_DealVol { get; set; } = new Pen(Color.Yellow);
        public Pen Pen_AxisLine { get; set; } = new Pen(Color.DarkRed);
        /// <summary>
        /// Pen_AxisLine_Dot is built with no DashStyle, so until a host sets one it draws solid,
        /// exactly like Pen_AxisLine.
        /// </summary>
        public Pen Pen_AxisLine_Dot { get; set; } = new Pen(Color.DarkRed);
        public Pen Pen_AxisLine_Wide { get; set; } = new Pen(Color.DarkRed, 2f);
        public Pen Pen_CrossLine { get; set; } = new Pen(Color.White);
        public Pen Pen_TitleButton { get; set; } = new Pen(Color.White);
        public Pen Pen_TitleButton_OnHover { get; set; } = new Pen(Color.Red);
        public Pen Pen_Order { get; set; } = new Pen(Color.White);
        public Pen Pen_OrderOnHover { get; set; } = new Pen(Color.Gray);
        public Pen Pen_OrderHold { get; set; } = new Pen(Color.White);
        /// <summary>
        /// Net and long positions share orange by default, and short positions use lime.
        /// </summary>
        public Pen Pen_Position_Net { get; set; } = new Pen(Color.Orange);
        public Pen Pen_Position_Long { get; set; } = new Pen(Color.Orange);
        public Pen Pen_Position_Short { get; set; } = new Pen(Color.Lime);
    }
}
