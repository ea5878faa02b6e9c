using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using WpfPicture.CommonFunction;
namespace WpfPicture.Minute
{
    /// <summary>
    ///  分时画线需要的信息值。
    /// </summary>
    public class MinuteLineValue
    {
        /// <summary>
        /// Every field keeps its default, so both stop lists stay null until they are assigned.
        /// Both break methods read those lists.
        /// </summary>
        public MinuteLineValue()
        {


        }
        /// <summary>
        /// 设置一天的数据数量
        /// </summary>
        public void setDataCountOneDay()
        {
            // Any exception, such as a date that cannot be parsed, is logged and swallowed. When
            // that happens before the assignment below, dataCountOneDay keeps its previous value.
            try
            {
                int count = 0;
                // Duration() makes the span positive whichever time is earlier. The int cast drops
                // any seconds, so 09:00 to 15:00 gives 360.
                TimeSpan ts1 = marketEndTime.Subtract(marketBeginTime).Duration();
                count = (int)(ts1.TotalMinutes);
                /// 停盘时间计算
                int allStopMinute = 0;
                // Break periods are paired by index: stopEndList[i] closes stopBeginList[i].
                // stopEndList must therefore have at least as many entries as stopBeginList.
                for (int i = 0; i < stopBeginList.Count(); i++)
                {
                    string endDate = stopEndList[i].DateValue;
                    // A 17-character value, an eight-digit date followed by the time, gets dashes
                    // inserted after the year and month so that DateTime.Parse accepts it. Values
                    // of any other length are parsed as they are, under the current culture.
                    if (endDate.Length == 17)
                    {
                        endDate = endDate.Substring(0, 4) + "-" + endDate.Substring(4, 2) + "-" + endDate.Substring(6, 2) + endDate.Substring(8);
                    }
                    string beginDate = stopBeginList[i].DateValue;
                    if (beginDate.Length == 17)
                    {
                        beginDate = beginDate.Substring(0, 4) + "-" + beginDate.Substring(4, 2) + "-" + beginDate.Substring(6, 2) + beginDate.Substring(8);
                    }
                    DateTime endDate1 = DateTime.Parse(endDate);
                    DateTime beginDate1 = DateTime.Parse(beginDate);
                    TimeSpan stopTs = endDate1.Subtract(beginDate1);

                    // Each break is truncated to whole minutes before it is summed.
                    allStopMinute += (int)stopTs.TotalMinutes;
                }
                // Trading minutes minus all breaks. The rounding below then raises the result to a
                // whole multiple of timeMinutes.
                this.dataCountOneDay = count - allStopMinute;
                // timeMinutes must not be zero, or this throws and is caught above with the
                // unrounded count already stored. Example: 360 minutes minus breaks of 15 and 90
                // leaves 255. With timeMinutes 180, 255 % 180 = 75, so 105 is added, giving 360.
                if (dataCountOneDay % timeMinutes != 0)
                {
                    dataCountOneDay += timeMinutes - (dataCountOneDay % timeMinutes);
                }
            }
            catch (Exception err)
            {
                // Only the stack trace is written, not the exception message.
                PicErrLogFile.picMinuteErrorLog.log(4, "setDataCountOneDay:" + err.StackTrace);
            }
        }
        /// <summary>
        /// 时间是不是停盘。
        /// </summary>
        /// <param name="drawTimeBegin"></param>
        /// <param name="drawTimeEnd"></param>
        /// <returns></returns>
        public bool TimeIsStop(ref DateTime drawTimeBegin, ref DateTime drawTimeEnd, out int drawCount)
        {
            // Default result: a full timeMinutes step, not stopped. This is what the caller gets
            // when stopBeginList is empty.
            drawCount = this.timeMinutes;
            bool stopDraw = false;
            for (int i = 0; i < stopBeginList.Count(); i++)
            {
                string endDate = stopEndList[i].DateValue;
                string beginDate = stopBeginList[i].DateValue;
                // Values are parsed directly, with no 17-character reformatting and no catch. Text
                // that DateTime.Parse rejects throws to the caller.
                DateTime endDate1 = DateTime.Parse(endDate);
                DateTime beginDate1 = DateTime.Parse(beginDate);
                TimeSpan ts2 = beginDate1.Subtract(drawTimeBegin);
                TimeSpan ts3 = endDate1.Subtract(drawTimeEnd);
                TimeSpan ts4 = endDate1.Subtract(beginDate1);
                // The interval lies wholly inside a break. The caller's begin and end are moved
                // onto the break bounds through ref, and a drawCount of 0 tells it to draw nothing
                // for this step.
                if (DateTime.Compare(drawTimeBegin, beginDate1) >= 0 && DateTime.Compare(drawTimeEnd, endDate1) <= 0)
                {
                    drawCount = 0;
                    drawTimeBegin = beginDate1;
                    drawTimeEnd = endDate1;
                    stopDraw = true;
                    break;
                }
                else if (DateTime.Compare(drawTimeEnd, beginDate1) <= 0 || DateTime.Compare(drawTimeBegin, endDate1) >= 0)
                {
                    drawCount = this.timeMinutes;
                    continue;
                }
                else
                {
                    drawCount = this.timeMinutes;
                    break;
                }
            }
            return stopDraw;
        }
        public bool TimeIsStop(DateTime drawTime, out int drawCount)
        {
            // This overload counts a single point, so it yields 1 or 0 rather than timeMinutes.
            drawCount =1;
            bool stopDraw = false;
            for (int i = 0; i < stopBeginList.Count(); i++)
            {
                string endDate = stopEndList[i].DateValue;
                string beginDate = stopBeginList[i].DateValue;
                DateTime endDate1 = DateTime.Parse(endDate);
                DateTime beginDate1 = DateTime.Parse(beginDate);
                // The break start itself still counts as trading, while the break end counts as
                // stopped, because of the strict greater-than on begin and the less-or-equal on
                // end.
                if ((DateTime.Compare(drawTime, beginDate1) > 0 && DateTime.Compare(drawTime, endDate1) <= 0) || DateTime.Compare(drawTime, marketEndTime) > 0)
                {
                    drawCount = 0;
                    
                    stopDraw = true;
                    break;
                }
                continue;
            }
            return stopDraw;
        }

        /// <summary>
        /// 是否画十字光标
        /// </summary>
        public bool drawTenCursor;
        /// <summary>
        /// 合约名。
        /// </summary>
        public string heYueName;
        /// <summary>
        /// 上边文本区高度
        /// </summary>
        public double picTopHeight;
        /// <summary>
        /// 上边文本区文本颜色
        /// </summary>
        public Color picTopTxtFontColor;
        /// <summary>
        /// 文本区文本大小
        /// </summary>
        public double picTopTxtSize;
        /// <summary>
        /// 文本区文本字体名称
        /// </summary>
        public string picTopTxtFontName;
        /// <summary>
        /// 上方（5档）的报价区高度
        /// </summary>
        public double perPicHeight;
        /// <summary>
        /// 5档报价的文本大小
        /// </summary>
        public double perPicTxtSize;

        /// <summary>
        /// 左侧边距宽度
        /// </summary>
        public double picLeftWidth;
        /// <summary>
        /// 右侧边距宽度
        /// </summary>
        public double picRightWidth;

        /// <summary>
        /// 网格文字名称
        /// </summary>
        public string picGridFontName;

        /// <summary>
        /// 网格文字字体大小
        /// </summary>
        public double picGridFontSize;

        /// <summary>
        /// 昨日价格
        /// </summary>
        public double yesterdayPrice;

        /// <summary>
        /// 昨日价格 左边文本颜色和昨日价格线颜色
        /// </summary>
        public Color yesterPriceColor;

        /// <summary>
        /// 昨日价格线  左侧价格文本 比昨天的价格高的颜色
        /// </summary>
        public Color upYesPriceColor;
        /// <summary>
        /// 昨日价格线  左侧价格文本 比昨天的价格低的颜色
        /// </summary>
        public Color downYesPriceColor;

        /// <summary>
        /// 分时价格和时间区的高度
        /// </summary>
        public double minuteHeight;
        /// <summary>
        /// 交易量和时间区的高度
        /// </summary>
        public double tradeVolHeight;

        /// <summary>
        /// 当前界面可见价格的最大值
        /// </summary>
        public double maxMinutePrice;
        /// <summary>
        /// 当前界面可见价格的最小值
        /// </summary>
        public double minMinutePrice;


        /// <summary>
        /// 当前界面可见交易量的最大值
        /// </summary>
        public double maxTradeVol;


        /// <summary>
        /// 鼠标的位置
        /// </summary>
        public Point MousePoint;


        /// <summary>
        /// 时间区高度
        /// </summary>
        public double timeHeight;

        /// <summary>
        /// 市场编号 显示多少位小数点
        /// </summary>
        public string marketDotLen;

        /// <summary>
        /// 交易时间  赋值 --- 开始
        /// </summary>
        public DateTime marketBeginTime;
        /// <summary>
        /// 交易时间  赋值 --- 结束
        /// </summary>
        public DateTime marketEndTime;
        /// <summary>
        /// 一天的数量
        /// </summary>
        public int dataCountOneDay;
        /// <summary>
        /// 画的时间的单位（分钟数）。
        /// </summary>
        public int timeMinutes = 180;
        /// <summary>
        /// 分时当期显示可见的当日数据列表
        /// </summary>
        public List<Minute.MinuteData> allDrawData;
        /// <summary>
        /// 分时当期显示可见的当日数据的最后一条线数据
        /// </summary>
        public MinuteData drawLastData;
        /// <summary>
        /// 当日总额
        /// </summary>
        public double todayTotalPrice;
        /// <summary>
        /// 当日总量
        /// </summary>
        public double todayTotalVol;

        /// <summary>
        /// 非当日总额
        /// </summary>
        public double otherTotalPrice;
        /// <summary>
        /// 非当日总量
        /// </summary>
        public double otherTotalVol;
        /// <summary>
        /// 实际数据的下标
        /// </summary>
        public int drawDataIndex;
        /// <summary>
        /// 实际数据第几日的。
        /// </summary>
        public int drawDataDay;
       

        /// <summary>
        /// 折现对象
        /// </summary>
        public LineObject lineObject;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color backGridColor;

        /// <summary>
        /// 分割线颜色
        /// </summary>
        public Color gapLineColor;

        /// <summary>
        /// 屏幕上画的数据个数
        /// </summary>
        public int screenDrawCount;

        /// <summary>
        /// picMinute 的Width
        /// </summary>
        public double picWidth;


        /// <summary>
        /// 时间文本的大小
        /// </summary>
        public double timeTxtFontSize;


        /// <summary>
        /// 时间文本的字体
        /// </summary>
        public string timeTxtFontName;

        /// <summary>
        /// 时间文本的颜色
        /// </summary>
        public Color timeTxtFontColor;


        /// <summary>
        /// 是非本日的背景填充颜色
        /// </summary>
        public Color otherdayFilleColor;
        /// <summary>
        /// 是非本日的第一根线的颜色
        /// </summary>
        public Color otherdayGapColor;


        /// <summary>
        /// 是否开始画线。已经获取到在计算以后。
        /// </summary>
        public bool beginDraw;

        /// <summary>
        /// 线的颜色
        /// </summary>
        public Color minuteLineColor;
        // 5线颜色。
        public Color perLineColor;
        /// <summary>
        /// 上边五线。文本字体名称。参考分时
        /// </summary>
        public string perPicTopFontName;

        /// <summary>
        ///交易量的线条颜色。
        /// </summary>
        public Color volLineColor;

        /// <summary>
        /// 文本的颜色
        /// </summary>
        public Color tenCursorTextColor;
        /// <summary>
        /// 十字光标提示区的背景颜色
        /// </summary>
        public Color tenCursorRectColor;

        /// <summary>
        /// 十字光标的提示框字体
        /// </summary>
        public double tenFontSize;

        /// <summary>
        /// 鼠标过去的线是第几个数据。结合当日。！！
        /// </summary>
        public int mouseSelectDataIndex;

        /// <summary>
        /// 鼠标提示区背景
        /// </summary>
        public Color mouseSelectDataRectColor;

        /// <summary>
        /// 鼠标提示区文本
        /// </summary>
        public Color mouseSelectDataTxtColor;

        /// <summary>
        /// 鼠标提示区文本大小
        /// </summary>
        public double mouseSelectDataFontSize;

        /// <summary>
        /// 鼠标十字光标的颜色
        /// </summary>
        public Color tenCursorColor;
        // 计算出的分时图的总宽度
        public double minutePicWidth;
       
        /// <summary>
        /// 此处用于计算右侧5档盘口信息  价格占光标的宽度，屏幕估算的。
        /// </summary>
        public double picFiveWidth;

        /// <summary>
        /// 除2余1.后缀单位 ：亿
        /// 除2余2.后缀单位： 万
        /// 单位的数值。
        /// </summary>
        public int comUnit;
        /// <summary>
        /// 品种的小数位。
        /// </summary>
        public int dotLen;
        /// <summary>
        /// 休市的时间段。
        /// </summary>
        public List<MinuteTimeDate > stopBeginList;
        /// <summary>
        /// 休市的时间段。
        /// </summary>
        public List<MinuteTimeDate > stopEndList;
        /// <summary>
        /// 可选的周期列表。
        /// </summary>
        public string formButton;
        /// <summary>
        /// 分时合同体
        /// </summary>
        public HoldData holdDraw;

        /// <summary>
        /// 十日 合同体。
        /// </summary>
        public HoldData holdDraw2;
    }
    /// <summary>
    /// 开盘休市的时间段设置
    /// </summary>
    public class MinuteTimeDate
    {
        /// <summary>
        /// One end of a break period. DateValue must be text that DateTime.Parse can read; only
        /// setDataCountOneDay also accepts the 17-character compact form.
        /// </summary>
        private int _dayNum;
        /// <summary>
        /// 距离当天收盘时间有几天
        /// </summary>
        public int DayNum
        {
            get { return _dayNum; }
            set { _dayNum = value; }
        }

        private string _dateValue;
        /// <summary>
        /// 时间文本
        /// </summary>
        public string DateValue
        {
            get { return _dateValue; }
            set { _dateValue = value; }
        }
    }

    
}
