/*
 * Draws a line chart of a typed list into a new bitmap, which becomes the PictureBox image.
 * DrawGraphy reads two named public properties from each item by reflection through AnalysisData
 * and GetTypeVal, turning them into x label texts and decimal y values. It scales these into an
 * axis box whose corner points OnSizeChanged recomputes from the control size. DrawLine and
 * DrawLabel take points relative to the origin, with y measured upwards, and convert them to
 * bitmap pixels. The axis points stay at (0,0) until the first size change, so the control needs a
 * size before drawing; any exception while drawing is logged and the previous image is kept.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace BaseLib.ZDGraphicBox
{
    /// <summary>
    /// 自定义的图表类
    /// </summary>
    public class ZDGraphicBox : PictureBox
    {
        #region  属性
        /// <summary>
        /// 背景色
        /// </summary>
        private Color graphicBackColor;
        /// <summary>
        /// 背景色
        /// </summary>
        public Color GraphicBackColor
        {
            get { return graphicBackColor; }
            set { graphicBackColor = value; }
        }
        /// <summary>
        /// 线条色
        /// </summary>
        private Color graphicLineColor;
        /// <summary>
        /// 线条色
        /// </summary>
        public Color GraphicLineColor
        {
            get { return graphicLineColor; }
            set { graphicLineColor = value; }
        }
        /// <summary>
        /// 网格线色
        /// </summary>
        private Color gridLineColor;
        /// <summary>
        /// 网格线色
        /// </summary>
        public Color GridLineColor
        {
            get { return gridLineColor; }
            set { gridLineColor = value; }
        }
        /// <summary>
        /// 坐标色
        /// </summary>
        private Color axisColor;
        /// <summary>
        /// 坐标色
        /// </summary>
        public Color AxisColor
        {
            get { return axisColor; }
            set { axisColor = value; }
        }
        /// <summary>
        /// 字体色
        /// </summary>
        private Color fontColor;
        /// <summary>
        /// 字体色
        /// </summary>
        public Color FontColor
        {
            get { return fontColor; }
            set { fontColor = value; }
        }
        /// <summary>
        /// 坐标字体
        /// </summary>
        private Font axisFont;
        /// <summary>
        /// 坐标字体
        /// </summary>
        public Font AxisFont
        {
            get { return axisFont; }
            set { axisFont = value; }
        }
        /// <summary>
        /// 图表标题字体
        /// </summary>
        private Font titleFont;
        /// <summary>
        /// 图表标题字体
        /// </summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }
        /// <summary>
        /// 图表标题
        /// </summary>
        public string Title;
        /// <summary>
        /// 是否显示X轴网格线
        /// </summary>
        public bool IsShowXAxisGridLine;
        /// <summary>
        /// 是否显示Y轴网格线
        /// </summary>
        public bool IsShowYAxisGridLine = true;
        /// <summary>
        /// 线宽
        /// </summary>
        public float LineWidth;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDGraphicBox()
        {
            GraphicBackColor = Color.Black;
            GraphicLineColor = Color.Red;
            GridLineColor = Color.DarkRed;
            AxisColor = Color.White;
            FontColor = Color.White;
            // This one width is used for the axis, data and grid pens.
            LineWidth = 0.5f;
            AxisFont = new Font("微软雅黑", 9);
            TitleFont = new Font("微软雅黑", 12);
        }

        /// <summary>
        /// 窗口大小发生改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The origin sits 10% in from the left and 10% up from the bottom, and both axes end
            // at 90%. A 400 × 300 box gives origin (40,270), X end (360,270) and Y end (40,30).
            ZeroPoint = new Point((int)(Width * 0.1), (int)(Height * 0.9));
            XPoint = new Point((int)(Width * 0.9), ZeroPoint.Y);
            YPoint = new Point(ZeroPoint.X, (int)(Height * 0.1));
        }

        /// <summary>
        /// 0 点
        /// </summary>
        Point ZeroPoint;

        /// <summary>
        /// X 轴终点
        /// </summary>
        Point XPoint;

        /// <summary>
        /// Y 轴终点
        /// </summary>
        Point YPoint;

        public void DrawGraphy<T>(List<T> dataLst, string XName, string XFmt, string YName, string YFmt, int XLabelCnt = 0, int YLabelCnt = 0)
        {
            //处理传入的参数
            if (XLabelCnt == 0) //默认X标签个数等于数据个数
            {
                // With the counts left at 0, one label is drawn per data point.
                XLabelCnt = dataLst.Count;
            }
            if (YLabelCnt == 0) //默认Y标签个数等于数据个数
            {
                YLabelCnt = dataLst.Count;
            }

            //以防画图时出错
            try
            {
                // A zero width or height makes the Bitmap constructor throw, and the catch below
                // logs it.
                Bitmap bit = new Bitmap(Width, Height);
                Graphics g = Graphics.FromImage(bit);                   //初始化为 Width Height大小的图像画布

                g.Clear(GraphicBackColor);                              //清空画布并用指定颜色填充
                Pen axisPen = new Pen(AxisColor, LineWidth);            //坐标画笔
                Pen linePen = new Pen(GraphicLineColor, LineWidth);     //数据线条画笔
                Pen gridPen = new Pen(GridLineColor, LineWidth);        //网格线画笔

                //画坐标轴
                g.DrawLine(axisPen, ZeroPoint, YPoint);
                // Arrowhead sizes scale with the control width (0.5% and 2.5% of it); the Y arrow
                // points up and the X arrow points right.
                DrawTriangle(g, YPoint, axisPen, (int)(Width * 0.005), (int)(Width * 0.025), 0, 1);

                g.DrawLine(axisPen, ZeroPoint, XPoint);
                DrawTriangle(g, XPoint, axisPen, (int)(Width * 0.025), (int)(Width * 0.005), 1, 0);

                //画图表标题
                SizeF size = g.MeasureString(Title, TitleFont);
                // The title is centred horizontally and placed 2.5% of the height from the top.
                g.DrawString(Title, TitleFont, new SolidBrush(FontColor), (Width - (int)size.Width) / 2, (int)(Height * 0.025));

                //分析数据
                decimal[] yLst = new decimal[0];
                string[] xLst = new string[0];
                string maxX = "", minX = "";
                decimal maxY = 0, minY = 0;
                AnalysisData<T>(dataLst, XName, XFmt, YName, YFmt, out xLst, out yLst, out maxX, out minX, out maxY, out minY);

                //设置参数
                int XLenth = (int)((XPoint.X - ZeroPoint.X) * 0.9);                                                 //横坐标长度
                int YLenth = (int)((ZeroPoint.Y - YPoint.Y) * 0.9);                                                 //纵坐标长度
                int defultX = (int)((XPoint.X - ZeroPoint.X) * 0.05);                                               //标签默认偏移量
                // Points are spaced at XLenth divided by the point count, so the last point falls
                // one step short of XLenth; ten points give 28.8 px per step. An empty list makes
                // this a division by zero, which throws and is logged.
                decimal XDelta = ((decimal)XLenth / (decimal)xLst.Length);                                          //两个数据之间的间隔
                // A label count of 1 (including a single data point with defaulted counts) makes
                // XLabelCnt - 1 zero, so this division throws and the catch logs it; the same
                // holds for YLabelCnt below.
                decimal XDataDelta = (decimal)xLst.Length / (decimal)(XLabelCnt - 1);                               //输出时X坐标标签之间间隔的数据点
                int defultY = (int)((ZeroPoint.Y - YPoint.Y) * 0.05);                                               //标签默认偏移量
                decimal YDelta = 0m;                                                                                //两个数据之间的间隔
                // The value step between Y labels: minY 10, maxY 20 and three labels give 5.
                decimal YDataDelta = (maxY - minY) / (YLabelCnt - 1);                                               //输出时Y坐标标签之间间隔的数值
                // When all values are equal, YDelta stays 0, so the whole line lies at defultY and
                // every Y label is drawn at that one height.
                if (maxY != minY) YDelta = (decimal)YLenth / (maxY - minY);                                         //最大值与最小值不等时才计算，避免除零

                // The first point sits at defultX, at a height set by how far its value is above
                // minY.
                Point lastPt = new Point(defultX, defultY + (int)((yLst[0] - minY) * YDelta));                      //顶点初始化为第一个的位置

                //输出最值
                DrawLabel(g, xLst[0], new Point(defultX, 0), AxisFont, AxisColor, true);
                DrawLabel(g, minY.ToString(YFmt), new Point(0, defultY), AxisFont, AxisColor, false);
                if (IsShowXAxisGridLine)
                {
                    DrawLine(g, new Point(defultX, 0), new Point(defultX, defultY + YLenth), gridPen);              //Y网格线
                }
                if (IsShowYAxisGridLine)
                {
                    DrawLine(g, new Point(0, defultY), new Point(defultX + XLenth, defultY), gridPen);              //X网格线
                }
                //输出X轴标签
                for (int i = 1; i < XLabelCnt; i++)
                {
                    // xp is 1-based, so the text and the position both come from point xp - 1,
                    // which the data line draws at (xp - 1) * XDelta.
                    int xp = (int)Math.Ceiling((decimal)i * XDataDelta);                                        //需要标记的数据位置
                    // With ten points and four labels, XDataDelta is 10/3, so xp is 4, 7 and 10
                    // and the labels mark points 3, 6 and 9, the last of which is the final point.
                    int x = defultX + (int)((decimal)(xp - 1) * XDelta);                                        //标记位置
                    DrawLabel(g, xLst[xp - 1], new Point(x, 0), AxisFont, AxisColor, true);                     //画标记
                    if (IsShowXAxisGridLine)
                    {
                        DrawLine(g, new Point(x, 0), new Point(x, defultY + YLenth), gridPen);                      //画网格线
                    }
                }
                //输出Y轴标签
                for (int i = 1; i < YLabelCnt; i++)
                {
                    // The value offset is i label steps above minY, and the label text (minY +
                    // yp) and its height both use that same offset.
                    decimal yp = (decimal)i * YDataDelta;                                                       //需要标记的数据位置
                    // With minY 10, maxY 20 and YLenth 216, YDelta is 21.6, so label 15 goes at 12
                    // + 108 = 120 and label 20 at 12 + 216 = 228, the top of the data range.
                    int y = defultY + (int)(yp * YDelta);                                              //标记位置
                    DrawLabel(g, (minY + yp).ToString(YFmt), new Point(0, y), AxisFont, AxisColor, false); //画标记
                    if (IsShowYAxisGridLine)
                    {
                        DrawLine(g, new Point(0, y), new Point(defultX + XLenth, y), gridPen);                      //画网格线
                    }
                }

                //重复输出数据
                for (int i = 1; i < xLst.Length; i++)
                {
                    // Each segment joins the previous point to this one; the int casts truncate
                    // positions to whole pixels.
                    Point newPt = new Point(defultX + (int)((decimal)i * XDelta), defultY + (int)((yLst[i] - minY) * YDelta));
                    DrawLine(g, lastPt, newPt, linePen);
                    lastPt = newPt;
                }
                // The image is replaced only if every step above succeeded.
                this.Image = bit;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 画线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="startPt"></param>
        /// <param name="endPt"></param>
        /// <param name="pen"></param>
        private void DrawLine(Graphics g, Point startPt, Point endPt, Pen pen)
        {
            // Converts chart coordinates to bitmap pixels: x is added to the origin and y
            // subtracted, because bitmap y grows downwards. (16,12) with origin (40,270) becomes
            // (56,258).
            Point absolutStartPt = new Point(ZeroPoint.X + startPt.X, ZeroPoint.Y - startPt.Y);
            Point absolutEndPt = new Point(ZeroPoint.X + endPt.X, ZeroPoint.Y - endPt.Y);
            g.DrawLine(pen, absolutStartPt, absolutEndPt);
        }

        /// <summary>
        /// 标坐标
        /// </summary>
        /// <param name="g"></param>
        /// <param name="txt"></param>
        /// <param name="pt"></param>
        /// <param name="txtFont"></param>
        /// <param name="txtColor"></param>
        /// <param name="isX"></param>
        private void DrawLabel(Graphics g, string txt, Point pt, Font txtFont, Color txtColor, bool isX)
        {
            SizeF txtSize = g.MeasureString(txt, txtFont);
            // X labels are centred on pt.X and placed half a text height below the axis, ignoring
            // pt.Y. Y labels end at the Y axis and are centred vertically on pt.Y, ignoring pt.X.
            Point absolutPt = new Point(isX ? ZeroPoint.X + pt.X - (int)(txtSize.Width / 2) : ZeroPoint.X - (int)(txtSize.Width), isX ? ZeroPoint.Y + (int)(txtSize.Height / 2) : ZeroPoint.Y - pt.Y - (int)(txtSize.Height / 2));
            g.DrawString(txt, txtFont, new SolidBrush(txtColor), absolutPt.X, absolutPt.Y);
        }

        /// <summary>
        /// 画三角
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        /// <param name="pen"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="xDirect">横坐标轴方向</param>
        /// <param name="yDirect">纵坐标轴方向（向上为正，向下为负）</param>
        private void DrawTriangle(Graphics g, Point p, Pen pen, int width, int height, int xDirect, int yDirect)
        {
            GraphicsPath gp = new GraphicsPath();
            PointF[] points = new PointF[3];
            // xDirect and yDirect pick the direction. With (0,1) the points lie right of p, above
            // p and left of p, giving an upward head; with (1,0) they lie below, right of and
            // above p, giving a head pointing right. CloseFigure joins the last point back to the
            // first.
            points[0] = new PointF(p.X + yDirect * width, p.Y + xDirect * height);
            points[1] = new PointF(p.X + xDirect * width, p.Y - yDirect * height);
            points[2] = new PointF(p.X - yDirect * width, p.Y - xDirect * height); ;
            gp.AddLine(points[0], points[1]);
            gp.AddLine(points[1], points[2]);
            gp.CloseFigure();
            g.DrawPath(pen, gp);
        }

        /// <summary>
        /// 获取Type中指定Name的Property的值，并格式化
        /// </summary>
        /// <param name="itemNm"></param>
        /// <param name="itemFmt"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        private string GetTypeVal<T>(string itemNm, string itemFmt, T dto)
        {
            string val = string.Empty;
            // The lookup ignores case, takes public instance properties and passes an empty
            // parameter-type array, so indexers are not matched. An unknown name leaves val empty.
            PropertyInfo pi = typeof(T).GetProperty(itemNm, BindingFlags.GetProperty | BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public, null, null, new Type[0], null);
            if (pi != null)
            {
                val = GetStrVal(pi.GetValue(dto, null));
                // A null property value comes back as an empty string, with no formatting applied.
                if (string.IsNullOrEmpty(val))
                {
                    return val;
                }
                // Values of these six types are turned into text and parsed back with the current
                // culture so that itemFmt can be applied. Other types keep their ToString text and
                // ignore itemFmt.
                if (pi.PropertyType == typeof(DateTime))
                {
                    val = DateTime.Parse(val).ToString(itemFmt);
                }
                else if (pi.PropertyType == typeof(decimal))
                {
                    val = decimal.Parse(val).ToString(itemFmt);
                }
                else if (pi.PropertyType == typeof(double))
                {
                    val = double.Parse(val).ToString(itemFmt);
                }
                else if (pi.PropertyType == typeof(float))
                {
                    val = float.Parse(val).ToString(itemFmt);
                }
                else if (pi.PropertyType == typeof(long))
                {
                    val = long.Parse(val).ToString(itemFmt);
                }
                else if (pi.PropertyType == typeof(int))
                {
                    val = int.Parse(val).ToString(itemFmt);
                }
            }

            return val;
        }

        /// <summary>
        /// 分析数据，把数据转换为x,y两个数据数组，求得X,Y两个坐标的最大值与最小值
        /// </summary>
        /// <param name="bindLst"></param>
        /// <returns></returns>
        private void AnalysisData<T>(List<T> bindLst, string XName, string XFmt, string YName, string YFmt, out string[] xLst, out decimal[] yLst, out string maxX, out string minX, out decimal maxY, out decimal minY)
        {
            xLst = new string[bindLst.Count];
            yLst = new decimal[bindLst.Count];
            maxX = "";
            minX = "";
            maxY = 0;
            minY = 0;
            for (int i = 0; i < bindLst.Count; i++)
            {
                T item = bindLst[i];
                string curX = GetTypeVal<T>(XName, XFmt, item);
                // Y is parsed from the formatted text, so YFmt sets the precision of the plotted
                // values: with "0", 12.6 is plotted as 13. Empty text, from an unknown property or
                // a null value, makes Decimal.Parse throw, and DrawGraphy logs it.
                decimal curY = Decimal.Parse(GetTypeVal<T>(YName, YFmt, item));

                // X extremes are compared as strings with culture-sensitive CompareTo, so "10"
                // sorts before "9"; an empty string marks "not yet set".
                if (maxX == "" || maxX.CompareTo(curX) < 0)
                {
                    maxX = curX;
                }
                if (minX == "" || minX.CompareTo(curX) > 0)
                {
                    minX = curX;
                }
                // Using i == 0 seeds both Y extremes with the first value, so data that is all
                // negative gets a real maximum instead of 0.
                if (i == 0 || maxY.CompareTo(curY) < 0)
                {
                    maxY = curY;
                }
                if (i == 0 || minY.CompareTo(curY) > 0)
                {
                    minY = curY;
                }

                xLst[i] = curX;
                yLst[i] = curY;
            }
        }

        /// <summary>
        /// 获取String类型数据
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string GetStrVal(object val)
        {
            // Null becomes an empty string, which GetTypeVal treats as having no value.
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return val.ToString();
            }
        }
    }
}
