/*
 * Holds the K-line chart form's data lists and interval settings, builds the form, and sends
 * requests for historical bar data. The constructor creates the analysis objects and applies the
 * layout settings. The Load handler sets up controls, then subscribes to stock-selection and
 * market-data events, which it forwards to SendInfoToFrom. Incoming quotes are merged into a
 * five-level depth object and pushed to the canvas on the UI thread. sendMessageBeforeLoad and
 * sendMessageToInfoServer read locally saved bars first, then raise an InfoType 2008 event asking
 * only for bars the local file lacks, one for the main contract and one for the overlaid contract.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using WpfPicture.KLine;
using CommonClassLib;
using BaseLib;
using System.IO;
using DevExpress.XtraEditors;
using FenneLio.Properties;
using System.Drawing.Imaging;
using CommonFunction;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Security.AccessControl;
using System.Security.Principal;
using Chart;
using NewsLib;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using AxAcroPDFLib;



// K线图
namespace FenneLio
{
    public partial class FormPicKLine : FormMarket.FormMarketBaseForm, FormInterface
    {
        /// <summary>
        /// key为messageId value为K线图类型（日k小时k....）
        /// </summary>
        private ConcurrentDictionary<string, string> msgIdDic = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 全部数据
        /// </summary>
        private List<CommonClassLib.MarketDataForAly> lstAll = new List<CommonClassLib.MarketDataForAly>();

        /// <summary>
        /// 从文件中读取的数据
        /// </summary>
        private List<CommonClassLib.MarketDataForAly> lstFile = new List<CommonClassLib.MarketDataForAly>();

        /// <summary>
        /// 叠加全部数据
        /// </summary>
        private List<CommonClassLib.MarketDataForAly> lstAttachAll = new List<CommonClassLib.MarketDataForAly>();

        /// <summary>
        /// 叠加的从文件中读取的数据
        /// </summary>
        private List<CommonClassLib.MarketDataForAly> lstAttachFile = new List<CommonClassLib.MarketDataForAly>();
        object lockUpdate = new object();

        /// <summary>
        /// 表示最多读多少条数据
        /// </summary>
        private int MAX_DATA = 500;

        /// <summary>
        /// K线间隔--天
        /// </summary>
        public string myAnyDays = "3";

        /// <summary>
        /// K线间隔--分钟
        /// </summary>
        public string myAnyMins = "20";

        /// <summary>
        /// K线间隔--秒
        /// </summary>
        public string myAnySecs = "20";



        /// <summary>
        /// 今天的开始时间
        /// </summary>
        private DateTime todayfrom = GlobalValues.tradeDay;

        /// <summary>
        /// 今天的结束时间
        /// </summary>
        private DateTime todayTo = GlobalValues.tradeDay.AddHours(23).AddMinutes(59);

        /// <summary>
        /// K线图类型
        /// </summary>
        private string klineType = MarketConst.DAY;

        /// <summary>
        /// 交易日今天(主要用于快盘数据)
        /// </summary>
        private DateTime tradingDayToday = System.DateTime.Now;

        /// <summary>
        /// 交易时间列表
        /// </summary>
        private List<DateTime[]> times = new List<DateTime[]>();


        public int AddKey = -1;
        private List<BaseLib.StockInfo> stockList = new List<BaseLib.StockInfo>(); //软键盘
        bool isCal = true;


        //标识是否第一次从本地加载k线数据
        private bool isFirstLoadData = true;

        /// <summary>
        /// The order matters: InitializeComponent creates kLineCanvas and the other controls,
        /// createForm builds the analysis and depth objects, and addKlineControl then applies the
        /// saved settings. Any exception is only logged, so the form can be left partly
        /// initialised.
        /// </summary>
        public FormPicKLine(KLineSetting ks)
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;

                createForm();
                // Every form built through this constructor starts with drawKlineMA turned on.
                this.drawKlineMA = true;

                addKlineControl(ks);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds two separate MarketDataAnalysis instances. marketDataAnalysis serves the main
        /// contract and attachDataAnalysis the overlaid one. Both request methods below use them,
        /// so they must exist before either request is sent.
        /// </summary>
        private void createForm()
        {
            try
            {
                this.marketDataAnalysis = new MarketDataAnalysis();
                this.attachDataAnalysis = new MarketDataAnalysis();

                this.queMarket = new Queue<CommonClassLib.MarketInfo>();
                // This fiveDate is the object that updateFiveMarketDataByFiveMarketData pushes to
                // the canvas.
                this.fiveDate = new FiveMarketData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// A write-only property. It stores the value and passes it straight to the canvas. The
        /// setter has no try block, so kLineCanvas must already exist when it is assigned.
        /// </summary>
        public int MainPicType
        {
            set
            {
                mainPicType = value;
                kLineCanvas.MainDrawType = this.mainPicType;
            }
        }

        /// <summary>
        /// Storing a new overlay type also makes the canvas re-read its draw content for that type
        /// at once.
        /// </summary>
        public string AttachePicType
        {
            set
            {
                attachePicType = value;
                this.kLineCanvas.ReReadDrawContent(attachePicType);
            }
        }

        /// <summary>
        /// 将数据保存的infoFrom中，并且返回这个info
        /// </summary>
        /// <param name="infoFrom"></param>
        public CommonClassLib.MarketInfo copyMarketDisplayToInfo(FiveMarketData fiveDate, CommonClassLib.MarketInfo infoFrom)
        {
            try
            {
                // A null source becomes an empty MarketInfo so the serialisation round trip below
                // still has something to read.
                if (infoFrom == null)
                {
                    infoFrom = new CommonClassLib.MarketInfo();
                }

                // The copy is made by writing the source to its string form and reading it into a
                // new MarketInfo. mergeHidePrice and the other changes below therefore touch only
                // the copy, never the caller's infoFrom.
                CommonClassLib.MarketInfo info = new CommonClassLib.MarketInfo();
                info.MyReadString2(infoFrom.MyToString());
                // The copy's hidden prices are merged with "*" only when the global hidden-price
                // setting equals SHOW_HPRICE and at least one hidden buy or sell price is present.
                if (MarketConst.SHOW_HPRICE.Equals(GlobalValues.gHidenPrice))
                {
                    if (!string.IsNullOrEmpty(info.hideBuyPrice) || !string.IsNullOrEmpty(info.hideSalePrice))
                    {
                        info.mergeHidePrice("*");
                    }
                }

                // Every field follows the same rule: an empty string keeps the previous value in
                // fiveDate, so partial updates build up. For example, if info.high is "" and
                // lastHigh is "3500", lastHigh stays "3500". A null field is not equal to "" and
                // so replaces the stored value.
                fiveDate.lastHigh = info.high == "" ? fiveDate.lastHigh : info.high;
                fiveDate.lastPrice = info.currPrice == "" ? fiveDate.lastPrice : info.currPrice;
                fiveDate.lastOpen = info.open == "" ? fiveDate.lastOpen : info.open;
                fiveDate.lastLow = info.low == "" ? fiveDate.lastLow : info.low;
                fiveDate.lastFilledNumber = info.filledNum == "" ? fiveDate.lastFilledNumber : info.filledNum;
                fiveDate.lastHoldNumber = info.holdNum == "" ? fiveDate.lastHoldNumber : info.holdNum;

                // If the previous close is missing or parses to 0, the open price stands in for
                // it. For example, oldClose "0" with open "3480" gives lastOldClose "3480"; if
                // open is also empty, the old lastOldClose is kept.
                if (string.IsNullOrEmpty(info.oldClose) || CommonClassLib.CommonFunction.getFloat(info.oldClose) == 0)
                {
                    fiveDate.lastOldClose = info.open == "" ? fiveDate.lastOldClose : info.open; //如果昨收为空的话，将开盘价做为昨收价
                }
                else
                {
                    fiveDate.lastOldClose = info.oldClose == "" ? fiveDate.lastOldClose : info.oldClose;
                }
                fiveDate.lastNumber = info.currNumber == "" ? fiveDate.lastNumber : info.currNumber;
                fiveDate.lastBuyNumber = info.buyNumber == "" ? fiveDate.lastBuyNumber : info.buyNumber;

                fiveDate.BuyNumber2 = info.buyNumber2 == "" ? fiveDate.BuyNumber2 : info.buyNumber2;
                fiveDate.BuyNumber3 = info.buyNumber3 == "" ? fiveDate.BuyNumber3 : info.buyNumber3;
                fiveDate.BuyNumber4 = info.buyNumber4 == "" ? fiveDate.BuyNumber4 : info.buyNumber4;
                fiveDate.BuyNumber5 = info.buyNumber5 == "" ? fiveDate.BuyNumber5 : info.buyNumber5;

                fiveDate.lastBuyPrice = info.buyPrice == "" ? fiveDate.lastBuyPrice : info.buyPrice;

                fiveDate.BuyPrice2 = info.buyPrice2 == "" ? fiveDate.BuyPrice2 : info.buyPrice2;
                fiveDate.BuyPrice3 = info.buyPrice3 == "" ? fiveDate.BuyPrice3 : info.buyPrice3;
                fiveDate.BuyPrice4 = info.buyPrice4 == "" ? fiveDate.BuyPrice4 : info.buyPrice4;
                fiveDate.BuyPrice5 = info.buyPrice5 == "" ? fiveDate.BuyPrice5 : info.buyPrice5;

                fiveDate.lastSaleNumber = info.saleNumber == "" ? fiveDate.lastSaleNumber : info.saleNumber;
                fiveDate.SaleNumber2 = info.saleNumber2 == "" ? fiveDate.SaleNumber2 : info.saleNumber2;
                fiveDate.SaleNumber3 = info.saleNumber3 == "" ? fiveDate.SaleNumber3 : info.saleNumber3;
                fiveDate.SaleNumber4 = info.saleNumber4 == "" ? fiveDate.SaleNumber4 : info.saleNumber4;
                fiveDate.SaleNumber5 = info.saleNumber5 == "" ? fiveDate.SaleNumber5 : info.saleNumber5;

                fiveDate.lastSalePrice = info.salePrice == "" ? fiveDate.lastSalePrice : info.salePrice;
                fiveDate.SalePrice2 = info.salePrice2 == "" ? fiveDate.SalePrice2 : info.salePrice2;
                fiveDate.SalePrice3 = info.salePrice3 == "" ? fiveDate.SalePrice3 : info.salePrice3;
                fiveDate.SalePrice4 = info.salePrice4 == "" ? fiveDate.SalePrice4 : info.salePrice4;
                fiveDate.SalePrice5 = info.salePrice5 == "" ? fiveDate.SalePrice5 : info.salePrice5;

                // Unlike the fields above, the four hidden-order fields are always assigned, so
                // whatever TrimValue returns for the new value replaces the old one.
                fiveDate.hideBuyNumber = GlobalFunctions.TrimValue(info.hideBuyNumber);
                fiveDate.hideBuyPrice = GlobalFunctions.TrimValue(info.hideBuyPrice);
                fiveDate.hideSaleNumber = GlobalFunctions.TrimValue(info.hideSaleNumber);
                fiveDate.hideSalePrice = GlobalFunctions.TrimValue(info.hideSalePrice);

                // The caller gets the processed copy, not infoFrom. fiveDate is also updated in
                // place, because it is the object passed in.
                return info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On any exception the caller gets null, and fiveDate may already hold some of the
                // new values.
                return null;
            }
        }

        /// <summary>
        /// Sets up controls, localised texts and colours first, and subscribes to the two events
        /// last, so handlers only run once the form is configured.
        /// </summary>
        private void FormPicKLine_Load(object sender, EventArgs e)
        {
            try
            {
                // 隐藏上下文菜单(不允许使用上下文菜单，也就不需要去掉这几个自带菜单)
                panel_menu.Visible = false;

                // When currType is 7 the switch menu is hidden whatever isUseSwitchMenu says.
                if (GlobalValues.currType == 7)
                {
                    switchMenu1.Visible = false;
                }
                else
                {
                    switchMenu1.Visible = GlobalValues.isUseSwitchMenu;
                }

                toolStripButton_Year_13.Visible = comServer;

                // The crosshair box texts and FormButton are set only when the canvas has its
                // self_Value object.
                if (kLineCanvas.self_Value != null)
                {
                    // FormButton is a five-character flag string. Its first character is "1" for
                    // the default-layout form and "0" otherwise, and the remaining four are always
                    // "0000".
                    if (this.BaseForm.IsDefaultLayoutForm)
                    {
                        kLineCanvas.FormButton = "1" + "0000";
                    }
                    else
                    {
                        kLineCanvas.FormButton = "0" + "0000";
                    }

                    // Each crosshair box label is looked up by resource key in the current
                    // language.
                    kLineCanvas.self_Value.klineText = new KLineText()
                    {
                        Text_CrossBox_Time = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_Time", null),//时间
                        Text_CrossBox_Open = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_Open", null),	//开盘价
                        Text_CrossBox_High = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_High", null),	//最高价
                        Text_CrossBox_Low = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_Low", null),		//最低价
                        Text_CrossBox_Close = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_Close", null),	//收盘价
                        Text_CrossBox_TradedVol = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_TradeVol", null),//成交量
                        Text_CrossBox_Hold = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_Hold", null),		//持仓量
                        Text_CrossBox_UpdownRatio = BaseLib.GlobalFunctions.getTxtByKey("KLine_Detail_UpdownRatio", null)	//涨跌比
                    };
                }

                //通知用到的一些字段
                kLineCanvas.MsgTitle1 = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000", null);
                kLineCanvas.MsgContent1 = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100704", null);
                kLineCanvas.MsgContent2 = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100732", null);

                // 设置背景颜色
                setFormColor();

                // Both the locked and unlocked images are loaded from the project resources and
                // kept in fields for later toggling.
                Bitmap bitmap = Resources._lock; //新建位图类bitmap
                ImageConverter imageConverter = new ImageConverter(); //新建图像转换类imageConverter
                this.lockImage = bitmap; //获取锁定图片	
                bitmap = Resources.unlock; //新建位图类bitmap
                this.unlockImage = bitmap; //获取未锁定图片		

                // 设置锁定button
                this.button_lock.Location = new Point(this.button_lock.Location.X, this.button_lock.Location.Y + 22);
                // The lock button starts in the unlocked state, with a matching image and tooltip.
                // The quick-order checkbox is placed 26 pixels below the lock button, which was
                // itself just moved down 22 pixels.
                this.button_lock.BackgroundImage = unlockImage;
                this.toolTip_lock.SetToolTip(this.button_lock, "合约未锁定，点击可锁定");
                this.toolTip_Quick.SetToolTip(this.checkBox_quick_order, "选中后可支持快捷键下单");
                this.checkBox_quick_order.Location = new Point(this.button_lock.Location.X, this.button_lock.Location.Y + 26);

                // 默认三个面板上下文都不可见
                panel_day1.Visible = false;
                panel_day2.Visible = false;
                panel_drawline.Visible = false;


                // The checkbox colours come from the current style's PIC_BACK_COLOR and
                // PIC_FONT_COLOR settings. If FromHtml cannot parse a value it throws, the catch
                // below logs it, and the event subscriptions at the end of this handler are
                // skipped.
                System.Drawing.Color bgcolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_BACK_COLOR"));
                this.checkBox_quick_order.BackColor = bgcolor;
                System.Drawing.Color forecolor = System.Drawing.ColorTranslator.FromHtml(GlobalFunctions.getDIcSettingValue(GlobalValues.selectedStyle, "PIC_FONT_COLOR"));
                this.checkBox_quick_order.ForeColor = forecolor;

                // _displayCompleted stays false for about two seconds after Load, then a
                // thread-pool task sets it to true.
                _displayCompleted = false;
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(2000);
                    _displayCompleted = true;
                });

                // From here on, selection changes and incoming quotes reach this form through the
                // two handlers below.
                this.BaseForm.handler.SelectedStockInfoChanged += Handler_SelectedStockInfoChanged;
                GlobalEvents.OnMarketInfoReceived += GlobalEvents_OnMarketInfoReceived;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads the currently selected stock from the base form's handler and passes it to
        /// SendInfoToFrom as InfoType 2005.
        /// </summary>
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                var stock = this.BaseForm.handler.CurrSelectedStockInfo;
                SendInfoToFrom(new InfoData() { InfoType = 2005, Info = stock });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Quotes for other contracts are ignored. Only info for the stock this form shows is
        /// forwarded, as InfoType 2006. A null stock throws inside IsEquals and is logged.
        /// </summary>
        private void GlobalEvents_OnMarketInfoReceived(BaseLib.StockInfo stock, CommonClassLib.MarketInfo info)
        {
            try
            {
                if (stock.IsEquals(this.stockInfo))
                {
                    SendInfoToFrom(new InfoData()
                    {
                        InfoType = 2006,
                        Info = info
                    });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void timer_Tick(object sender, EventArgs e)
        {
        }

        private void FormPicKLine_Paint(object sender, PaintEventArgs e)
        {
            // The "1111" flag string and the value 10 are passed unchanged to the shared drawing
            // helper for the form's close item.
            GlobalFunctions.DrawWindowsColseItem(this, e.Graphics, "1111", 10);
        }

        private void FormPicKLine_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("K线图窗体鼠标按下操作");
                // When CloseWindows returns 1 for this click, an InfoType 2011 event carrying the
                // form itself is raised before Close. Listeners therefore get the form while it is
                // still open.
                int isflag = GlobalFunctions.CloseWindows(this, e, 10);
                if (1 == isflag)
                {
                    InfoData infodata = new InfoData();
                    infodata.InfoType = 2011;
                    infodata.Info = this;
                    DummyDoc.TriggerEvent(this, new InfoEvent(infodata));
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies two optional layout settings. xyMain becomes CoordinatesType and viewsCount
        /// becomes DrawPicPart. A null ks or an empty value leaves the current setting as it is.
        /// </summary>
        private void addKlineControl(KLineSetting ks)
        {
            try
            {
                if (ks != null && !string.IsNullOrEmpty(ks.xyMain))
                {
                    // int.Parse throws on non-numeric text. The exception is logged, and if xyMain
                    // fails, viewsCount is not applied either.
                    CoordinatesType = int.Parse(ks.xyMain);
                }
                if (ks != null && !string.IsNullOrEmpty(ks.viewsCount))
                {
                    DrawPicPart = int.Parse(ks.viewsCount);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Pushes the form's fiveDate to the canvas on the UI thread. Invoke blocks the calling
        /// thread until the UI thread has run the update.
        /// </summary>
        public void updateFiveMarketDataByFiveMarketData(FiveMarketData data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (kLineCanvas == null)
                        {
                            return;
                        }
                        // The code and decimal length are copied from stockInfo before
                        // ModifyFiveInfo, so the canvas gets the current contract's code and digit
                        // count.
                        fiveDate.code = stockInfo.code;
                        kLineCanvas.FiveDotLen = stockInfo.dotLength;
                        kLineCanvas.ModifyFiveInfo(this.fiveDate);
                    }));
                }
                else
                {
                    if (kLineCanvas == null)
                    {
                        return;
                    }
                    fiveDate.code = stockInfo.code;
                    kLineCanvas.FiveDotLen = stockInfo.dotLength;
                    kLineCanvas.ModifyFiveInfo(this.fiveDate);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends the given depth snapshot to the canvas on the UI thread.
        /// </summary>
        public void updateTickDataByMarketInfo(FiveMarketData data, CommonClassLib.MarketInfo marketlInfo)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (kLineCanvas == null)
                        {
                            return;
                        }

                        kLineCanvas.ModifyFiveInfo(data);
                        // A trade point is added only when the message type equals
                        // MarketTypeConst.TRADE. Any other type updates only the depth display.
                        if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
                        {
                            kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                        }
                    }));
                }
                else
                {
                    if (kLineCanvas == null)
                    {
                        return;
                    }

                    kLineCanvas.ModifyFiveInfo(data);
                    if (MarketTypeConst.TRADE.Equals(marketlInfo.type))
                    {
                        kLineCanvas.AddTradeData(marketlInfo.time, marketlInfo.currPrice, marketlInfo.currNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当需要从文件加载之后再查新消息时，发送信息
        /// </summary>
        private void RequestDataAfterFile()
        {
            try
            {
                // The flag is cleared before the request is built, so each time it is set produces
                // at most one follow-up request.
                if (needRequestDataAfterFile)
                {
                    needRequestDataAfterFile = false;
                    // The range runs from the end time of the locally loaded bars to now, so only
                    // newer bars are asked for.
                    DateTime startDate = fileEndTime;
                    DateTime endDate = System.DateTime.Now;
                    myMessageID = GlobalFunctions.getNextMessageID().ToString();
                    ZDMessage msg = new ZDMessage();
                    // insertTime is SEND_MESSAGE_TT followed by the two times in "yyyy-MM-dd
                    // HH:mm:ss" form, separated by a comma.
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT + startDate.ToString("yyyy-MM-dd HH:mm:ss") + "," + endDate.ToString("yyyy-MM-dd HH:mm:ss");
                    msg.msgTitle = GlobalValues.messageReq;

                    // The detail is "exchange,commodity+contract,type". Unlike
                    // sendMessageBeforeLoad, this request uses klInfo's codes as they are, has no
                    // count field and is not recorded in msgIdDic.
                    msg.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + marketDataAnalysis.changeKtype(klInfo.klineType);

                    msg.msgID = myMessageID.ToString();
                    msg.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);
                    InfoData info1 = new InfoData();
                    info1.InfoType = 2008;
                    info1.Info = msg;
                    GlobalFunctions.logOperation("开始请求已有数据之后的K线数据：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType);
                    // The request leaves the form as an InfoType 2008 event.
                    DummyDoc.TriggerEvent(this, new InfoEvent(info1));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 加载行情数据

        /// <summary>
        /// 初始化控件选择（K线样式、期限等）
        /// </summary>
        private void initPic()
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 发送K线数据的请求

        /// <summary>
        /// 发送请求K线数据的消息
        /// </summary>
        private void sendMessageBeforeLoad(bool isLoad)
        {
            try
            {
                // Clearing this flag stops any earlier pending follow-up request from firing after
                // this new request.
                needRequestDataAfterFile = false;

                string timeFrom = null;

                if (stockInfo == null)
                {
                    return;
                }

                // 通过自定义间隔得到对应的K线数据类型（日、时等标识）
                if (MarketConst.ANY_DAYS.Equals(klInfo.klineType) || MarketConst.ANY_MINUTES.Equals(klInfo.klineType) || MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                {
                    // For custom day, minute or second bars, the form's interval strings are
                    // copied in and createInterVals is run before changeKtype is used below.
                    this.marketDataAnalysis.anyDays = myAnyDays;
                    this.marketDataAnalysis.anyMinutes = myAnyMins;
                    this.marketDataAnalysis.anySeconds = myAnySecs;
                    this.marketDataAnalysis.createInterVals();
                }
                // The canvas time name and type are updated only when both strs[0] and strs[1] are
                // non-empty. strs[0] is parsed as an integer type and strs[1] is used as the
                // display name.
                string[] strs = getKLineName(klInfo.klineType);

                // 设置交易日，用于向上层提供交易日的显示
                if (!string.IsNullOrEmpty(strs[0]) && !string.IsNullOrEmpty(strs[1]))
                {
                    this.kLineCanvas.TimeName = strs[1];
                    this.kLineCanvas.TimeType = GlobalFunctions.PaseInt(strs[0]);
                }

                DateTime fromDate = DateTime.Now;

                if (!string.IsNullOrEmpty(timeFrom))
                {
                    DateTime fd;
                    if (DateTime.TryParse(timeFrom, out fd))
                    {
                        fromDate = fd;
                    }
                }

                DateTime tim = DateTime.Now;
                DateTime m = DateTime.Now;

                // The default range starts at calSendMessageStartTime for this bar type and the
                // current time, and ends at todayTo.
                tim = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, fromDate);
                m = todayTo;
                // If loadLocalData finds saved bars, the start moves to the last saved bar's time,
                // so the server only sends newer bars.
                loadLocalData();
                if (hasLocalData)
                {
                    tim = fileEndTime;
                }

                // A normal load keeps the saved file. A reload removes the cached data and deletes
                // the bar file, resets the start to the computed default, loads local data again
                // and marks the result as a refresh.
                if (isLoad)
                {
                    isRefresh = false;
                }
                else
                {
                    // 重新加载数据时，需要先删除本地的文件，之后再重新绘制
                    GlobalFunctions.removetKlineData(klInfo);
                    string fileType = marketDataAnalysis.getBaseDataType(klInfo.klineType);
                    string filePath = marketDataAnalysis.createDataPath(fileType, klInfo.exChangeNo, klInfo.commodityNo + klInfo.contactNo);
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    tim = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, fromDate);
                    loadLocalData();
                    isRefresh = true;
                }

                // For 30-second and custom-second bars, a start earlier than today's session start
                // is clamped to todayfrom and the bars read from file are dropped. These charts
                // therefore cover only the current session.
                if (MarketConst.SEC30.Equals(klInfo.klineType) || MarketConst.ANY_SECONDS.Equals(klInfo.klineType))
                {
                    if (tim < todayfrom)
                    {
                        tim = todayfrom;
                        m = todayTo;
                        if (lstFile != null)
                        {
                            lstFile.Clear();
                        }
                    }
                }
                myMessageID = GlobalFunctions.getNextMessageID().ToString();
                ZDMessage msg = new ZDMessage();

                // With local data the message names an explicit range. Without it, only the
                // SEND_MESSAGE_TT prefix is sent, with no times.
                if (hasLocalData)
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT + tim.ToString("yyyy-MM-dd HH:mm:ss") + "," + m.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT;
                }
                msg.msgTitle = GlobalValues.messageReq;

                // The detail starts as "exchange,code,type". For inner futures the exchange and
                // code are first mapped through the Zd lookups, and for jiaoyisuo "DL-DCE" the
                // exchange is fixed to "DCE" with a "DS-i" code prefix.
                if (MarketConst.MIN01 == klInfo.klineType)
                {
                    string kType = marketDataAnalysis.changeKtype(klInfo.klineType);
                    msg.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + kType;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        msg.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + kType;
                    }
                    else if (stockInfo.jiaoyisuo == "DL-DCE") // 大连dce特殊处理
                    {
                        msg.msgDetail = "DCE" + "," + "DS-i" + klInfo.contactNo + "," + kType;
                    }
                    // A count is appended to the detail. For 1-minute bars it is 1500, unless the
                    // mapped type starts with "M", in which case it depends on the market type.
                    // For example, a Hong Kong stock gives a detail ending in ",660", and a market
                    // not listed keeps 1500.
                    int iMinNum = 1500;
                    if (kType.StartsWith("M"))
                    {
                        if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK) //港股
                        {
                            iMinNum = 660;
                        }
                        else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM) //美股
                        {
                            iMinNum = 780;
                        }
                        else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX) //KRX(韩国)
                        {
                            iMinNum = 780;
                        }
                        else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut) //外盘
                        {
                            iMinNum = 2760;
                        }
                        else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner) //内盘
                        {
                            iMinNum = 1200;
                        }
                    }
                    msg.msgDetail = msg.msgDetail + "," + iMinNum;
                }
                else
                {
                    string kType = marketDataAnalysis.changeKtype(klInfo.klineType);
                    msg.msgDetail = klInfo.exChangeNo + "," + klInfo.commodityNo + klInfo.contactNo + "," + kType;
                    if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        msg.msgDetail = GlobalFunctions.getZdExchangeCodeByUpCode(klInfo.exChangeNo) + "," + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + "," + kType;
                    }
                    else if (stockInfo.jiaoyisuo == "DL-DCE") // 大连dce特殊处理
                    {
                        msg.msgDetail = "DCE" + "," + "DS-i" + klInfo.contactNo + "," + kType;
                    }
                    // All other bar types always send a count of 730.
                    int iMinNum = 730;
                    msg.msgDetail = msg.msgDetail + "," + iMinNum;
                }

                msg.msgID = myMessageID.ToString();

                msg.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);
                InfoData info = new InfoData();
                info.InfoType = 2008;
                info.Info = msg;
                // The log shows the mapped code for inner futures so the entry matches what was
                // sent.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    GlobalFunctions.logOperation("开始请求K线数据：" + GlobalFunctions.getZdCodeByUpCode(klInfo.commodityNo + klInfo.contactNo) + ";" + klInfo.klineType + ";" + msg.MyToString());
                }
                else
                {
                    GlobalFunctions.logOperation("开始请求K线数据：" + klInfo.commodityNo + klInfo.contactNo + ";" + klInfo.klineType + ";" + msg.MyToString());
                }
                // The message id is recorded against its bar type before the event is raised.
                // TryAdd leaves an existing entry in place if the id is already present.
                msgIdDic.TryAdd(msg.msgID, klInfo.klineType);
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //directly send message to infoserver
        private void sendMessageToInfoServer(BaseLib.KLineInfo kAttachInfo, bool isLoad)
        {
            try
            {
                string timeFrom = null;

                // Depending on the market type, sets todayfrom to that market's trade day and
                // loads its DST and trade-time tables into one of the two analysis objects. Any
                // other market type leaves todayfrom and the tables unchanged.
                if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    todayfrom = GlobalValues.tradeDay;
                    attachDataAnalysis.setSingeDstInfo(klInfo.exChangeNo, "", GlobalValues.lstDstInfo);
                    this.attachDataAnalysis.setSingeTradeTime(klInfo.commodityNo, GlobalValues.lstTradeTimeInfo);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockHK) //港股
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    attachDataAnalysis.setSingeDstInfoStockHK(GlobalValues.lstDstInfoStockHK);
                    this.attachDataAnalysis.setSingeTradeTimeStockHK(GlobalValues.lstTradeTimeInfoStockHK);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_KRX) //KRX(韩国)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockKRX(GlobalValues.lstDstInfoStockKRX);
                    this.marketDataAnalysis.setSingeTradeTimeStockKRX(GlobalValues.lstTradeTimeInfoStockKRX);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ) //SGX(新加坡)
                {
                    todayfrom = GlobalValues.tradeDayStockHK;
                    marketDataAnalysis.setSingeDstInfoStockSGXQ(GlobalValues.lstDstInfoStockSGXQ);
                    this.marketDataAnalysis.setSingeTradeTimeStockSGXQ(GlobalValues.lstTradeTimeInfoStockSGXQ);
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_StockAM) //美股
                {
                    todayfrom = GlobalValues.tradeDayStockAM;
                    attachDataAnalysis.setSingeDstInfoStockAM(GlobalValues.lstDstInfoStockAM);
                    this.attachDataAnalysis.setSingeTradeTimeStockAM(GlobalValues.lstTradeTimeInfoStockAM);
                }

                // 通过自定义间隔得到对应的K线数据类型（日、时等标识）
                if (MarketConst.ANY_DAYS.Equals(kAttachInfo.klineType) || MarketConst.ANY_MINUTES.Equals(kAttachInfo.klineType) || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    this.attachDataAnalysis.anyDays = myAnyDays;
                    this.attachDataAnalysis.anyMinutes = myAnyMins;
                    this.attachDataAnalysis.anySeconds = myAnySecs;
                    this.attachDataAnalysis.createInterVals();
                }

                // 基本是使用当前时间
                DateTime fromDate = DateTime.Now;

                if (!string.IsNullOrEmpty(timeFrom))
                {
                    DateTime fd;
                    if (DateTime.TryParse(timeFrom, out fd))
                    {
                        fromDate = fd;
                    }
                }
                // Session bounds come from the trade times for now. Each time is an "HHmm" string.
                // For example, a first open of "0900" and a last close of "1530" give todayfrom
                // 09:00 and todayTo 15:30 on todayfrom's date. These fields are shared, so
                // sendMessageBeforeLoad's sub-minute clamp later uses them too.
                List<CommodityTradeTimeInfo> times = marketDataAnalysis.getSingleTradeTimeInfoBySW(fromDate);
                if (times != null && times.Count > 0)
                {
                    todayfrom = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day, int.Parse(times[0].open.Substring(0, 2)), int.Parse(times[0].open.Substring(2, 2)), 0);
                    todayTo = new DateTime(todayfrom.Year, todayfrom.Month, todayfrom.Day).AddHours(int.Parse(times[times.Count - 1].close.Substring(0, 2))).AddMinutes(int.Parse(times[times.Count - 1].close.Substring(2, 2)));
                }

                DateTime tim = DateTime.Now;
                // The default start is computed from the main contract's bar type and then moves
                // to the end of the saved overlay bars if there are any.
                tim = GlobalFunctions.calSendMessageStartTime(klInfo.klineType, fromDate);
                loadLocalDataAttach();
                if (hasLocalDataAttach)
                {
                    tim = fileEndTimeAttach;
                }

                // On this path isRefresh is the only thing that changes between a load and a
                // reload; no saved file is deleted.
                if (isLoad)
                {
                    isRefresh = false;
                }
                else
                {
                    isRefresh = true;
                }

                // Same sub-minute clamp as the main request, except that it drops the overlay's
                // file bars and leaves todayTo as it is.
                if (MarketConst.SEC30.Equals(kAttachInfo.klineType) || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    if (tim < todayfrom)
                    {
                        tim = todayfrom;
                        if (lstAttachFile != null)
                        {
                            lstAttachFile.Clear();
                        }
                    }
                }
                attachMessageID = GlobalFunctions.getNextMessageID().ToString();
                ZDMessage msg = new ZDMessage();
                // 如果有历史数据，才会请求往后的
                // 结束日期一定是未来值
                if ((lstAttachFile != null && lstAttachFile.Count > 0) || MarketConst.SEC30.Equals(kAttachInfo.klineType) || MarketConst.ANY_SECONDS.Equals(kAttachInfo.klineType))
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT + tim.ToString("yyyy-MM-dd HH:mm:ss") + "," + new DateTime(9999, 12, 31).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    msg.insertTime = MarketConst.SEND_MESSAGE_TT;
                }
                msg.msgTitle = GlobalValues.messageReq;

                // The overlay detail uses kAttachInfo's codes with no mapping and no count field.
                msg.msgDetail = kAttachInfo.exChangeNo + "," + kAttachInfo.commodityNo + kAttachInfo.contactNo + "," + attachDataAnalysis.changeKtype(kAttachInfo.klineType);

                msg.msgID = attachMessageID.ToString();
                msg.msgType = GlobalFunctions.getRequestHistoryMarketDataMsgType(stockInfo);
                InfoData info = new InfoData();
                info.InfoType = 2008;
                info.Info = msg;
                GlobalFunctions.logOperation("开始请求叠加商品数据：" + this.kAttachInfo.commodityNo + this.kAttachInfo.contactNo + ";" + msg.MyToString());
                // The overlay request goes out as the same InfoType 2008 event as the main one. It
                // is told apart by attachMessageID.
                DummyDoc.TriggerEvent(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #endregion
    }
}
