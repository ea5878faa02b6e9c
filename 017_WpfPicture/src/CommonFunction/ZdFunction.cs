/*
 * Static helpers for a WPF chart. They find the value range of double lists and MarketData bars,
 * map values to screen Y coordinates, hit-test mouse points against lines and polygons, draw small
 * window buttons into a DrawingContext, and pick palette brushes. The usual flow is that a range
 * helper yields max and min, and these are passed as screenMaxValue and screenMinValue to
 * CalListValue or CallYValue to get pixel positions. twoGetMaxMinValue narrows a second bar list
 * to the span of dates it shares with a main list, then reuses the MarketData range overload.
 * getMouseMoveX reads the shared static xIndex table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonFunction;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace WpfPicture.CommonFunction
{
    public class ZdFunction
    {
        /// <summary>
        /// 画线工具的类型: dataChangePic is the horizontal line, which keeps its price when the scale changes.
        /// </summary>
        public enum EPicType { dataChangePic = 4 }
        /// <summary>
        /// Ascending table that getMouseMoveX searches to snap an x value to the index of the
        /// nearest entry, so it must stay sorted ascending.
        /// </summary>
        public static int[] xIndex = { 
                                         1, 2, 3, 4, 5, 6,
                                         14,16,18,20,22,24,26,28,30,32,34,36,38,40,42,44,46,48,50,
                                         51,52,53,54,
                                         56,58,
                                         120,122,124,126,128
                                     };
        /// <summary>
        /// Shared static list that starts empty; whatever one caller adds is seen by every other
        /// caller in the process.
        /// </summary>
        public static List<Color> kPerLineBrush = new List<Color>();


        /// <summary>
        /// Returns true only when at least one finite value was found, so an all-NaN or empty list
        /// (false, 0, 0) can be told apart from a real 0..0 range. Example: {NaN, 3, -1, 5} gives
        /// max 5, min -1, true. A call with exactly three arguments binds to this overload, not to
        /// the one with the optional start index.
        /// </summary>
        public static bool getMaxtMinValue(List<double> l, out double max, out double min) {
            bool result = false;
            max = 0;
            min = 0;
            bool first = true;
            for (int i = 0; i < l.Count(); i++)
            {
                // NaN and infinities are skipped so gaps in a series do not distort the range.
                if (double.IsNaN(l[i]) || double.IsInfinity(l[i]))
                {
                    continue;
                }
                if (first)
                {
                    first = false;
                    max = l[i];
                    min = max;
                    result = true;
                    continue;
                }
                if (l[i] > max)
                    max = l[i];
                if (l[i] < min)
                    min = l[i];
            }

            return result;
        }

        /// <summary>
        /// Same scan, but it starts at index first and has no success flag: an empty or all-NaN
        /// tail leaves both at 0. first must be 0 or more, because this overload does not clamp it.
        /// </summary>
        public static void getMaxtMinValue(List<double> l, out double max, out double min, int first = 0) {
            max = 0;
            min = 0;
            bool isFirst = true;
            for (int i = first; i < l.Count(); i++)
            {
                if (double.IsNaN(l[i]) || double.IsInfinity(l[i]))
                {
                    continue;
                }
                if (isFirst)
                {
                    isFirst = false;
                    max = l[i];
                    min = max;
                    continue;
                }
                if (l[i] > max)
                    max = l[i];
                if (l[i] < min)
                    min = l[i];
            }

        }
        /// <summary>
        /// 从数据中计算出最大值和最小值
        /// </summary>
        public static void getMaxtMinValue(List<MarketData> l, out double max, out double min, int first = 0) {
            // The range covers high, low, open and close of every bar from first on, so an open or
            // close lying outside its bar's high/low still widens it. Example: bars (o10 h12 l9
            // c11) and (o13 h14 l12 c12.5) give max 14, min 9.
            max = 0;
            min = 0;

            // A negative start is clamped to 0. A start at or beyond Count skips the loop and
            // leaves 0 and 0.
            if (first <= 0)
                first = 0;
            
            for (int i = first; i < l.Count; i++)
            {
                // The first visited bar seeds max from its high and min from its low, then widens
                // both by its own close and open.
                if (i == first)
                {
                    max = l[i].highPrice;
                    min = l[i].lowPrice;

                    if (max < l[i].closePrice)
                        max = l[i].closePrice;
                    if (min > l[i].closePrice)
                        min = l[i].closePrice;
                    if (max < l[i].openPrice)
                        max = l[i].openPrice;
                    if (min > l[i].openPrice)
                        min = l[i].openPrice;

                    continue;
                }
                if (l[i].highPrice > max)
                    max = l[i].highPrice;
                if (l[i].lowPrice < min)
                    min = l[i].lowPrice;

                if (l[i].openPrice > max)
                    max = l[i].openPrice;
                if (l[i].openPrice < min)
                    min = l[i].openPrice;
                if (l[i].closePrice > max)
                    max = l[i].closePrice;
                if (l[i].closePrice < min)
                    min = l[i].closePrice;
            }
        }
        /// <summary>
        /// 得到成交量的最大值和最小值
        /// </summary>
        public static void getMaxMinVolValue(List<MarketData> l, out double max, out double min, int first = 0) {
            // Same scheme over tradeVol alone; with no bars from first, both stay 0.
            max = 0;
            min = 0;
            if (first <= 0)
                first = 0;
            for (int i = first; i < l.Count; i++)
            {
                if (i == first)
                {
                    max = l[i].tradeVol;
                    min = l[i].tradeVol;
                    continue;
                }

                if (l[i].tradeVol > max)
                    max = l[i].tradeVol;
                if (l[i].tradeVol < min)
                    min = l[i].tradeVol;
                
            }

        }

        /// <summary>
        /// 画窗口按钮图元 e.g. 第一位为1表示画关闭
        /// </summary>
        public static void DrawWindowsColseItem(UserControl f, DrawingContext dc, string drawType, Color backColor,double picWidth = 0, int CloseSize  = 10)
        {

            // Buttons are placed right to left from the right edge; a picWidth of 0 means the
            // control's ActualWidth is used. Characters 0 to 4 of drawType switch close, maximize,
            // minimize, left arrow and right arrow, so drawType needs at least five characters.
            // Each drawn button moves mouseX left by CloseSize+2, so a skipped button leaves no
            // gap. Example: width 200, CloseSize 10, "11000" puts close at x=188 and maximize at
            // 176.
            double mouseX = 0;
            if (picWidth == 0)
                mouseX = f.ActualWidth;
            else
                mouseX = picWidth;
            
            // topY rises to 2 only when the close button is drawn, and the later buttons keep that
            // value; otherwise they sit at 1.
            double topY = 1;
            
            // One 0.8-thick pen in backColor draws every outline and stroke, and rectangles get no
            // fill.
            Pen p = new Pen();
            p.Thickness = 0.8;
            p.Brush = new SolidColorBrush(backColor);
            Rect r;
            if (drawType.Substring(0, 1) == "1")
            {
                mouseX = mouseX - CloseSize - 2;
                topY = topY + 1;
                r = new Rect(new Point(mouseX, topY), new Size(CloseSize, CloseSize));
                dc.DrawRectangle(null, p, r);//关闭 X
                dc.DrawLine(p, new Point(mouseX, topY), new Point(mouseX + CloseSize, topY + CloseSize));
                dc.DrawLine(p, new Point(mouseX, topY + CloseSize), new Point(mouseX + CloseSize, topY)); 
            }
            if (drawType.Substring(1, 1) == "1")
            {
                mouseX = mouseX - CloseSize-2;
                r = new Rect(new Point(mouseX, topY), new Size(CloseSize, CloseSize));
                dc.DrawRectangle(null, p, r);//最大化 方口
                Rect rr = new Rect(new Point(mouseX + 3, topY + 3), new Size(CloseSize - 6, CloseSize - 6));
                dc.DrawRectangle(null, p, rr);
                 
            }
            if (drawType.Substring(2, 1) == "1")
            {
                mouseX = mouseX - CloseSize-2;
                r = new Rect(new Point(mouseX, topY), new Size(CloseSize, CloseSize));
                dc.DrawRectangle(null, p, r);//最小化 -口
                // CloseSize is an int, so CloseSize * 2 / 3 is integer division: with 10 the bar
                // sits 6 pixels in, not 6.67.
                dc.DrawLine(p, new Point(mouseX + CloseSize * 2 / 3, topY), new Point(mouseX + CloseSize * 2 / 3, topY + CloseSize));
            }
            if (drawType.Substring(3, 1) == "1")
            {
                //向左
                mouseX = mouseX - CloseSize - 2;
                r = new Rect(new Point(mouseX, topY), new Size(CloseSize, CloseSize));
                dc.DrawRectangle(null, p, r);//-口
                // The shaft runs from x+2 to x+CloseSize-4 at mid height (integer CloseSize/2).
                // The two 3-pixel strokes form the arrow head at the left end; the right arrow
                // mirrors this at x+CloseSize-2.
                dc.DrawLine(p, new Point(mouseX+2, topY + CloseSize/2), new Point(mouseX + CloseSize-4, topY + CloseSize/2));
                dc.DrawLine(p, new Point(mouseX + 2, topY + CloseSize / 2), new Point(mouseX + 2 + 3, topY + CloseSize/2-3));
                dc.DrawLine(p, new Point(mouseX + 2, topY + CloseSize / 2), new Point(mouseX + 2 + 3, topY + CloseSize/2+3));
            }
            if (drawType.Substring(4, 1) == "1")
            {
                //向右
                mouseX = mouseX - CloseSize - 2;
                r = new Rect(new Point(mouseX, topY), new Size(CloseSize, CloseSize));
                dc.DrawRectangle(null, p, r);//-口
                dc.DrawLine(p, new Point(mouseX + 2, topY + CloseSize / 2), new Point(mouseX + CloseSize - 4, topY + CloseSize / 2));
                dc.DrawLine(p, new Point(mouseX + CloseSize-2, topY + CloseSize / 2), new Point(mouseX + CloseSize - 2 - 3, topY + CloseSize / 2 - 3));
                dc.DrawLine(p, new Point(mouseX + CloseSize-2, topY + CloseSize / 2), new Point(mouseX + CloseSize - 2 - 3, topY + CloseSize / 2 + 3));
            }
        }

       

       

       

        /// <summary>
        /// 计算出数据列表对应的Y值
        /// </summary>
        public static List<double> CalListValue(List<double> l, double screenMaxValue, double screenMinValue, double screenHeight,double picTopY) {
            // Linear mapping: screenMaxValue lands on picTopY and screenMinValue on
            // picTopY+screenHeight, so larger values get smaller Y. Example: max 110, min 90,
            // height 200, top 10 gives perY 10, and 100 maps to (110-100)*10+10 = 110. NaN stays
            // NaN so the position in the list is kept. Equal max and min make perY infinite
            // instead of throwing.
            List<double> resultData = new List<double>();
            double perY = screenHeight / (screenMaxValue - screenMinValue);
            for (int i = 0; i < l.Count();i++ )
            {
                double dd = l[i];
                if (double.IsNaN(dd))
                {
                    resultData.Add(double.NaN);
                }else{
                    double df = (screenMaxValue - l[i]) * perY + picTopY;
                    resultData.Add(df);
                }
            }
            return resultData;
        }

        /// <summary>
        /// 得到固定的值
        /// </summary>
        public static double CallYValue(double l, double screenMaxValue, double screenMinValue, double screenHeight, double picTopY)
        {
            
            // Same formula as CalListValue for one value; with the numbers above, 90 maps to 210,
            // the bottom edge.
            double perY = screenHeight / (screenMaxValue - screenMinValue);
            
            return (screenMaxValue - l) * perY + picTopY;
        }

        //MACD
        public static List<double> CalListMACD(List<double> l, double screenMaxValue, double screenHeight, double picTopY) {
            List<double> resultData = new List<double>();
            // Zero-centred scale: 0 sits at picTopY + screenHeight/2, and +screenMaxValue and
            // -screenMaxValue reach the top and bottom edges. Example: max 2, height 100, top 0
            // gives perY 25, and 1 maps to -25+50 = 25.
            double perY = screenHeight / (2 * screenMaxValue);
            for (int i = 0; i < l.Count(); i++)
            {
                double dd = l[i];
                if (double.IsNaN(dd))
                {
                    resultData.Add(double.NaN);
                }
                else
                {
                    double df = 0;
                    // An exact 0 takes the Y of the previous input value rather than the middle
                    // line, except at index 0, which goes to the middle.
                    if (l[i] == 0)
                    {
                        if (i != 0)
                        {
                            df = -(float)l[i-1]  * perY + picTopY + screenHeight / 2;
                        }else{
                            df = picTopY +screenHeight / 2;
                        }
                         
                    }else{

                        df = -(float)l[i]  * perY + picTopY + screenHeight / 2;

                    }
                    
                    resultData.Add(df);
                }
            }
            return resultData;
        }

        /// <summary>
        /// 得到点到直线的最小距离
        /// </summary>
        public static double GetMinDistance(Point pt1, Point pt2, Point pt3)
        {
            double result = 0;
            // Distance from pt3 to the infinite line through pt1 and pt2, not the segment. A
            // vertical line would make the slope divide by zero, so it is handled as a plain X
            // difference; this also covers pt1 equal to pt2.
            if (pt1.X == pt2.X)
            {
                //垂直的使用公式
                result =Math.Abs(pt3.X -pt1.X);
                return (float)result;
            }
            //1、
            //L2-L1得到直线表达式y=kx+b,
            //2、公式d = |k* pt.X -pt.Y+b| / sqrt(k*k + 1);

            double k = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);
            // Intercept derived from y1 - k*x1 and written over the same denominator. Example:
            // pt1(0,0), pt2(4,4), pt3(4,0) give k 1, b 0 and a distance of 4/√2 ≈ 2.83.
            double b = (pt2.X * pt1.Y - pt1.X * pt2.Y) / (pt2.X - pt1.X);
             
            result = Math.Abs(k * pt3.X - pt3.Y + b) / Math.Sqrt(k * k + 1);
            return result;
        }

        /// <summary>
        /// 得到点和点之间的距离
        /// </summary>
        public static double GetTwoPointDistance(Point pt1, Point pt2)
        {
            return Math.Sqrt((pt1.X - pt2.X) * (pt1.X - pt2.X) + (pt1.Y - pt2.Y) * (pt1.Y - pt2.Y));
        }

        /// <summary>
        /// 判断鼠标点是否区域内
        /// </summary>
        public static bool PointInRect(Point input, Point[] points) {
            bool result = false;
            // Area test: angleArea is the shoelace area of the polygon, and triangleArea sums the
            // triangles formed by input and each edge (j trails i, wrapping to the last vertex).
            // The sums match for a point inside or on the edge of a convex polygon. Example:
            // square (0,0),(2,0),(2,2),(0,2) has area 4; (1,1) gives 1+1+1+1 = 4 → true, while
            // (3,1) gives 1+1+1+3 = 6 → false. The 1e-7 tolerance is absolute.
            double angleArea = 0;
            double triangleArea = 0;
            int n = points.GetLength(0);
             for (int i = 0, j = n - 1; i < n; j = i++)
            {

                angleArea += (points[i].X * points[j].Y - points[j].X * points[i].Y);
                triangleArea +=Math.Abs((input.X * points[i].Y - input.X * points[j].Y - points[i].X * input.Y + points[i].X *points[j].Y + points[j].X*input.Y - points[j].X * points[i].Y));
            }

            triangleArea *= 0.5;
            angleArea = Math.Abs(angleArea*0.5);
            if (Math.Abs(triangleArea - angleArea) < 0.0000001)
                result = true;

            return result;
        }

        /// <summary>
        /// 判断鼠标点是否在线上的点附近
        /// </summary>
        public static bool PointInLines(Point input, Point[] points)
        {
           
            // Only the vertices are tested, not the segments between them. Any vertex within a
            // Euclidean distance under 3 returns true, and an empty array returns false.
            for (int i = 0; i < points.Count();i++ )
            {
                double dDistance=Math.Sqrt((points[i].X-input.X)*(points[i].X-input.X)+(points[i].Y-input.Y)*(points[i].Y-input.Y));
                
                if (dDistance < 3)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 按风格和序号得到默认画刷
        /// </summary>
        public static SolidColorBrush GetDrabetorGeDefaultBrush(int brushIndex,int drabetorGe = 0)
        {
            // Any drabetorGe other than 0 selects the second palette. An index past 9 falls back to
            // the default brush.
            if (drabetorGe == 0)
            {
                // These are the shared predefined brushes, which WPF freezes, so a caller must
                // clone one before changing it.
                switch (brushIndex)
                {
                    case 0: return Brushes.OrangeRed;
                    case 1: return Brushes.OliveDrab;
                    case 2: return Brushes.NavajoWhite;
                    case 3: return Brushes.MidnightBlue;
                    case 4: return Brushes.MediumSpringGreen;
                    case 5: return Brushes.MediumOrchid;
                    case 6: return Brushes.LightYellow;
                    case 7: return Brushes.LightSeaGreen;
                    case 8: return Brushes.Gainsboro;
                    case 9: return Brushes.DeepPink;
                    default: return Brushes.Peru;
                }
                
            }
            else
            {
                switch (brushIndex)
                {
                    case 0: return Brushes.PaleVioletRed;
                    case 1: return Brushes.AliceBlue;
                    case 2: return Brushes.Beige;
                    case 3: return Brushes.BlanchedAlmond;
                    case 4: return Brushes.Brown;
                    case 5: return Brushes.Chartreuse;
                    case 6: return Brushes.CornflowerBlue;
                    case 7: return Brushes.Cyan;
                    case 8: return Brushes.DarkGoldenrod;
                    case 9: return Brushes.DarkKhaki;
                    default: return Brushes.DarkOrange;
                }
            }
        }
        /// <summary>
        /// 按合约的单位和小数位换算价格
        /// </summary>
        public static double getPictureLineValue(int unit, double tenPrice,int dotLen) {
            try
            {
                // Only the fractional part is rescaled by u = unit / 10^dotLen; the integer part
                // is kept. Example: unit 32, dotLen 2 gives u 0.32, and 105.5 becomes 105 +
                // 0.5*0.32 = 105.16. When u is exactly 1 the price comes back unchanged.
                double u = unit / Math.Pow(10, dotLen);

                if (u != 1)
                {
                    int zhengshu = (int)(tenPrice);

                    double xiaoshu = (tenPrice - zhengshu)*(u);

                    return zhengshu + xiaoshu;
                }
                else
                {
                    return tenPrice;
                }
            }
            catch {
                return tenPrice;
            }
        }
        public static int getMouseMoveX(double x)
        {
            // The scan finds the first entry greater than x among all but the last entry and
            // returns at once on an exact match. If no entry is greater, result stays at the last
            // index.
            int xIndexLen = xIndex.Count();
            int result = xIndexLen - 1;
            for(int i = 0;i<xIndexLen-1;i++){
                if(xIndex[i]>x){
                    result = i;
                    break;
                }else if(xIndex[i]==x){
                    return i;
                }
            }
            if(result>1){
            // The integer sum is halved before conversion, so the midpoint is truncated. Example:
            // x=15 finds 16 at index 7, midpoint 15 is not above 15 → 7; x=14.5 → 6; x=2.5 finds
            // index 2, midpoint (2+3)/2=2 → 2.
            double dd =(xIndex[result-1] + xIndex[result])/2;
            if(dd >x)
                return result-1;
            else
                return result;
                
            }else{
                // Any x that falls before the third entry returns 1.
                return 1;
            }
        }

        /// <summary>
        /// 从数组中取最大值和最小值
        /// </summary>
        /// <param name="l">主图表</param>
        /// <param name="lk">线路图的数组</param>
        public static void twoGetMaxMinValue(List<MarketData> l, List<MarketData> lk, out double max, out double min,int first) {
            max = 0;
            min = 0;
            // Leaves 0 and 0 when the main list is null or empty or the second list is empty.
            if ((l == null) || (l.Count() == 0) || lk.Count() == 0)
                return;
            List<MarketData> kData;
            int i = 0;
            
            // If any main-list dateTime has something other than "00" at characters 13–14, i is
            // set and the start offset is later dropped; every dateTime needs at least 15
            // characters.
            for (int j = 0; j < l.Count(); j++)
            {
                if (l[j].dateTime.Substring(13, 2) != "00")
                {
                    i = 1;
                    break;
                }
            }
 
            int a = -1;
            // a is the lk index of the earliest main-list bar whose dateTime occurs in lk.
            // FindIndex looks up that same object, so a duplicate date resolves to its first
            // occurrence.
            for (int j = 0; j < l.Count();j++)
            {
                var fData = lk.FirstOrDefault(p => p.dateTime == l[j].dateTime);
                a = lk.FindIndex(s => (object)s == (object)fData);
                if (a != -1)
                {
                    break;
                }
            }
            int b = -1;
            for (int n = l.Count - 1; n >= 0; n-- )
            {
                var lData = lk.FirstOrDefault(p => p.dateTime == l[n].dateTime);
                b = lk.FindIndex(s => (object)s == (object)lData);
                if (b != -1)
                {
                    break;
                }
            }
            // With no shared date, the range is taken over the whole of lk from first.
            if (b == -1 || a == -1)
                getMaxtMinValue(lk, out max, out min, first);
            else
            {
                // count spans lk[a..b] inclusive, e.g. a=3, b=7 gives 5 bars; if b precedes a, the
                // rest of lk from a is used instead.
                int count = b - a + 1;
                if (count <= 0)
                    count = lk.Count() - a;
                    kData = lk.GetRange(a, count);
                    // first now indexes into the narrowed kData, not into lk.
                    if (i == 1)
                        first = 0;
                    getMaxtMinValue(kData, out max, out min, first);
            }
            
        }
    }
}
