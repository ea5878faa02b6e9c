#region Using Directives

// Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using CommonClassLib.Log;

#endregion

namespace Chart
{
	// KBar
	public class KBar : Control
	{
		/// <summary>
		/// Zooming in never leaves fewer than 50 bars in view, and Switch first shows the last 50
		/// bars. ToSmall stops widening the view at 4000 bars.
		/// </summary>
		private const int Min_Bars                  = 50;
		private const int Max_Bars                  = 4000;
		/// <summary>
		/// The X axis shows three labels: the first, middle and last visible bar.
		/// </summary>
		private const int Count_X_Text              = 3;
		/// <summary>
		/// The K chart has seven Y labels, or four when IsHeightLimit holds. The volume chart has
		/// four, or three. PrepareData fills both the full and the short arrays, so a resize can
		/// switch between them without rebuilding the data.
		/// </summary>
		private const int Count_K_Y_Text            = 7;
		private const int Count_K_Y_Text_Short       = 4;
		private const int Count_V_Y_Text            = 4;
		private const int Count_V_Y_Text_Short      = 3;
		private const int WidthCut                  = 600;
		/// <summary>
		/// A control height of 500 or less counts as height-limited and selects the short label
		/// arrays.
		/// </summary>
		private const int HeightCut                 = 500;
		/// <summary>
		/// These are the area codes returned by TestCrossArea; -1 means the point lies outside the
		/// crosshair bounds entirely.
		/// </summary>
		private const int Cross_Area_None           = 0;
		private const int Cross_Area_K              = 1;
		private const int Cross_Area_V              = 2;

		/// <summary>
		/// Begin and End are inclusive indexes into Bars bounding the visible window, so
		/// CurrentCount is End - Begin + 1. Every pan and zoom method keeps 0 &lt;= Begin &lt;= End
		/// &lt;= TotalEnd.
		/// </summary>
		private int Begin;
		private int End;
		/// <summary>
		/// CreateParams sets LastBar to the bar at End, and the title row shows its values when no
		/// crosshair is active. HighestBar and LowestBar are the visible bars with the highest High
		/// and the lowest Low.
		/// </summary>
		private Bar LastBar;
		private Bar HighestBar;
		private Bar LowestBar;
		/// <summary>
		/// CreateParams recomputes these axis ranges for the visible window. The K range spans
		/// every price and moving average in view, and the volume range runs from 0 to the largest
		/// visible volume.
		/// </summary>
		private double Axis_Value_K_Top;
		private double Axis_Value_K_Bottom;
		private UInt32 Axis_Value_V_Top;
		private UInt32 Axis_Value_V_Bottom;

		/// <summary>
		/// Bars are kept in MarketTime order, oldest first. SetLastBar depends on this when it
		/// compares an incoming bar only against the last element.
		/// </summary>
		private List<Bar> Bars = new List<Bar>();
		/// <summary>
		/// The chart layer is drawn through g into buffer, and the crosshair layer through cross_g
		/// into the cross_buffer bitmap. OnPaint renders buffer and then overlays the bitmap, so
		/// moving the crosshair does not redraw the bars.
		/// </summary>
		private BufferedGraphics buffer;
		private Graphics g;
		private Bitmap cross_buffer;
		private Graphics cross_g;
		/// <summary>
		/// The K label arrays are reversed after creation so that index 0 holds the top value; the
		/// drawing loops place index 0 at the top of the plot.
		/// </summary>
		private string[] Text_X = new string[Count_X_Text];
		private double[] Text_K_Y = new double[Count_K_Y_Text];
		private double[] Text_K_Y_Short = new double[Count_K_Y_Text_Short];
		private UInt32[] Text_V_Y = new UInt32[Count_V_Y_Text];
		private UInt32[] Text_V_Y_Short = new UInt32[Count_V_Y_Text_Short];

		private float MaxFontSize     = 9F;
		private float MinFontSize     = 6F;
		/// <summary>
		/// Each of these captions is joined to its value with ":" by the matching Draw method in
		/// the title row.
		/// </summary>
		private string Text_K_Title_Open    = "开盘";
		private string Text_K_Title_High    = "最高";
		private string Text_K_Title_Low     = "最低";
		private string Text_K_Title_Close   = "收盘";
		private string Text_K_MA5           = "MA5";
		private string Text_K_MA10          = "MA10";
		private string Text_K_MA20          = "MA20";
		private string Text_K_MA40          = "MA40";
		private string Text_K_MA60          = "MA60";

		private Font TxtFont                = new Font("System", 9);
		/// <summary>
		/// Each title field's rectangle starts at the right edge of the rectangle stored by the
		/// previous field. DrawCross uses these stored rectangles to black out the old values
		/// before it writes new ones.
		/// </summary>
		private RectangleF Area_Title_Instrument;
		private RectangleF Area_Title_Open;
		private RectangleF Area_Title_Low;
		private RectangleF Area_Title_High;
		private RectangleF Area_Title_Close;
		private RectangleF Area_K_MA5;
		private RectangleF Area_K_MA10;
		private RectangleF Area_K_MA20;
		private RectangleF Area_K_MA40;
		private RectangleF Area_K_MA60;
		private RectangleF Area_Right_Text           = RectangleF.Empty;
		private RectangleF[] Area_X_Text             = new RectangleF[Count_X_Text];
		private RectangleF Area_Bottom_Text          = RectangleF.Empty;
		private GraphicsPath Area_K_XY_Line          = new GraphicsPath();
		private GraphicsPath Area_K_Lines            = new GraphicsPath();
		private RectangleF[] Area_K_Y_Text           = new RectangleF[0];
		private RectangleF Area_V_Vol;
		private RectangleF Area_V_MA5;
		private RectangleF Area_V_MA10;
		private GraphicsPath Area_V_XY_Line          = new GraphicsPath();
		private GraphicsPath Area_V_Lines            = new GraphicsPath();
		private RectangleF[] Area_V_Y_Text           = new RectangleF[0];

		/// <summary>
		/// A 75-pixel strip on the left holds the Y labels; the K and volume plots begin at this X.
		/// </summary>
		private float Width_Left_Axis                = 75;
		private float Margin_Top_K_Title             = 0;
		private float Margin_Left_K_Title            = 0;
		private float Margin_Bottom_K_Title          = 1;
		private float Margin_Right_K_Y_Text          = 5;
		private SizeF FontSize;
		private float Margin_Bottom_V_Bar            = 3;
		private float Margin_Top_V_Bar               = 3;
		/// <summary>
		/// A 50-pixel strip on the right is left out of the bar width. It also marks the right
		/// limit of the crosshair and sizes the price label drawn there.
		/// </summary>
		private float Width_Right_Text               = 50;
		private float Height_Right_Text              = 16;
		private float Height_Bottom_Text             = 16;

		/// <summary>
		/// Account derives all of these from the control's Width and Height, so it must run after
		/// any resize or any change to CurrentCount.
		/// </summary>
		private float Width_K;
		private float Height_K;
		private float Height_K_Title;
		private PointF Start_K_Title;
		private float Width_K_Bar;
		private float Height_K_Bar;
		private PointF Start_K_Bar;
		/// <summary>
		/// Width_BarWithBlank is the horizontal slot for one bar; Width_Bar is the drawn body, 70%
		/// of that slot and never under 1 pixel.
		/// </summary>
		private float Width_BarWithBlank;
		private float Width_Bar;
		private float Span_K_Y_Text;

		private float Width_V;
		private float Height_V;
		private PointF Start_V;
		private PointF Start_V_Title;
		private float Height_V_Title;
		private float Width_V_Bar;
		private float Height_V_Bar;
		private PointF Start_V_Bar;
		private PointF End_V_Bar;

		/// <summary>
		/// These bounds form the rectangle in which the crosshair reacts: below the title, right of
		/// the left axis, left of the right text strip and above the bottom text strip.
		/// </summary>
		private float Start_Cross_Top;
		private float Start_Cross_Left;
		private float End_Cross_Right;
		private float End_Cross_Bottom;

		/// <summary>
		/// IsMADone is false whenever the moving averages may be stale; PrepareData recomputes them
		/// once and then sets it.
		/// </summary>
		private bool IsMADone    = false;
		/// <summary>
		/// A left click toggles IsCrossShow, and it decides whether mouse moves and arrow keys
		/// drive the crosshair.
		/// </summary>
		private bool IsCrossShow = false;
		private Point CrossPos;

		/// <summary>
		/// ProcessDialogKey uses the time of the last handled key to speed up panning during rapid
		/// repeats.
		/// </summary>
		private DateTime LastMoveTime;
		private int Unit_Horizontal;
		private int Unit_Scaling;

		// 关联代码
		private string Instrument
		{
			get { return instrument; }
			set { instrument = value; }
		}
		// 合约名称
		private string Name
		{
			get { return name; }
			set { name = value; }
		}
		// 合约报价单位
		private double InstrumentTick
		{
			get { return instrumentTick; }
			set { instrumentTick = value; }
		}
		// K线周期
		private int Interval
		{
			get { return interval; }
			set { interval = value; }
		}
		// K线周期文字
		private string IntervalStr
		{
			get { return intervalStr; }
			set { intervalStr = value; }
		}
		// 图表标题
		private string Title
		{
			get { return title; }
			set { title = value; }
		}
		// 当前显示的K线数量
		private int CurrentCount
		{
			// This derived count is 1 when Begin equals End, and the layout code divides by it.
			get { return End - Begin + 1; }
		}
		// 历史K线数量
		private int TotalEnd
		{
			// TotalEnd is -1 when the list is empty; callers check IsEmpty first.
			get { return Bars.Count - 1; }
		}
		// 是否容器高宽受限
		private bool IsHeightLimit
		{
			get { return Height <= HeightCut; }
		}
		// 是否无数据
		private bool IsEmpty
		{
			get { return Bars.Count == 0; }
		}

		private string instrument;
		private double instrumentTick;
		private int interval;
		private string intervalStr;
		private string name;
		private string title;

		#region Function
		// 构造函数
		public KBar()
		{
			// Double buffering lets OnPaint copy the prepared layers without visible flicker.
			this.DoubleBuffered = true;
		}
		// 切换合约/K线周期
		public void Switch(BarArg arg)
		{
			// Switch first clears the old state and reallocates buffers at the current size. Only
			// then does it copy the incoming bars into a new list and set the instrument details
			// and title.
			PrepareDraw();
			MakeBuffer();

			// 切换新副图
			Bars = new List<Bar>(arg.Bars);
			Instrument = arg.Instrument;
			InstrumentTick = arg.TickPrice;
			Interval = arg.Minute;
			IntervalStr = CreateIntervalStr(arg.Minute);
			Name = arg.Name;
			Title = Name + "(" + Instrument + ")" + IntervalStr;

			if (IsEmpty)
			{ DrawEmpty(); return; }
			else
			{
				// The initial window shows the newest bars, at most 50 of them. For example, 120
				// bars give Begin 70 and End 119, and 30 bars give Begin 0 and End 29.
				End = Bars.Count - 1;
				Begin = (Bars.Count > Min_Bars ? Bars.Count - Min_Bars : 0);
				// The order matters. PrepareData fills the axis values and labels, Account lays
				// out sizes (dividing by CurrentCount), and Draw paints with both.
				PrepareData();
				Account();
				Draw();
			}
		}
		// 改变末尾
		public void SetLastBar(Bar bar)
		{
			// 无数据时不处理
			if (IsEmpty) return;

			// 检查时间错误
			DateTime time = Bars[TotalEnd].MarketTime;
			// A bar older than the current last bar is logged and dropped, which keeps the list in
			// time order.
			if (bar.MarketTime < time)
			{
				LogManagement.Log("kchart", Level.Warn, "set a early bar. lastTime:{0} setTime:{1}",
					time.ToString("yyyyMMdd HH:mm"), bar.MarketTime.ToString("yyyyMMdd HH:mm"));
				return;
			}

			// 记录此次更新前是否显示到末尾
			bool isAppend = (End == TotalEnd);

			// 替换末尾，还是追加到末尾
			if (bar.MarketTime == Bars[TotalEnd].MarketTime)
				Bars[TotalEnd] = bar;
			else
				Bars.Add(bar);
			// Clearing the flag makes the next PrepareData recompute every moving average,
			// including those of the replaced or added bar.
			IsMADone = false;

			// 靠近末尾
			if (isAppend)
			{
				// After an append, GoFront(1) shifts both ends right by one, keeping the bar
				// count. After a replace, End already equals TotalEnd, so the unit clamps to 0 and
				// the call only refreshes. When the view was not at the end, nothing is redrawn
				// here.
				GoFront(1);
			}
		}
		#endregion

		#region 收尾工作
		// 重新分配缓存区
		private void MakeBuffer()
		{
			// Each old graphics object is disposed before its replacement is created. The
			// assignment to null on each line runs whether or not the old object existed.
			if (g != null) g.Dispose(); g = null;
			if (buffer != null) buffer.Dispose(); buffer = null;
			if (cross_g != null) cross_g.Dispose(); cross_g = null;
			if (cross_buffer != null) cross_buffer.Dispose(); cross_buffer = null;
			// The chart buffer covers the client rectangle. OnSizeChanged only calls this after it
			// has checked that Width and Height are non-zero, because a Bitmap needs positive
			// dimensions.
			buffer = BufferedGraphicsManager.Current.Allocate(this.CreateGraphics(), this.ClientRectangle);
			cross_buffer = new Bitmap(this.Width, this.Height);

			g = buffer.Graphics;
			cross_g = Graphics.FromImage(cross_buffer);
		}
		// 准备重绘
		private void PrepareDraw()
		{
			// 清空绘制对象
			Bars.Clear();
			// Empty bars replace the references to the previous instrument's bars until
			// CreateParams runs again.
			LastBar = new Bar();
			HighestBar = new Bar();
			LowestBar = new Bar();
			IsMADone = false;
		}
		// 准备数据
		private void PrepareData()
		{
			// Averages are built over the whole list only on the first PrepareData after
			// PrepareDraw or SetLastBar. SetLastBar clears the flag, so bars it replaces or adds
			// are recomputed here.
			if (!IsMADone)
			{
				CreateBarMA();
				CreateVolMA();
				IsMADone = true;
			}
			CreateParams();
			CreateXText();
			CreateKYText();
			CreateVYText();
		}
		// 创建参数
		private void CreateParams()
		{
			// The scan covers only the visible window, Bars[Begin] through Bars[End], so the axis
			// range follows pans and zooms.
			LastBar = Bars[End];
			// The highs start at 0 and the lows at double.MaxValue, so the first visible bar sets
			// both extremes.
			double highest = 0;
			double lowest = double.MaxValue;
			double highest_ma = 0;
			double lowest_ma = double.MaxValue;
			UInt32 highest_vol = 0;

			for (int i = 0; i < CurrentCount; i++)
			{
				Bar bar = Bars[i + Begin];
				if (bar.High > highest)
				{
					// 计算Y轴最大值
					highest = bar.High;
					HighestBar = bar;
				}
				// The top of the axis folds in the price high and all five averages, so no average
				// line leaves the plot. For example, a visible high of 105 and an MA20 peak of 107
				// give a top of 107.
				if (highest > highest_ma) highest_ma = highest;
				if (bar.MA5 > highest_ma) highest_ma = bar.MA5;
				if (bar.MA10 > highest_ma) highest_ma = bar.MA10;
				if (bar.MA20 > highest_ma) highest_ma = bar.MA20;
				if (bar.MA40 > highest_ma) highest_ma = bar.MA40;
				if (bar.MA60 > highest_ma) highest_ma = bar.MA60;
				if (bar.Low < lowest)
				{
					// 计算Y轴最小值
					lowest = bar.Low;
					LowestBar = bar;
				}
				// The bottom works the same way downward, taking the smallest of all lows and
				// averages in view.
				if (lowest < lowest_ma) lowest_ma = lowest;
				if (bar.MA5 < lowest_ma) lowest_ma = bar.MA5;
				if (bar.MA10 < lowest_ma) lowest_ma = bar.MA10;
				if (bar.MA20 < lowest_ma) lowest_ma = bar.MA20;
				if (bar.MA40 < lowest_ma) lowest_ma = bar.MA40;
				if (bar.MA60 < lowest_ma) lowest_ma = bar.MA60;
				if (bar.Vol > highest_vol)
				{
					// 计算V轴最大值
					highest_vol = bar.Vol;
				}
			}
			// 创建K图Y轴坐标
			Axis_Value_K_Bottom = lowest_ma;
			Axis_Value_K_Top = highest_ma;
			// 创建V图Y轴坐标
			Axis_Value_V_Bottom = 0;
			Axis_Value_V_Top = highest_vol;
		}
		// 计算成交量均线
		private void CreateVolMA()
		{
			// MA(x)
			// MA5
			float MAd1 = 0;
			// MA10
			float MAd2 = 0;

			// Each pass adds the new volume to both running sums, and once more than 5 or 10 bars
			// have been seen it subtracts the one that left the window. For example, volumes 10,
			// 20 and 30 give VMA5 = 60 / 3 = 20 at the third bar.
			for (int index = 0; index <= TotalEnd; index++)
			{
				Bar bar = Bars[index];
				int number = index + 1;

				MAd1 += bar.Vol;
				MAd2 += bar.Vol;

				if (number > 5) MAd1 -= Bars[index - 5].Vol;
				if (number > 10) MAd2 -= Bars[index - 10].Vol;

				// Before a window fills, the average divides by the number of bars so far instead
				// of the full period, so the first bar's averages equal its own value.
				bar.VMA5 = number <= 5 ? MAd1 / number : MAd1 / 5;
				bar.VMA10 = number <= 10 ? MAd2 / number : MAd2 / 10;
			}
		}
		// 计算K线均线
		private void CreateBarMA()
		{
			// MA(x)
			// MA5
			double MAd1 = 0;
			// MA10
			double MAd2 = 0;
			// MA20
			double MAd3 = 0;
			// MA40
			double MAd4 = 0;
			// MA60
			double MAd5 = 0;

			// The same sliding-sum method runs over Close for five periods. At the sixth bar, for
			// instance, Bars[0].Close is subtracted from the 5-bar sum, which then covers indexes
			// 1 to 5.
			for (int index = 0; index <= TotalEnd; index++)
			{
				Bar bar = Bars[index];
				int number = index + 1;

				MAd1 += bar.Close;
				MAd2 += bar.Close;
				MAd3 += bar.Close;
				MAd4 += bar.Close;
				MAd5 += bar.Close;

				if (number > 5) MAd1 -= Bars[index - 5].Close;
				if (number > 10) MAd2 -= Bars[index - 10].Close;
				if (number > 20) MAd3 -= Bars[index - 20].Close;
				if (number > 40) MAd4 -= Bars[index - 40].Close;
				if (number > 60) MAd5 -= Bars[index - 60].Close;

				bar.MA5 = number <= 5 ? MAd1 / number : MAd1 / 5;
				bar.MA10 = number <= 10 ? MAd2 / number : MAd2 / 10;
				bar.MA20 = number <= 20 ? MAd3 / number : MAd3 / 20;
				bar.MA40 = number <= 40 ? MAd4 / number : MAd4 / 40;
				bar.MA60 = number <= 60 ? MAd5 / number : MAd5 / 60;
			}
		}
		// 生成量图Y轴坐标
		private void CreateVYText()
		{
			// MathTools.CreateSequence is given the volume axis bounds, cast to int, and a label
			// count, and fills the matching array through ref. Both the full and the short array
			// are built.
			MathTools.CreateSequence((int)Axis_Value_V_Bottom, Count_V_Y_Text, (int)Axis_Value_V_Top, ref Text_V_Y);
			MathTools.CreateSequence((int)Axis_Value_V_Bottom, Count_V_Y_Text_Short, (int)Axis_Value_V_Top, ref Text_V_Y_Short);
		}
		// 生成K线图Y轴坐标
		private void CreateKYText()
		{
			MathTools.CreateSequence(Axis_Value_K_Bottom, Count_K_Y_Text, Axis_Value_K_Top, ref Text_K_Y);
			// Reversing puts the top price first, which matches DrawKYText and DrawKDotLines
			// placing index 0 at Start_K_Bar.Y.
			Array.Reverse(Text_K_Y);
			MathTools.CreateSequence(Axis_Value_K_Bottom, Count_K_Y_Text_Short, Axis_Value_K_Top, ref Text_K_Y_Short);
			Array.Reverse(Text_K_Y_Short);
		}
		// 生成X轴坐标
		private void CreateXText()
		{
			int count = CurrentCount;
			#region 兜底
			if (count == 0) return;
			#endregion
			#region 不够显示时
			// With at most three visible bars, each bar gets its own full-date label. The time is
			// added unless Interval is 86400, the value CreateIntervalStr names as daily.
			if (count <= Count_X_Text)
			{
				for (int i = 0; i < CurrentCount; i++)
				{
					if (Interval == 86400)
						Text_X[i] = Bars[i + Begin].MarketTime.ToString("yyyy-MM-dd");
					else
						Text_X[i] = Bars[i + Begin].MarketTime.ToString("yyyy-MM-dd HH:mm");
				}
				return;
			}
			#endregion

			// Otherwise the labels come from the first, middle and last visible bar. With 50 bars
			// the middle label uses Bars[Begin + 25].
			Bar firstBar = Bars[Begin];
			Bar middleBar = Bars[Begin + (count / 2)];
			Bar lastBar = Bars[End];
			TimeSpan ts = lastBar.MarketTime - firstBar.MarketTime;
			// The format follows the span of the window. Under 2 days it shows time of day, under
			// 90 days month and day, under 360 days year and month, and beyond that the year
			// alone.
			if (ts.TotalDays < 2)
			{
				Text_X[0] = firstBar.MarketTime.ToString("HH:mm");
				Text_X[1] = middleBar.MarketTime.ToString("HH:mm");
				Text_X[2] = lastBar.MarketTime.ToString("HH:mm");
			}
			else if (ts.TotalDays < 90)
			{
				Text_X[0] = firstBar.MarketTime.ToString("MM-dd");
				Text_X[1] = middleBar.MarketTime.ToString("MM-dd");
				Text_X[2] = lastBar.MarketTime.ToString("MM-dd");
			}
			else if (ts.TotalDays < 360)
			{
				Text_X[0] = firstBar.MarketTime.ToString("yyyy-MM");
				Text_X[1] = middleBar.MarketTime.ToString("yyyy-MM");
				Text_X[2] = lastBar.MarketTime.ToString("yyyy-MM");
			}
			else
			{
				Text_X[0] = firstBar.MarketTime.ToString("yyyy");
				Text_X[1] = middleBar.MarketTime.ToString("yyyy");
				Text_X[2] = lastBar.MarketTime.ToString("yyyy");
			}
		}
		// 测试十字星区域
		private int TestCrossArea()
		{
			bool result = true;
			result &= CrossPos.X >= Start_Cross_Left;
			result &= CrossPos.X <= End_Cross_Right;
			result &= CrossPos.Y >= Start_Cross_Top;
			result &= CrossPos.Y <= End_Cross_Bottom;

			if (!result)       return -1;
			// The K plot is tested first. A point below it but within the volume plot returns the
			// volume code, and a point in neither, such as a title gap, returns Cross_Area_None.
			if (CrossPos.Y <= Start_K_Bar.Y + Height_K_Bar) return Cross_Area_K;
			if (CrossPos.Y <= Start_V_Bar.Y + Height_V_Bar) return Cross_Area_V;
			return Cross_Area_None;
		}
		// X坐标转bar下标
		private int XToIndex(float pointX)
		{
			// 计算距bars开头的距离
			float relatePointX = pointX - Start_K_Bar.X;
			// X is turned into a slot number by truncation. With Start_K_Bar.X 75 and a 10-pixel
			// slot, X 123 gives 4.8 and so slot 4. Points just left of the plot truncate to 0, and
			// callers clamp any other overflow.
			return (int)(relatePointX / Width_BarWithBlank);
		}
		// Y坐标转K价
		private float ToKY(double value)
		{
			return 0;
		}
		// Y坐标转V值
		private float ToVY(UInt32 value)
		{
			return 0;
		}
		// 转换坐标
		private PointF IndexToPos(int bar_index)
		{
			// The index is clamped into the visible window first. The result is the centre of that
			// bar's slot horizontally and its Close on the price scale.
			if (bar_index < 0) bar_index = 0;
			if (bar_index > CurrentCount - 1) bar_index = CurrentCount - 1;

			Bar bar = Bars[Begin + bar_index];
			float relateBeginX = Start_K_Bar.X;
			float relateBeginY = Start_K_Bar.Y;
			float pointX = 0;
			float pointY = 0;
			{
				// k柱价区间
				double k_top = Axis_Value_K_Top;
				double k_bottom = Axis_Value_K_Bottom;
				// For example, with a top of 110, a bottom of 100, a close of 105 and a plot
				// height of 200, the point lies 100 pixels below Start_K_Bar.Y.
				double value = k_top - k_bottom;
				// k柱价比区间
				pointY = relateBeginY + (Height_K_Bar * (float)((k_top - bar.Close) / value));
				// k柱实体宽度
				pointX = relateBeginX + bar_index * Width_BarWithBlank + (Width_BarWithBlank - Width_Bar) / 2 +
						 Width_Bar / 2;
			}
			return new PointF(pointX, pointY);
		}
		// 将分钟数转为文字
		private static string CreateIntervalStr(int minute)
		{
			// Known interval values map to fixed captions. Any other value is printed with the
			// minute suffix, so 120 gives "120分钟".
			switch (minute)
			{
				case 60:      return "1分钟";
				case 300:     return "5分钟";
				case 900:     return "15分钟";
				case 1800:    return "30分钟";
				case 3600:    return "1小时";
				case 86400:   return "日线";
				default:
					return minute + "分钟";
			}
		}
		// 获取X轴提示文本
		private string GetXText(DateTime dateTime)
		{
			// The weekday character is used only for the daily format. Hourly bars show the hour
			// with minutes fixed at 00, and every other interval shows hours and minutes.
			string txt = string.Empty;
			switch (dateTime.DayOfWeek)
			{
				case DayOfWeek.Monday: txt = "一"; break;
				case DayOfWeek.Tuesday: txt = "二"; break;
				case DayOfWeek.Wednesday: txt = "三"; break;
				case DayOfWeek.Thursday: txt = "四"; break;
				case DayOfWeek.Friday: txt = "五"; break;
				case DayOfWeek.Saturday: txt = "六"; break;
				case DayOfWeek.Sunday: txt = "日"; break;
				default: break;
			}
			if (Interval == 86400)
				return dateTime.ToString("yyyy-MM-dd ") + "周" + txt;
			else if (Interval == 3600)
				return dateTime.ToString("yyyy-MM-dd HH:00");
			else
				return dateTime.ToString("yyyy-MM-dd HH:mm");
		}
		#endregion

		#region 绘画相关
		#region 核心计算
		// 计算轮廓大小
		private void Account()
		{
			// Measuring a sample string gives the line height used for the title rows.
			FontSize = g.MeasureString("Test", TxtFont);

			#region K线图
			{
				// The K chart takes the top 75% of the control. For example, a height of 400 gives
				// a K area of 300, less the title row for the plot itself.
				Width_K = Width;
				Height_K = Height * 0.75F;

				Height_K_Title = FontSize.Height + Margin_Top_K_Title + Margin_Bottom_K_Title;
				Start_K_Title = new PointF(
					Width_Left_Axis +
					Margin_Left_K_Title,
					0 + Margin_Top_K_Title);

				// The plot height excludes the title row. The dotted grid spacing is that height
				// divided by one less than the label count, so seven labels give six equal gaps
				// from top to bottom.
				Height_K_Bar = Height_K - Height_K_Title;
				Width_K_Bar = Width_K - Width_Left_Axis;
				Start_K_Bar = new PointF(
					Width_Left_Axis,
					Height_K_Title + 0);

				// The right text strip is excluded before the width is split among the bars. For
				// example, a width of 800 gives a plot of 725, and (725 - 50) / 50 bars gives a
				// 13.5-pixel slot with a 9.45-pixel body.
				Width_BarWithBlank = (Width_K_Bar - Width_Right_Text) / CurrentCount;
				Width_Bar = Width_BarWithBlank * 0.7F;
				// With many bars in view, the body is forced to stay at least one pixel wide.
				if (Width_Bar < 1) Width_Bar = 1F;

				// 计算Y轴文本数量，高宽受限时降低到4个
				int countYText = IsHeightLimit ? Count_K_Y_Text_Short : Count_K_Y_Text;
				// 计算Y轴文本之间的间隔
				Span_K_Y_Text = Height_K_Bar / (countYText - 1);
			}
			#endregion

			#region V图
			{
				Width_V = Width;
				// The volume area is what remains under the K area above the 16-pixel date strip.
				// A height of 400 gives 400 - 300 - 16 = 84.
				Height_V = Height - Height_K - Height_Bottom_Text;
				Start_V = new PointF(
					Width_Left_Axis,
					Height_K);
				Start_V_Title = new PointF(
					Start_V.X + 1,
					Start_V.Y + 1);
				Height_V_Title = Height_K_Title;

				Width_V_Bar = Width - Width_Left_Axis;
				// The bar area loses the top and bottom margins and a title row as tall as the K
				// title. End_V_Bar.Y is its bottom, and volume bars grow up from there.
				Height_V_Bar =
					Height_V -
					Margin_Bottom_V_Bar -
					Margin_Top_V_Bar -
					Height_V_Title;

				Start_V_Bar = new PointF(
					Start_V.X,
					Start_V.Y + Height_V_Title + Margin_Top_V_Bar);
				End_V_Bar = new PointF(
					Start_V.X,
					Start_V_Bar.Y + Height_V_Bar);
			}
			#endregion

			// 十字星区域
			{
				// These bounds must match the drawing layout, because TestCrossArea and
				// DrawCrossLine both read them after Account has run.
				Start_Cross_Top = Height_K_Title;
				Start_Cross_Left = Width_Left_Axis;
				End_Cross_Right = Width - Width_Right_Text;
				End_Cross_Bottom = Height - Height_Bottom_Text;
			}
		}
		#endregion

		#region 绘制标题栏
		// 绘制标题栏-合约名称
		private void DrawName()
		{
			// 标题栏-合约名称显示区域大小
			SizeF _FontSize = g.MeasureString(Title, TxtFont);
			// 标题栏-合约名称显示区域位置
			Area_Title_Instrument = new RectangleF(
				Start_K_Title.X,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			// 绘画合约名称
			g.DrawString(Title, TxtFont, Resource.brush_white, Area_Title_Instrument);
		}
		// 绘制标题栏-开盘
		private void DrawOpen(string value)
		{
			string text = Text_K_Title_Open + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			// Because the X comes from the field drawn before, the title fields must be drawn in
			// sequence after DrawName. A field's position uses whatever rectangle the previous
			// field stored last.
			Area_Title_Open = new RectangleF(
				Area_Title_Instrument.X + Area_Title_Instrument.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_white, Area_Title_Open);
		}
		// 绘制标题栏-最高
		private void DrawHigh(string value)
		{
			string text = Text_K_Title_High + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_Title_High = new RectangleF(
				Area_Title_Open.X + Area_Title_Open.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_white, Area_Title_High);
		}
		// 绘制标题栏-最低
		private void DrawLow(string value)
		{
			string text = Text_K_Title_Low + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_Title_Low = new RectangleF(
				Area_Title_High.X+ Area_Title_High.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_white, Area_Title_Low);
		}
		// 绘制标题栏-收盘
		private void DrawClose(string value)
		{
			string text = Text_K_Title_Close + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_Title_Close = new RectangleF(
				Area_Title_Low.X + Area_Title_Low.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_white, Area_Title_Close);
		}
		// 绘制标题栏-MA5
		private void DrawKMa5(string value)
		{
			string text = Text_K_MA5 + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			// The moving-average fields use their own brushes, matching the colours of their lines
			// in DrawKData.
			Area_K_MA5 = new RectangleF(
				Area_Title_Close.X + Area_Title_Close.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma5, Area_K_MA5);
		}
		// 绘制标题栏-MA10
		private void DrawKMa10(string value)
		{
			string text = Text_K_MA10 + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_K_MA10 = new RectangleF(
			   Area_K_MA5.X + Area_K_MA5.Width,
			   Start_K_Title.Y,
			   _FontSize.Width,
			   Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma10, Area_K_MA10);
		}
		// 绘制标题栏-MA20
		private void DrawKMa20(string value)
		{
			string text = Text_K_MA20 + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_K_MA20 = new RectangleF(
				Area_K_MA10.X + Area_K_MA10.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma20, Area_K_MA20);
		}
		// 绘制标题栏-MA40
		private void DrawKMa40(string value)
		{
			string text = Text_K_MA40 + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_K_MA40 = new RectangleF(
				Area_K_MA20.X + Area_K_MA20.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma40, Area_K_MA40);
		}
		// 绘制标题栏-MA60
		private void DrawKMa60(string value)
		{
			string text = Text_K_MA60 + ":" + value;
			SizeF _FontSize = g.MeasureString(text, TxtFont);
			Area_K_MA60 = new RectangleF(
				Area_K_MA40.X + Area_K_MA40.Width,
				Start_K_Title.Y,
				_FontSize.Width,
				Height_K_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma60, Area_K_MA60);
		}
		#endregion

		#region 绘制K图
		// 绘制K图XY轴
		private void DrawKXY()
		{
			// StartFigure keeps the horizontal axis at Height_K and the vertical axis at
			// Start_K_Bar.X as separate strokes, instead of joining them with a connecting
			// segment.
			Area_K_XY_Line = new GraphicsPath();

			// 绘画X轴
			Area_K_XY_Line.AddLine(0, Height_K, Width_K, Height_K);
			Area_K_XY_Line.StartFigure();

			// 绘画Y轴
			Area_K_XY_Line.AddLine(Start_K_Bar.X, 0, Start_K_Bar.X, Height_K);

			g.DrawPath(Resource.pen_line, Area_K_XY_Line);
		}
		// 绘制K线图Y轴文本
		private void DrawKYText()
		{
			// 计算文本相对坐标轴所在位置
			Double[] texts = IsHeightLimit ? Text_K_Y_Short : Text_K_Y;
			// 创建文本显示区域
			Area_K_Y_Text = new RectangleF[texts.Length];
			// 绘画Y轴文本
			for (int index = 0; index < texts.Length; index++)
			{
				// The top and bottom labels are skipped because they fall on the plot's edges.
				// Their Area_K_Y_Text entries stay empty rectangles.
				if (index == 0 || index == texts.Length - 1) continue;
				// 计算文本
				string text = NumbersTools.ToText(texts[index],
					NumbersTools.Follow(InstrumentTick), true);
				// 计算文本显示大小
				SizeF t_size = g.MeasureString(text, TxtFont);
				// 计算文本显示位置
				float relatePointY = Start_K_Bar.Y + (index * Span_K_Y_Text);
				// 创建文本显示区域
				Area_K_Y_Text[index] = new RectangleF
				{
					X = Start_K_Bar.X - t_size.Width - Margin_Right_K_Y_Text,
					Y = relatePointY - t_size.Height / 2,
					Width = t_size.Width,
					Height = t_size.Height
				};
				// 绘画Y轴显示文本到相对位置
				g.DrawString(text, TxtFont, Resource.brush_white, Area_K_Y_Text[index].Location);
			}
		}
		// 绘制K线图虚线
		private void DrawKDotLines()
		{
			// 计算文本相对坐标轴所在位置
			Double[] texts = IsHeightLimit ? Text_K_Y_Short : Text_K_Y;
			// 创建虚线
			Area_K_Lines = new GraphicsPath();

			// The last position is skipped because it lies at Start_K_Bar.Y + Height_K_Bar, which
			// is Height_K, where the X axis is already drawn.
			for (int index = 0; index < texts.Length; index++)
			{
				// 计算虚线坐标轴相对坐标轴所在位置
				if (index == texts.Length - 1) continue;
				float relatePointY = Start_K_Bar.Y + (index * Span_K_Y_Text);

				Area_K_Lines.StartFigure();
				Area_K_Lines.AddLine(Start_K_Bar.X, relatePointY,
					Start_K_Bar.X + Width_K_Bar, relatePointY);

				Resource.pen_dotline.DashStyle = DashStyle.Dot;
			}
			g.DrawPath(Resource.pen_dotline, Area_K_Lines);
		}
		// 绘制K线图数据
		private void DrawKData()
		{
			// Bodies are sorted into three lists so that each kind is drawn in one call with its
			// own pen or brush.
			List<RectangleF> pRecs = new List<RectangleF>(CurrentCount / 3);
			List<RectangleF> nRecs = new List<RectangleF>(CurrentCount / 3);
			List<RectangleF> wRecs = new List<RectangleF>(CurrentCount / 3);
			GraphicsPath p_yln = new GraphicsPath();
			GraphicsPath n_ylh = new GraphicsPath();
			GraphicsPath w_ylh = new GraphicsPath();
			GraphicsPath m5 = new GraphicsPath();
			GraphicsPath m10 = new GraphicsPath();
			GraphicsPath m20 = new GraphicsPath();
			GraphicsPath m40 = new GraphicsPath();
			GraphicsPath m60 = new GraphicsPath();
			// 上一个点坐标;
			PointF prePM5 = new PointF();
			PointF prePM10 = new PointF();
			PointF prePM20 = new PointF();
			PointF prePM40 = new PointF();
			PointF prePM60 = new PointF();
			{
				// k柱价区间
				double high = Axis_Value_K_Top;
				double low = Axis_Value_K_Bottom;
				double value = high - low;
				// 绘制柱体相关坐标
				for (int index = 0; index < CurrentCount; index++)
				{
					// 获取K柱
					Bar bar = Bars[index + Begin];
					// 计算是否阴K、阳K
					bool p = bar.Open < bar.Close;
					// A bar is rising when Close is above Open, falling when below, and flat when
					// equal.
					bool n = bar.Open > bar.Close;
					bool w = bar.Open == bar.Close;
					// 先计算柱子的坐标位置
					float real_pointX = Start_K_Bar.X + (index * Width_BarWithBlank) + (Width_BarWithBlank - Width_Bar) / 2;
					float real_width = Width_Bar;
					// 在区间内比例的坐标
					float real_pointY0 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - bar.Open) / value));
					// Prices map linearly so that the axis top lands at Start_K_Bar.Y and the
					// bottom at the plot's lower edge. A larger price therefore gets a smaller Y.
					float real_pointY1 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - bar.Close) / value));
					float real_height = Math.Abs(real_pointY0 - real_pointY1);
					// A body less than one pixel tall is drawn one pixel tall so it stays visible.
					if (real_height < 1) real_height = 1;

					float yln_pointX = real_pointX + Width_Bar / 2;
					float ymy_pointY0 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - bar.High) / value));
					float ymy_pointY1 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - bar.Low) / value));

					RectangleF k_Rec;
					// A rising body starts at the close's Y, the higher price, and a falling body
					// at the open's Y. A flat bar becomes a one-pixel line at its price.
					if (p) k_Rec = new RectangleF(real_pointX, real_pointY1, real_width, real_height);
					else if (n) k_Rec = new RectangleF(real_pointX, real_pointY0, real_width, real_height);
					else k_Rec = new RectangleF(real_pointX, real_pointY1, real_width, 1);

					// 填充柱体
					if (p)
						pRecs.Add(k_Rec);
					else if (n)
						nRecs.Add(k_Rec);
					else if (w)
						wRecs.Add(k_Rec);
					// 绘制线条
					if (p)
					{
						// A rising bar's wick is drawn in two pieces, high to close and open to
						// low. This leaves its body, drawn only as an outline, empty inside.
						// Falling and flat bars draw one line through the filled body.
						p_yln.AddLine(yln_pointX, ymy_pointY0, yln_pointX, real_pointY1);
						p_yln.StartFigure();
						p_yln.AddLine(yln_pointX, real_pointY0, yln_pointX, ymy_pointY1);
						p_yln.StartFigure();
					}
					else if (n)
					{
						n_ylh.AddLine(yln_pointX, ymy_pointY0, yln_pointX, ymy_pointY1);
						n_ylh.StartFigure();
					}
					else if (w)
					{
						w_ylh.AddLine(yln_pointX, ymy_pointY0, yln_pointX, ymy_pointY1);
						w_ylh.StartFigure();
					}

					// 均线绘制
					double pM5 = bar.MA5;
					double pM10 = bar.MA10;
					double pM20 = bar.MA20;
					double pM40 = bar.MA40;
					double pM60 = bar.MA60;
					float xPointM5 = yln_pointX;
					float yPointM5 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - pM5) / value));
					float yPointM10 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - pM10) / value));
					float yPointM20 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - pM20) / value));
					float yPointM40 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - pM40) / value));
					float yPointM60 = Start_K_Bar.Y + (Height_K_Bar * (float)((high - pM60) / value));
					PointF pointM5 = new PointF(xPointM5, yPointM5);
					PointF pointM10 = new PointF(xPointM5, yPointM10);
					PointF pointM20 = new PointF(xPointM5, yPointM20);
					PointF pointM40 = new PointF(xPointM5, yPointM40);
					PointF pointM60 = new PointF(xPointM5, yPointM60);
					// Each average line begins at the second visible bar, joining it to the point
					// kept from the bar before.
					if(index > 0)
					{
						m5.AddLine(prePM5, pointM5);
						m10.AddLine(prePM10, pointM10);
						m20.AddLine(prePM20, pointM20);
						m40.AddLine(prePM40, pointM40);
						m60.AddLine(prePM60, pointM60);
					}
					prePM5 = pointM5;
					prePM10 = pointM10;
					prePM20 = pointM20;
					prePM40 = pointM40;
					prePM60 = pointM60;
				}
			}

			// 绘制方形
			if (pRecs.Count > 0) g.DrawRectangles(Resource.pen_positive, pRecs.ToArray());
			// Rising bodies are outlined and falling bodies are filled, with flat bars filled
			// white.
			if (nRecs.Count > 0) g.FillRectangles(Resource.brush_negative, nRecs.ToArray());
			if (wRecs.Count > 0) g.FillRectangles(Resource.brush_white, wRecs.ToArray());
			// 绘制线条
			g.DrawPath(Resource.pen_positive, p_yln);
			g.DrawPath(Resource.pen_negative, n_ylh);
			g.DrawPath(Resource.pen_white, w_ylh);
			// 绘画均线
			g.DrawPath(Resource.pen_ma5, m5);
			g.DrawPath(Resource.pen_ma10, m10);
			g.DrawPath(Resource.pen_ma20, m20);
			g.DrawPath(Resource.pen_ma40, m40);
			g.DrawPath(Resource.pen_ma60, m60);
		}
		#endregion

		#region 绘制量图
		// 绘制量图XY轴
		private void DrawVXY()
		{
			// The volume axes are a vertical line at the left plot edge and a horizontal line
			// across the full width at the bottom of the volume area.
			Area_V_XY_Line = new GraphicsPath();

			// 绘制Y轴
			Area_V_XY_Line.AddLine(Start_V.X, Start_V.Y, Start_V.X, Start_V.Y + Height_V);

			// 绘制X轴
			Area_V_XY_Line.AddLine(0, Start_V.Y + Height_V, Width, Start_V.Y + Height_V);

			g.DrawPath(Resource.pen_line, Area_V_XY_Line);
		}
		// 绘制量图Y轴文本
		private void DrawVYText()
		{
			// 计算Y轴文本相对坐标轴所在位置
			UInt32[] texts = IsHeightLimit ? Text_V_Y_Short : Text_V_Y;
			// 创建文本显示区域
			Area_V_Y_Text = new RectangleF[texts.Length];
			// Y轴文本间隔
			float ySpan = Height_V_Bar / (texts.Length - 1);
			// 绘画Y轴文本
			for (int index = 0; index < texts.Length; index++)
			{
				// As on the K chart, the top and bottom labels are skipped, and each inner label
				// is centred vertically on its grid line.
				if (index == 0 || index == texts.Length - 1) continue;
				// 计算文本
				string text = texts[index].ToString();
				// 计算文本显示大小
				SizeF t_size = g.MeasureString(text, TxtFont);
				// 计算文本显示位置
				float relatePointY = Start_V_Bar.Y + index * ySpan;
				// 创建文本显示区域
				Area_V_Y_Text[index] = new RectangleF
				{
					X = Start_V_Bar.X - t_size.Width - Margin_Right_K_Y_Text,
					Y = relatePointY - t_size.Height / 2,
					Width = t_size.Width,
					Height = t_size.Height
				};
				// 绘画Y轴显示文本到相对位置
				g.DrawString(text, TxtFont,
							 Resource.brush_white, Area_V_Y_Text[index].Location);
			}
		}
		// 绘制量图虚线
		private void DrawVDotLines()
		{
			// 计算文本相对坐标轴所在位置
			UInt32[] texts = IsHeightLimit ? Text_V_Y_Short : Text_V_Y;
			// 创建虚线
			Area_V_Lines = new GraphicsPath();
			// Y轴文本间隔
			float ySpan = Height_V_Bar / (texts.Length - 1);
			// 虚线样式
			Resource.pen_dotline.DashStyle = DashStyle.Dot;
			// 绘画虚线
			for (int index = 0; index < texts.Length; index++)
			{
				// 计算虚线坐标轴相对坐标轴所在位置
				if (index == 0 || index == texts.Length - 1) continue;
				// Only inner grid lines are drawn, at the same heights as the labels. The spacing
				// is Height_V_Bar split into label count minus one parts.
				float relatePointY = Start_V_Bar.Y + index * ySpan;

				Area_V_Lines.StartFigure();
				Area_V_Lines.AddLine(Start_V_Bar.X, relatePointY, Start_V_Bar.X + Width_V, relatePointY);
			}
			// 绘画虚线
			g.DrawPath(Resource.pen_dotline, Area_V_Lines);
		}
		// 绘制量图数据
		private void DrawVData()
		{
			// Volume bars use only two groups. Flat bars count as rising here because the test is
			// Open <= Close.
			List<RectangleF> pRecs = new List<RectangleF>(CurrentCount / 2);
			List<RectangleF> nRecs = new List<RectangleF>(CurrentCount / 2);
			GraphicsPath m5 = new GraphicsPath();
			GraphicsPath m10 = new GraphicsPath();
			// 上一个点坐标;
			PointF prePM5 = new PointF();
			PointF prePM10 = new PointF();

			for (int index = 0; index < CurrentCount; index++)
			{
				// 获取Bar
				Bar bar = Bars[index + Begin];
				// 计算是否阴K、阳K
				bool p = bar.Open <= bar.Close;
				// 计算柱体位置大小
				UInt32 value = Axis_Value_V_Top;
				// If every visible volume is zero, the scale uses 1 so that no division by zero
				// occurs.
				if (value == 0) value = 1;
				float real_pointX = Start_V_Bar.X + (index * Width_BarWithBlank) + (Width_BarWithBlank - Width_Bar) / 2F;
				float real_width = Width_Bar;
				// Volume maps to a height in proportion to the axis top. For example, 500 against
				// a top of 1000 with a 60-pixel area gives 30 pixels, rising from End_V_Bar.Y.
				float realValue = (float)bar.Vol / value * Height_V_Bar;
				// Any bar, even one with zero volume, is drawn at least one pixel tall.
				if (realValue < 1) realValue = 1;
				float real_height = realValue;
				float real_pointY = End_V_Bar.Y - real_height;
				// 创建方块
				RectangleF v_Rec = new RectangleF(real_pointX, real_pointY, real_width, real_height);
				// 填充方块
				if (p) pRecs.Add(v_Rec);
				else nRecs.Add(v_Rec);
				// 均线绘制
				float xPointM = real_pointX + Width_Bar / 2;
				// The volume averages use the same scale, so their lines run level with the bar
				// tops.
				float yPointM5 = (float)(End_V_Bar.Y - ((float)bar.VMA5 / value * Height_V_Bar));
				float yPointM10 = (float)(End_V_Bar.Y - ((float)bar.VMA10 / value * Height_V_Bar));

				PointF pointM5 = new PointF(xPointM, yPointM5);
				PointF pointM10 = new PointF(xPointM, yPointM10);
				if (index > 0)
				{
					m5.AddLine(prePM5, pointM5);
					m10.AddLine(prePM10, pointM10);
				}
				prePM5 = pointM5;
				prePM10 = pointM10;
			}

			// 填充
			if (pRecs.Count > 0) g.DrawRectangles(Resource.pen_positive, pRecs.ToArray());
			if (nRecs.Count > 0) g.FillRectangles(Resource.brush_negative, nRecs.ToArray());
			// 绘制均线
			g.DrawPath(Resource.pen_ma5, m5);
			g.DrawPath(Resource.pen_ma10, m10);
		}
		// 绘制量图标题
		private void DrawVVol(string value)
		{
			// Point.Ceiling rounds the title start up to whole pixels.
			string text = "VOL(5,10)" + " " +  value + " ";
			// 计算文本显示大小
			SizeF t_size = g.MeasureString(text, TxtFont);
			Area_V_Vol = new RectangleF(
				Point.Ceiling(Start_V_Title).X,
				Point.Ceiling(Start_V_Title).Y,
				t_size.Width,
				Height_V_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_white, Area_V_Vol);
		}
		// 绘制量图标题-MA5
		private void DrawVMa5(string value)
		{
			string text = "MA5" + ":" + value + " ";
			// 计算文本显示大小
			SizeF t_size = g.MeasureString(text, TxtFont);
			// The volume MA fields chain to the right of the VOL caption in the same way as the K
			// title fields.
			Area_V_MA5 = new RectangleF(
				this.Area_V_Vol.X + this.Area_V_Vol.Width,
				this.Area_V_Vol.Y,
				t_size.Width,
				Height_V_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma5, Area_V_MA5);
		}
		// 绘制量图标题-MA10
		private void DrawVMa10(string value)
		{
			string text = "MA10" + ":" + value + " ";
			// 计算文本显示大小
			SizeF t_size = g.MeasureString(text, TxtFont);
			Area_V_MA10 = new RectangleF(
				this.Area_V_MA5.X + this.Area_V_MA5.Width,
				this.Area_V_MA5.Y,
				t_size.Width,
				Height_V_Title);
			g.DrawString(text, TxtFont,
						 Resource.brush_ma10, Area_V_MA10);
		}
		#endregion

		#region 绘制X轴
		// 绘制X轴文本
		private void DrawXText()
		{
			#region 0
			// Label 0 is centred under the first slot. The Y works out to Height_K + Height_V,
			// which is the top of the bottom text strip.
			SizeF text0Size = g.MeasureString(Text_X[0], TxtFont);
			float pointX_0 = Start_K_Bar.X + (Width_BarWithBlank / 2) - (text0Size.Width / 2);
			float pointY = Height_K_Title + Height_K_Bar + Height_V;
			RectangleF text0_rec = new RectangleF(pointX_0, pointY,
												  text0Size.Width, text0Size.Height);
			this.Area_X_Text[0] = text0_rec;

			g.DrawString(
				Text_X[0], TxtFont, Resource.brush_white, text0_rec);
			#endregion
			#region 1
			SizeF text1Size = g.MeasureString(Text_X[1], TxtFont);
			// The middle label's slot is count / 2 when the count is even and count / 2 + 1 when
			// it is odd. So 50 bars give slot 25 and 51 bars give slot 26.
			int oo = CurrentCount % 2 == 0 ? CurrentCount / 2 : CurrentCount / 2 + 1;
			float pointX_1 = Start_K_Bar.X + (Width_BarWithBlank * oo) + (Width_BarWithBlank / 2) - (text1Size.Width / 2);
			RectangleF text1_rec = new RectangleF(pointX_1, pointY,
												  text1Size.Width, text1Size.Height);
			this.Area_X_Text[1] = text1_rec;

			g.DrawString(
				Text_X[1], TxtFont, Resource.brush_white, text1_rec);
			#endregion
			#region 2
			SizeF text2Size = g.MeasureString(Text_X[2], TxtFont);
			// The last label is centred under slot CurrentCount - 1.
			int xx = CurrentCount - 1;
			float pointX_2 = Start_K_Bar.X + (Width_BarWithBlank * xx) + (Width_BarWithBlank / 2) - (text2Size.Width / 2);
			RectangleF text2_rec = new RectangleF(pointX_2, pointY,
												  text2Size.Width, text2Size.Height);
			this.Area_X_Text[2] = text2_rec;

			g.DrawString(
				Text_X[2], TxtFont, Resource.brush_white, text2_rec);
			#endregion
		}
		#endregion
		#endregion

		#region 绘制十字星
		// 绘制十字星
		private void DrawCross()
		{
			// 清空十字星缓冲区
			cross_g.Clear(Color.Empty);

			// 被点击的位置不在图表区域中
			if (TestCrossArea() < 0) { Invalidate(false); return; }

			// 开始绘画虚线
			DrawCrossLine();
			// 绘制提示文本
			DrawCrossText();

			// 计算十字星区域靠近的的K柱
			int index_bar = XToIndex(CrossPos.X);
			// 超出TotalBars边界时，修正
			if (index_bar < 0) index_bar = 0;
			// The slot is clamped into the visible window so that a cursor over the right text
			// strip still selects the last visible bar.
			if (index_bar > CurrentCount - 1) index_bar = CurrentCount - 1;
			// 得到此K柱
			Bar bar = Bars[Begin + index_bar];

			// 擦除上个十字星的绘画
			Rectangle[] _rec = new[]
			{
				Rectangle.Truncate(Area_Title_Close),
				Rectangle.Truncate(Area_Title_Open),
				Rectangle.Truncate(Area_Title_High),
				Rectangle.Truncate(Area_Title_Low),
				Rectangle.Truncate(Area_K_MA5),
				Rectangle.Truncate(Area_K_MA10),
				Rectangle.Truncate(Area_K_MA20),
				Rectangle.Truncate(Area_K_MA40),
				Rectangle.Truncate(Area_K_MA60),
				Rectangle.Truncate(Area_V_Vol),
				Rectangle.Truncate(Area_V_MA5),
				Rectangle.Truncate(Area_V_MA10)
			};
			// The title fields on the chart layer are blacked out and rewritten with the pointed
			// bar's values. The instrument name is outside these areas, so it is not redrawn.
			g.FillRectangles(Resource.brush_black, _rec);
			// 绘制标题栏
			DrawOpen(NumbersTools.ToText(bar.Open, NumbersTools.Follow(InstrumentTick), true));
			DrawClose(NumbersTools.ToText(bar.Close, NumbersTools.Follow(InstrumentTick), true));
			DrawHigh(NumbersTools.ToText(bar.High, NumbersTools.Follow(InstrumentTick), true));
			DrawLow(NumbersTools.ToText(bar.Low, NumbersTools.Follow(InstrumentTick), true));
			DrawKMa5(NumbersTools.ToText(bar.MA5, NumbersTools.Follow(InstrumentTick), true));
			DrawKMa10(NumbersTools.ToText(bar.MA10, NumbersTools.Follow(InstrumentTick), true));
			DrawKMa20(NumbersTools.ToText(bar.MA20, NumbersTools.Follow(InstrumentTick), true));
			DrawKMa40(NumbersTools.ToText(bar.MA40, NumbersTools.Follow(InstrumentTick), true));
			DrawKMa60(NumbersTools.ToText(bar.MA60, NumbersTools.Follow(InstrumentTick), true));
			DrawVVol(bar.Vol.ToString());
			DrawVMa5(bar.VMA5.ToString());
			DrawVMa10(bar.VMA10.ToString());

			// Invalidate triggers OnPaint, which composes the chart layer and the new crosshair
			// layer.
			Invalidate(false);
		}
		// 绘制虚线
		private void DrawCrossLine()
		{
			{
				// 计算横虚线
				PointF begin = new PointF(
					Start_Cross_Left,
					this.CrossPos.Y);
				// The horizontal line runs from the left axis to the control's right edge, and the
				// vertical line spans the crosshair bounds top to bottom.
				PointF end = new PointF(
					this.Width,
					this.CrossPos.Y);
				// 绘画横虚线
				cross_g.DrawLine(Resource.pen_white, begin, end);
			}
			{
				// 计算竖虚线
				PointF begin = new PointF(
					this.CrossPos.X,
					Start_Cross_Top);
				PointF end = new PointF(
					this.CrossPos.X,
					End_Cross_Bottom);
				// 绘画竖虚线
				cross_g.DrawLine(Resource.pen_white, begin, end);
			}
		}
		// 绘制虚线说明文本
		private void DrawCrossText()
		{
			// 十字星文本
			{
				// 计算Bars中距离十字星最近的Bar
				// 计算十字星距Bars开头的距离
				float relateBarX = CrossPos.X - Width_Left_Axis;
				// 计算Bar的下标
				int indexBar = (int)(relateBarX / this.Width_BarWithBlank);
				// 修正
				if (indexBar < 0) indexBar = 0;
				// The index is clamped so that Begin + indexBar never passes the last bar in the
				// list.
				if (this.Begin + indexBar > this.TotalEnd) indexBar = this.TotalEnd - this.Begin;
				// 得到Bar
				Bar bar = Bars[Begin + indexBar];
				// 根据周期预备文本
				string _bottom_text = GetXText(bar.MarketTime);
				// 计算文本大小
				SizeF t_size = g.MeasureString(_bottom_text, TxtFont);
				// 创建文本区域
				Area_Bottom_Text = new RectangleF
				{
					X = CrossPos.X,
					Y = End_Cross_Bottom,
					Height = Height_Bottom_Text,
					Width = t_size.Width
				};
				// A label that would pass the right edge is shifted left by the overflow. For
				// example, X 780 with width 60 on an 800-pixel control moves to 740.
				if (Area_Bottom_Text.X + Area_Bottom_Text.Width > Width)
					Area_Bottom_Text.X -= Area_Bottom_Text.X + Area_Bottom_Text.Width - Width;
				// 绘画文本边框
				cross_g.DrawRectangle(Resource.pen_white,
									  Rectangle.Ceiling(Area_Bottom_Text));
				// 擦除
				cross_g.FillRectangle(Resource.brush_black,
									  Rectangle.Inflate(Rectangle.Truncate(Area_Bottom_Text), -2, -1));
				// 绘画文本
				cross_g.DrawString(_bottom_text, TxtFont,
								   Resource.brush_white, Area_Bottom_Text);
			}

			// 计算十字星所在区域的坐标文本
			string _right_text = string.Empty;

			// The crosshair Y is mapped back to a price on the K scale. With a bottom of 100, a
			// top of 110, a plot height of 200 and a cursor 50 pixels above the plot's bottom, the
			// result is 100 + 0.25 × 10 = 102.5.
			if (TestCrossArea() == Cross_Area_K)
			{
				double top = this.Axis_Value_K_Top;
				double bottom = this.Axis_Value_K_Bottom;
				double value = top - bottom;
				float maxHeight = this.Height_K_Bar;
				float relateHeight = this.Start_K_Bar.Y + this.Height_K_Bar - this.CrossPos.Y;
				double target = bottom + ((relateHeight / maxHeight) * value);
				_right_text = NumbersTools.ToText(target, NumbersTools.Follow(InstrumentTick), true);
			}
			else if (TestCrossArea() == Cross_Area_V)
			{
				// The volume case uses the same inverse mapping, and the cast to UInt32 truncates
				// any fraction of the result.
				UInt32 top = this.Axis_Value_V_Top;
				UInt32 bottom = this.Axis_Value_V_Bottom;
				UInt32 value = top - bottom;
				float maxHeight = this.Height_V_Bar;
				float relateHeight = this.Start_V_Bar.Y + this.Height_V_Bar - this.CrossPos.Y;
				UInt32 target = (UInt32)(bottom + ((relateHeight / maxHeight) * value));
				_right_text = target.ToString();
			}

			// No right-hand label is drawn when the crosshair is in neither plot. Otherwise the
			// label is anchored to the control's right edge using the text's width.
			if (!string.IsNullOrEmpty(_right_text))
			{
				// 计算文本大小
				SizeF t_size = g.MeasureString(_right_text, TxtFont);
				// 创建文本区域
				this.Area_Right_Text = new RectangleF
				{
					X = this.Width - t_size.Width,
					Y = this.CrossPos.Y,
					Height = this.Height_Right_Text,
					Width = this.Width_Right_Text
				};
				// 绘画文本边框
				cross_g.DrawRectangle(Resource.pen_white,
									  Rectangle.Round(Area_Right_Text));
				// 绘画文本
				cross_g.DrawString(_right_text, TxtFont,
								   Resource.brush_white, Area_Right_Text);
			}
		}
		#endregion

		// 重绘画
		private void Draw()
		{
			// The chart layer is redrawn from scratch: title values from LastBar, then K axes,
			// grid, labels, dates and bars, then the volume area. Account must already have run
			// for the current window.
			this.g.Clear(Color.Black);

			DrawName();
			DrawOpen(NumbersTools.ToText(this.LastBar.Open, NumbersTools.Follow(this.InstrumentTick), true));
			DrawHigh(NumbersTools.ToText(this.LastBar.High, NumbersTools.Follow(this.InstrumentTick), true));
			DrawLow(NumbersTools.ToText(this.LastBar.Low, NumbersTools.Follow(this.InstrumentTick), true));
			DrawClose(NumbersTools.ToText(this.LastBar.Close, NumbersTools.Follow(this.InstrumentTick), true));
			DrawKMa5(NumbersTools.ToText(this.LastBar.MA5, NumbersTools.Follow(this.InstrumentTick), true));
			DrawKMa10(NumbersTools.ToText(this.LastBar.MA10, NumbersTools.Follow(this.InstrumentTick), true));
			DrawKMa20(NumbersTools.ToText(this.LastBar.MA20, NumbersTools.Follow(this.InstrumentTick), true));
			DrawKMa40(NumbersTools.ToText(this.LastBar.MA40, NumbersTools.Follow(this.InstrumentTick), true));
			DrawKMa60(NumbersTools.ToText(this.LastBar.MA60, NumbersTools.Follow(this.InstrumentTick), true));

			DrawKXY();
			DrawKDotLines();
			DrawKYText();
			DrawXText();
			DrawKData();

			DrawVXY();
			DrawVVol(this.LastBar.Vol.ToString());
			DrawVMa5(this.LastBar.VMA5.ToString());
			DrawVMa10(this.LastBar.VMA10.ToString());
			DrawVDotLines();
			DrawVYText();
			DrawVData();

			Invalidate(false);
		}
		// 空白画
		private void DrawEmpty()
		{
			// With no data, only the title text and the two sets of axes are drawn.
			g.Clear(Color.Black);
			DrawName();
			DrawKXY();
			DrawVXY();
			Invalidate(false);
		}

        #region Override
		#region 鼠标事件相关
		// 当鼠标指针移到控件边框内时发生
		protected override void OnMouseMove(MouseEventArgs e)
		{
			#region Empty
			// With no data, the crosshair is never drawn; otherwise it follows the mouse only
			// while it is switched on.
			if (IsEmpty) { base.OnMouseMove(e); return; }
			#endregion

			if (IsCrossShow)
			{
				CrossPos = e.Location;
				DrawCross();
			}

			base.OnMouseMove(e);
		}
		// 当用鼠标单击控件时发生
		protected override void OnMouseClick(MouseEventArgs e)
		{
			#region Empty
			if (IsEmpty) { base.OnMouseClick(e); return; }
			#endregion

			// A left click toggles the crosshair and draws it at once. Select gives the control
			// focus so the arrow keys reach ProcessDialogKey.
			if (e.Button == MouseButtons.Left)
			{
				IsCrossShow = !IsCrossShow;
				DrawCross();
				Select();
			}

			base.OnMouseClick(e);
		}
		#endregion

		// 如果控件的大小已经改变，则引发该事件。
		protected override void OnSizeChanged(EventArgs e)
		{
			#region Check
			// Zero sizes are ignored because the bitmap needs positive dimensions. On a real
			// resize, the buffers are rebuilt and the chart re-laid out without recomputing data,
			// since the window of bars is unchanged.
			if (Width == 0 || Height == 0) return;
			if (IsEmpty) return;
			#endregion

			MakeBuffer();
			Account();
			Draw();
		}
		// 绘制控件，会在每次子窗体改变为工作窗体时发生
		protected override void OnPaint(PaintEventArgs e)
		{
			// 检查缓冲区
			if (buffer == null) return;
			// The chart layer is rendered first so that the crosshair bitmap overlays it.
			buffer.Render(e.Graphics);

			if (IsCrossShow)
			{
				// 绘画十字星层
				long start = DateTime.Now.Ticks;
				e.Graphics.DrawImage(cross_buffer, new Point(0, 0));
				long end = DateTime.Now.Ticks;
				// The overlay time is logged in DateTime ticks.
				LogManagement.Log("kchart",  "draw cross cost:"+(end-start));
			}
		}
		// 鼠标滚轮
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			#region Empty
			if (IsEmpty) { base.OnMouseWheel(e); return; }
			#endregion

			// Wheel up is handled like the Up key (zoom in), and wheel down like the Down key
			// (zoom out).
			if (e.Delta > 0)
				ProcessDialogKey(Keys.Up);
			else
				ProcessDialogKey(Keys.Down);

			base.OnMouseWheel(e);
		}
		// 处理键盘反馈
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// 无数据
            if (IsEmpty) return true;

			// 防止按键事件死锁
			long delay = (long)(DateTime.Now - LastMoveTime).TotalMilliseconds;
			// With more than 2000 bars in view, keys arriving too soon are rejected. At 4000 bars,
			// a key within 2 ms of the last one returns false.
			if (CurrentCount > 2000 && delay < (CurrentCount / 2000)) return false;

			// 显示十字线时，左右键移动十字线
			if (IsCrossShow && keyData == Keys.Left)
				CrossToLeft(1);
			else if (IsCrossShow && keyData == Keys.Right)
				CrossToRight(1);
			else
			{
				// 绘画次数多时优化性能
				if (delay > 50)
				{ Unit_Horizontal = 2; Unit_Scaling = CurrentCount / 10; }
				else
				{
					// Keys closer than 50 ms square the pan step each time, 2, 4, 16, then 256
					// clamped to 250. A pause resets it to 2. The zoom step is a tenth of the
					// visible bars, so 300 bars zoom by 30.
					Unit_Horizontal *= Unit_Horizontal;
					Unit_Scaling = CurrentCount / 10;

					if (Unit_Horizontal > 250) Unit_Horizontal = 250;
					if (Unit_Scaling > HeightCut) Unit_Scaling = HeightCut;
				}

				switch (keyData)
				{
					// Left and Right pan the window, Up zooms in (fewer bars) and Down zooms out
					// (more bars).
					case Keys.Left: GoBack(Unit_Horizontal); break;
					case Keys.Right: GoFront(Unit_Horizontal); break;
					case Keys.Up: ToBig(Unit_Scaling); break;
					case Keys.Down: ToSmall(Unit_Scaling); break;
					default: break;
				}
			}

			// Recording the time lets the next key's delay decide whether the pan step grows or
			// resets.
			LastMoveTime = DateTime.Now;
			return true;
		}
		#endregion

		#region 操作区域
		// 靠近末尾
		private void GoFront(int unit)
		{
			// The step is cut so that End never passes the last bar. For example, End 95 of
			// TotalEnd 99 with a step of 16 moves only 4. A step of 0 still recomputes and
			// redraws.
			if (End + unit > TotalEnd) unit = TotalEnd - End;
			Begin += unit;
			End += unit;

			PrepareData();
			Account();
			Draw();
		}
		// 靠近首端
		private void GoBack(int unit)
		{
			// The step is cut so that Begin never drops below 0, and nothing happens when Begin is
			// already 0.
			if (Begin == 0) return;
			if (Begin - unit < 0) unit = Begin;
			Begin -= unit;
			End -= unit;

			PrepareData();
			Account();
			Draw();
		}
		// 拉伸图表
		private void ToEndBig(int unit)
		{
			// End stays fixed and only Begin moves right. For example, with 55 bars in view and a
			// unit of 12, the cut is limited to 5, leaving 50.
			if (CurrentCount == Min_Bars) return;
			int ll = unit;
			// 最多缩减到50根，不够时缩减到50
			if (CurrentCount - ll < Min_Bars) ll = Math.Max(0, CurrentCount - Min_Bars);
			// 缩减首端
			Begin += ll;
			PrepareData();
			Account();
			Draw();
		}
		private void ToMiddleBig(int unit)
		{
			// Both ends move inward by the unit. If that would leave fewer than 50 bars, the
			// excess over 50 is split, with the odd bar taken from the right. So 60 bars with a
			// unit of 6 become 50 (5 and 5), and 51 become 50 with 0 and 1.
			if (CurrentCount == Min_Bars) return;
			int ll = unit;
			int rr = unit;
			// 最多缩减到50根，不够时缩减到50
			if (CurrentCount - rr - ll < Min_Bars)
			{
				int count = Math.Max(0, CurrentCount - Min_Bars);
				ll = count / 2;
				rr = count / 2;
				if (count % 2 != 0) rr++;
			}
			Begin += ll;
			End -= rr;
			PrepareData();
			Account();
			Draw();
		}
		private void ToIndexBig(int unit, int index)
		{
			if (CurrentCount == Min_Bars) return;

			// The new window of CurrentCount - 2 × unit bars is centred on the crosshair bar. For
			// example, Begin 100, 200 bars, slot 50 and unit 20 give indexUse 150 and a range of
			// 70 to 230.
			int indexUse = Begin + index;
			int count = CurrentCount - unit * 2;
			int begin = indexUse - count / 2;
			int end = indexUse + count / 2;

			// These three flags choose a case. A window inside the list and of at least 50 bars is
			// applied directly; otherwise the left-edge, right-edge or minimum-size branch below
			// adjusts it.
			bool isLower = begin < 0;
			bool isHigher = end > TotalEnd;
			bool isMin = end - begin + 1 < Min_Bars;
			// 功能条件正常时，正常缩放
			if (!isLower && !isHigher && !isMin) { Begin = begin; End = end; }
			// 到达左边界
			if (isLower)
			{
				// At the left edge Begin is 0 and only End moves in, but never below index 49 or
				// the last bar, so 50 bars remain when the list has them.
				Begin = 0;
				// At the left edge, End shrinks by the unit while Begin stays at 0.
				End -= unit;
				// 有小于Min_Bars时，End置49，不超过末尾
				if (CurrentCount < Min_Bars)
					End = Math.Min(Min_Bars - 1, TotalEnd);
			}
			// 到达右边界
			else if (isHigher)
			{
				// At the right edge, Begin moves in by the unit.
				Begin += unit;
				// At the right edge End stays on the last bar. When too few would remain, Begin is
				// set 50 bars back, which leaves 51, but not before the first bar.
				End = TotalEnd;
				// 有小于Min_Bars时，Begin置N-50，不小于0
				if (CurrentCount < Min_Bars)
					Begin = Math.Max(0, End - Min_Bars);
			}
			// 数量小于Min_Bars时，强行从中间分开
			else if (isMin)
			{
				// Centers 51 bars on the crosshair bar, shifted inside the list near its ends.
				Begin = indexUse - 25;
				// For example, with indexUse 10, Begin would be -15, so the window shifts to 0
				// through 50.
				End = indexUse + 25;
				if (Begin < 0) { End -= Begin; Begin = 0; }
				if (End > TotalEnd) { Begin = Math.Max(0, Begin - (End - TotalEnd)); End = TotalEnd; }
			}
			PrepareData();
			Account();
			Draw();
		}
		// 拉伸图表
		private void ToBig(int unit)
		{
			// 十字星靠近的区域
			if (IsCrossShow)
			{
				// 原始位置
				int indexCross = XToIndex(CrossPos.X);
				// 原始Cross的绝对Index
				int indexMe = Begin + indexCross;
				// 向中心缩减
				ToIndexBig(unit, indexCross);
				// 缩减后图表坐标变换
				int indexAfter = indexMe - Begin;
				// 计算坐标
				PointF pPos = IndexToPos(indexAfter);
				// 创建修正点
				CrossPos = Point.Truncate(pPos);
				// 强制鼠标到十字星位置
				ApiTools.SetCursorPos(PointToScreen(CrossPos).X, PointToScreen(CrossPos).Y);
			}
			// 全区域囊括尾部
			else if (End == TotalEnd) ToEndBig(unit);
			// 向中间缩减
			else ToMiddleBig(unit);
		}
		// 缩减图表
		private void ToSmall(int unit)
		{
			// The view grows by the unit at each end. Near the 4000 cap, the remaining room is
			// split with the odd bar on the right, so 3990 bars with a unit of 399 grow by 5 and
			// 5.
			if (CurrentCount == Max_Bars) return;
			int ll = unit;
			int rr = unit;
			// 超过最大数量时，首端末尾平分剩余数量
			if (CurrentCount + ll + rr > Max_Bars)
			{
				int count = Max_Bars - CurrentCount;
				ll = count / 2;
				rr = count / 2;
				if (count % 2 != 0) rr++;
			}
			// Each side stops at its end of the list on its own, so a window touching one end
			// grows only at the other and by less than twice the unit.
			if (Begin - ll < 0) ll = Begin;
			if (End + rr > TotalEnd) rr = TotalEnd - End;
			// 拉伸末尾
			Begin -= ll;
			End += rr;

			PrepareData();
			Account();
			Draw();
		}
		// 上一个
		private void CrossToLeft(int unit)
		{
			// 获得下标
			int indexBar = XToIndex(CrossPos.X) - unit;
			// 边界处理
			if (indexBar < 0)
			{
				// Stepping past the first visible bar scrolls the window back and leaves the
				// crosshair on slot 0. The cursor is then moved onto that bar's close point,
				// converted to screen coordinates.
				GoBack(unit);
				indexBar = 0;
			}
			// 计算坐标
			PointF pPos = IndexToPos(indexBar);
			// 创建修正点
			CrossPos = Point.Truncate(pPos);
			// 强制鼠标到十字星位置
			ApiTools.SetCursorPos(PointToScreen(CrossPos).X, PointToScreen(CrossPos).Y);
		}
		// 下一个
		private void CrossToRight(int unit)
		{
			// 获得下标
			int indexBar = XToIndex(CrossPos.X) + unit;
			// 边界处理
			if (indexBar > CurrentCount - 1)
			{
				// Stepping past the last visible bar scrolls forward and pins the crosshair to the
				// last slot. As on the left, the system cursor is moved onto the bar's close
				// point.
				GoFront(unit);
				indexBar = CurrentCount - 1;
			}
			// 计算坐标
			PointF pPos = IndexToPos(indexBar);
			// 创建修正点
			CrossPos = Point.Ceiling(pPos);
			// 强制鼠标到十字星位置
			ApiTools.SetCursorPos(PointToScreen(CrossPos).X, PointToScreen(CrossPos).Y);
		}
		#endregion
	}
}
