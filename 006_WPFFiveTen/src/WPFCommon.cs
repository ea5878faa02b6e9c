using System.Windows;
using System.Windows.Media;

namespace WPFFiveTen
{
    /// <summary>
    /// WPF 绘图公共方法
    /// </summary>
    public static class WPFCommon
    {
        /// <summary>
        /// Draws lines through the points, one after the other, with guidelines on every point
        /// moved by half the line width, so a thin line lands on whole device pixels.
        /// </summary>
        public static void DrawSnappedLinesBetweenPoints(this DrawingContext dc, Pen pen, double lineThickness, params Point[] points)
        {
            double half = lineThickness / 2;
            GuidelineSet guidelines = new GuidelineSet();
            foreach (Point point in points)
            {
                guidelines.GuidelinesX.Add(point.X + half);
                guidelines.GuidelinesY.Add(point.Y + half);
            }
            dc.PushGuidelineSet(guidelines);
            for (int i = 0; i < points.Length - 1; i++)
                dc.DrawLine(pen, points[i], points[i + 1]);
            dc.Pop();
        }
    }
}
