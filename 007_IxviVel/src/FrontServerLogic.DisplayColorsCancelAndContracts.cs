/*
 * Maps buy/sale codes, trade type codes and order statuses to display strings and brushes, and
 * handles a set of front-server replies and requests for HK stocks, futures and SHZD accounts.
 * Most handlers parse obj.infoT into typed records, update shared state in GlobalValues,
 * TradeDataManager or AccountManager, and push UI work onto the main form with Invoke or
 * BeginInvoke. CancelOrder picks the matching pending orders and sends each one down a futures,
 * stock or FuturesCN cancel path, and DoCancelOrderStock builds the stock request. Most methods
 * wrap their body in a catch-all that only logs, so a failure partway through keeps the changes
 * already made and returns quietly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using CommonClassLib;
using CommonClassLib.ZDExtendMethod;

using IxviVel.BaseFunctionModules;

using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using BaseLib.ZDExtendMethod;

using VelnoVik;

using FenneLio;

namespace IxviVel
{
    /// <summary>
    /// 前标服务器通讯业务逻辑类
    /// </summary>
    public partial class FrontServerLogic
    {
        public static string getBuySaleByCode(string code)
        {
            // getBuySaleByName does the reverse mapping, so the two must change together. Any
            // value other than "1", "2" or "0" after nvl falls back to the buy name.
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.TRADE_BUYSALE_BUY;
            }
            if (GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.TRADE_BUYSALE_SALE;
            }
            if (GlobalFunctions.nvl(code) == "0")
            {
                return GlobalConstants.TRADE_BUYSALE_MARKET;
            }
            return GlobalConstants.TRADE_BUYSALE_BUY;
        }

        public static Brush getBuySaleFontColor(string name)
        {
            // Buy draws red, sale green and market blue. Unmatched names also draw red, which
            // matches the buy default of getBuySaleByCode.
            if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
            {
                return Brushes.Red;
            }
            if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_SALE))
            {
                return Brushes.Green;
            }
            if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_MARKET))
            {
                return Brushes.Blue;
            }
            return Brushes.Red;
        }
        public static Brush getOkNumberColor(string okNumber)
        {
            // A quantity that PaseInt reads as above zero draws red, so "5" gives red and "0"
            // gives black.
            if (GlobalFunctions.PaseInt(okNumber) > 0)
            {
                return Brushes.Red;
            }
            return Brushes.Black;
        }

        public static Brush getStatusColor(string status)
        {
            // The four groups are checked in order: light blue, green, rosy brown, then red. Any
            // unlisted status gives black. status must not be null, because Equals is called on it
            // directly.
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YIQINGQIU)
                || status.Equals(GlobalConstants.TRADE_STATUS_DAISONGCHU) || status.Equals(GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                || status.Equals(GlobalConstants.TRADE_STATUS_DAICHEDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN) || status.Equals(GlobalConstants.TRADE_STATUS_WEICHUFA)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHUFA)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGGUADAN)  || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGGUADAN))
            {
                return Brushes.LightBlue;
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_BUFEN) || status.Equals(GlobalConstants.TRADE_STATUS_WANQUAN)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGBUFEN) || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGWANQUAN)
                || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGBUFEN))
            {
                return Brushes.Green;
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN_DEL) || status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN) || status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN_DEL)
                || status.Equals(GlobalConstants.TRADE_STATUS_TIAOJIANDAN_DEL) || status.Equals(GlobalConstants.TRADE_STATUS_YICHEXIAO)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGYIPINGCANG) || status.Equals(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                || status.Equals(GlobalConstants.TRADE_STATUS_YIZHONGZHI))
            {
                return Brushes.RosyBrown;
            }
            if (status.Equals(GlobalConstants.TRADE_STATUS_ZHILING_FAIL) || status.Equals(GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                || status.Equals(GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION) || status == GlobalConstants.TRADE_STATUS_ZHUDONGPINGCANG)
            {
                return Brushes.Red;
            }
            return Brushes.Black;
        }

        public static string getTradeTypeNameByCode(string code)
        {
            try
            {
                // A code that isNull reports as null gives an empty string. Unknown letters
                // default to the market type, and the catch also returns an empty string after
                // logging.
                if (GlobalFunctions.isNull(code))
                {
                    return "";
                }
                if (code == "C")
                {
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                }
                if (code == "R")
                {
                    return GlobalConstants.TRADE_TRADETYPE_FORCE;
                }
                if (code == "D")
                {
                    return GlobalConstants.TRADE_TRADETYPE_DEALER;
                }
                if (code == "Y")
                {
                    return GlobalConstants.TRADE_TRADETYPE_YINGSUN;
                }
                if (code == "T")
                {
                    return GlobalConstants.TRADE_TRADETYPE_TIAOJIAN;
                }
                return GlobalConstants.TRADE_TRADETYPE_MARKET;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }


        #region 通用函数

        /// <summary>
        /// 买卖方向转换（买-》1 卖-》2 ）
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string getBuySaleByName(string name)
        {
            // This is the inverse of getBuySaleByCode. Unknown names become "1", so an unknown
            // value that goes through both methods ends up as buy.
            if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                return "1";
            }
            if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                return "2";
            }
            if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_MARKET)
            {
                return "0";
            }
            return "1";
        }

        #endregion

        /// <summary>
        /// 增加或修改港股跳点信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void addOrUpdateUpperTickInfoStockHK(UpperTick tmp)
        {
            try
            {
                // The stock is found by FUpperTickCode, not by commodity code, so only the first
                // stock with that tick code receives the entry. If no stock matches, the update is
                // logged and dropped.
                StockInfo stock = GlobalValues.AllMarketInfoListStockHK.FirstOrDefault(p => p.FUpperTickCode == tmp.FUpperTickCode);
                if (stock == null)
                {
                    GlobalFunctions.logOperation("最小跳点代码=" + tmp.FUpperTickCode + "的港股证券数据不存在！");
                    return;
                }
                // Tick rows are keyed by FPriceFrom. A row with the same lower price bound is
                // updated field by field, and its FPriceFrom and FUpperTickCode stay as they are.
                // Otherwise the incoming object itself is appended to upperTickList.
                UpperTick utmpLst = stock.upperTickList.FirstOrDefault(p => p.FPriceFrom == tmp.FPriceFrom);

                if (utmpLst == null)
                {
                    stock.upperTickList.Add(tmp);
                }
                else
                {
                    utmpLst.FDotNum = tmp.FDotNum;
                    utmpLst.FLowerTick = tmp.FLowerTick;
                    utmpLst.FProductDot = tmp.FProductDot;
                    utmpLst.FUpperTick = tmp.FUpperTick;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 生成并插入持仓汇总数据
        /// </summary>
        public void generateAndInsertSumBaseChiCangDetailDataListStockHK()
        {
            try
            {
                // sign is "1" only when the total row is new, and a new row must be inserted once
                // its fields are filled. mk and mo add up market money and mortgage money in the
                // base currency.
                string sign = "0";
                decimal mk = 0;
                decimal mo = 0;

                // The total row is the entry whose FCommodityNo equals baseChiCangTotal. Reusing
                // an existing one keeps a single total row in the list.
                HoldInfoDispStockHK holdInfo = TradeDataManager.StockHKEX.ChiCangDataList
                    .FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);

                if (holdInfo == null)
                {
                    holdInfo = new HoldInfoDispStockHK();
                    sign = "1";

                }

                // Every per-position column is blanked, so the total row shows only its currency,
                // market money and mortgage money.
                holdInfo.FCommodityNo = GlobalConstants.baseChiCangTotal;
                holdInfo.FCommodityName = "";
                holdInfo.FHoldVol = "";
                holdInfo.FCanTradeVol = "";
                holdInfo.FFrozenVol = "";
                holdInfo.currPrice = "";
                holdInfo.FHoldPrice = "";
                holdInfo.preFuYing = "";
                holdInfo.ProfitRate = "";
                holdInfo.FUnsettleVol = "";
                holdInfo.FHkexT2 = "";
                holdInfo.FTodayBuyVol = "";
                holdInfo.FTotalBuyVol = "";
                holdInfo.FTotalSellVol = "";
                holdInfo.FOpenDate = "";
                holdInfo.FMortgagePercent = "";
                holdInfo.OnSaleVol = "";

                holdInfo.FExchangeNo = "";


                // The base account's currency name labels the total. If there is no base account
                // row, currencyNo keeps its earlier value.
                ZiJinInfo zijinBse = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zijinBse != null)
                {
                    holdInfo.currencyNo = zijinBse.currencyName;
                }

                int moneyDotLen = GlobalValues.moneyDotLen;

                // Each non-total position is converted at the rate of the first non-base account
                // that has the same currencyNo. A position whose currency has no such account is
                // left out of both sums.
                for (int i = 0; i < TradeDataManager.StockHKEX.ChiCangDataList.Count; i++)
                {
                    HoldInfoDispStockHK tmp = TradeDataManager.StockHKEX.ChiCangDataList[i];
                    if (tmp.FCommodityNo != GlobalConstants.baseChiCangTotal)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == tmp.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                        if (zijin != null)
                        {
                            // The converted value goes through ToString and PaseDecimal before it
                            // is added to the running sum.
                            mk = mk + GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.MarketMoney, zijin.currencyRate).ToString());
                            mo = mo + GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.FMortgageMoney, zijin.currencyRate).ToString());
                        }
                    }
                }

                // Both sums are formatted with moneyDotLen decimals. An existing total row is
                // updated in place here and the list itself is not touched.
                holdInfo.MarketMoney = GlobalFunctions.getFormatMoney(mk.ToString(), moneyDotLen);
                holdInfo.FMortgageMoney = GlobalFunctions.getFormatMoney(mo.ToString(), moneyDotLen);
                // A new total row is inserted at index 0 on the UI thread, under a lock on the
                // list, so it sits at the top of the grid.
                if (sign == "1")
                {
                    main.Invoke(new Action(() => 
                    { 
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Insert(0, holdInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 成交单显示
        /// <summary>
        /// 显示成交消息弹出窗口
        /// </summary>
        /// <param name="info">成交信息</param>
        private void ShowOrderFilledMsg(ChengJiaoDetailInfo info, bool isStock)
        {
            // Every line of the message is indented by these five spaces.
            string space = "".PadLeft(5, ' ');
            string msg = "";
            string unitV = "";
            string msgContent = "";
            if (isStock)
            {
                // Stocks and futures use different templates and unit names. A literal \n in the
                // resource text becomes a real line break, so the split below works per line.
                msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100702", null).Replace("\\n", Environment.NewLine);
                unitV = GlobalFunctions.getTxtByKey("Common_UnitName_Stock", null);
            }
            else
            {
                msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100699", null).Replace("\\n", Environment.NewLine);
                unitV = GlobalFunctions.getTxtByKey("Common_UnitName_Futures", null);
            }
            // The second template line, index 1, is the name line. That line minus its last three
            // characters, plus the indent, becomes nameTitle, whose width later sets the indent of
            // a wrapped name. A second line shorter than three characters would make Substring
            // throw.
            string[] strArr = msgContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            string nameTitle = "";
            int nameIndex = 1;

            if (strArr.Length > 1)
            {
                nameTitle = space + strArr[1].Substring(0, strArr[1].Length - 3);
            }
            // The placeholders are filled in this order: name, order number, direction, filled
            // price, and filled quantity followed by the unit.
            msgContent = string.Format(msgContent, new object[] { info.name, info.orderNo, info.buySale, info.okAdvPrice, info.okNumber + unitV });
            string[] arrInfo = msgContent.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // The whole message is built on the UI thread because the text is measured with a
            // Graphics created from the main form.
            main.Invoke(new Action(() =>
                        {
                            for (int i = 0; i < arrInfo.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(arrInfo[i]))
                                {
                                    // Only the name line is measured and may wrap. Other non-empty
                                    // lines are copied with the indent, and empty lines are
                                    // dropped.
                                    if (i == nameIndex)
                                    {
                                        string nameValue = space + arrInfo[i];
                                        Graphics g = main.CreateGraphics();
                                        // If CreateGraphics returns null, it is retried once a
                                        // second up to ten times. This runs inside Invoke, so the
                                        // UI thread waits through those sleeps.
                                        if (g == null)
                                        {
                                            int time = 10;
                                            int j = 0;
                                            while (g == null)
                                            {
                                                j++;
                                                if (j > time)
                                                {
                                                    break;
                                                }
                                                Thread.Sleep(1000);
                                                g = main.CreateGraphics();
                                            }
                                        }
                                        float msgWidth = GlobalFunctions.GetStringWidth(g, GlobalValues.MainFont, nameValue);
                                        // 280 is the width limit, in the units GetStringWidth
                                        // returns, for the indented name line.
                                        int maxWidth = 280;

                                        if (msgWidth > maxWidth)
                                        {
                                            float titleWidth = GlobalFunctions.GetStringWidth(g, GlobalValues.MainFont, nameTitle);
                                            bool wrapped = false;
                                            // The search for a split point starts at 20
                                            // characters. The first prefix wider than the limit is
                                            // cut one character earlier. For example, if the first
                                            // 31 characters are too wide, j is 31, so 30
                                            // characters stay on the first line and the rest moves
                                            // to a continuation line.
                                            for (int j = 20; j < nameValue.Length; j++)
                                            {
                                                if (GlobalFunctions.GetStringWidth(g, GlobalValues.MainFont, nameValue.Substring(0, j)) > maxWidth)
                                                {
                                                    msg += (nameValue.Substring(0, j - 1) + Environment.NewLine);

                                                    // anotherSpace grows in step with the run of 'w'
                                                    // characters, so both always have the same length.
                                                    // When the run first gets wider than nameTitle, the
                                                    // indent drops one space. This approximates the
                                                    // title width in spaces so the continuation lines up
                                                    // with the name value. The run stops growing after
                                                    // 100 characters.
                                                    string another = "wwwww";
                                                    string anotherSpace = space;
                                                    for (int k = space.Length; k < 100; k++)
                                                    {
                                                        another += "w";
                                                        anotherSpace += " ";
                                                        if (GlobalFunctions.GetStringWidth(g, GlobalValues.MainFont, another) > titleWidth)
                                                        {
                                                            anotherSpace = anotherSpace.Substring(0, anotherSpace.Length - 1);
                                                            break;
                                                        }
                                                    }

                                                    msg += (anotherSpace + nameValue.Substring(j - 1) + Environment.NewLine);

                                                    wrapped = true;
                                                    break;
                                                }
                                            }
                                            // Only prefixes shorter than the full name are tested.
                                            // If none of them exceeds the limit, for example when
                                            // only the last character pushes the width over, the
                                            // name stays on one line.
                                            if (!wrapped)
                                            {
                                                msg += nameValue + Environment.NewLine;
                                            }
                                        }
                                        else
                                        {
                                            msg += space + arrInfo[i] + Environment.NewLine;
                                        }

                                    }
                                    else
                                    {
                                        msg += space + arrInfo[i] + Environment.NewLine;
                                    }
                                }
                            }

                            // The popup is owned by main, so WinForms keeps it above the main form
                            // and closes it along with it. It does not appear in the taskbar.
                            FormMsg form = new FormMsg();
                            form.Init(msg, false, false, false, true,true);
                            form.Owner = main;
                            form.StartPosition = FormStartPosition.Manual;
                            form.ShowInTaskbar = false;
                            form.Show(main, true);
                        }));
        }
        #endregion

        #region 登录

        /// <summary>
        /// 处理行情服务器返回登录历史记录
        /// </summary>
        /// <param name="obj">返回数据包</param>
        public void do_ReceiveLoginHistoryListData(NetInfo obj)
        {
            try
            {
                // BeginInvoke queues the work without waiting, so this method returns before the
                // history is added. Exceptions thrown inside the queued action are not caught by
                // this try block.
                main.BeginInvoke(new Action(() =>
                {
                    main.frontserverLogic.addLoginHistoryList(obj);

                    // The multi-login window is shown only when this is not the first login. It
                    // uses LoginSameIpList and the reply's clientNo.
                    if (!main.isFirstLogin)
                    {
                        main.showMultiLoginMsgWin(GlobalValues.LoginSameIpList, obj.clientNo, true);
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 盈透发布信息

        /// <summary>
        /// 多用户在线通知
        /// </summary>
        /// <param name="obj"></param>
        public void DoMultiTeminalMarketResponse(NetInfo obj)
        {
            try
            {
                // Every record's FExchangeNo is overwritten with "HKEX" before the lookup.
                // Whenever an HKEX quote grid exists, the HKEX branch below runs for each record.
                List<ClientOverTerminal> list = CommonFunction.CommonFunction.ObjectListFromString<ClientOverTerminal>(ClientOverTerminal.MyPropToString(), obj.infoT);
                foreach (var item in list)
                {
                    item.FExchangeNo = "HKEX";

                    DataGridInfo dg = GlobalValues.hangqingInfoList.FirstOrDefault(x => x.exchangeNo == item.FExchangeNo);
                    if (dg != null)
                    {
                        if (item.FExchangeNo == "HKEX")
                        {
                            // The HKEX market flag is turned on and copied into the futures trade
                            // config. Then each stock in the grid recomputes its display right
                            // from its contract.
                            GlobalValues.CanUseHKEXMarketFlag = true;
                            TradeConfigDataManager.FuturesInstance[item.FExchangeNo].MarketDisplayRight = GlobalValues.CanUseHKEXMarketFlag;
                        }

                        foreach (StockInfo tmp in dg.StockDataCollection)
                        {
                            UseContract contract = GlobalFunctions.getContractInfoByStockInfo(tmp);

                            tmp.setMarketDisplayRight(contract);
                        }

                        // Message 2030 goes to the all-market form, and the current layout resends
                        // its real-time market data request. Both happen once per received record.
                        GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(2030, null);
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion


        /// <summary>
        /// 返回当前权限类型
        /// </summary>
        /// <param name="obj"></param>
        public void DoReqStockMarketInfo(NetInfo obj)
        {
            try
            {
                // Only the first record is read. An empty list leaves StockHKRightType unchanged
                // and sends no notification.
                List<StockMarketInfo> list = CommonFunction.CommonFunction.ObjectListFromString<StockMarketInfo>(StockMarketInfo.MyPropToString(), obj.infoT);

                if (list.Count == 0)
                {
                    return;
                }

                StockMarketInfo tmp = list[0];
                // StockHKRightType is "0" unless FMarketInfo has at least two characters and its
                // second character is not "0". In that case it takes the second character of
                // FMarketType, or "0" if FMarketType is too short. For example, FMarketInfo "01"
                // with FMarketType "12" gives "2", and FMarketInfo "10" gives "0".
                if (tmp.FMarketInfo == null || tmp.FMarketInfo.Length < 2)
                {
                    //港股没有设置权限（打开、关闭、延迟）则为关闭
                    GlobalValues.StockHKRightType = "0";
                }
                else
                {
                    if (tmp.FMarketInfo.Substring(1, 1) == "0")
                    {
                        GlobalValues.StockHKRightType = "0";
                    }
                    else
                    {
                        if (tmp.FMarketType == null || tmp.FMarketType.Length < 2)
                        {
                            GlobalValues.StockHKRightType = "0";
                        }
                        else
                        {
                            GlobalValues.StockHKRightType = tmp.FMarketType.Substring(1, 1);
                        }
                    }
                }

                // Codes 1063 and 1245 are sent after every branch that sets the right type.
                main.SendInfoToFrom(1063, 1245, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 撤单业务处理
        /// <summary>
        /// 股票撤单
        /// </summary>
        /// <param name="weituoInfo">委托信息</param>
        public void DoCancelOrderStock(WeiTuoInfo weituoInfo)
        {
            try
            {
                CancelInfo requestToJs = new CancelInfo();
                // The account is resolved from the order. If none is found, no request is sent.
                ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);

                if (zjinfo == null)
                {
                    return;
                }

                requestToJs.accountNo = zjinfo.accountNo;
                requestToJs.userId = GlobalValues.CurrentUserStockHK;

                requestToJs.code = weituoInfo.code;
                // The direction is sent as the code from getBuySaleByName, so an unknown name goes
                // out as "1".
                requestToJs.buySale = getBuySaleByName(weituoInfo.buySale);
                requestToJs.orderNo = weituoInfo.orderNo;
                requestToJs.orderNumber = weituoInfo.tradeNumber;
                requestToJs.systemNo = weituoInfo.systemNo;
                requestToJs.filledNumber = weituoInfo.okNumber;

                NetInfo msg = new NetInfo();
                msg.code = CommandCode.CancelStockHK;
                msg.systemCode = weituoInfo.systemNo;
                msg.localSystemCode = weituoInfo.localNo;

                // When the order has no exchange code, it is looked up from the HK stock list and
                // used for the message header only. requestToJs.exchangeCode is set only when the
                // order carries one. If the stock is not found either, exchangeCode stays unset.
                if (ZDExtensionMethods.IsNull(weituoInfo.jiaoyisuo_code))
                {

                    StockInfo info = GlobalFunctions.getStockInfoStockHK(requestToJs.code);
                    if (info != null)
                    {
                        msg.exchangeCode = info.jiaoyisuo;
                    }
                }
                else
                {
                    msg.exchangeCode = weituoInfo.jiaoyisuo_code;
                    requestToJs.exchangeCode = msg.exchangeCode;
                }

                // The request is serialized into infoT, and the header copies its account and user
                // from it. todayCanUse carries the HK user type.
                msg.infoT = requestToJs.MyToString();
                msg.accountNo = requestToJs.accountNo;
                msg.clientNo = requestToJs.userId;
                msg.todayCanUse = FormTradeStockHK.userType;

                main.frontServerObj.SendData(msg, true, true, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 待撤单应答
        /// </summary>
        /// <param name="weituo">委托信息</param>
        /// <param name="direct">1、方向相同2、方向相反</param>
        public void CancelOrder(WeiTuoInfo weituo, DirectionContrast direct)
        {
            try
            {
                if (weituo == null)
                {
                    return;
                }

                StockInfo stockInfo = BusinessFunction.GetStockByWeituo(weituo);

                if (stockInfo == null)
                {
                    return;
                }

                TradeDataInfo tradeInfo = TradeDataManager.Instance[stockInfo.TradeType];
                if (tradeInfo == null)
                {
                    return;
                }

                // Selects orders with the same code whose direction fits direct (Same, Different,
                // or both flags) and whose orderNo also appears in GuaDanDataList. An order not in
                // GuaDanDataList is never cancelled.
                List<WeiTuoInfo> list = tradeInfo.WeiTuoDataList.Where(x =>
                                                                        {
                                                                            if (x.code == weituo.code)
                                                                            {
                                                                                if ((direct.Contains(DirectionContrast.Same) && x.buySale == weituo.buySale) ||
                                                                                    (direct.Contains(DirectionContrast.Different) && x.buySale != weituo.buySale))
                                                                                {
                                                                                    return tradeInfo.GuaDanDataList.FirstOrDefault(y => y.orderNo == x.orderNo) != null;
                                                                                }
                                                                            }
                                                                            return false;
                                                                        }).ToList();

                // Routing follows the stock's trade type: the Futures group first, then the Stock
                // group, then FuturesCN. A type in none of them cancels nothing.
                if (TradeType.Futures.Contains(stockInfo.TradeType))
                {
                    foreach (WeiTuoInfo tmpLst in list)
                    {
                        main.frontServerObj.doCancelOrderFutures(tmpLst);
                    }
                }
                else if (TradeType.Stock.Contains(stockInfo.TradeType))
                {
                    foreach (WeiTuoInfo tmpLst in list)
                    {
                        DoCancelOrderStock(tmpLst);
                    }
                }
                else if (stockInfo.TradeType == TradeType.FuturesCN)
                {
                    foreach (WeiTuoInfo tmp in list)
                    {
                        main.frontServerObj.doCancelOrderFuturesCN(tmp);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 深圳中登
        public void DoResponseSHZDLogin(CommonClassLib.NetInfo obj)
        {
            try
            {
                // The SHZD user id comes from its default login info. The child list is cleared
                // before the reply is parsed, so a parse failure leaves it empty.
                AccountManager.SHZD.UserId = AccountManager.SHZD.DefaultLoginInfo.userId;

                AccountManager.SHZDChildrenList.Clear();

                List<CommonClassLib.MemberLoginResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<CommonClassLib.MemberLoginResponseInfo>(CommonClassLib.MemberLoginResponseInfo.MyPropToString(), obj.infoT);

                // Each member login is matched to the first account whose UserType value equals
                // its clientType. Unmatched records are logged and skipped. Two records with the
                // same clientType overwrite the same account and add it to the list twice.
                foreach (var item in list)
                {
                    AccountDataInfo accountInfo = AccountManager.AccountDataInfoDic.Values.FirstOrDefault(x => x.UserType.GetValue() == item.clientType);
                    if (accountInfo == null)
                    {
                        GlobalFunctions.logOperation("此类型用户未找到" + item.MyToString());
                        continue;
                    }

                    accountInfo.FrontServer = AccountManager.SHZD.FrontServer;
                    accountInfo.UserId = item.clientNo;
                    accountInfo.LoginMode = LoginMode.SingleLogin;

                    accountInfo.MemberLoginInfo = item;
                    AccountManager.SHZDChildrenList.Add(accountInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 业务DD处理
        /// <summary>
        /// 异地IP登录返回（ERR_ORDER_0065在首次登录后会发送）
        /// </summary>
        public void Do_ERR_ORDER_0065()
        {
            try
            {
                // Invoke waits until the message box call on the UI thread has finished before
                // this method returns.
                main.Invoke(new Action(() =>
                {
                    ZDExtensionMethods.ShowMessageBox(CommonClassLib.ErrorCode.ERR_ORDER_0065_MSG + Environment.NewLine + ZDExtensionMethods.ResourceValue("Msg_Content_100878"));
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 港股推送的证券数据应答
        public void do_ReceiveContractStockHKData(NetInfo obj)
        {
            try
            {
                // An empty payload is logged with exchangeCode and accountNo and is otherwise
                // ignored.
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    GlobalFunctions.LogException("更新指定股票合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }

                ContractStockHK contract = new ContractStockHK();

                contract.MyReadString(obj.infoT);

                // The contract is merged into the contract and stock data first. Only after that
                // can the stock be found by FCommodityNo.
                GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(contract, false);

                StockInfo stock = GlobalFunctions.getStockInfoStockHK(contract.FCommodityNo);

                if (stock == null)
                {
                    GlobalFunctions.LogException("更新指定股票合约数据失败2！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }


                // The tick list and HK display rights are refreshed before the stock is added to
                // the grid on the UI thread. Trade data is then updated from the contract on the
                // calling thread.
                stock.SetUpperTickList();

                //// 修改证券的行情权限
                stock.setMarketDisplayRightStockHK();

                main.Invoke(new Action(() =>
                {
                    DataGridInfo.AddStockInfo(stock);
                }));

                main.frontserverLogic.updateTradeDataStock(contract);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 返回合约行情更新状态
        /// <summary>
        /// 返回合约行情更新状态
        /// </summary>
        /// <param name="obj"></param>
        public void do_ReceiveUseContractData(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logOperation("开始处理收到的指定合约数据！");
                // An empty payload is logged and ignored, so no contract or stock data changes.
                if (string.IsNullOrEmpty(obj.infoT))
                {
                    GlobalFunctions.LogException("更新指定合约数据失败！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);
                    return;
                }

                UseContract contract = new UseContract();

                contract.MyReadString(obj.infoT);

                // The merge has to come before the futures lookup by contract.code. If the lookup
                // still finds nothing, the update stops after logging.
                GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(contract, false);

                StockInfo stock = GlobalFunctions.getStockInfoFutures(contract.code);

                if (stock == null)
                {
                    GlobalFunctions.LogException("更新指定股票合约数据失败2！exchangeno=" + obj.exchangeCode + ";code=" + obj.accountNo);

                    return;
                }


                // The display right is recomputed from the received contract before the stock is
                // added to the grid.
                stock.setMarketDisplayRight(contract);

                main.Invoke(new Action(() =>
                {
                    DataGridInfo.AddStockInfo(stock);
                }));

                //刷新本地数据

                main.frontserverLogic.updateTradeDataFuture(contract);

                // FuturesCN stocks also raise OnUpdateHoldRecord with the stock and the FuturesCN
                // user type. The null-conditional call skips this when no handler is attached.
                if (stock.TradeType == TradeType.FuturesCN)
                {
                    ZDHoldEvents.OnUpdateHoldRecord?.Invoke(this, new ZDOperationEventArgs<StockInfo>(stock) { UserType = ZDUserType.FuturesCN });
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
