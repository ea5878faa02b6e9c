/*
 * Holds the appearance settings and drawing state of a tick chart as public fields with no logic
 * of their own. These include colours, fonts and sizes for its areas, the full and visible
 * TickData lists with a start index and count, price and volume scale bounds, mouse and
 * cross-cursor state, and the contract's unit and decimal count. Whoever fills it must keep
 * related fields consistent, since nothing here checks them.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using CommonFunction;

namespace WpfPicture.Tick
{
    public class TickLineValue
    {

        public Color tickLineBackColor;
        public Color gridColor;
        public string gridTxtFontName;

        public double picTopHeight;
        public double picTopTxtSize;
        public Color picTopTxtColor;
        public string picTopTxtFontName;
        public double picLeftWidth;
        public double picRightWidth;
        public double perPicTxtHeight;
        public double perPicTxtSize;
        public Color perPicTxtColor;
        public string perPicTxtFontName;
        public Color hYesterDayColor;
        public Color lYesterDayColor;
        public double leftRightFontSize;
        public Color perLineColor;
        public Color tickLineColor;
        public Color tickVolColor;
        public Color timeColor;
        public double timeHeight;
        public string timeFontName;
        public double timeFontSize;
        public string heYueName;
        public Color pYesterdayColor;
        public double tickHeight;
        public double tickMaxValue;
        public double tickMinValue;
        public double volHeight;
        public double volMaxValue;
        public List<TickData> allTickData;
        public List<TickData> drawTickData;
        /// <summary>
        /// Plain ints with no link to the lists' lengths; code that indexes drawTickData or
        /// allTickData with them must bound-check itself.
        /// </summary>
        public int drawDataIndex;
        public int drawDataCount;
        public double picWidth;
        public int mouseSelectDataIndex;
        public Color tenCursorTextColor;
        public Color tenCursorRectColor;
        public bool drawTenCursor;
        public Color tenCursor;
        public Color mouseSelectDataRectColor;
        public Color mouseSelectDataTxtColor;

        public Color gapLineColor;
        public double mouseSelectDataFontSize;
        public string marketDotLen;

        public double tenFontSize;
        public WpfPicture.CommonFunction.LineObject lineObject;
        public Point MousePoint;

        public bool drawLastPic;
        public int currentScreen;
        public bool beginDraw;

        
        public double yPrice;

        public double tickPicWidth;
        public double picFiveWidth;
        public int comUnit;
        public int dotLen;
        public string formButton;
        /// <summary>
        /// tickText is the only field given an instance here; the lists and lineObject start null
        /// and the numbers start at 0 until assigned.
        /// </summary>
        public TickText tickText = new TickText();
    }

    /// <summary>
    /// 标题和十字光标框的文字 of the tick chart.
    /// </summary>
    public class TickText
    {
        /// <summary>
        /// The title and cross-box label strings start null until a caller sets them.
        /// </summary>
        public string Title_Main, Title_AgvLine, Title_TradedVol;
        public string Text_CrossBox_Time, Text_CrossBox_Price, Text_CrossBox_Updown, Text_CrossBox_UpdownRatio;
        public string Text_CrossBox_TradedVol, Text_CrossBox_AvgPrice, Text_CrossBox_Hold;
    }
}
