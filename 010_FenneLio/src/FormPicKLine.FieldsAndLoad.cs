/*
 * Sets up and feeds a K-line chart window. The constructor and Load build the analysis objects,
 * configure the canvas and controls, and subscribe to selection-change and market-info events,
 * which are forwarded as InfoData messages through SendInfoToFrom. Incoming quotes are merged into
 * the FiveMarketData snapshot, where an empty field keeps its previous value, and the snapshot and
 * trade ticks are pushed to the canvas on the UI thread. For history, sendMessageBeforeLoad loads
 * local data, picks a time window and bar cap from the K-line type and market, records the message
 * ID in msgIdDic, and raises a 2008 event. RequestDataAfterFile sends a one-shot follow-up request
 * starting at the end of the local file.
 */
using BaseLib;
using CommonClassLib;
using CommonFunction;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WpfPicture.KLine;

namespace FenneLio
{
 // 处理K线图表的 窗体类
 public partial class FormPicKLine : FormMarket.FormMarketBaseForm, FormInterface
 {
  #region 创建一些变量,用于下面程序中的各部分,该类的界面设计有一些自己的特点:就是一些另外小窗体是通过自己代码生成的;
  private List<CommonClassLib.MarketDataForAly> lstAll = new List<CommonClassLib.MarketDataForAly>();
  private List<MarketDataForAly> lstFile = new List<MarketDataForAly>();
  private List<MarketDataForAly> lstAttachAll = new List<MarketDataForAly>();
  private List<MarketDataForAly> lstAttachFile = new List<MarketDataForAly>();
  // 消息ID字典
  private ConcurrentDictionary<string, string> msgIdDic = new ConcurrentDictionary<string, string>();
  private object lockUpdate = new object();
  private int MAX_DATA = 500;
  /// <summary>
  /// These three values are copied into marketDataAnalysis, and its intervals are rebuilt, each
  /// time an any-days, any-minutes or any-seconds request is prepared, so a change here takes
  /// effect on the next request.
  /// </summary>
  public string myAnyDays = "3";// 任意线缺省值
  public string myAnyMins = "20";// 任意线缺省值
  public string myAnySecs = "20";// 任意线缺省值
  /// <summary>
  /// Field initializers run once, when the form is created, so both bounds stay fixed to the
  /// trading day current at that moment. todayTo is 23:59 of that day and is the end of every
  /// history window built below.
  /// </summary>
  private DateTime todayfrom = GlobalValues.tradeDay;
  private DateTime todayTo = GlobalValues.tradeDay.AddHours(23).AddMinutes(59);

  private List<DateTime[]> times = new List<DateTime[]>();

  private string klineType = MarketConst.DAY;
  private DateTime tradingDayToday = DateTime.Now;

  public int AddKey = -1;
  private List<StockInfo> stockList = new List<StockInfo>();
  private bool isCal = true;
  private bool isFirstLoadData = true;
  #endregion

  /// <summary>
  /// Any exception in these steps is logged and swallowed, so the form is still created but the
  /// steps after the failing one do not run.
  /// </summary>
  public FormPicKLine(KLineSetting ks)
   : base()
  {
   try
   {
    this.InitializeComponent();
    this.winlanguage = GlobalValues.currentLanguage;
    // 创建初始变量
    this.createForm();
    this.drawKlineMA = true;

    this.addKlineControl(ks);

   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }
  }

  // 创建一些重要的变量
  private void createForm()
  {
   try
   {
    // Two separate analysis instances are kept, so the any-period intervals set on
    // marketDataAnalysis before a request do not change attachDataAnalysis.
    this.marketDataAnalysis = new BaseLib.MarketDataAnalysis();
    this.attachDataAnalysis = new BaseLib.MarketDataAnalysis();
    this.queMarket = new Queue<MarketInfo>();
    // 原始数据
    this.fiveDate = new FiveMarketData();
   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }
  }

  private void FormPicKLine_Load(object sender, EventArgs e)
  {
   try
   {
    this.panel_menu.Visible = false;
    // With currType 7 the switch menu is always hidden, whatever isUseSwitchMenu says.
    if (GlobalValues.currType == 7)
    {
     this.switchMenu1.Visible = false;
    }
    else
    {
     this.switchMenu1.Visible = GlobalValues.isUseSwitchMenu;
    }
    // 显示仓储量的那个通信
    this.toolStripButton_Year_13.Visible = comServer;

    if (this.kLineCanvas.self_Value != null)
    {
     // Builds a five-character flag string: the first character is "1" only for a closable
     // default-layout form, giving "10000", and otherwise "0"; the other four are always "0".
     this.kLineCanvas.FormButton = (this.BaseForm.IsDefaultLayoutForm && this.SupportClose ? "1" : "0") + "0000";

     // The crosshair box labels come from the language table and are only set when the canvas has
     // a self_Value.
     this.kLineCanvas.self_Value.klineText = new KLineText
     {
      Text_CrossBox_Time = GlobalFunctions.getTxtByKey("KLine_Detail_Time"),
      Text_CrossBox_Open = GlobalFunctions.getTxtByKey("KLine_Detail_Open"),
      Text_CrossBox_High = GlobalFunctions.getTxtByKey("KLine_Detail_High"),
      Text_CrossBox_Low = GlobalFunctions.getTxtByKey("KLine_Detail_Low"),
      Text_CrossBox_Close = GlobalFunctions.getTxtByKey("KLine_Detail_Close"),
      Text_CrossBox_TradedVol = GlobalFunctions.getTxtByKey("KLine_Detail_TradeVol"),
      Text_CrossBox_Hold = GlobalFunctions.getTxtByKey("KLine_Detail_Hold"),
      Text_CrossBox_UpdownRatio = GlobalFunctions.getTxtByKey("KLine_Detail_UpdownRatio")
     };
    }

    this.kLineCanvas.MsgTitle1 = GlobalFunctions.getTxtByKey("Msg_Title_200000");
    this.kLineCanvas.MsgContent1 = GlobalFunctions.getTxtByKey("Msg_Content_100704");
    this.kLineCanvas.MsgContent2 = GlobalFunctions.getTxtByKey("Msg_Content_100732");
    this.setFormColor();
    this.lblStrategy.Text = GlobalFunctions.getTxtByKey("KLine_lblStrategy");
    Image image = FenneLio.Properties.Resources._lock;
    ImageConverter converter = new ImageConverter();
    // Both images are kept in fields so the lock button can switch its background between them; it
    // starts unlocked.
    this.lockImage = (Image)image;
    image = FenneLio.Properties.Resources.unlock;
    this.unlockImage = (Image)image;
    // The lock button is moved 22 px down. The quick-order checkbox is then placed 26 px below the
    // button's new position, so these two lines must stay in this order.
    this.button_lock.Location = new Point(button_lock.Location.X, button_lock.Location.Y + 22);
    this.button_lock.BackgroundImage = unlockImage;
    this.toolTip_lock.SetToolTip(this.button_lock, "合约未锁定，点击可锁定");
    this.toolTip_Quick.SetToolTip(this.checkBox_quick_order, "选中后可支持快捷键下单");

    this.checkBox_quick_order.Location = new Point(button_lock.Location.X, button_lock.Location.Y + 26);
    this.panel_day1.Visible = false;
    this.panel_day2.Visible = false;
    this.panel_drawline.Visible = false;

    Color backColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR"));
    this.checkBox_quick_order.BackColor = backColor;
    Color fontColor = ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
    this.checkBox_quick_order.ForeColor = fontColor;
    // The flag starts false and is set true by a thread-pool task after about two seconds, without
    // blocking the UI thread.
    _displayCompleted = false;
    Task.Factory.StartNew(() =>
      {
       Thread.Sleep(2000);
       _displayCompleted = true;
      });

    // The subscriptions are made last, so the controls are set up before any selection change or
    // quote reaches the handlers.
    this.BaseForm.handler.SelectedStockInfoChanged += this.Handler_SelectedStockInfoChanged;
    GlobalEvents.OnMarketInfoReceived += GlobalEvents_OnMarketInfoReceived;
   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }
  }

  /// <summary>
  /// Returns early unless IsSwitchingMarket accepts the change. The stock that is forwarded comes
  /// from the handler's current selection, not from the event args, and is sent as InfoType 2005.
  /// </summary>
  private void Handler_SelectedStockInfoChanged(object sender, MarketChangedEventArgs e)
  {
   try
   {
    if (!IsSwitchingMarket(e)) return;
    var stkInfo = this.BaseForm.handler.CurrSelectedStockInfo;
    SendInfoToFrom(new InfoData { InfoType = 2005, Info = stkInfo });
   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }
  }

  /// <summary>
  /// Builds the event args from the current selection and GroupId, so the selection handling can be
  /// run without an event being raised.
  /// </summary>
  private void Handler_SelectedStockInfoChanged()
  {
   Handler_SelectedStockInfoChanged(this.BaseForm.handler, new MarketChangedEventArgs(this.BaseForm.handler.CurrSelectedStockInfo, GroupId));
  }

  /// <summary>
  /// Only quotes for the stock this form shows are forwarded, as InfoType 2006. A null stock throws
  /// inside the try and is only logged.
  /// </summary>
  private void GlobalEvents_OnMarketInfoReceived(StockInfo stock, MarketInfo info)
  {
   try
   {
    if (!stock.IsEquals(this.stockInfo)) return;

    SendInfoToFrom(new InfoData { InfoType = 2006, Info = info });
   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }

  }

  public void timer_Tick(object sender, EventArgs e)
  {
  }

  #region String与DateTime

  /// <summary>
  /// Write-only: the value is stored and pushed to the canvas at once as its main draw type.
  /// </summary>
  public int MainPicType
  {
   set
   {
    this.mainPicType = value;
    this.kLineCanvas.MainDrawType = this.mainPicType;
   }
  }

  /// <summary>
  /// Write-only: the value is stored and the canvas re-reads its drawing content for the new
  /// attached type.
  /// </summary>
  public string AttachePicType
  {
   set
   {
    this.attachePicType = value;
    this.kLineCanvas.ReReadDrawContent(this.attachePicType);
   }
  }

  /// <summary>
  /// MarketInfo to FiveData
  /// </summary>
  /// <param name="fiveDate"></param>
  /// <param name="infoFrom"></param>
  /// <returns></returns>
  public MarketInfo copyMarketDisplayToInfo(FiveMarketData fiveDate, MarketInfo infoFrom)
  {
   try
   {
    // A null source is treated as an empty quote. The quote is copied by serializing it to a
    // string and reading that string into a new object, so the hide-price merge below is applied
    // to the copy rather than to infoFrom.
    if (infoFrom == null) infoFrom = new MarketInfo();
    MarketInfo marketDisplay = new MarketInfo();
    marketDisplay.MyReadString2(infoFrom.MyToString());
    //设置隐藏价格
    if (CommonClassLib.MarketConst.SHOW_HPRICE.Equals(GlobalValues.gHidenPrice))
    {
     //post 买是卖，卖是买
     if (!string.IsNullOrEmpty(marketDisplay.hideBuyPrice) || !string.IsNullOrEmpty(marketDisplay.hideSalePrice))
     {
      // Runs only when hidden prices are set to be shown and at least one hidden buy or sell price
      // is non-empty.
      marketDisplay.mergeHidePrice("*");
     }
    }
    // Each field is overwritten only when the incoming string is not empty, so partial quotes add
    // up. For example, high "" with lastHigh "3521" keeps "3521". A null value is not equal to ""
    // and does overwrite.
    fiveDate.lastHigh = marketDisplay.high == "" ? fiveDate.lastHigh : marketDisplay.high;
    fiveDate.lastPrice = marketDisplay.currPrice == "" ? fiveDate.lastPrice : marketDisplay.currPrice;
    fiveDate.lastOpen = marketDisplay.open == "" ? fiveDate.lastOpen : marketDisplay.open;
    fiveDate.lastLow = marketDisplay.low == "" ? fiveDate.lastLow : marketDisplay.low;
    fiveDate.lastFilledNumber = marketDisplay.filledNum == "" ? fiveDate.lastFilledNumber : marketDisplay.filledNum;
    fiveDate.lastHoldNumber = marketDisplay.holdNum == "" ? fiveDate.lastHoldNumber : marketDisplay.holdNum;
    // When the previous close is missing or parses to 0, the open price is used instead. For
    // example, oldClose "0" and open "100.5" give lastOldClose "100.5"; if open is also "", the
    // old value is kept.
    if (string.IsNullOrEmpty(marketDisplay.oldClose) || CommonClassLib.CommonFunction.getFloat(marketDisplay.oldClose) == 0)
    {
     fiveDate.lastOldClose = marketDisplay.open == "" ? fiveDate.lastOldClose : marketDisplay.open;
    }
    else
    {
     fiveDate.lastOldClose = marketDisplay.oldClose == "" ? fiveDate.lastOldClose : marketDisplay.oldClose;
    }

    fiveDate.lastNumber = marketDisplay.currNumber == "" ? fiveDate.lastNumber : marketDisplay.currNumber;
    fiveDate.lastBuyNumber = marketDisplay.buyNumber == "" ? fiveDate.lastBuyNumber : marketDisplay.buyNumber;
    fiveDate.BuyNumber2 = marketDisplay.buyNumber2 == "" ? fiveDate.BuyNumber2 : marketDisplay.buyNumber2;
    fiveDate.BuyNumber3 = marketDisplay.buyNumber3 == "" ? fiveDate.BuyNumber3 : marketDisplay.buyNumber3;
    fiveDate.BuyNumber4 = marketDisplay.buyNumber4 == "" ? fiveDate.BuyNumber4 : marketDisplay.buyNumber4;
    fiveDate.BuyNumber5 = marketDisplay.buyNumber5 == "" ? fiveDate.BuyNumber5 : marketDisplay.buyNumber5;
    fiveDate.lastBuyPrice = marketDisplay.buyPrice == "" ? fiveDate.lastBuyPrice : marketDisplay.buyPrice;
    fiveDate.BuyPrice2 = marketDisplay.buyPrice2 == "" ? fiveDate.BuyPrice2 : marketDisplay.buyPrice2;
    fiveDate.BuyPrice3 = marketDisplay.buyPrice3 == "" ? fiveDate.BuyPrice3 : marketDisplay.buyPrice3;
    fiveDate.BuyPrice4 = marketDisplay.buyPrice4 == "" ? fiveDate.BuyPrice4 : marketDisplay.buyPrice4;
    fiveDate.BuyPrice5 = marketDisplay.buyPrice5 == "" ? fiveDate.BuyPrice5 : marketDisplay.buyPrice5;
    fiveDate.lastSaleNumber = marketDisplay.saleNumber == "" ? fiveDate.lastSaleNumber : marketDisplay.saleNumber;
    fiveDate.SaleNumber2 = marketDisplay.saleNumber2 == "" ? fiveDate.SaleNumber2 : marketDisplay.saleNumber2;
    fiveDate.SaleNumber3 = marketDisplay.saleNumber3 == "" ? fiveDate.SaleNumber3 : marketDisplay.saleNumber3;
    fiveDate.SaleNumber4 = marketDisplay.saleNumber4 == "" ? fiveDate.SaleNumber4 : marketDisplay.saleNumber4;
    fiveDate.SaleNumber5 = marketDisplay.saleNumber5 == "" ? fiveDate.SaleNumber5 : marketDisplay.saleNumber5;
    fiveDate.lastSalePrice = marketDisplay.salePrice == "" ? fiveDate.lastSalePrice : marketDisplay.salePrice;
    fiveDate.SalePrice2 = marketDisplay.salePrice2 == "" ? fiveDate.SalePrice2 : marketDisplay.salePrice2;
    fiveDate.SalePrice3 = marketDisplay.salePrice3 == "" ? fiveDate.SalePrice3 : marketDisplay.salePrice3;
    fiveDate.SalePrice4 = marketDisplay.salePrice4 == "" ? fiveDate.SalePrice4 : marketDisplay.salePrice4;
    fiveDate.SalePrice5 = marketDisplay.salePrice5 == "" ? fiveDate.SalePrice5 : marketDisplay.salePrice5;

    // Unlike the fields above, the hidden buy and sell fields are always replaced with the trimmed
    // incoming value, even when that value is empty.
    fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(marketDisplay.hideBuyNumber);
    fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(marketDisplay.hideBuyPrice);
    fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(marketDisplay.hideSaleNumber);
    fiveDate.hideSalePrice = GlobalFunctions.TrimValue(marketDisplay.hideSalePrice);

    // The returned object is the copy, not infoFrom. On any exception the method returns null, so
    // callers must check for it.
    return marketDisplay;//返回MarketDisplay
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
    return null;
   }
  }
  #endregion

  #region 界面事件

  private void FormPicKLine_Paint(object sender, PaintEventArgs e)
  {
   GlobalFunctions.DrawWindowsColseItem(this, e.Graphics, "1111", 10);
  }

  private void FormPicKLine_MouseDown(object sender, MouseEventArgs e)
  {
   try
   {
    GlobalFunctions.logOperation("K线图窗体鼠标按下操作");
    // When CloseWindows reports 1, a 2011 event carrying this form is raised before Close, so
    // listeners receive the form while it is still open.
    int opt = GlobalFunctions.CloseWindows(this, e, 10);
    if (opt == 1)
    {
     InfoData infoData = new InfoData();
     infoData.InfoType = 2011;
     infoData.Info = this;
     DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
     this.Close();
    }
   }
   catch (Exception ex)
   {
    GlobalFunctions.logException(ex);
   }
  }
  #endregion

  #region K线设置
  /// <summary>
  /// K线界面的设置
  /// </summary>
  private void addKlineControl(KLineSetting ks)
  {
   try
   {
    // A null setting or an empty field leaves the default in place. A non-numeric xyMain throws,
    // is logged, and also stops viewsCount from being applied.
    if (ks != null && !string.IsNullOrEmpty(ks.xyMain))
    {
     this.CoordinatesType = Int32.Parse(ks.xyMain);
    }
    if (ks != null && !string.IsNullOrEmpty(ks.viewsCount))
    {
     this.DrawPicPart = Int32.Parse(ks.viewsCount);
    }
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
   }
  }
  #endregion

  #region 更新LTITIME,TICK

  public void updateFiveMarketDataByFiveMarketData(FiveMarketData data)
  {
   try
   {
    // Both branches do the same work. Invoke runs it on the UI thread and blocks the caller until
    // it finishes. The form's own fiveDate is stamped with the current stock code and decimal
    // length before it is passed to the canvas.
    if (this.InvokeRequired)
    {
     this.Invoke(new Action(() =>
     {
      if (this.kLineCanvas != null)
      {
       this.fiveDate.code = this.stockInfo.code;
       this.kLineCanvas.FiveDotLen = this.stockInfo.dotLength;
       this.kLineCanvas.ModifyFiveInfo(this.fiveDate);
      }
     }));
    }
    else
    {
     if (this.kLineCanvas != null)
     {
      this.fiveDate.code = this.stockInfo.code;
      this.kLineCanvas.FiveDotLen = this.stockInfo.dotLength;
      this.kLineCanvas.ModifyFiveInfo(this.fiveDate);
     }
    }
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
   }

  }

  public void updateTickDataByMarketInfo(FiveMarketData data, MarketInfo marketlInfo)
  {
   try
   {
    // The canvas quote box is updated from the snapshot passed in. A trade point is added only
    // when the quote type is TRADE, using its time, price and volume.
    if (this.InvokeRequired)
    {
     this.Invoke(new Action(() =>
     {
      if (this.kLineCanvas != null)
      {
       this.kLineCanvas.ModifyFiveInfo(data);
       if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
       {
        this.kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
       }
      }
     }));
    }
    else
    {
     if (this.kLineCanvas != null)
     {
      this.kLineCanvas.ModifyFiveInfo(data);
      if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
      {
       this.kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
      }
     }
    }
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
   }

  }
  #endregion

  #region 本地行情补齐
  private void RequestDataAfterFile()
  {
   try
   {
    // The flag is cleared before the message is built, so repeated calls send at most one request
    // until something sets the flag again.
    if (this.needRequestDataAfterFile)
    {
     this.needRequestDataAfterFile = false;

     var fileEndTime1 = this.fileEndTime;
     var serverTime = System.DateTime.Now;
     // The new ID replaces myMessageID. The window runs from the end of the local file to the
     // current clock time, both in yyyy-MM-dd HH:mm:ss, after the SEND_MESSAGE_TT prefix.
     this.myMessageID = GlobalFunctions.getNextMessageID().ToString();
     ZDMessage sendMessage = new ZDMessage();
     sendMessage.insertTime = MarketConst.SEND_MESSAGE_TT + fileEndTime1.ToString("yyyy-MM-dd HH:mm:ss") + "," + serverTime.ToString("yyyy-MM-dd HH:mm:ss");
     sendMessage.msgTitle = GlobalValues.messageReq;
     sendMessage.msgDetail = this.klInfo.exChangeNo + "," + this.klInfo.commodityNo + this.klInfo.contactNo + "," + this.marketDataAnalysis.changeKtype(this.klInfo.klineType);
     sendMessage.msgID = this.myMessageID.ToString();
     sendMessage.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(this.stockInfo);
     InfoData info = new InfoData();
     info.InfoType = 2008;
     info.Info = sendMessage;
     GlobalFunctions.logOperation("开始请求已有数据之后的K线数据：" + this.klInfo.commodityNo + this.klInfo.contactNo + ";" + this.klInfo.klineType);
     DummyDoc.TriggerEvent(this, new InfoEvent(info));
    }
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
   }
  }

  #endregion

  #region 操作
  private void initPic()
  {
  }

  // 根据以下的条件,判定发出什么样的消息
  // 1)消息的类型  日线 60分钟线 分钟线 TICK 最新价
  // 2)发送消息的 时间段
  /// <summary>
  /// 请求K线数据之前 实例化的参数
  /// </summary>
  private void sendMessageBeforeLoad(bool isLoad)
  {
   try
   {
    // Clearing this flag here means that only code run after this call can schedule a follow-up
    // request from the end of the file.
    needRequestDataAfterFile = false;

    string nowTimeStr = null;
    // Without a selected stock no request is sent and the method returns.
    if (this.stockInfo == null) return;

    // Any-period types need their intervals rebuilt from the current myAny* values before the type
    // is converted and the request is made.
    if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.ANY_MINUTES.Equals(klInfo.klineType) || MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
    {
     this.marketDataAnalysis.anyDays = myAnyDays;
     this.marketDataAnalysis.anyMinutes = myAnyMins;
     this.marketDataAnalysis.anySeconds = myAnySecs;
     this.marketDataAnalysis.createInterVals();
    }
    var typeArray = getKLineName(klInfo.klineType);
    // getKLineName returns the type code at index 0 and the display name at index 1. The canvas is
    // changed only when both are non-empty.
    if (!string.IsNullOrEmpty(typeArray[0]) && !string.IsNullOrEmpty(typeArray[1]))
    {
     kLineCanvas.TimeName = typeArray[1];
     kLineCanvas.TimeType = GlobalFunctions.PaseInt(typeArray[0]);
    }
    var nowTime = DateTime.Now;
    if (!string.IsNullOrEmpty(nowTimeStr))
    {
     DateTime nowTimeTemp = GlobalValues.tradeDay;
     if (DateTime.TryParse(nowTimeStr, out nowTimeTemp))
     {
      nowTime = nowTimeTemp;
     }
    }
    var sendFromTime = DateTime.Now;
    var sendToTime = DateTime.Now;
    // The default window runs from the type-dependent start time to 23:59 of the trading day. If
    // local data is found, the start moves to the end of that data, so only newer bars are asked
    // for.
    sendFromTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, nowTime);
    sendToTime = todayTo;
    loadLocalData();
    if (hasLocalData)
    {
     sendFromTime = fileEndTime;
    }

    if (isLoad)
    {
     this.isRefresh = false;
    }
    else
    {
     // On a refresh (isLoad false), the in-memory bars and the local file for the base type are
     // removed. The start time is then computed again and local data is loaded again, so this
     // request is built from what remains after the removal.
     GlobalFunctions.removetKlineData(this.klInfo);
     //将本地K线数据清除
     string baseType = this.marketDataAnalysis.getBaseDataType(klInfo.klineType);
     string localPath = this.marketDataAnalysis.createDataPath(baseType, this.klInfo.exChangeNo, this.klInfo.commodityNo + this.klInfo.contactNo);
     if (File.Exists(localPath))
     {
      File.Delete(localPath);
     }
     sendFromTime = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, nowTime);
     loadLocalData();
     this.isRefresh = true;
    }
    // For 30-second and any-seconds charts, the window is always the current trading day,
    // overriding the values set above, and the file bars are dropped.
    if (MarketConst.SEC30.Equals(klInfo.klineType) || MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
    {
     //只要分时图，开始时间为交易日
     sendFromTime = this.todayfrom;
     sendToTime = todayTo;
     if (lstFile != null)
      lstFile.Clear();
    }

    this.myMessageID = GlobalFunctions.getNextMessageID().ToString();

    ZDMessage sendMessage = new ZDMessage();

    // A window is written into insertTime only when local data exists; otherwise only the bare
    // prefix is sent.
    if (hasLocalData)
    {
     sendMessage.insertTime = MarketConst.SEND_MESSAGE_TT + sendFromTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + sendToTime.ToString("yyyy-MM-dd HH:mm:ss");
    }
    else
    {
     sendMessage.insertTime = MarketConst.SEND_MESSAGE_TT;
    }
    sendMessage.msgTitle = GlobalValues.messageReq;
    if (MarketConst.MIN01 == klInfo.klineType)
    {
     string type2 = this.marketDataAnalysis.changeKtype(klInfo.klineType);
     sendMessage.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + type2;
     // For domestic futures, the exchange and contract are translated with the code-mapping
     // functions; DL-DCE stocks use a fixed "DCE,DS-i" plus contract format instead.
     if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
     {
      sendMessage.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + type2;
     }
     else if (stockInfo.jiaoyisuo == "DL-DCE")
     {
      sendMessage.msgDetail = "DCE,DS-i" + klInfo.contactNo + "," + type2;
     }
     // The bar cap appended to msgDetail is 1500. When the converted type starts with "M", a
     // market-specific cap replaces it; for example, a Hong Kong stock gets ",660" appended.
     int maxnum = 1500;
     if (type2.StartsWith("M"))
     {
      //根据匹配规则，匹配数字
      //港股660,美股780,韩国780,外盘2760,国内期货1200
      if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
      {
       maxnum = 660;
      }
      else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
      {
       maxnum = 780;
      }
      else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
      {
       maxnum = 780;
      }
      else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
      {
       maxnum = 2760;
      }
      else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
      {
       maxnum = 1200;
      }
     }
     sendMessage.msgDetail += "," + maxnum;

    }
    else
    {
     string type2 = this.marketDataAnalysis.changeKtype(klInfo.klineType);
     sendMessage.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + type2;
     if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
     {
      sendMessage.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + type2;
     }
     else if (stockInfo.jiaoyisuo == "DL-DCE")
     {
      sendMessage.msgDetail = "DCE,DS-i" + klInfo.contactNo + "," + type2;
     }
     else if (type2 == "T" && (int)stockInfo.TradeType == 512)
     {
      // For type "T" with TradeType 512, a window is forced in when none was set, using the start
      // and end times computed above. This branch is only reached for stocks that are neither
      // domestic futures nor DL-DCE.
      if (sendMessage.insertTime == MarketConst.SEND_MESSAGE_TT)
      {
       sendMessage.insertTime = MarketConst.SEND_MESSAGE_TT + sendFromTime.ToString("yyyy-MM-dd HH:mm:ss") + "," + sendToTime.ToString("yyyy-MM-dd HH:mm:ss");
      }
     }
     // Every type other than one-minute uses a fixed cap of 730 bars.
     int maxnum = 730;
     sendMessage.msgDetail += "," + maxnum;

    }
    sendMessage.msgID = this.myMessageID.ToString();
    sendMessage.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(this.stockInfo);
    InfoData info = new InfoData();
    info.InfoType = 2008;
    info.Info = sendMessage;
    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
    {
     GlobalFunctions.logOperation("开始请求K线数据：" + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + ";" + klInfo.klineType + ";" + sendMessage.MyToString());
    }
    else
    {
     GlobalFunctions.logOperation("开始请求K线数据：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType + ";" + sendMessage.MyToString());
    }

    // The ID is mapped to the K-line type so that the reply can be matched to the type it was
    // requested for. If the ID is already present, TryAdd keeps the existing entry. The 2008 event
    // is raised after the mapping is stored.
    this.msgIdDic.TryAdd(sendMessage.msgID, klInfo.klineType);
    DummyDoc.TriggerEvent(this, new InfoEvent(info));
   }
   catch (Exception e)
   {
    GlobalFunctions.logException(e);
   }
  }
  #endregion
 }

}
