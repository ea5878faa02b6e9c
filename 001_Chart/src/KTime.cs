/*
 * Draws a minute-by-minute price chart of one instrument as a WinForms control: an upper pane with
 * close and average lines scaled symmetrically around a settlement price, and a lower pane of
 * volume bars, over one or several trading days. Switch, Refresh and SetLastBar each run
 * PrepareParams, FillBuffer, CreateData, Account and Draw in that order, since each step reads
 * fields the previous one sets. Drawing goes into an off-screen bitmap that OnPaint copies, with
 * the cross pointer and its info box on a second bitmap laid over it. The wheel and arrow keys
 * change the shown day count or step the cross.
 */
using CommonClassLib.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Chart
{
    public partial class KTime : Control
    {
        /// <summary>
        /// Code of the shown instrument; Refresh ignores data carrying any other code, and it fills
        /// the {Code} placeholder of both titles.
        /// </summary>
        private string Instrument { get; set; }

        /// <summary>
        /// Minimum price step; it pads the price axis in CreateI1Text and is passed to the
        /// MathTools conversions and NumbersTools formatting.
        /// </summary>
        private double InstrumentTick { get; set; }

        private int Interval { get; set; }

        /// <summary>
        /// Fills the {Name} placeholder of the price pane title; when it is null, String.Replace
        /// removes the placeholder.
        /// </summary>
        private string InstrumentName { get; set; }

        /// <summary>
        /// Trading sessions of one day as [start, end] pairs; only hour and minute are used to
        /// build each day's slots. The first pair's start gives the opening slot and first time
        /// label, the last pair's end the last time label.
        /// </summary>
        private DateTime[][] Periods { get; set; }

        #region General

        /// <summary>
        /// Bounds for Days, the number of trading days shown side by side: ToBig stops at MinDays,
        /// PrepareParams and ToSmall at MaxDays.
        /// </summary>
        int MaxDays = 10;
        int MinDays = 1;

        /// <summary>
        /// Label counts for the price axis (I1) and volume axis (I2); the short variants are used
        /// when the control is at most HeightCut pixels tall. The price range is symmetric about
        /// the settlement price and DrawI1Lines draws the line at index Length / 2 wide.
        /// </summary>
        const int I1_Y_Text_Count = 11;
        const int I1_Y_Text_Count_Short = 5;
        const int I2_Y_Text_Count = 4;
        const int I2_Y_Text_Count_Short = 3;
        /// <summary>
        /// WidthCut is compared with TotalMinutes in CreateXText to choose the time-label spacing;
        /// HeightCut is the height at or below which the short label sets are used.
        /// </summary>
        const int WidthCut = 600;
        const int HeightCut = 500;

        /// <summary>
        /// Label values filled by CreateI1Text and CreateI2Text and reversed so index 0 is the top
        /// of the pane; the drawing code reads the first and last entries as the pane's top and
        /// bottom values.
        /// </summary>
        double[] I1_Y_Text = new double[I1_Y_Text_Count];
        double[] I1_Y_Text_Short = new double[I1_Y_Text_Count_Short];
        uint[] I2_Y_Text = new uint[I2_Y_Text_Count];
        uint[] I2_Y_Text_Short = new uint[I2_Y_Text_Count_Short];

        /// <summary>
        /// Passed to MathTools; when IsTailTicksUp is set, prices go through TailToDecimalSystem
        /// before any arithmetic or scaling, and labels go back through TailToCustomSystem.
        /// </summary>
        private double TailSystem = 0;
        /// <summary>
        /// Whether the cross overlay is shown; toggled by a left click inside either pane.
        /// </summary>
        private bool IsCrossShow = false;
        /// <summary>
        /// Reference price the price axis is centred on and from which colours and percent changes
        /// are measured; while it is 0, CreateBase uses the first real bar's Open.
        /// </summary>
        private double SettlementPrice = 0;
        /// <summary>
        /// True only when the argument carries a TailSystem value other than 1.
        /// </summary>
        private bool IsTailTicksUp = false;
        /// <summary>
        /// Slots per trading day: the summed session minutes plus one opening slot, e.g. sessions
        /// 09:00-11:30 and 13:30-15:00 give 150 + 90 + 1 = 241.
        /// </summary>
        private int TotalMinutes = 0;
        /// <summary>
        /// Number of trading days shown; 0 only until the first PrepareParams sets it to 1, and
        /// ClearData does not reset it.
        /// </summary>
        private int Days = 0;
        /// <summary>
        /// A single trading day to show instead of the latest ones; DateTime.MinValue means none is
        /// selected.
        /// </summary>
        private DateTime SelectedDate = DateTime.MinValue;

        /// <summary>
        /// Per trading day, one Bar per minute slot keyed by the slot's date and time; FillBuffer
        /// creates empty slots up front and real bars replace them.
        /// </summary>
        private Dictionary<DateTime, Dictionary<DateTime, Bar>> BarsBuffer = new Dictionary<DateTime, Dictionary<DateTime, Bar>>();
        /// <summary>
        /// Every known trading day, kept sorted and without duplicates by PrepareParams; SetLastBar
        /// only appends days later than the last one.
        /// </summary>
        private List<DateTime> AllTradingDays = new List<DateTime>();
        /// <summary>
        /// Slots of the shown days, oldest first, TotalMinutes per day, so index i lies on day i /
        /// TotalMinutes; every x position is computed from this index.
        /// </summary>
        private Bar[] Bars = new Bar[0];
        /// <summary>
        /// First bars with the highest and lowest close among the shown real bars; they set the
        /// price axis range.
        /// </summary>
        private Bar HighestBar = new Bar();
        private Bar LowestBar = new Bar();
        /// <summary>
        /// Volume axis range; CreateBase always sets VolMin to 0.
        /// </summary>
        private uint VolMax = 0;
        private uint VolMin = 0;

        /// <summary>
        /// True when no slot is shown; SetLastBar and the key handling do nothing then.
        /// </summary>
        bool IsEmpty { get { return Bars.Length == 0; } }

        #endregion

        #region Events

        /// <summary>
        /// Events start as no-op delegates, so raising them needs no null check; the add and remove
        /// accessors retry Delegate.Combine or Remove through Interlocked.CompareExchange until no
        /// other thread changed the field in between. OnBarsLimited carries the instrument and the
        /// oldest shown slot.
        /// </summary>
        private Action<string, Bar> barsLimited = (b, d) => { }; public event Action<string, Bar> OnBarsLimited { add { var d = barsLimited; Action<string, Bar> o; do { o = d; Action<string, Bar> n = (Action<string, Bar>)System.Delegate.Combine(o, value); d = System.Threading.Interlocked.CompareExchange(ref barsLimited, n, o); } while (d != o); } remove { var d = barsLimited; Action<string, Bar> o; do { o = d; Action<string, Bar> n = (Action<string, Bar>)System.Delegate.Remove(o, value); d = System.Threading.Interlocked.CompareExchange(ref barsLimited, n, o); } while (d != o); } }
        private Action<int> directionKeyClicked = b => { }; public event Action<int> OnDirectionKeyClicked { add { var d = directionKeyClicked; Action<int> o; do { o = d; Action<int> n = (Action<int>)System.Delegate.Combine(o, value); d = System.Threading.Interlocked.CompareExchange(ref directionKeyClicked, n, o); } while (d != o); } remove { var d = directionKeyClicked; Action<int> o; do { o = d; Action<int> n = (Action<int>)System.Delegate.Remove(o, value); d = System.Threading.Interlocked.CompareExchange(ref directionKeyClicked, n, o); } while (d != o); } }
        /// <summary>
        /// Raised with the control as sender for the close button, or with a screen point as sender
        /// for the day menu; the ChartButtonType tells which.
        /// </summary>
        private EventHandler<ChartButtonType> closeClicked = (b, d) => { }; public event EventHandler<ChartButtonType> OnCloseClicked { add { var d = closeClicked; EventHandler<ChartButtonType> o; do { o = d; EventHandler<ChartButtonType> n = (EventHandler<ChartButtonType>)System.Delegate.Combine(o, value); d = System.Threading.Interlocked.CompareExchange(ref closeClicked, n, o); } while (d != o); } remove { var d = closeClicked; EventHandler<ChartButtonType> o; do { o = d; EventHandler<ChartButtonType> n = (EventHandler<ChartButtonType>)System.Delegate.Remove(o, value); d = System.Threading.Interlocked.CompareExchange(ref closeClicked, n, o); } while (d != o); } }

        #endregion

        #region Drawing

        /// <summary>
        /// Pens, brushes, fonts and caption texts; replaced only when the argument carries non-null
        /// ones, so earlier settings otherwise persist.
        /// </summary>
        private TimeStyle ChartStyle = new TimeStyle();
        private TimeText ChartText = new TimeText();

        /// <summary>
        /// Off-screen image of the whole chart except the cross overlay, drawn through g.
        /// </summary>
        Bitmap buffer;
        /// <summary>
        /// Transparent overlay for the cross pointer and its info box, drawn through cross_g and
        /// cleared on each DrawCross.
        /// </summary>
        Bitmap cross_buffer;

        /// <summary>
        /// Both Graphics objects belong to the bitmaps above and are disposed and recreated with
        /// them in ClearChart; g is also used to measure text.
        /// </summary>
        Graphics g;
        Graphics cross_g;
        /// <summary>
        /// Size of a "W" in the text font, measured in Account; its height is the row height of the
        /// title bar, pane titles and cross box.
        /// </summary>
        SizeF FontSize;

        float MaxFontSize = 9f;
        float MinFontSize = 6f;

        /// <summary>
        /// Title row layout: it starts at (5, 0), is one text line high and holds a square close
        /// button at its right end.
        /// </summary>
        PointF Title_Start;
        float Title_Hight;
        RectangleF Title_Button_Close;
        bool IsHoverButton = false;
        /// <summary>
        /// Chooses the short label sets when the control is HeightCut (500) pixels tall or less.
        /// </summary>
        bool IsHeightLimit { get { return this.Height <= HeightCut; } }

        /// <summary>
        /// Price pane layout set by Account; the Main fields describe the plotting area below the
        /// pane title, between the left and right label columns.
        /// </summary>
        float I1_Width;
        float I1_Height;
        PointF I1_Start;
        PointF I1_End;
        float I1_Title_Height;
        float I1_Main_Width;
        float I1_Main_Height;
        PointF I1_Main_Start;
        float I1_Y_Text_Span;

        /// <summary>
        /// Volume pane layout set by Account; it sits below the price pane and above the bottom
        /// time labels.
        /// </summary>
        float I2_Width;
        float I2_Height;
        PointF I2_Start;
        PointF I2_End;
        float I2_Title_Height;
        float I2_Main_Width;
        float I2_Main_Height;
        PointF I2_Main_Start;
        PointF I2_Main_End;
        float I2_Y_Text_Span;

        string I1_Title;
        string I2_Title;

        /// <summary>
        /// Rectangle in which the cross is tracked: from the top of the price plot down to the
        /// bottom axis, between the two label columns.
        /// </summary>
        float Cross_Top_Start;
        float Cross_Left_Start;
        float Cross_Right_End;
        float Cross_Bottom_End;

        /// <summary>
        /// Cross info box: its default corner at the top-left of the price plot, its width, the gap
        /// between its groups and the indent of its values.
        /// </summary>
        PointF Cross_Box_Start;
        float Cross_Box_Width;
        float Cross_Box_GroupSpan;
        float Cross_Box_Margin_Left;

        /// <summary>
        /// Widths of the left label column (prices, volumes) and the right one (percent changes,
        /// cross read-out).
        /// </summary>
        float Left_Space_Width = 75f;
        float Right_Space_Width = 75f;

        float Text_Margin_Right = 5f;
        float Text_Margin_Left = 5f;
        float Bar_Margin_Bottom = 3f;
        float Bar_Margin_Top = 3f;
        float Height_Right_Text = 16f;
        float Height_Bottom_Text = 16f;

        /// <summary>
        /// Horizontal distance between adjacent slots; slot i is drawn at I1_Main_Start.X + i *
        /// Each_X_Width.
        /// </summary>
        float Each_X_Width;
        /// <summary>
        /// Bottom axis labels and the slot index of each, in matching order; DrawXText and
        /// DrawXLines look indexes up here.
        /// </summary>
        string[] X_Text;
        int[] Index_X_Text;

        /// <summary>
        /// Client position of the cross, set from the mouse or by the arrow-key steps.
        /// </summary>
        Point CrossPos;

        #endregion

        #region Movements

        /// <summary>
        /// Time of the last key handled by ProcessDialogKey; keys within 10 ms of it are ignored.
        /// </summary>
        DateTime LastMoveTime = DateTime.Now;

        #endregion

        /// <summary>
        /// The chart bitmaps are first created by Switch, so painting, resizing and keys do nothing
        /// before that.
        /// </summary>
        public KTime()
        {
            this.DoubleBuffered = true;
        }

        #region Public methods
        /// <summary>
        /// 切换合约显示
        /// </summary>
        public void Switch(TimeArg arg)
        {
            LogManagement.Log("ktime", Level.Debug, "switch to {0} tickPrice:{1} tailSystem:{2}  tradeTimes:{3} settlementPrice:{4} selectDate:{5} showDays:{6} barsCount:{7} today:{8}",
                  arg.Instrument
                , arg.TickPrice.ToString()
                , !arg.TailSystem.HasValue ? "null" : arg.TailSystem.ToString()
                , arg.TradingTimeOfADay == null ? "null" : string.Join(" , ", arg.TradingTimeOfADay.Select(times => string.Join("   ", times)))
                , !arg.LastSettlementPrice.HasValue ? "null" : arg.LastSettlementPrice.Value.ToString()
                , !arg.SelectDate.HasValue ? "null" : arg.SelectDate.ToString()
                , !arg.ShowDays.HasValue ? "null" : arg.ShowDays.ToString()
                , arg.Bars == null ? "null" : arg.Bars.Length.ToString()
                , !arg.TradingDateToday.HasValue ? "null" : arg.TradingDateToday.ToString());

            // All data of a previous instrument is dropped and the bitmaps are rebuilt at the
            // current size before the new settings are read; Days and Periods are not reset here,
            // so PrepareParams sees the previous Days.
            ClearData();
            ClearChart();
            Instrument = arg.Instrument;
            InstrumentTick = arg.TickPrice;
            TailSystem = arg.TailSystem.GetValueOrDefault();
            // A missing TailSystem leaves TailSystem at 0 and conversion off.
            IsTailTicksUp = arg.TailSystem.HasValue && arg.TailSystem.Value != 1;
            MouseEnterGetFocus = arg.MouseEnterGetFocus;
            IsDrawCloseImage = arg.IsDrawCloseImage;
            IsSupportMarketType = arg.IsSupportMarketType;
            VolumeUnit = arg.VolumeUnit;
            // The order is required: PrepareParams sets Periods and AllTradingDays that FillBuffer
            // needs to build slots, CreateData reads the filled slots, Account measures with g and
            // reads the label arrays, and Draw uses the resulting layout.
            PrepareParams(arg);
            FillBuffer(arg.Bars);
            CreateData();
            Account();
            Draw();
        }
        /// <summary>
        /// 刷新当前显示的合约
        /// </summary>
        public void Refresh(TimeArg arg)
        {
            LogManagement.Log("ktime", Level.Debug, "refresh {0} tickPrice:{1} tailSystem:{2}  tradeTimes:{3} settlementPrice:{4} selectDate:{5} showDays:{6} barsCount:{7} today:{8}",
                arg.Instrument
                , arg.TickPrice.ToString()
                , !arg.TailSystem.HasValue ? "null" : arg.TailSystem.ToString()
                , arg.TradingTimeOfADay == null ? "null" : string.Join(" , ", arg.TradingTimeOfADay.Select(times => string.Join("   ", times)))
                , !arg.LastSettlementPrice.HasValue ? "null" : arg.LastSettlementPrice.Value.ToString()
                , !arg.SelectDate.HasValue ? "null" : arg.SelectDate.ToString()
                , !arg.ShowDays.HasValue ? "null" : arg.ShowDays.ToString()
                , arg.Bars == null ? "null" : arg.Bars.Length.ToString()
                , !arg.TradingDateToday.HasValue ? "null" : arg.TradingDateToday.ToString());

            // Nothing is cleared here: new days join the known ones, existing slots keep their
            // bars unless an incoming bar takes the same slot, and the bitmaps of the last Switch
            // are reused.
            if (arg.Instrument != this.Instrument)
                return;
            PrepareParams(arg);
            FillBuffer(arg.Bars);
            CreateData();
            Account();
            Draw();
        }
        /// <summary>
        /// 设置最新一根bar
        /// </summary>
        public void SetLastBar(Bar bar)
        {
            LogManagement.Log("ktime", Level.Debug, "set a bar:{0}", bar);
            // A bar from a trading day before the last known day is rejected; a bar from a later
            // day adds that day, and FillBuffer creates its empty slots before placing the bar.
            // Days stays the same, so unless a date is selected CreateBase moves the window to end
            // at the newest day.
            if (IsEmpty) return;

            if (bar.TradingTime.Date < AllTradingDays[AllTradingDays.Count - 1].Date)
            {
                LogManagement.Log("ktime", Level.Warning, "set a bar with incorrect tradingDay.");
                return;
            }
            if (!AllTradingDays.Contains(bar.TradingTime.Date)) AllTradingDays.Add(bar.TradingTime.Date);

            FillBuffer(bar);
            CreateData();
            Account();
            Draw();
        }


        #endregion

        #region Basic methods

        private void PrepareParams(TimeArg arg)
        {
            // HasBar is true when the argument carries no bars, so the Days++ below happens only
            // when bars arrive.
            bool HasBar = arg.Bars == null || arg.Bars.Length == 0;

            if (arg.Style != null) ChartStyle = arg.Style;
            if (arg.Text != null) ChartText = arg.Text;

            // New sessions replace the old ones; with none given the earlier ones are kept, and
            // before any exist the whole day from midnight to midnight is used, giving 1441 slots.
            if (arg.TradingTimeOfADay != null && arg.TradingTimeOfADay.Length > 0)
                Periods = arg.TradingTimeOfADay;
            else
            {
                if (Periods == null)
                    Periods = new DateTime[][] { new DateTime[] { DateTime.MinValue, DateTime.MinValue.AddDays(1) } };
            }
            // The + 1 is the opening slot keyed at the first session start; FillBuffer adds one
            // slot per session minute keyed at that minute's end.
            TotalMinutes = (int)Periods.Sum(tg => (tg[1] - tg[0]).TotalMinutes) + 1;

            // Days come from the bars' trading dates and TradingDateToday, join any already known,
            // then are de-duplicated and sorted, so a Refresh can only add days.
            if (arg.Bars != null) AllTradingDays.AddRange(arg.Bars.GroupBy(b => b.TradingTime.Date).Select(b => b.Key));
            if (arg.TradingDateToday != null) AllTradingDays.Add(arg.TradingDateToday.Value.Date);
            AllTradingDays = AllTradingDays.Distinct().OrderBy(d => d).ToList();
            LogManagement.Log("ktime", Level.Debug, "AllTradingDays:{0}", string.Join(",", AllTradingDays.Select(d => d.Date.ToString())));

            if (arg.LastSettlementPrice != null) SettlementPrice = arg.LastSettlementPrice.Value;

            // Known days are pure dates, so only a selected value with no time part can match;
            // otherwise the selection is cleared.
            if (arg.SelectDate.HasValue && AllTradingDays.Contains(arg.SelectDate.Value))
                SelectedDate = arg.SelectDate.Value.Date;
            else
                SelectedDate = DateTime.MinValue;

            // The first call sets Days to 1. Later calls add a day when bars arrive, let a
            // positive ShowDays override that, force 1 when a date is selected, and cap the result
            // by the known day count and MaxDays. Example: Days 3, bars given, 3 known days gives
            // 4, capped back to 3; with no known days it becomes 0.
            if (Days == 0)
                Days = 1;
            else
            {
                if (!HasBar) Days++;
                if (arg.ShowDays.HasValue && arg.ShowDays.Value > 0) Days = arg.ShowDays.Value;
                if (arg.SelectDate.HasValue) Days = 1;
                if (Days > AllTradingDays.Count) Days = AllTradingDays.Count;
                if (Days > MaxDays) Days = MaxDays;
            }
        }

        private void ClearChart()
        {
            // Old bitmaps and their Graphics are released before new ones are made at the current
            // size; the new bitmap is then filled with the background colour. Bitmap creation
            // throws for a zero width or height, which OnSizeChanged guards against.
            if (g != null)
            {
                g.Dispose();
                g = null;
            }
            if (buffer != null)
            {
                buffer.Dispose();
                buffer = null;
            }
            if (cross_g != null)
            {
                cross_g.Dispose();
                cross_g = null;
            }
            if (cross_buffer != null)
            {
                cross_buffer.Dispose();
                cross_buffer = null;
            }

            buffer = new Bitmap(Width, Height);
            cross_buffer = new Bitmap(Width, Height);

            g = Graphics.FromImage(buffer);
            cross_g = Graphics.FromImage(cross_buffer);

            g.FillRectangle(ChartStyle.Color_Background_SingleDay, new Rectangle(0, 0, buffer.Width, buffer.Height));

        }

        private void ClearData()
        {
            // Days, Periods and SelectedDate survive this and are handled by PrepareParams.
            BarsBuffer.Clear();
            Bars = new Bar[0];
            HighestBar = new Bar();
            LowestBar = new Bar();
            AllTradingDays.Clear();
            SettlementPrice = 0;
            VolMax = 0;
            VolMin = 0;
        }

        /// <summary>
        /// Builds empty minute slots for every known day that has none, places the given bars in
        /// them, then fills gaps inside each touched day. The params form lets SetLastBar pass a
        /// single bar; a null array changes nothing, not even slot creation.
        /// </summary>
        private void FillBuffer(params Bar[] bars)
        {
            if (bars == null) return;
            foreach (var day in AllTradingDays)
            {
                if (BarsBuffer.ContainsKey(day))
                {
                    continue;
                }
                // Slots are inserted in trading-time order: the opening slot at the first session
                // start, then one per session minute keyed at its end, e.g. 09:00, 09:01 ...
                // 11:30, 13:31 ... 15:00. Later steps read Values in this order, and overlapping
                // sessions would make Add throw on a duplicate key.
                var dayBars = new Dictionary<DateTime, Bar>();
                var key0 = new DateTime(day.Year, day.Month, day.Day, Periods[0][0].Hour, Periods[0][0].Minute, 0);
                dayBars.Add(key0, new Bar() { TradingTime = key0 });
                for (int j = 0; j < Periods.Length; j++)
                {
                    for (DateTime v = Periods[j][0]; v < Periods[j][1]; v = v.AddMinutes(1))
                    {
                        var tempK = new DateTime(day.Year, day.Month, day.Day, v.Hour, v.Minute, 0);
                        var tempK1 = tempK.AddMinutes(1);
                        dayBars.Add(tempK1, new Bar() { TradingTime = tempK1 });
                    }
                }
                BarsBuffer.Add(day, dayBars);
            }
            foreach (var bar in bars)
            {
                LogManagement.Log("ktime", Level.Debug, "fill a bar:{0}", bar);
                // The bar's trading day must already be in BarsBuffer, as it is for days added by
                // PrepareParams or SetLastBar, or the indexer throws KeyNotFoundException. The key
                // joins the trading date with the bar's market clock time, so a minute outside
                // every session is dropped with a warning.
                var beArry = BarsBuffer[bar.TradingTime.Date];
                var key = new DateTime(bar.TradingTime.Date.Year, bar.TradingTime.Date.Month, bar.TradingTime.Date.Day, bar.MarketTime.Hour, bar.MarketTime.Minute, 0);
                if (!beArry.ContainsKey(key))
                {
                    LogManagement.Log("ktime", Level.Warning, "fill a bar with incorrect time.");
                    continue;
                }

                // With tail conversion on, a bar whose close or average fails
                // MathTools.IsACorrectTail is dropped instead of stored.
                if (IsTailTicksUp && (!MathTools.IsACorrectTail(bar.Close, TailSystem) || !MathTools.IsACorrectTail(bar.Avg, TailSystem)))
                {
                    LogManagement.Log("ktime", Level.Warning, "fill a tail-ticks-up bar with incorrect close or avg price. key:{0} close:{1} avg:{2}", key.ToString("yyyyMMdd"), bar.Close.ToString(), bar.Avg.ToString());
                    continue;
                }
                // A later bar for the same slot replaces the earlier one.
                beArry[key] = bar;
            }

            // In each day touched by these bars, every empty slot after the first real bar and
            // before the last one takes the close and average of the slot before it and a market
            // time from ChartHelper.GetMarketTime. Example: close 10 at 09:01, empty 09:02 and
            // 09:03, close 12 at 09:04 give 09:02 and 09:03 a close of 10. Volume is not copied,
            // and slots outside that stretch stay empty.
            bars.GroupBy(b => b.TradingTime.Date).ToList().ForEach(bg =>
              {
                  var tempBars = BarsBuffer[bg.Key];
                  var firstBar = tempBars.Values.FirstOrDefault(b => !b.IsEmpty());
                  var lastBar = tempBars.Values.LastOrDefault(b => !b.IsEmpty());

                  if (firstBar != null && lastBar != null)
                  {
                      Bar lastEffectiveBar = null;
                      foreach (Bar b in tempBars.Values)
                      {
                          // Slots are skipped until the first real bar; from then on
                          // lastEffectiveBar is set, so every copy below has a source.
                          if (b != firstBar && lastEffectiveBar == null)
                              continue;
                          if (b == lastBar)
                              break;
                          if (b.IsEmpty())
                          {
                              b.Close = lastEffectiveBar.Close;
                              b.Avg = lastEffectiveBar.Avg;
                              b.MarketTime = ChartHelper.GetMarketTime(b.TradingTime, firstBar.MarketTime, lastBar.MarketTime, Periods);
                          }
                          lastEffectiveBar = b;
                      }
                  }
              });
        }

        /// <summary>
        /// 刷新绘图相关的全部参数
        /// </summary>
        private void CreateData()
        {
            // CreateBase runs first because it picks the shown slots and may force Days to 1, and
            // the label builders read Bars, Days, HighestBar, LowestBar and VolMax.
            CreateBase();

            CreateXText();
            CreateI1Text();
            CreateI2Text();
        }

        private void CreateXText()
        {
            var xTextArry = new List<string>();
            var xTextIndexArry = new List<int>();
            // Several days: one date label per shown day at that day's first slot, e.g. 3 days of
            // 241 slots give labels at 0, 241 and 482; the dates are the last Days entries of
            // AllTradingDays.
            if (Days > 1)
            {
                for (int i = AllTradingDays.Count - Days; i <= AllTradingDays.Count - 1; i++)
                {
                    var t = AllTradingDays[i];
                    xTextArry.Add(t.ToString("MM-dd"));
                }
                for (int i = 0; i < Days; i++)
                    xTextIndexArry.Add(TotalMinutes * i);
            }
            else
            {
                // One day: the label spacing in slots ends as 30 for up to 300 slots, 60 up to
                // WidthCut (600), 120 up to 1200 and 180 above that.
                var span = 30;
                if (TotalMinutes <= 30)
                    span = 10;
                if (TotalMinutes <= 300)
                    span = 30;
                else if (TotalMinutes > 300 && TotalMinutes <= WidthCut)
                    span = 60;
                else if (TotalMinutes > WidthCut && TotalMinutes <= 1200)
                    span = 120;
                else
                    span = 180;

                // The first session start and last session end are always labelled, at the first
                // and last slot.
                var s = Periods[0][0];
                var e = Periods[Periods.Length - 1][1];
                xTextArry.Add(s.ToString("HH:mm"));
                xTextArry.Add(e.ToString("HH:mm"));

                xTextIndexArry.Add(0);
                xTextIndexArry.Add(TotalMinutes - 1);

                // Between them a label is tried every span slots. If that slot's minute is not on
                // :00 or :30, the next span - 1 slots are searched for one that is, stopping
                // before the last slot, and i jumps there so spacing continues from it. Labels
                // within 30 minutes of the session end are dropped. With sessions 09:00-11:30 and
                // 13:30-15:00, slot 150 is 11:30 and slot 180 is 14:00.
                for (int i = span; i < TotalMinutes - 1 && i < Bars.Length; i += span)
                {
                    // Bars holds either no slots, which ends the loop, or at least TotalMinutes
                    // slots, which is one full day.
                    var bar = Bars[i].TradingTime;
                    if (bar.Minute % 30 != 0)
                        for (int j = 1; j < span; j++)
                        {
                            if (i + j == Bars.Length - 1)
                                break;
                            var bj = Bars[i + j].TradingTime;
                            if (bj.Minute % 30 == 0)
                            {
                                bar = bj;
                                i += j;
                                break;
                            }
                        }
                    if (Math.Abs((e.TimeOfDay - bar.TimeOfDay).TotalMinutes) >= 30)
                    {
                        xTextArry.Add(bar.ToString("HH:mm"));
                        xTextIndexArry.Add(i);
                    }
                }
            }
            Index_X_Text = xTextIndexArry.ToArray();
            X_Text = xTextArry.ToArray();
        }

        private void CreateI2Text()
        {
            // The volume axis runs from VolMin (0) to VolMax; the full set is built with a step of
            // a third of the range and the short set with half, each at least 1, so VolMax 900
            // gives steps 300 and 450. After the reverse, index 0 is the top value DrawI2 scales
            // bars by.
            var max = VolMax;
            var min = VolMin;
            var d = (float)(max - min) / 3;
            var x = (float)(max - min) / 2;
            if (d < 1) d = 1;
            if (x < 1) x = 1;

            MathTools.CreateSequence((int)min, d, 4, ref I2_Y_Text);
            Array.Reverse(I2_Y_Text);
            MathTools.CreateSequence((int)min, x, 3, ref I2_Y_Text_Short);
            Array.Reverse(I2_Y_Text_Short);

            I2_Title = ChartText.Title_TradedVol;
        }

        private void CreateI1Text()
        {
            // Works in decimal prices: the highest and lowest close and the settlement price are
            // converted first when tail conversion is on.
            var wins = IsTailTicksUp ? MathTools.TailToDecimalSystem(HighestBar.Close, InstrumentTick, TailSystem) : HighestBar.Close;
            var loss = IsTailTicksUp ? MathTools.TailToDecimalSystem(LowestBar.Close, InstrumentTick, TailSystem) : LowestBar.Close;
            var median = IsTailTicksUp ? MathTools.TailToDecimalSystem(SettlementPrice, InstrumentTick, TailSystem) : SettlementPrice;

            var winsSpan = Math.Abs(wins - median);
            var lossSpan = Math.Abs(loss - median);

            // The range always has the settlement price as its midpoint: flat data (all spans 0)
            // gets five ticks each side, equal spans one extra tick each side, otherwise the
            // larger span is used on both sides. Example: settlement 100, highest 103, lowest 98
            // gives 97 to 103.
            if ((winsSpan == 0) && (lossSpan == 0))
            {
                var from = median - (InstrumentTick * 5);
                var to = median + (InstrumentTick * 5);
                MathTools.CreateSequence(from, I1_Y_Text_Count, to, ref I1_Y_Text);
                MathTools.CreateSequence(from, I1_Y_Text_Count_Short, to, ref I1_Y_Text_Short);
            }
            else if (winsSpan == lossSpan)
            {
                var from = median - winsSpan - InstrumentTick;
                var to = median + lossSpan + InstrumentTick;
                MathTools.CreateSequence(from, I1_Y_Text_Count, to, ref I1_Y_Text);
                MathTools.CreateSequence(from, I1_Y_Text_Count_Short, to, ref I1_Y_Text_Short);
            }
            else if (winsSpan > lossSpan)
            {
                var from = median - winsSpan;
                var to = wins;
                MathTools.CreateSequence(from, I1_Y_Text_Count, wins, ref I1_Y_Text);
                MathTools.CreateSequence(from, I1_Y_Text_Count_Short, wins, ref I1_Y_Text_Short);
            }
            else if (winsSpan < lossSpan)
            {
                var from = loss;
                var to = median + lossSpan;
                MathTools.CreateSequence(from, I1_Y_Text_Count, to, ref I1_Y_Text);
                MathTools.CreateSequence(from, I1_Y_Text_Count_Short, to, ref I1_Y_Text_Short);
            }

            // Reversed so index 0 is the highest price, matching top-to-bottom drawing.
            Array.Reverse(I1_Y_Text);
            Array.Reverse(I1_Y_Text_Short);

            // {Days} shows the value after CreateBase, which is 1 for a selected date.
            I1_Title = ChartText.Title_Main.Replace("{Code}", Instrument).Replace("{Name}", this.InstrumentName).Replace("{Days}", Days.ToString());
        }

        /// <summary>
        /// 获得画图用的基本信息
        /// </summary>
        private void CreateBase()
        {
            // By default the latest Days days are shown: with 5 buffered days and Days 2, the
            // first 3 are skipped.
            var atDay = BarsBuffer.Count - Days;

            if (SelectedDate != DateTime.MinValue)
            {
                // A selected date shows just that day: atDay counts the known days before it, e.g.
                // days d1..d4 with d3 selected give 4 - 2 = 2.
                atDay = AllTradingDays.Count - AllTradingDays.Where(d => d.Date >= SelectedDate).Count();
                Days = 1;
            }
            List<Bar> allBars = new List<Bar>(Days * TotalMinutes);

            // Days are ordered by date because a Refresh can add a day earlier than those already
            // buffered; each day's slots are appended in their own time order.
            BarsBuffer.OrderBy(b => b.Key).Skip(atDay).Take(Days).Select(b => b.Value).ToList().ForEach(buffer => allBars.AddRange(buffer.Values));

            Bars = allBars.ToArray();

            // With no real bar shown, the previous extremes, settlement price and volume range
            // stay as they were.
            if (Bars.All(b => b.IsEmpty()))
                return;

            // Without a settlement price from the caller, the first real bar's open becomes the
            // reference until replaced or cleared.
            if (SettlementPrice == 0)
                SettlementPrice = allBars.First(b => !b.IsEmpty()).Open;

            // Extremes are by close only; ties go to the earliest slot.
            var max = Bars.Where(b => !b.IsEmpty()).Max(b => b.Close);
            var min = Bars.Where(b => !b.IsEmpty()).Min(b => b.Close);
            HighestBar = Bars.Where(b => !b.IsEmpty()).First(b => b.Close == max);
            LowestBar = Bars.Where(b => !b.IsEmpty()).First(b => b.Close == min);
            VolMax = Bars.Where(b => !b.IsEmpty()).Max(b => b.Vol);
            VolMin = 0;
        }
        /// <summary>
        /// 测试指针是否点中某区域
        /// 0是指图底部坐标区，非cross区
        /// 1是指图坐标区，2是指成交量坐标区
        /// -1是指指针不在坐标区，相当于false
        /// </summary>
        private int TestCrossArea(PointF pos)
        {
            // Checks run top to bottom, so the result follows the layout: 1 down to the bottom of
            // the price plot, 2 through the volume pane title and plot, and 0 only for the
            // Bar_Margin_Bottom strip above the bottom axis, since Cross_Bottom_End equals the
            // volume pane's bottom.
            var c1 = true;
            c1 &= pos.X >= Cross_Left_Start;
            c1 &= pos.X <= Cross_Right_End;
            c1 &= pos.Y >= Cross_Top_Start;
            c1 &= pos.Y <= Cross_Bottom_End;
            if (!c1)
                return -1;
            if (pos.Y <= I1_Main_Start.Y + I1_Main_Height)
                return 1;
            if (pos.Y <= I2_Main_Start.Y + I2_Main_Height)
                return 2;
            return 0;
        }
        /// <summary>
        /// 判断十字光标out box是否覆盖了in box
        /// </summary>
        private bool IsCrossBoxCovered()
        {
            // Only the horizontal band matters: with the default 75-pixel column the box covers x
            // 75 to 150.
            if (CrossPos.X <= Cross_Box_Start.X + Cross_Box_Width && CrossPos.X >= Cross_Box_Start.X)
                return true;
            return false;
        }
        /// <summary>
        /// X坐标转换成索引
        /// </summary>
        private int XToIndex(float pointX)
        {
            // Truncation maps every x within a slot's width to that slot, and an x less than one
            // width left of the plot still gives 0; no clamping is done here.
            var x = pointX - I1_Main_Start.X;
            return (int)(x / Each_X_Width);
        }
        /// <summary>
        /// 索引转换成坐标
        /// </summary>
        private PointF IndexToPos(int bar_index)
        {
            // Bars must not be empty here; the arrow-key path ensures it because ProcessDialogKey
            // returns early when IsEmpty.
            if (bar_index > Bars.Length - 1)
                bar_index = Bars.Length - 1;
            if (bar_index < 0)
                bar_index = 0;

            var bar = Bars[bar_index];

            var zeroX = I1_Main_Start.X;
            var zeroY = I1_Main_Start.Y;
            var i1_top = I1_Y_Text.First();
            var i1_bot = I1_Y_Text.Last();
            var i1_len = i1_top - i1_bot;

            var tickPrice = IsTailTicksUp ? MathTools.TailToDecimalSystem(bar.Close, InstrumentTick, TailSystem) : bar.Close;

            var x = zeroX + bar_index * Each_X_Width;
            float y = CrossPos.Y;
            // A real bar puts y on its close, mapped linearly between the top and bottom labels:
            // range 97..103, a 300-pixel plot and close 100 give y 150 pixels below the plot top.
            // An empty slot keeps the pointer's current height.
            if (!bar.IsEmpty())
                y = zeroY + I1_Main_Height * (float)((i1_top - tickPrice) / i1_len);

            return new PointF(x, y);
        }
        /// <summary>
        /// 获取底部文字信息
        /// </summary>
        private string GetXText(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm");
        }
        #endregion

        #region Chart calcule

        Font TxtFont { get { return ChartStyle.Font_Text; } }

        /// <summary>
        /// 重新计算绘图需要的参数
        /// </summary>
        private void Account()
        {
            // Needs g, so it can run only after ClearChart; the title bar and each pane title are
            // one measured text line high.
            FontSize = g.MeasureString("W", TxtFont);

            Title_Start = new PointF(5, 0);
            Title_Hight = FontSize.Height;
            Title_Button_Close = new RectangleF(Width - Title_Hight - 1, 0, Title_Hight, Title_Hight - 1);

            // The price pane takes three quarters of the height below the title, the volume pane
            // the rest minus the bottom label row. Example: height 600 and a 12-pixel font give a
            // price pane of 441 (plot 429, starting at y 24) and a volume pane of 131 (plot 113).
            I1_Width = Width;
            I1_Height = (float)(Height - Title_Hight) * 0.75f;
            I1_Title_Height = Title_Hight;
            I1_Start = new PointF(Left_Space_Width, Title_Hight);
            I1_Main_Height = I1_Height - I1_Title_Height;
            I1_Main_Width = I1_Width - Left_Space_Width - Right_Space_Width;
            I1_Main_Start = new PointF(Left_Space_Width, I1_Start.Y + I1_Title_Height);
            I1_End = new PointF(Left_Space_Width, I1_Main_Start.Y + I1_Main_Height);
            var i1_bar_count = !IsHeightLimit ? I1_Y_Text.Length : I1_Y_Text_Short.Length;
            // One gap fewer than labels, e.g. 429 / 10 = 42.9 pixels for 11 labels.
            I1_Y_Text_Span = I1_Main_Height / (i1_bar_count - 1);

            I2_Width = I1_Main_Width;
            I2_Height = Height - Title_Hight - I1_Height - Height_Bottom_Text;
            I2_Start = new PointF(Left_Space_Width, I1_End.Y);
            I2_End = new PointF(Left_Space_Width, I2_Start.Y + I2_Height);
            I2_Title_Height = I1_Title_Height;
            I2_Main_Width = Width - Left_Space_Width;
            I2_Main_Height = I2_Height - Bar_Margin_Bottom - Bar_Margin_Top - I2_Title_Height;
            I2_Main_Start = new PointF(I2_Start.X, I2_Start.Y + I2_Title_Height + Bar_Margin_Top);
            I2_Main_End = new PointF(I2_Start.X, I2_Main_Start.Y + I2_Main_Height);
            var i2_bar_count = !IsHeightLimit ? I2_Y_Text.Length : I2_Y_Text_Short.Length;
            I2_Y_Text_Span = I2_Main_Height / (i2_bar_count - 1);

            // One gap fewer than slots, so the first slot sits on the plot's left edge and the
            // last on its right: an 800-pixel control has a 650-pixel plot, which over one day of
            // 241 slots gives 650 / 240, about 2.71 pixels per slot.
            Each_X_Width = I1_Main_Width / (TotalMinutes * Days - 1);

            Cross_Top_Start = I1_Main_Start.Y;
            Cross_Left_Start = Left_Space_Width;
            Cross_Right_End = Width - Right_Space_Width;
            Cross_Bottom_End = Height - Height_Bottom_Text;

            //十字指针盒子样式和数据的配置
            string maxString = ChartText.Text_CrossBox_AvgPrice;
            if (ChartText.Text_CrossBox_Hold.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_Hold;
            if (ChartText.Text_CrossBox_Price.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_Price;
            if (ChartText.Text_CrossBox_Time.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_Time;
            if (ChartText.Text_CrossBox_TradedVol.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_TradedVol;
            if (ChartText.Text_CrossBox_UpdownRange.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_UpdownRange;
            if (ChartText.Text_CrossBox_UpdownRatio.Length > maxString.Length)
                maxString = ChartText.Text_CrossBox_UpdownRatio;
            // The info box is as wide as the left label column and starts at the price plot's
            // top-left corner; its group gap is a third of a line and values are indented by half
            // a "W".
            Cross_Box_Width = Left_Space_Width;
            Cross_Box_Start = I1_Main_Start;
            Cross_Box_GroupSpan = FontSize.Height / 3;
            Cross_Box_Margin_Left = FontSize.Width / 2;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// 重新绘制
        /// </summary>
        private void Draw()
        {
            try
            {
                // Later steps paint over earlier ones: background, titles and buttons, axes, grid
                // lines, labels, then the price and volume series and positions on top. Any
                // exception is logged and not rethrown, so the bitmap keeps whatever was drawn
                // before it.
                DrawBackground();
                DrawTitle();
                DrawTitleButtons();
                DrawI1Title();
                DrawI2Title();

                DrawI1XY();
                DrawI2XY();
                DrawI1Lines();
                DrawI2Lines();
                DrawXLines();

                DrawXText();
                DrawI1Text();
                DrawI2Text();


                DrawI1();
                DrawI2();
                DrawPositions();

                // DrawCross invalidates the control itself, so only one of the two paths is
                // needed.
                if (IsCrossShow)
                    DrawCross();
                else
                    Invalidate(false);
            }
            catch (Exception e)
            {
                LogManagement.Log("ktime", Level.Error, "exception on drawing! message:{0}\r\n\r\nstack:{1} ", e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// 绘制背景
        /// </summary>
        private void DrawBackground()
        {
            g.Clear(ChartStyle.Color_Background_SingleDay.Color);
            // Several days: everything up to the start of the last shown day gets the multi-day
            // colour across both panes, e.g. 3 days of 241 slots shade up to slot 482.
            if (Days > 1)
            {
                var spanIndex = Index_X_Text[Index_X_Text.Length - 1];
                var spanWidth = Each_X_Width * spanIndex;
                g.FillRectangle(ChartStyle.Color_Background_MutilDays, new RectangleF(I1_Main_Start.X, I1_Main_Start.Y, spanWidth, I1_Main_Height + I2_Height));
            }
        }

        /// <summary>
        /// 重新绘制按钮区域
        /// </summary>
        private void RedrawButtons()
        {
            // Invalidating only the close button's rectangle is enough for a hover change.
            DrawTitleButtons();
            Invalidate(Rectangle.Ceiling(Title_Button_Close), false);
        }

        /// <summary>
        /// 绘制title
        /// </summary>
        private void DrawTitle()
        {
            string txt = ChartText.Title.Replace("{Code}", Instrument).Replace("{Days}", Days.ToString());
            g.DrawString(txt, ChartStyle.Font_Text, ChartStyle.Color_TitleText, Title_Start);
        }
        /// <summary>
        /// 绘制title的关闭按钮
        /// </summary>
        private void DrawTitleButtons()
        {
            DrawDayMenuButton();
            if (!IsDrawCloseImage)
                return;
            // The close button is a square with both diagonals, each its own figure so the lines
            // are not joined; the hover pen is used while the pointer is over it.
            GraphicsPath gp = new GraphicsPath();
            var pen = IsHoverButton ? ChartStyle.Pen_TitleButton_OnHover : ChartStyle.Pen_TitleButton;

            gp.StartFigure();
            gp.AddRectangle(Title_Button_Close);
            gp.StartFigure();
            gp.AddLine(Title_Button_Close.Left, Title_Button_Close.Top, Title_Button_Close.Right, Title_Button_Close.Bottom);
            gp.StartFigure();
            gp.AddLine(Title_Button_Close.Right, Title_Button_Close.Top, Title_Button_Close.Left, Title_Button_Close.Bottom);

            g.DrawPath(pen, gp);
        }

        /// <summary>
        /// 绘制I1坐标轴
        /// </summary>
        private void DrawI1XY()
        {

            // Lines at the top and bottom of the price pane across the full width, the control's
            // left edge, and the plot's left and right borders.
            var gpLine = new GraphicsPath();
            gpLine.AddLine(0, I1_Start.Y, I1_Width, I1_Start.Y);
            gpLine.StartFigure();
            gpLine.AddLine(0, I1_End.Y, I1_Width, I1_End.Y);
            gpLine.StartFigure();
            gpLine.AddLine(0, 0, 0, Height);
            gpLine.StartFigure();
            gpLine.AddLine(I1_Start.X, I1_Start.Y, I1_Start.X, I1_End.Y);
            gpLine.StartFigure();
            gpLine.AddLine(Cross_Right_End, I1_Start.Y, Cross_Right_End, I1_End.Y);
            g.DrawPath(ChartStyle.Pen_AxisLine, gpLine);
        }
        /// <summary>
        /// 绘制I2坐标轴
        /// </summary>
        private void DrawI2XY()
        {
            // The bottom axis across the full width plus the volume pane's left and right borders;
            // its top border is the price pane's bottom line.
            var gpLine = new GraphicsPath();
            gpLine.AddLine(0, I2_End.Y, Width, I2_End.Y);
            gpLine.StartFigure();
            gpLine.AddLine(I2_Start.X, I2_Start.Y, I2_Start.X, I2_End.Y);
            gpLine.StartFigure();
            gpLine.AddLine(Cross_Right_End, I2_Start.Y, Cross_Right_End, I2_End.Y);
            g.DrawPath(ChartStyle.Pen_AxisLine, gpLine);
        }

        /// <summary>
        /// 绘制I2
        /// </summary>
        private void DrawI2()
        {
            GraphicsPath gpLine = new GraphicsPath();

            // Each slot with volume gets a vertical line rising from the plot bottom, scaled to
            // the top label: volume 450 against 900 in a 113-pixel plot gives 56.5 pixels.
            // Non-zero volume gets at least 1 pixel; all lines share one path drawn once.
            var bar_array = Bars;
            var max = I2_Y_Text[0];

            for (int i = 0; i < bar_array.Length; i++)
            {
                var bar = bar_array[i];
                if (bar.Vol == 0)
                    continue;

                var x = I2_Main_Start.X + i * Each_X_Width;
                var height_limit = I2_Main_End.Y;
                var height_vol = ((float)bar.Vol / (float)max * I2_Main_Height);
                if (height_vol < 1)
                    height_vol = 1;
                var height = I2_Main_End.Y - height_vol;

                gpLine.StartFigure();

                gpLine.AddLine(new PointF(x, height), new PointF(x, height_limit));
            }

            g.DrawPath(ChartStyle.Pen_DealVol, gpLine);

        }
        /// <summary>
        /// 绘制I1曲线
        /// </summary>
        private void DrawI1()
        {
            // Close and average are separate paths. A new trading day starts new figures and
            // forgets the previous points, so lines never join across days. Empty slots are
            // skipped, so a straight segment spans them. A zero average does not extend the
            // average line; the next non-zero one connects to the last.
            var bararray = Bars;

            GraphicsPath gpPrice = new GraphicsPath();//K线
            GraphicsPath gpAvg = new GraphicsPath();//avg
            var crossLeft = I1_Main_Start.X;
            float zeroY = I1_Main_Start.Y;

            var top = I1_Y_Text.First();
            var bot = I1_Y_Text.Last();
            var topBotLen = top - bot;

            PointF PreClose = PointF.Empty;
            PointF PreAvg = PointF.Empty;
            DateTime preBarTime = DateTime.MinValue;

            for (int i = 0; i < bararray.Length; i++)
            {
                var day_index = i / TotalMinutes;
                var bar = bararray[i];
                if (bar.TradingTime.Date > preBarTime.Date)
                {
                    gpPrice.StartFigure();
                    gpAvg.StartFigure();
                    PreClose = PointF.Empty;
                    PreAvg = PointF.Empty;
                }

                if (bar.IsEmpty())
                    continue;
                var close = IsTailTicksUp ? MathTools.TailToDecimalSystem(bar.Close, InstrumentTick, TailSystem) : bar.Close;
                var avg = IsTailTicksUp ? MathTools.TailToDecimalSystem(bar.Avg, InstrumentTick, TailSystem) : bar.Avg;
                var preCloseX = bar.IsEmpty() ? PreClose.X + Each_X_Width : crossLeft + i * Each_X_Width;
                var preCloseY = bar.IsEmpty() ? PreClose.Y : zeroY + I1_Main_Height * (float)((top - close) / topBotLen);
                var preAvgY = bar.IsEmpty() ? PreAvg.Y : zeroY + I1_Main_Height * (float)((top - avg) / topBotLen);

                var PreClosePos = new PointF(preCloseX, preCloseY);
                var PreAvgPos = new PointF(preCloseX, preAvgY);

                if (PreClose != PointF.Empty)
                    gpPrice.AddLine(PreClose, PreClosePos);
                if (PreAvg != PointF.Empty && avg != 0)
                    gpAvg.AddLine(PreAvg, PreAvgPos);

                preBarTime = bar.TradingTime;
                PreClose = PreClosePos;
                if (avg != 0)
                    PreAvg = PreAvgPos;
            }

            g.DrawPath(ChartStyle.Pen_AvgPrice, gpAvg);
            g.DrawPath(ChartStyle.Pen_ClosePrice, gpPrice);
        }

        /// <summary>
        /// 绘制指标区标题
        /// </summary>
        private void DrawI1Title()
        {
            var mstext = g.MeasureString(I1_Title, TxtFont);
            var r = new RectangleF(I1_Start.X, I1_Start.Y, mstext.Width, I1_Title_Height);
            g.DrawString(I1_Title, TxtFont, ChartStyle.Color_TitleText, r);
        }
        private void DrawI2Title()
        {
            var mstext = g.MeasureString(I2_Title, TxtFont);
            var r = new RectangleF(Point.Ceiling(I2_Start).X, Point.Ceiling(I2_Start).Y, mstext.Width, I2_Title_Height);
            g.DrawString(I2_Title, TxtFont, ChartStyle.Color_TradedVol, r);
        }

        /// <summary>
        /// 绘制I1条纹
        /// </summary>
        private void DrawI1Lines()
        {
            // The last label's line would lie on the pane's bottom border drawn by DrawI1XY, so it
            // is skipped. The middle index, Length / 2 (5 of 11, 2 of 5), gets a solid wide line;
            // the others are dotted.
            double[] vals = IsHeightLimit ? I1_Y_Text_Short : I1_Y_Text;
            var gp = new GraphicsPath();

            // The dotted pen is shared with DrawXLines, which sets it to dashed, so each user sets
            // the style just before drawing.
            ChartStyle.Pen_AxisLine_Dot.DashStyle = DashStyle.Dot;

            for (int i = 0; i < vals.Length; i++)
            {
                if (i == vals.Length - 1)
                    continue;
                var y = I1_Main_Start.Y + i * I1_Y_Text_Span;
                if (i == vals.Length / 2)
                {
                    //画实心线
                    g.DrawLine(ChartStyle.Pen_AxisLine_Wide, I1_Main_Start.X, y, I1_Main_Start.X + I1_Main_Width, y);
                }
                else
                {
                    //画虚线
                    gp.StartFigure();
                    gp.AddLine(I1_Main_Start.X, y, I1_Main_Start.X + I1_Main_Width, y);
                }
            }
            g.DrawPath(ChartStyle.Pen_AxisLine_Dot, gp);
        }
        /// <summary>
        /// 绘制I2条纹
        /// </summary>
        private void DrawI2Lines()
        {
            // Same pattern for the volume plot: dotted lines from the top label down with the
            // bottom one skipped; they span I2_Width, the price plot width.
            uint[] vals = IsHeightLimit ? I2_Y_Text_Short : I2_Y_Text;
            var barHeight = I2_Main_Height / (vals.Length - 1);

            var gp = new GraphicsPath();
            ChartStyle.Pen_AxisLine_Dot.DashStyle = DashStyle.Dot;

            for (int i = 0; i < vals.Length; i++)
            {
                if (i == vals.Length - 1)
                    continue;
                var y = I2_Main_Start.Y + i * barHeight;
                gp.StartFigure();
                gp.AddLine(I2_Main_Start.X, y, I2_Main_Start.X + I2_Width, y);
            }

            g.DrawPath(ChartStyle.Pen_AxisLine_Dot, gp);
        }

        /// <summary>
        /// 绘制I1坐标数
        /// </summary>
        private void DrawI1Text()
        {
            // Left labels show prices, right labels the percent change from the settlement price,
            // so 103 against 100 shows a rise of 3 percent and a settlement of 0 gives 0. Both are
            // coloured up, down or neutral by comparing the label with the settlement price; the
            // bottom label is skipped like its grid line.
            var median = IsTailTicksUp ? MathTools.TailToDecimalSystem(SettlementPrice, InstrumentTick, TailSystem) : SettlementPrice;
            var i1TextArry = IsHeightLimit ? I1_Y_Text_Short : I1_Y_Text;
            var i1TextChange = i1TextArry.Select(p => median == 0 ? 0 : ((p - median) / median)).ToArray();
            var i1TextRect = new RectangleF[i1TextArry.Length];
            var i1TextRectDiff = new RectangleF[i1TextArry.Length];

            for (int i = 0; i < i1TextArry.Length; i++)
            {
                if (i == i1TextArry.Length - 1)
                    continue;
                // Label values are decimal; with tail conversion on they go back through
                // TailToCustomSystem before formatting.
                var text = IsTailTicksUp ? NumbersTools.ToText(MathTools.TailToCustomSystem(i1TextArry[i], InstrumentTick, TailSystem), NumbersTools.Follow(InstrumentTick), true) : NumbersTools.ToText(i1TextArry[i], NumbersTools.Follow(InstrumentTick), true);
                var diff = i1TextChange[i] > 0 ? "+" : "";
                diff = diff + NumbersTools.ToText(i1TextChange[i] * 100, 2, false) + "%";
                var textSize = g.MeasureString(text, TxtFont);
                var diffSize = g.MeasureString(diff, TxtFont);
                var y = I1_Main_Start.Y + i * I1_Y_Text_Span;

                // Price labels end Text_Margin_Right left of the plot and percent labels start
                // Text_Margin_Left right of it, both centred vertically on their grid line.
                i1TextRect[i] = new RectangleF()
                {
                    X = I1_Main_Start.X - textSize.Width - Text_Margin_Right,
                    Y = y - textSize.Height / 2,
                    Width = textSize.Width,
                    Height = textSize.Height
                };
                i1TextRectDiff[i] = new RectangleF()
                {
                    X = Cross_Right_End + Text_Margin_Left,
                    Y = y - diffSize.Height / 2,
                    Width = diffSize.Width,
                    Height = diffSize.Height
                };
                if (i1TextArry[i] > median)
                {
                    g.DrawString(text, TxtFont, ChartStyle.Color_UpText, i1TextRect[i].Location);
                    g.DrawString(diff, TxtFont, ChartStyle.Color_UpText, i1TextRectDiff[i].Location);
                }
                else if (i1TextArry[i] < median)
                {
                    g.DrawString(text, TxtFont, ChartStyle.Color_DownText, i1TextRect[i].Location);
                    g.DrawString(diff, TxtFont, ChartStyle.Color_DownText, i1TextRectDiff[i].Location);
                }
                else
                {
                    g.DrawString(text, TxtFont, ChartStyle.Color_TitleText, i1TextRect[i].Location);
                    g.DrawString(diff, TxtFont, ChartStyle.Color_TitleText, i1TextRectDiff[i].Location);
                }
            }
        }

        /// <summary>
        /// 绘制I2坐标数
        /// </summary>
        private void DrawI2Text()
        {
            // Volume labels sit left of the volume plot on its grid lines in the neutral colour,
            // the bottom one skipped.
            var i2TextArry = IsHeightLimit ? I2_Y_Text_Short : I2_Y_Text;
            var i2TextRect = new RectangleF[i2TextArry.Length];
            var i2TextRectDiff = new RectangleF[i2TextArry.Length];
            var barHeight = I2_Main_Height / (i2TextArry.Length - 1);

            for (int i = 0; i < i2TextArry.Length; i++)
            {
                if (i == i2TextArry.Length - 1)
                    continue;
                var text = i2TextArry[i].ToString();
                var textSize = g.MeasureString(text, TxtFont);
                var y = I2_Main_Start.Y + i * barHeight;

                i2TextRect[i] = new RectangleF()
                {
                    X = I2_Main_Start.X - textSize.Width - Text_Margin_Right,
                    Y = y - textSize.Height / 2,
                    Width = textSize.Width,
                    Height = textSize.Height
                };
                g.DrawString(text, TxtFont, ChartStyle.Color_TitleText, i2TextRect[i].Location);
            }
        }

        /// <summary>
        /// 绘制X坐标数
        /// </summary>
        private void DrawXText()
        {
            // Each bottom label is centred under its slot's x and hangs below the volume pane;
            // indexes at or beyond TotalMinutes * Days are never drawn.
            var xTextRect = new RectangleF[X_Text.Length];
            for (int i = 0; i < TotalMinutes * Days; i++)
            {
                if (Index_X_Text.Contains(i))
                {
                    var textIndex = Array.FindIndex(Index_X_Text, j => j == i);
                    var textSize = g.MeasureString(X_Text[textIndex], TxtFont);
                    var x = I1_Main_Start.X + Each_X_Width * i - textSize.Width / 2;
                    var y = I2_End.Y;
                    var textPos = new RectangleF(x, y, textSize.Width, textSize.Height);
                    xTextRect[textIndex] = textPos;
                    g.DrawString(X_Text[textIndex], TxtFont, ChartStyle.Color_TitleText, textPos);
                }
            }
        }

        /// <summary>
        /// 绘制X轴条纹
        /// </summary>
        private void DrawXLines()
        {
            // A dashed vertical line at every labelled slot except slot 0, which lies on the left
            // border, in both plots; with several days these mark the day boundaries.
            var gp = new GraphicsPath();
            ChartStyle.Pen_AxisLine_Dot.DashStyle = DashStyle.Dash;

            for (int i = 0; i < TotalMinutes * Days; i++)
            {
                if (i == 0)
                    continue;
                if (Index_X_Text.Contains(i))
                {
                    var x = I1_Main_Start.X + Each_X_Width * i;
                    var perH = I1_Main_Start.Y;
                    var perBot = I1_End.Y;
                    var postH = I2_Main_Start.Y;
                    var postBot = I2_End.Y;

                    var ps = new PointF(x, perBot);
                    var pd = new PointF(x, perH);
                    var ps2 = new PointF(x, postBot);
                    var pd2 = new PointF(x, postH);

                    gp.StartFigure();
                    gp.AddLine(ps, pd);

                    gp.StartFigure();
                    gp.AddLine(ps2, pd2);
                }
            }

            g.DrawPath(ChartStyle.Pen_AxisLine_Dot, gp);
        }

        /// <summary>
        /// 绘制十字指针
        /// </summary>
        private void DrawCross()
        {
            // Clearing to Color.Empty makes the overlay fully transparent, so outside the tracked
            // area no cross stays visible. Inside it, the slot is the same truncated index
            // XToIndex computes, clamped to the shown slots, with Bar.Empty used when nothing is
            // shown.
            cross_g.Clear(Color.Empty);
            if (TestCrossArea(CrossPos) >= 0)
            {
                var mouseX = CrossPos.X - Left_Space_Width;
                var barIndex = (int)(mouseX / Each_X_Width);
                if (barIndex > Bars.Length - 1) barIndex = Bars.Length - 1;
                if (barIndex < 0) barIndex = 0;
                Bar bar = IsEmpty ? Bar.Empty : Bars[barIndex];

                DrawCrossLine();
                DrawCrossText(bar);
                DrawCrossBox(bar);
            }
            Invalidate(false);
        }

        /// <summary>
        /// 绘制十字指针的线
        /// </summary>
        private void DrawCrossLine()
        {
            // Full-length lines through the pointer, bounded by the tracked rectangle.
            PointF p1 = new PointF(Cross_Left_Start, CrossPos.Y);
            PointF p2 = new PointF(Cross_Right_End, CrossPos.Y);

            PointF p3 = new PointF(CrossPos.X, Cross_Top_Start);
            PointF p4 = new PointF(CrossPos.X, Cross_Bottom_End);

            cross_g.DrawLine(ChartStyle.Pen_CrossLine, p1, p2);
            cross_g.DrawLine(ChartStyle.Pen_CrossLine, p3, p4);
        }

        /// <summary>
        /// 绘制十字指针的文本和外框
        /// </summary>
        private void DrawCrossText(Bar bar)
        {
            SizeF z;
            #region 底部

            // The bottom label shows the slot's market time, starting at the pointer's x and
            // pulled left if it would pass the right edge: at x 780, a 100-pixel label in an
            // 800-pixel control starts at 700.
            if (!bar.IsEmpty())
            {
                string ztxt1 = GetXText(bar.MarketTime);
                z = g.MeasureString(ztxt1, TxtFont);
                RectangleF r1 = new RectangleF()
                {
                    X = CrossPos.X,
                    Y = Cross_Bottom_End,
                    Height = Height_Bottom_Text,
                    Width = z.Width
                };

                if (r1.X + r1.Width > Width)
                    r1.X -= r1.X + r1.Width - Width;
                cross_g.FillRectangle(ChartStyle.Color_Background_SingleDay, r1);
                cross_g.DrawRectangle(ChartStyle.Pen_CrossLine, Rectangle.Round(r1));
                cross_g.DrawString(ztxt1, TxtFont, ChartStyle.Color_TitleText, r1);
            }
            #endregion

            #region 右侧
            string rtxt1 = string.Empty;
            // The right label shows the value under the pointer, interpolated up from the bottom
            // label: range 97..103, a 300-pixel plot and the pointer 75 pixels below its top give
            // 97 + 225 / 300 * 6 = 101.5. Area 0 shows no right label.
            if (TestCrossArea(CrossPos) == 1)
            {
             
                var top = I1_Y_Text.First();
                var bot = I1_Y_Text.Last();
                var len = top - bot;
                float AxisHeight = I1_Main_Height;
                var AxisY = I1_Main_Start.Y + I1_Main_Height - CrossPos.Y;
                var val = bot + (AxisY / AxisHeight) * len;

                rtxt1 = IsTailTicksUp ? NumbersTools.ToText(MathTools.TailToCustomSystem(val, InstrumentTick, TailSystem), NumbersTools.Follow(InstrumentTick), true) : NumbersTools.ToText(val, NumbersTools.Follow(InstrumentTick), true);
            }
            else if (TestCrossArea(CrossPos) == 2)
            {
                // The volume read-out is truncated to a whole number; over the pane title above
                // the plot it reads above the top label.
                var top = I2_Y_Text[0];
                var bot = I2_Y_Text[I2_Y_Text.Length - 1];
                var len = top - bot;
                float i2AxisHeight = I2_Main_Height;
                var AxisY = I2_Main_Start.Y + I2_Main_Height - CrossPos.Y;
                var val = bot + (AxisY / i2AxisHeight) * len;

                rtxt1 = ((uint)val).ToString();
            }

            if (!string.IsNullOrEmpty(rtxt1))
            { 
                z = g.MeasureString(rtxt1, TxtFont);
                // The right label's top edge is at the pointer's height, in the right label
                // column.
                RectangleF r1 = new RectangleF()
                {
                    X = Cross_Right_End,
                    Y = CrossPos.Y,
                    Height = Height_Right_Text,
                    Width = z.Width
                };
                cross_g.FillRectangle(ChartStyle.Color_Background_SingleDay, r1);
                cross_g.DrawRectangle(ChartStyle.Pen_CrossLine, Rectangle.Round(r1));
                cross_g.DrawString(rtxt1, TxtFont, ChartStyle.Color_TitleText, r1);
            }
            #endregion
        }

        /// <summary>
        /// 绘制十字指针外框
        /// </summary>
        private void DrawCrossBox(Bar bar)
        {
            #region Data Computing
            // The height fits 15 text rows and 8 group gaps: three rows for the time and two each
            // for price, change, change ratio, volume, average and hold. When the pointer is over
            // the default spot the box moves to the right end of the price plot.
            var rect = new RectangleF(Cross_Box_Start.X, Cross_Box_Start.Y, Cross_Box_Width, FontSize.Height * 15 + Cross_Box_GroupSpan * 8);
            if (IsCrossBoxCovered())//如果Out box会覆盖上In box
                rect = new RectangleF(I1_Main_Start.X + I1_Main_Width - rect.Width, I1_Main_Start.Y, rect.Width, rect.Height);

            cross_g.FillRectangle(ChartStyle.Color_Background_SingleDay, rect);
            cross_g.DrawRectangle(ChartStyle.Pen_CrossLine, rect.X, rect.Y, rect.Width, rect.Height);

            bool Empty = bar.IsEmpty();
            string keyStop = "----";
            double close = IsTailTicksUp ? MathTools.TailToDecimalSystem(bar.Close, InstrumentTick, TailSystem) : bar.Close;
            // The price text shows the stored close, while close, converted when tail conversion
            // is on, drives the colour and the differences.
            string closeText = NumbersTools.ToText(bar.Close, NumbersTools.Follow(InstrumentTick), true);
            double median = IsTailTicksUp ? MathTools.TailToDecimalSystem(SettlementPrice, InstrumentTick, TailSystem) : SettlementPrice;//基准点
            var stringY = rect.Y + Cross_Box_GroupSpan;
            var stringX = rect.X + Cross_Box_Margin_Left;
            #endregion

            cross_g.DrawString(ChartText.Text_CrossBox_Time, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : $"{bar.MarketTime:yyyyMMdd}", ChartStyle.Font_Text, ChartStyle.Color_TitleText, stringX, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : bar.MarketTime.ToString("HH:mm"), ChartStyle.Font_Text, ChartStyle.Color_TitleText, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            // Up or down colour by comparing the close with the settlement price; equal prices and
            // empty slots use the neutral colour.
            SolidBrush color = ChartStyle.Color_TitleText;
            if (close > median)
                color = ChartStyle.Color_UpText;
            if (close < median)
                color = ChartStyle.Color_DownText;
            if (Empty)
                color = ChartStyle.Color_TitleText;
            cross_g.DrawString(ChartText.Text_CrossBox_Price, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : closeText, ChartStyle.Font_CrossBox_Numbers, color, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            // Example: close 101.5 against a settlement of 100 shows a change of 1.5 and a ratio
            // of 1.5 percent.
            var diff = close - median;
            var diffString = NumbersTools.ToText(diff, NumbersTools.Follow(InstrumentTick), false);
            cross_g.DrawString(ChartText.Text_CrossBox_UpdownRange, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : diffString, ChartStyle.Font_CrossBox_Numbers, color, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            var change = diff / median * 100f;
            cross_g.DrawString(ChartText.Text_CrossBox_UpdownRatio, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : NumbersTools.ToText(change, 2, false) + "%", ChartStyle.Font_CrossBox_Numbers, color, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            cross_g.DrawString(ChartText.Text_CrossBox_TradedVol, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : bar.Vol.ToString(), ChartStyle.Font_CrossBox_Numbers, ChartStyle.Color_AvgPriceText, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            cross_g.DrawString(ChartText.Text_CrossBox_AvgPrice, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : NumbersTools.ToText(bar.Avg, NumbersTools.Follow(InstrumentTick), false), ChartStyle.Font_CrossBox_Numbers, ChartStyle.Color_TitleText, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
            cross_g.DrawString(ChartText.Text_CrossBox_Hold, ChartStyle.Font_Text, ChartStyle.Color_TitleText, rect.X, stringY);
            stringY += FontSize.Height;
            cross_g.DrawString(Empty ? keyStop : bar.Pos.ToString(), ChartStyle.Font_CrossBox_Numbers, ChartStyle.Color_TitleText, stringX, stringY);
            stringY += FontSize.Height;

            stringY += Cross_Box_GroupSpan;
        }
        #endregion

        #region Action

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // HoverOrder runs first; then the cross follows the pointer, redrawing only the
            // overlay.
            HoverOrder(e.Location);
            #region CrossMove
            if (IsCrossShow)
            {
                CrossPos = e.Location;
                DrawCross();
            }
            #endregion

            #region CrossButton
            // The hover state changes only when the pointer crosses the button's edge, so the
            // button is repainted once per entry or exit, not on every move.
            if (!IsHoverButton && Title_Button_Close.Contains(e.Location))
            {
                IsHoverButton = true;
                RedrawButtons();
            }
            if (IsHoverButton && !Title_Button_Close.Contains(e.Location))
            {
                IsHoverButton = false;
                RedrawButtons();
            }
            #endregion

            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // A click that places, deletes or picks a chart order does nothing else.
            bool handled = false;
            OrderClick(e, ref handled);
            if (handled)
            {
                base.OnMouseClick(e);
                return;
            }
            #region cross
            if (e.Button == MouseButtons.Left)
            {
                // Only the two panes toggle the cross; Select gives the control focus so the arrow
                // and Up/Down keys reach it.
                if (TestCrossArea(e.Location) > 0)
                {
                    IsCrossShow = !IsCrossShow;
                    DrawCross();
                    Select();
                }
            }
            #endregion

            #region Button
            if (e.Button == MouseButtons.Left)
            {
                if (IsDrawCloseImage && Title_Button_Close.Contains(e.Location))
                    closeClicked(this, ChartButtonType.Close);
                // The day menu opens below its button; the host gets that screen point as sender.
                if (Title_Button_DayMenu.Contains(e.Location))
                    closeClicked(PointToScreen(Point.Round(new PointF(Title_Button_DayMenu.Left, Title_Button_DayMenu.Bottom))), ChartButtonType.DayMenu);
            }
            #endregion

            base.OnMouseClick(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Skips zero sizes, for which no bitmap can be made, and any resize before the handle
            // exists or before the first Switch made the bitmaps. Labels are not rebuilt, since
            // both the long and short sets already exist.
            if (this.Width == 0
                || this.Height == 0)
                return;
            if (!IsHandleCreated)
                return;
            if (buffer == null)
                return;

            ClearChart();
            Account();
            Draw();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Only copies the prepared bitmaps: the chart, then the transparent cross overlay when
            // shown.
            if (buffer == null)
                return;
            e.Graphics.DrawImage(buffer, new Point(0, 0));

            if (IsCrossShow)
                e.Graphics.DrawImage(cross_buffer, new Point(0, 0));
        }
        #endregion

        #region KeyMove
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel up acts as the Up key (fewer days), wheel down as Down (more days); the day
            // count before that is kept to see whether it changed.
            var days = Days;
            if (e.Delta > 0)
                ProcessDialogKey(Keys.Up);
            else
                ProcessDialogKey(Keys.Down);
            // The host hears the day count the wheel asks for: the new one, or one more than the
            // chart holds once every known day is shown, which the host then loads.
            if (Days != days)
                mouseWheelOut(Days);
            else if (e.Delta < 0 && !IsEmpty && Days == AllTradingDays.Count && Days < MaxDays)
                mouseWheelOut(Days + 1);
            base.OnMouseWheel(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Focus is taken on entry while the cross is shown or when MouseEnterGetFocus is set,
            // so keys work without a click.
            if (IsCrossShow || MouseEnterGetFocus)
                Select();
            base.OnMouseEnter(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // With nothing shown every key is swallowed. A key within 10 ms of the last handled
            // one is reported as unhandled and ignored, which throttles repeats and wheel bursts.
            if (IsEmpty)
                return true;
            var tispan = (long)(DateTime.Now - LastMoveTime).TotalMilliseconds;
            if (tispan < 10)
                return false;
            switch (keyData)
            {
                case Keys.Up:
                    ToBig();
                    break;
                case Keys.Down:
                    // Down with every known day already shown cannot add a day, so it raises
                    // OnBarsLimited with the instrument and the oldest shown slot; otherwise one
                    // more day is shown.
                    if (Days == AllTradingDays.Count)
                        barsLimited(Instrument, Bars[0]);
                    else
                        ToSmall();
                    break;
            }
            if (IsCrossShow)
            {
                if (keyData == Keys.Left)
                {
                    // Left passes 0: CrossToLeft snaps the pointer to its own slot's x and steps
                    // further back only if that still reads as the same slot.
                    CrossToLeft(0);
                }
                else if (keyData == Keys.Right)
                {
                    CrossToRight(1);
                }
            }
            // Set for every key past the early returns, including keys other than the arrows.
            LastMoveTime = DateTime.Now;
            return true;
        }
        /// <summary>
        /// 放大
        /// </summary>
        private void ToBig()
        {
            // At MinDays nothing changes; otherwise labels, layout and drawing are rebuilt for one
            // day fewer.
            if (Days == MinDays)
                return;
            Days--;
            //最小是一天
            CreateData();
            Account();
            Draw();
        }
        /// <summary>
        /// 缩小
        /// </summary>
        private void ToSmall()
        {
            // Nothing changes once every known day or MaxDays is shown; ProcessDialogKey handles
            // the first case by raising OnBarsLimited instead of calling here.
            if (Days == AllTradingDays.Count)
                return;
            if (Days == MaxDays)
                return;
            Days++;
            //最大显示交易日的总数
            CreateData();
            Account();
            Draw();
        }
        private void CrossToLeft(int unit)
        {
            // Moves the pointer to the x of slot (current - unit) and the y of that slot's close.
            // Truncating to whole pixels can already land in the previous slot; if it still reads
            // as the same slot, it steps one slot width left, at least one pixel. The screen
            // cursor is then moved to the same point through ApiTools.SetCursorPos.
            var preIndex = XToIndex(CrossPos.X);

            var nextIndex = XToIndex(CrossPos.X) - unit;
            if (nextIndex < 0)
                nextIndex = 0;
            var newPos = IndexToPos(nextIndex);
            CrossPos = Point.Truncate(newPos);
            var curIndex = XToIndex(CrossPos.X);
            if (preIndex == curIndex)
                CrossPos.X = CrossPos.X - (Each_X_Width > 1 ? (int)Each_X_Width : 1);

            ApiTools.SetCursorPos(PointToScreen(CrossPos).X, PointToScreen(CrossPos).Y);
            return;
        }
        private void CrossToRight(int unit)
        {
            // Moves to the next slot, clamped to the last; rounding up to whole pixels keeps the
            // point at or right of the slot's start, so XToIndex reads it as that slot when slots
            // are at least a pixel wide.
            var nextIndex = XToIndex(CrossPos.X) + unit;
            if (nextIndex > Bars.Length - 1)
                nextIndex = Bars.Length - 1;
            var newPos = IndexToPos(nextIndex);
            CrossPos = Point.Ceiling(newPos);

            ApiTools.SetCursorPos(PointToScreen(CrossPos).X, PointToScreen(CrossPos).Y);
            return;
        }

        #endregion
    }
}
