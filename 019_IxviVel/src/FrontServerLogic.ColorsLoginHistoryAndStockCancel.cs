/*
 * Maps trade direction, filled quantity, order status and trade-type codes to display brushes and
 * names. It keeps the Hong Kong stock tick tables and the summary row of the Hong Kong holdings
 * list up to date, and shows a fill notice whose name line is wrapped to fit. It also handles
 * server responses for login history, multi-terminal market rights and the stock market right
 * type. Finally it sends cancel requests, either for one Hong Kong stock order or for the resting
 * orders on a contract picked by direction. Work that touches the UI goes through main.Invoke or
 * main.BeginInvoke, and most methods log and swallow exceptions.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZDEnum = BaseLib.DraraVio;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

        /// <summary>
        /// The first matching constant wins. Any name that matches none of the three falls through
        /// to red, the same brush as a buy.
        /// </summary>
        public static System.Drawing.Brush getBuySaleFontColor(string name)
        {
            if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
            {
                return System.Drawing.Brushes.Red;
            }
            else if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_SALE))
            {
                return System.Drawing.Brushes.Green;
            }
            else if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_MARKET))
            {
                return System.Drawing.Brushes.Blue;
            }

            return System.Drawing.Brushes.Red;
        }

        /// <summary>
        /// Red marks an order with some quantity filled. For example "15" gives red, while any
        /// value that PaseInt turns into zero or less gives black.
        /// </summary>
        public static System.Drawing.Brush getOkNumberColor(string okNumber)
        {
            if (GlobalFunctions.PaseInt(okNumber) > 0)
            {
                return System.Drawing.Brushes.Red;
            }
            return System.Drawing.Brushes.Black;
        }

        /// <summary>
        /// status must not be null, because Equals is called on it directly. The groups are tested
        /// in order, so a constant listed in two groups takes the earlier group's colour, and any
        /// status in no group is drawn black.
        /// </summary>
        public static System.Drawing.Brush getStatusColor(string status)
        {
            //填报向审批交易所报盘
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YIQINGQIU) ||

               status.Equals(GlobalConstants.TRADE_STATUS_DAISONGCHU) ||
               status.Equals(GlobalConstants.TRADE_STATUS_DAIGENGGAI) ||
               status.Equals(GlobalConstants.TRADE_STATUS_DAICHEDAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_WEICHUFA) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YICHUFA) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGGUADAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGGUADAN)

                )
            {
                return System.Drawing.Brushes.LightBlue;
            }
            //成交
            else if (status.Equals(GlobalConstants.TRADE_STATUS_BUFEN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_WANQUAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGBUFEN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGWANQUAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGBUFEN)
                )
            {
                return System.Drawing.Brushes.Green;
            }

            //撤单
            else if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN_DEL) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN_DEL) ||
               status.Equals(GlobalConstants.TRADE_STATUS_TIAOJIANDAN_DEL) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YICHEXIAO) ||
               status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGYIPINGCANG) ||
               status.Equals(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI) ||
               status.Equals(GlobalConstants.TRADE_STATUS_YIZHONGZHI)

                )
            {
                return System.Drawing.Brushes.RosyBrown;
            }

            //错误
            else if (status.Equals(GlobalConstants.TRADE_STATUS_ZHILING_FAIL) ||
                    status.Equals(GlobalConstants.TRADE_STATUS_ZIJIN_LESS) ||
                    status.Equals(GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION) ||
                    status == GlobalConstants.TRADE_STATUS_ZHUDONGPINGCANG
                )
            {
                return System.Drawing.Brushes.Red;
            }

            return System.Drawing.Brushes.Black;
        }

        /// <summary>
        /// Null or empty input, as judged by isNull, gives "". Any letter outside C, R, D, Y and T
        /// maps to the market type, so "X" returns the same value as "C". An exception is logged
        /// and also gives "".
        /// </summary>
        public static string getTradeTypeNameByCode(string code)
        {
            try
            {
                if (GlobalFunctions.isNull(code))
                {
                    return "";
                }
                if (code == "C")
                {
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                else if (code == "R")
                {
                    return GlobalConstants.TRADE_TRADETYPE_FORCE;
                }
                else if (code == "D")
                {
                    return GlobalConstants.TRADE_TRADETYPE_DEALER;
                }
                else if (code == "Y")
                {
                    return GlobalConstants.TRADE_TRADETYPE_YINGSUN;
                }
                else if (code == "T")
                {
                    return GlobalConstants.TRADE_TRADETYPE_TIAOJIAN;
                }
                else
                {
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        #region 港股行情数据


        /// <summary>
        /// Upserts one tick band for the stock whose FUpperTickCode matches. If several stocks
        /// share that code, only the first found is updated. An unknown code is logged and the tick
        /// is dropped.
        /// </summary>
        public static void addOrUpdateUpperTickInfoStockHK(CommonClassLib.UpperTick tmp)
        {
            try
            {
                StockInfo tmpStock = BaseLib.GlobalValues.AllMarketInfoListStockHK.FirstOrDefault<StockInfo>(p => p.FUpperTickCode == tmp.FUpperTickCode);
                if (tmpStock == null)
                {
                    GlobalFunctions.logOperation("最小跳点代码=" + tmp.FUpperTickCode + "的港股证券数据不存在！");
                    return;
                }
                // FPriceFrom is the key of a band. A new band is appended at the end, and the list
                // is not re-sorted here.
                UpperTick tmpUpperTick = tmpStock.upperTickList.FirstOrDefault<UpperTick>(p => p.FPriceFrom == tmp.FPriceFrom);
                if (tmpUpperTick == null)
                {
                    tmpStock.upperTickList.Add(tmp);
                }
                else
                {
                    // An existing band is updated in place, field by field, so anything already
                    // holding that UpperTick object sees the new values; the incoming object is
                    // not stored.
                    tmpUpperTick.FDotNum = tmp.FDotNum;
                    tmpUpperTick.FLowerTick = tmp.FLowerTick;
                    tmpUpperTick.FProductDot = tmp.FProductDot;
                    tmpUpperTick.FUpperTick = tmp.FUpperTick;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 增加或者更新持仓总计行数据。
        /// </summary>
        public void generateAndInsertSumBaseChiCangDetailDataListStockHK()
        {
            try
            {
                //增加或者更新持仓总计行信息。
                string isAdd = "0";

                decimal oldTotalYingKuiOld = 0;
                decimal oldTotalJieSuanOld = 0;

                // The total row is recognised by the baseChiCangTotal commodity number. Reusing it
                // means repeated calls keep updating one row instead of adding another.
                BaseLib.Bean.HoldInfoDispStockHK holdDisp = BaseLib.TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault<BaseLib.Bean.HoldInfoDispStockHK>(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                if (holdDisp == null)
                {
                    holdDisp = new BaseLib.Bean.HoldInfoDispStockHK();
                    isAdd = "1";
                }

                // Every per-position field is blanked so the total row shows only its two sums and
                // its currency.
                holdDisp.FCommodityNo = GlobalConstants.baseChiCangTotal;
                holdDisp.FCommodityName = "";
                holdDisp.FHoldVol = "";
                holdDisp.FCanTradeVol = "";
                holdDisp.FFrozenVol = "";
                holdDisp.currPrice = "";
                holdDisp.FHoldPrice = "";
                holdDisp.preFuYing = "";
                holdDisp.profitRate = "";
                holdDisp.FUnsettleVol = "";
                holdDisp.FHkexT2 = "";
                holdDisp.FTodayBuyVol = "";
                holdDisp.FTotalBuyVol = "";
                holdDisp.FTotalSellVol = "";
                holdDisp.FOpenDate = "";
                holdDisp.FMortgagePercent = "";
                holdDisp.OnSaleVol = "";
                holdDisp.FExchangeNo = "";
                // The row's currency comes from the funds entry of the base account. If there is
                // no such entry, currencyNo keeps its earlier value, or its default on a new row.
                ZiJinInfo ziJinTmp = GlobalValues.ZiJinDataListStockHK.FirstOrDefault<ZiJinInfo>(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (ziJinTmp != null)
                {
                    holdDisp.currencyNo = ziJinTmp.currencyName;
                }

                int moneyDotLen = GlobalValues.moneyDotLen;
                for (int i = 0; i < BaseLib.TradeDataManager.StockHKEX.ChiCangDataList.Count; i++)
                {
                    BaseLib.Bean.HoldInfoDispStockHK tmp = BaseLib.TradeDataManager.StockHKEX.ChiCangDataList[i];
                    // The total row is skipped so that its previous sums are not added into the
                    // new ones.
                    if (tmp.FCommodityNo == GlobalConstants.baseChiCangTotal)
                    {
                        continue;
                    }
                    // The conversion rate comes from a funds entry with the holding's currency
                    // that is not the base account. Holdings with no such entry are left out of
                    // both totals.
                    ZiJinInfo currencyInfoTmp = GlobalValues.ZiJinDataListStockHK.FirstOrDefault<ZiJinInfo>(p1 =>
                    {
                        return p1.currencyNo == tmp.currencyNo && p1.accountNo != GlobalConstants.baseAccountNo;
                    });
                    if (currencyInfoTmp == null)
                    {
                        continue;
                    }

                    // Each amount is converted to the base currency and parsed back through its
                    // string form before it is added.
                    oldTotalYingKuiOld += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.MarketMoney, currencyInfoTmp.currencyRate).ToString());
                    oldTotalJieSuanOld += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.FMortgageMoney, currencyInfoTmp.currencyRate).ToString());

                }

                // For example, converted market values of 100.5 and 49.5 add up to 150, which
                // getFormatMoney renders with moneyDotLen decimals.
                holdDisp.MarketMoney = GlobalFunctions.getFormatMoney(oldTotalYingKuiOld.ToString(), moneyDotLen);
                holdDisp.FMortgageMoney = GlobalFunctions.getFormatMoney(oldTotalJieSuanOld.ToString(), moneyDotLen);
                // Only a new row needs inserting. Index 0 keeps the total first, and the insert
                // runs synchronously on the UI thread under a lock on the list. An existing row is
                // changed directly on the object above.
                if (isAdd == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (BaseLib.TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            BaseLib.TradeDataManager.StockHKEX.ChiCangDataList.Insert(0, holdDisp);
                        }
                    }));

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ShowOrderFilledMsg(ChengJiaoDetailInfo info, Boolean isStock)
        {
            // Every output line is indented by these five spaces.
            string space = "".PadLeft(5, ' ');
            string msg = "";
            string tips = "";
            String sMsg = "";

            if (isStock)
            {
                // The template's literal "\n" sequences are turned into real line breaks so the
                // template can be split into lines.
                sMsg = GlobalFunctions.getTxtByKey("Msg_Content_100702").Replace("\\n", Environment.NewLine);
                tips = GlobalFunctions.getTxtByKey("Common_UnitName_Stock");
            }
            else
            {
                sMsg = GlobalFunctions.getTxtByKey("Msg_Content_100699").Replace("\\n", Environment.NewLine);
                tips = GlobalFunctions.getTxtByKey("Common_UnitName_Futures");
            }

            // The template is split before formatting so that the name line's label can be taken
            // without the name in it.
            string[] arr1 = sMsg.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            //获取名称行的标题，用于名称行换行后的缩进
            string nameTitle = "";
            int nameIndex = 1;//名称所在行

            if (arr1.Length > 1)
            {
                // Dropping the last three characters of the unformatted second line leaves the
                // label, whose width sets the indent of a wrapped name. The line must have at
                // least three characters or Substring throws.
                nameTitle = space + arr1[1].Substring(0, arr1[1].Length - 3);//去掉名称行末尾3个字符得到标题
            }
            // Placeholders 0 to 4 take name, order number, direction, average filled price and
            // filled quantity, with the unit text added to the quantity.
            sMsg = string.Format(sMsg, info.name, info.orderNo, info.buySale, info.okAdvPrice, info.okNumber + tips);
            string[] arr = sMsg.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Measuring needs a Graphics from the form and the dialog needs the UI thread, so the
            // layout and the display both run inside a synchronous Invoke.
            main.Invoke(new Action(() =>
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    // Blank template lines are dropped, so they never appear in the notice.
                    if (string.IsNullOrEmpty(arr[i]))
                    {
                        continue;
                    }
                    if (i == nameIndex)//第几行就是名称行
                    {
                        string nameStr = space + arr[i];
                        System.Drawing.Graphics gObj = main.CreateGraphics();

                        // CreateGraphics is retried up to ten times, sleeping one second on the UI
                        // thread between tries.
                        if (gObj == null)
                        {
                            int iNum = 10;
                            int iNow = 0;
                            while (gObj == null)
                            {
                                iNow++;
                                if (iNow > iNum)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(1000);
                                gObj = main.CreateGraphics();
                            }

                        }
                        //获取字符串长度
                        float fLenTotal = GlobalFunctions.GetStringWidth(gObj, GlobalValues.MainFont, nameStr);
                        // 280 is compared with pixel widths from GetStringWidth in the main font.
                        int width = 280;//rtbMsg宽度
                        if (fLenTotal > width)//比rtbMsg宽度大时
                        {
                            float nameTotal = GlobalFunctions.GetStringWidth(gObj, GlobalValues.MainFont, nameTitle);
                            bool wrapped = false;
                            // The scan starts at 20 characters, so the break never comes before
                            // that point. The first prefix of j characters wider than the limit
                            // puts j-1 characters on the first line. For example, if 34 characters
                            // first overflow, 33 stay on the first line and the rest moves down.
                            // The name is wrapped at most once, even if the rest is still too
                            // wide.
                            for (int j = 20; j < nameStr.Length; j++)
                            {
                                if (GlobalFunctions.GetStringWidth(gObj, GlobalValues.MainFont, nameStr.Substring(0, j)) > width)
                                {
                                    msg += nameStr.Substring(0, j - 1) + Environment.NewLine;
                                    // The indent is sized by growing a run of 'w' characters
                                    // alongside a run of spaces, one character each per step. When
                                    // n 'w's first exceed the label width, the spaces are trimmed
                                    // to n-1. If the label is never exceeded, both runs stop at
                                    // 100 characters.
                                    String spaceStr = "wwwww";
                                    String spaceStr1 = space;
                                    for (int z = space.Length; z < 100; z++)
                                    {
                                        spaceStr += "w";
                                        spaceStr1 += " ";
                                        if (GlobalFunctions.GetStringWidth(gObj, GlobalValues.MainFont, spaceStr) > nameTotal)
                                        {
                                            spaceStr1 = spaceStr1.Substring(0, spaceStr1.Length - 1);
                                            break;
                                        }
                                    }
                                    msg += spaceStr1 + nameStr.Substring(j - 1) + Environment.NewLine;
                                    wrapped = true;
                                    break;
                                }
                            }
                            // If the whole line is too wide but no prefix from 20 characters up
                            // exceeds the limit, the line is emitted unwrapped.
                            if (!wrapped)
                            {
                                msg += nameStr + Environment.NewLine;
                            }

                        }
                        else
                        {
                            msg += space + arr[i] + Environment.NewLine;
                        }

                    }
                    else
                    {
                        msg += space + arr[i] + Environment.NewLine;
                    }
                }

                FormMsg msgForm = new FormMsg();
                msgForm.Init(msg, false, false, false, true, true);
                msgForm.Owner = main;
                msgForm.StartPosition = FormStartPosition.Manual;
                msgForm.ShowInTaskbar = false;
                msgForm.Show(main, true);
            }));
        }

        /// <summary>
        /// BeginInvoke queues the work and returns at once, so this catch only covers queuing.
        /// Exceptions inside the delegate are not caught here.
        /// </summary>
        public void do_ReceiveLoginHistoryListData(CommonClassLib.NetInfo obj)
        {
            try
            {
                main.BeginInvoke(new Action(() =>
                {
                    main.frontserverLogic.addLoginHistoryList(obj);//记录历史登录
                    // The history is always recorded, but the same-IP multi-login window is shown
                    // only once the first login has completed.
                    if (!main.isFirstLogin)//登录之后判断
                    {
                        main.showMultiLoginMsgWin(BaseLib.GlobalValues.LoginSameIpList, obj.clientNo, true);
                    }
                }));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parses the ClientOverTerminal records in infoT and applies Hong Kong market rights for
        /// each one. Several records repeat the same work.
        /// </summary>
        public void DoMultiTeminalMarketResponse(NetInfo obj)
        {
            try
            {
                foreach (ClientOverTerminal item in CommonFunction.CommonFunction.ObjectListFromString<ClientOverTerminal>(ClientOverTerminal.MyPropToString(), obj.infoT))
                {

                    //港股交易所代码
                    item.FExchangeNo = "HKEX";


                    DataGridInfo exchangeTmp = GlobalValues.hangqingInfoList.FirstOrDefault<DataGridInfo>(x => x.exchangeNo == item.FExchangeNo);
                    if (exchangeTmp != null)
                    {
                        //港股行情权限
                        if (item.FExchangeNo == "HKEX")
                        {
                            GlobalValues.CanUseHKEXMarketFlag = true;
                            // The flag is copied into the HKEX trade configuration, which requires
                            // an HKEX entry in FuturesInstance.
                            BaseLib.TradeConfigDataManager.FuturesInstance[item.FExchangeNo].MarketDisplayRight = BaseLib.GlobalValues.CanUseHKEXMarketFlag;
                        }
                        // The display right of every stock on the exchange is recomputed from its
                        // contract before the market form is told and market data is requested
                        // again.
                        foreach (StockInfo dataTmp in exchangeTmp.StockDataCollection)
                        {
                            UseContract useContractObj = GlobalFunctions.getContractInfoByStockInfo(dataTmp);
                            dataTmp.setMarketDisplayRight(useContractObj);
                        }
                        GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>(
                        2030, null);


                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void DoReqStockMarketInfo(NetInfo obj)
        {
            try
            {
                // Only the first record is used, and an empty list returns without notifying the
                // main form.
                List<StockMarketInfo> portfolioInfoList = CommonFunction.CommonFunction.ObjectListFromString<StockMarketInfo>(StockMarketInfo.MyPropToString(), obj.infoT);
                if (portfolioInfoList.Count == 0)
                {
                    return;
                }

                StockMarketInfo portInfo = portfolioInfoList[0];
                // The right type is the second character of FMarketType, but only when
                // FMarketInfo's second character is not "0". For example, FMarketInfo "11" with
                // FMarketType "12" gives "2". FMarketInfo "10", or a value shorter than two
                // characters in either field, gives "0".
                if (portInfo.FMarketInfo == null || portInfo.FMarketInfo.Length < 2)
                {
                    GlobalValues.StockHKRightType = "0";
                }
                else if (portInfo.FMarketInfo.Substring(1, 1) == "0")
                {
                    GlobalValues.StockHKRightType = "0";
                }
                else if (portInfo.FMarketType == null || portInfo.FMarketType.Length < 2)
                {
                    GlobalValues.StockHKRightType = "0";
                }
                else
                {
                    GlobalValues.StockHKRightType = portInfo.FMarketType.Substring(1, 1);
                }
                main.SendInfoToFrom(
                    1063, 1245,
                    null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Without a funds record for the order, the method returns without sending anything.
        /// </summary>
        public void DoCancelOrderStock(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
            try
            {
                CancelInfo rpt = new CancelInfo();
                ZiJinInfo ziJinTmp = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinTmp == null)
                {
                    return;
                }
                rpt.accountNo = ziJinTmp.accountNo;
                rpt.userId = GlobalValues.CurrentUserStockHK;
                rpt.code = weituoInfo.code;
                // The order holds the direction's display name, and getBuySaleByName converts it
                // back to a code for the request.
                rpt.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                rpt.orderNo = weituoInfo.orderNo;
                rpt.orderNumber = weituoInfo.tradeNumber;
                rpt.systemNo = weituoInfo.systemNo;
                rpt.filledNumber = weituoInfo.okNumber;
                NetInfo info = new NetInfo();
                info.code = CommandCode.CancelStockHK;
                info.systemCode = weituoInfo.systemNo;
                info.localSystemCode = weituoInfo.localNo;
                // When the order has no exchange code, it is looked up from the stock by code. In
                // that branch only the NetInfo gets it and rpt.exchangeCode stays unset, and if
                // the stock is not found neither is set.
                if (weituoInfo.jiaoyisuo_code.IsNull())
                {
                    StockInfo temp = GlobalFunctions.getStockInfoStockHK(rpt.code);
                    if (temp != null)
                    {
                        info.exchangeCode = temp.jiaoyisuo;
                    }
                }
                else
                {
                    info.exchangeCode = weituoInfo.jiaoyisuo_code;
                    rpt.exchangeCode = info.exchangeCode;
                }
                // rpt is serialised here, so every rpt field must be set before this line.
                info.infoT = rpt.MyToString();
                info.accountNo = rpt.accountNo;
                info.clientNo = rpt.userId;
                info.todayCanUse = FormTradeStockHK.userType;//0资金账号，1客户账号
                this.main.frontServerObj.sendData(info, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤销与指定委托同一合约、按方向筛选出的挂单
        /// </summary>
        /// <param name="weituo">参照的委托</param>
        /// <param name="direct">与参照委托同向或反向</param>
        public void CancelOrder(WeiTuoInfo weituo, ZDEnum.DirectionContrast direct)
        {
            try
            {
                // A null order, an unknown stock or no trade data for its type each end the call
                // without cancelling anything.
                if (weituo == null)
                {
                    return;
                }

                StockInfo stock = BusinessFunction.GetStockByWeituo(weituo);
                if (stock == null)
                {
                    return;
                }

                TradeDataInfo tradeData = TradeDataManager.Instance[stock.TradeType];
                if (tradeData == null)
                {
                    return;
                }

                // Picks orders on the same code whose direction passes the filter and whose order
                // number is also in the resting-order list. && binds tighter than ||, so each flag
                // pairs with its own comparison, and Same with Opposite selects both directions.
                // For example, with a buy reference and Opposite, only resting sells are picked.
                // With Same, the reference order itself is included if it is resting. ToList takes
                // a snapshot before any cancel is sent.
                var weituoList = tradeData.WeiTuoDataList.Where(x =>
                {
                    if (x.code == weituo.code)
                    {
                        if (direct.Contains(ZDEnum.DirectionContrast.Same) && x.buySale == weituo.buySale
                                || direct.Contains(ZDEnum.DirectionContrast.Opposite) && x.buySale != weituo.buySale)
                        {
                            return tradeData.GuaDanDataList.FirstOrDefault(y => y.orderNo == x.orderNo) != null;
                        }
                    }

                    return false;
                }).ToList();
                // The futures and stock groups are checked before the StockCN equality test, so a
                // type in an earlier group takes that path. A type matching none is not cancelled,
                // and an exception escaping any cancel call ends the remaining loop and is logged.
                if (TradeType.Futures.Contains(stock.TradeType))
                {
                    foreach (var w in weituoList)
                    {
                        main.frontServerObj.doCancelOrderFutures(w);
                    }
                }
                else if (TradeType.Stock.Contains(stock.TradeType))
                {
                    foreach (var w in weituoList)
                    {
                        DoCancelOrderStock(w);
                    }
                }
                else if (stock.TradeType == TradeType.StockCN)
                {
                    foreach (var w in weituoList)
                    {
                        main.frontServerObj.doCancelOrderFuturesCN(w);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
