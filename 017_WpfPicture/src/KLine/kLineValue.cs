using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using CommonFunction;
using WpfPicture.CommonFunction;

namespace WpfPicture.KLine
{
    /// <summary>
    /// K线画图需要的信息值: settings and working state shared by KLineCanvas and its parts
    /// (PicBack, PictureCanvas, LastPicCanvas, MouseMoveCanvas).
    /// </summary>
    public class kLineValue
    {
        /// <summary>
        /// drawDataList holds every bar; the screen shows kPicCount bars from dataIndex.
        /// calDrawDataList is that window with picBeforeData earlier bars in front (the
        /// indicators need them), calLastDataList the newest bar, drawAppendDataList the bars of the
        /// overlaid contract.
        /// </summary>
        public List<MarketData> drawDataList = new List<MarketData>();
        public List<MarketData> calDrawDataList = new List<MarketData>();
        public List<MarketData> calLastDataList = new List<MarketData>();
        public List<MarketData> drawAppendDataList = new List<MarketData>();
        public List<FillData> fillDataList = new List<FillData>();
        public int dataIndex;
        public int picBeforeData;
        public int kPicCount;
        public int kPicDrawCount;

        /// <summary>
        /// Bars are 2 * kPicWidth wide with kPicGap between them; bar i is centred at
        /// i * (2 * kPicWidth + kPicGap) + picLeftWidth + kPicWidth.
        /// </summary>
        public double kPicWidth;
        public double kPicGap;
        public List<KLinePicDraw> drawKLinePicList = new List<KLinePicDraw>();
        public List<KLinePicDraw> appendDrawKLinePicList = new List<KLinePicDraw>();
        public List<KRectDraw> drawKRectPicList = new List<KRectDraw>();

        /// <summary>
        /// drawPicPart panels: the price chart (one*) and up to five sub-panels (two* .. six*),
        /// divided by the picGapLine lines. picPartDrawContent holds the indicators of each
        /// panel (PicPart.pic_Id), lastPicPartDrawContent those of the newest bar.
        /// </summary>
        public int drawPicPart;
        public List<LineObject> picGapLine = new List<LineObject>();
        public List<PicPart> picPartDrawContent = new List<PicPart>();
        public List<PicPart> lastPicPartDrawContent = new List<PicPart>();
        public double oneHeight, oneMaxValue, oneMinValue;
        public double twoHeight, twoMaxValue, twoMinValue;
        public double threeHeight, threeMaxValue, threeMinValue;
        public double fourHeight, fourMaxValue, fourMinValue;
        public double fiveHeight, fiveMaxValue, fiveMinValue;
        public double sixHeight, sixMaxValue, sixMinValue;
        public int selectedGapLineIndex = -1;
        public int mouseSelectPart;

        /// <summary>
        /// mainPicType: 1 K-line, 2 bars, 3 close line, 4 high line, 5 low line.
        /// </summary>
        public int mainPicType = 1;
        public int drawMainPicMA;
        public int kLineYType;
        public int picTimeType;
        public int picFillData;
        public bool drawTaoLi;
        public bool drawProtect;
        public int drawPro;
        public bool drawAppend;
        public string appendHeYue = "";
        public double appendScal = 1;
        public int appDotLen;
        public bool selectedKLinePic;
        public int selectKLineType;
        public bool lastMaxMin;
        public bool drawMaxLogo, drawMinLogo;
        public double logoMaxPrice, logoMinPrice;
        public HoldData holdDraw = new HoldData();
        public HoldData holdDraw2 = new HoldData();

        /// <summary>
        /// StockInfo and IsStockIndex are the host's, kept for it; klineText labels the
        /// cross-cursor box (a text left unset keeps the Chinese label).
        /// </summary>
        public object StockInfo;
        public bool IsStockIndex;
        public KLineText klineText = new KLineText();

        public bool beginDraw;
        public bool drawLastPic;
        public string heYueName = "";
        public string picName = "";
        public string formButton = "";
        public int comUnit;
        public int dotLen;
        public string marketDotLen = "f0";

        public double picWidth;
        public double picFiveWidth;
        public double picLeftWidth;
        public double picRigthWidth;
        public double picTopHeight;
        public double picBottomHeight;
        public double picPartTxtHeight;

        public Color upColor, downColor, udColor, appendColor, hotColor, logoColor;
        public Color gridColor, gridTxtFontColor, picTopFontColor, timeTxtFontColor;
        public Color tenCursor, tenCursorRectColor, tenCursorTextColor;
        public Color mouseSelectDataRectColor, mouseSelectDataTxtColor;
        public string gridTxtFontName = "宋体", picTopFontName = "宋体", picPartFontName = "宋体";
        public string timeFontName = "宋体", tenFontName = "宋体", mouseSelectDataFontName = "宋体";
        public double gridTxtFontSize = 12, picTopFontSize = 14, picPartFontSize = 12;
        public double timeFontSize = 12, tenFontSize = 12, mouseSelectDataFontSize = 12;

        /// <summary>
        /// Mouse and drawing-tool state: the cross cursor, the selected bar, the selection
        /// rectangle, and the user's drawings (DrawPicType the tool being placed, MouseDownCount
        /// its clicks so far).
        /// </summary>
        public Point MousePoint;
        public Point MouseDownPoint;
        public bool drawTenCursor;
        public int drawTenLineType;
        public int mouseSelectDataIndex = -1;
        public int picDrawType;
        public int drawPicing;
        public double rectOneX, rectOneY, rectTwoX, rectTwoY;
        public int DrawPicType;
        public int MouseDownCount;
        public Color selfDColor;
        public List<InPicture> selfDrawPicList = new List<InPicture>();
    }

    /// <summary>
    /// 十字光标框的文字 of the K-line chart.
    /// </summary>
    public class KLineText
    {
        public string Text_CrossBox_Time, Text_CrossBox_Open, Text_CrossBox_High, Text_CrossBox_Low, Text_CrossBox_Close;
        public string Text_CrossBox_TradedVol, Text_CrossBox_Hold, Text_CrossBox_UpdownRatio;
    }
}
