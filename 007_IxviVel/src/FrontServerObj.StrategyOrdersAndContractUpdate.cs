/*
 * Handles order and contract traffic between the trading client and its front server.
 * Pending-order cancels walk a global pending-order list, rebuild each order key and pass the
 * matching order record to the cancel routine for that market. Strategy legs are built as child
 * order records; market legs can be repriced into aggressive limit orders and then serialized into
 * ORDER messages, using the first non-base funds account in the order's currency. Order inserts,
 * contract-list updates, exception reports and the login security-question check use the shared
 * `main` form for UI-thread work and the GlobalValues collections as shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using DevExpress.XtraEditors;
using BaseLib.Bean;
using System.Threading;
using System.Linq;
using BaseLib.CommonForm;
using VelnoVik;
namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// Main form used for `Invoke`, dialogs, `frontserverLogic` and the paidui/order-search
        /// actions; it must be set before those methods run, or they throw (mostly caught and
        /// logged).
        /// </summary>
        public FormMain main;
        /// <summary>
        /// Cancels every pending CN futures order whose contract code equals `code`, looking each
        /// one up by the key exchange code + split char + order number.
        /// </summary>
        public void doCancelOrderFuturesCNbyCode(string code)
        {
            try
            {
                // Iterating from the end keeps the index valid if a cancel removes the current
                // entry from the list; an exception stops the remaining cancels and is only
                // logged.
                for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo item = GlobalValues.GuaDanDataListFuturesCN[i];
                    if (code == item.code)
                    {
                        WeiTuoInfo wtInof = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        doCancelOrderFuturesCN(wtInof);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Spot counterpart of the CN futures cancel: same backward scan and key format, over the
        /// spot pending-order list.
        /// </summary>
        public void doCancelOrderSpotbyCode(string code)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListSpot.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo item = GlobalValues.GuaDanDataListSpot[i];
                    if (code == item.code)
                    {
                        doCancelOrderSpot(GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void OnConnectError()
        {
        }
        /// <summary>
        /// Forwards password-related commands to the server; commands with any other code are
        /// dropped silently.
        /// </summary>
        public void doModifyOWD(NetInfo netInfo)
        {
            try
            {
                // MODIFYPW payloads are parsed into ModifyClientPWS and re-serialized before
                // sending, so the outgoing text is whatever `MyToString` produces from the parsed
                // fields; SetVerifyQA and ModifyPW (a distinct constant from MODIFYPW) go out
                // unchanged.
                if (netInfo.code == CommandCode.MODIFYPW) {
                    ModifyClientPWS ModifyPWData = new ModifyClientPWS();
                    ModifyPWData.MyReadString(netInfo.infoT);
                    netInfo.infoT = ModifyPWData.MyToString();
                    SendMsg(netInfo);
                } else if (netInfo.code == CommandCode.SetVerifyQA || netInfo.code == CommandCode.ModifyPW) {
                    SendMsg(netInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return;
            }
        }
        #region 初始化各委托到服务器或本地表的值
        /// <summary>
        /// Builds the child order record for one strategy leg from the parent order and the leg
        /// definition; returns null if anything throws.
        /// </summary>
        public WeiTuoInfo initStrategyDetailOrderWeituoInfo(WeiTuoInfo strategyWeituoInfo, StockInfo strategyStockInfo, StockInfo strategyStockDetailInfo, StrategyDetailDef detailInfo)
        {
            try
            {
                WeiTuoInfo wtInfo = new WeiTuoInfo();
                // With no leg contract info, name, currency, exchange and code keep their
                // defaults; quantity and price are never set here.
                if (strategyStockDetailInfo != null)
                {
                    wtInfo.name = strategyStockDetailInfo.name;
                    wtInfo.currencyNo = strategyStockDetailInfo.currencyNo;
                    wtInfo.currencyName = strategyStockDetailInfo.currencyName;
                    wtInfo.jiaoyisuo_code = strategyStockDetailInfo.jiaoyisuo;
                    wtInfo.code = strategyStockDetailInfo.code;
                }
                // The child's strategy id joins the parent's local number with the parent's
                // strategy id, which ties the leg back to its parent order.
                wtInfo.strategyId = strategyWeituoInfo.localNo + strategyWeituoInfo.strategyId;
                wtInfo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                // A buy parent takes the leg's own direction code; a sell parent inverts it.
                // Example: parent sell, leg direct 1 → child sale; parent sell, leg direct 2 →
                // child buy.
                if (strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    wtInfo.buySale = GlobalFunctions.getBuySaleByCode(detailInfo.direct.ToString());
                }
                else
                {
                    if (detailInfo.direct == 1)
                    {
                        wtInfo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        wtInfo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }
                // Only a limit parent produces a limit leg; every other parent order type yields a
                // market leg.
                if (strategyWeituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT)
                {
                    wtInfo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                }
                else
                {
                    wtInfo.orderType = GlobalConstants.TRADE_ORDERTYPE_MARKET;
                }
                wtInfo.priceType = GlobalFunctions.getOrderTypeByName(wtInfo.orderType);
                // Legs always use fill type "1", valid-for-today, zero filled quantity, and the
                // current date and time.
                wtInfo.fillType = "1";
                wtInfo.validDate = GlobalConstants.VALIDATE_TODAY;
                wtInfo.okNumber = "0";
                wtInfo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                wtInfo.time = GlobalFunctions.getCurrentTime();
                return wtInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        /// <summary>
        /// Turns a market order into a limit order priced to cross the spread, writing the result
        /// back into `weituo`.
        /// </summary>
        public void updateInnerMarketOrderData(ref WeiTuoInfo weituo, StockInfo stock)
        {
            try
            {
                weituo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                weituo.priceType = GlobalFunctions.getOrderTypeByName(weituo.orderType);
                // Buy orders use ask + 5 ticks and sell orders use bid − 5 ticks. Example: ask
                // 100.0, tick 0.2 → 100.0 + 0.2×5 = 101.0.
                string tradePrice = "0";
                int priceMulti = 5;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    tradePrice = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * priceMulti).ToString();
                }
                else
                {
                    tradePrice = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * priceMulti).ToString();
                }
                // On inner futures and energy exchanges the price is replaced by the limit-up
                // price for buys or the limit-down price for sells, when that price is present;
                // otherwise the tick-offset price stays.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (!GlobalFunctions.isNull(stock.maxAddPrice))
                        {
                            tradePrice = (GlobalFunctions.getMarketHideData(stock.maxAddPrice));
                        }
                    }
                    else
                    {
                        if (!GlobalFunctions.isNull(stock.minReducePrice))
                        {
                            tradePrice = (GlobalFunctions.getMarketHideData(stock.minReducePrice));
                        }
                    }
                }
                // Formats the price to the contract's decimal places. If an earlier step throws,
                // order type and price type are already switched to limit but the price is
                // unchanged.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(tradePrice, GlobalFunctions.getMoneyDotLength(stock, decimal.Zero));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 初始化NetInfo
        /// <summary>
        /// Serializes an order record into an ORDER NetInfo and also updates `weituo`'s account,
        /// price and add/reduce fields; returns null on exception.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo info = new NetInfo();
                OrderInfo orderinfo = new OrderInfo();
                orderinfo.userId = GlobalValues.CurrentUserFutures;
                orderinfo.FIsRiskOrder = "C";
                orderinfo.strategyId = weituo.strategyId;
                // Picks the first funds record in the order's currency that is not the base
                // account; with none, `accountNo` stays unset and that empty value is also copied
                // into `weituo` below.
                ZiJinInfo firstZiJin = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                if (firstZiJin != null)
                {
                    orderinfo.accountNo = firstZiJin.accountNo;
                }
                orderinfo.exchangeCode = weituo.jiaoyisuo_code;
                // Orders carrying the strategy exchange name are sent with the strategy exchange
                // code instead.
                if (orderinfo.exchangeCode == GlobalConstants.STARTEGY_NAME)
                {
                    orderinfo.exchangeCode = GlobalConstants.STARTEGY_CODE; //策略名称问题
                }
                orderinfo.code = weituo.code;
                orderinfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                orderinfo.orderNumber = weituo.tradeNumber;
                orderinfo.orderPrice = weituo.tradePrice;
                orderinfo.tradeType = weituo.fillType;
                orderinfo.priceType = weituo.priceType;
                orderinfo.triggerPrice = weituo.triggerPrice;
                orderinfo.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                orderinfo.MaxShow = weituo.MaxShow;
                orderinfo.MinQty = weituo.MinQty;

                info = new NetInfo() {
                    code = CommandCode.ORDER,
                    localSystemCode = weituo.localNo,
                    accountNo = orderinfo.accountNo,
                    exchangeCode = orderinfo.exchangeCode,
                    todayCanUse = FormTradeFutures.userType
                };
                // For price types "2" and "4" only the local record's price is cleared;
                // `orderPrice` was already copied above, so the outgoing order keeps it.
                if (weituo.priceType == "2" || weituo.priceType == "4")
                {
                    weituo.tradePrice = "";
                }
                weituo.accountNo = orderinfo.accountNo; // 同时更新weituo的资金账号，方便撤单时查找资金账号
                // Open/close (add/reduce) is sent only for inner futures and energy exchanges; for
                // others the local field is blanked and the order carries no add/reduce value.
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
                {
                    orderinfo.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                }
                else
                {
                    //只处理期货的加减方向
                    weituo.addReduce = "";
                }
                // Serialization must come after every `orderinfo` assignment, including addReduce,
                // or those fields are missing from `infoT`.
                info.infoT = orderinfo.MyToString();
                return info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Cancels every pending futures order in the general pending-order list whose code equals
        /// `futuresCode`, using the same backward scan and key format as the other cancel-by-code
        /// methods.
        /// </summary>
        public void doCancelOrderFuturesAllSel(string futuresCode)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    GuaDanInfo item = GlobalValues.GuaDanDataList[i];
                    if (item.code == futuresCode)
                        {
                            WeiTuoInfo wtInof = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                            doCancelOrderFutures(wtInof);
                        }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follow-up after a stock order insert: fills a fresh order record from the message only
        /// for inner stock exchange codes, then runs the optional post-order actions.
        /// </summary>
        public void InsertDataByWeituoInfo(NetInfo obj)
        {
            try
            {
                WeiTuoInfo weituo = new WeiTuoInfo();
                if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                {
                    // 股票
                    this.main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockCN(weituo, obj);
                }
                // Each option is on only when its value in the "common" section of
                // SelfParamSetConfig is exactly "1". For non-stock exchange codes, the paidui
                // cancel still runs, but with an empty record.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.CancelDiffDirectPaiduiOrder(weituo);
                }
                // Opening order search runs after the paidui cancel, so it comes second when both
                // options are on.
                if(GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) =="1")
                {
                    this.main.OpenOrderSearch();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Spot-gold counterpart of the stock insert handler: fills the record only for spot gold
        /// exchange codes, then applies the same two config-controlled actions in the same order.
        /// </summary>
        public void InsertSpotDataByWeituoInfo(NetInfo obj)
        {
            try
            {
                WeiTuoInfo weituo = new WeiTuoInfo();
                if(GlobalFunctions.isSpotGoldContract(obj.exchangeCode))
                {
                    this.main.frontserverLogic.generateWeiTuoInfoByOrderInfoSpot(weituo, obj);
                }
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.CancelDiffDirectPaiduiOrder(weituo);
                }
                if(GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) =="1")
                {
                    this.main.OpenOrderSearch();
                }
                

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parses a list of HK stock contracts from `infoT`, using the property layout from
        /// `MyPropToString`, and adds or updates each one locally.
        /// </summary>
        private void do_UpdateContractDataStock(NetInfo obj)
        {
            try
            {
                List<CommonClassLib.ContractStockHK> localUseContract = CommonFunction.CommonFunction.ObjectListFromString<CommonClassLib.ContractStockHK>(
                    CommonClassLib.ContractStockHK.MyPropToString(), obj.infoT);
                if (localUseContract != null && localUseContract.Count > 0)
                {
                    // `Invoke` runs the updates on the UI thread and blocks this thread until all
                    // items are applied.
                    main.Invoke(new Action(() =>
                        {
                            foreach (CommonClassLib.ContractStockHK CL in localUseContract)
                            {
                                BaseLib.GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(CL, false);
                            }
                        }));
                }
                BaseLib.GlobalFunctions.logOperation("共更新股票合约数：" + localUseContract.Count);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Futures counterpart of the stock contract update: parses UseContract items and adds or
        /// updates each one on the UI thread in the same way.
        /// </summary>
        private void do_UpdateContractDataFuture(NetInfo obj)
        {
            try
            {
                List<CommonClassLib.UseContract> localUseContract = CommonFunction.CommonFunction.ObjectListFromString<CommonClassLib.UseContract>(
                    CommonClassLib.UseContract.MyPropToString(), obj.infoT);
                if (localUseContract != null && localUseContract.Count > 0)
                {
                    main.Invoke(new Action(() =>
                    {
                        foreach (CommonClassLib.UseContract CL in localUseContract)
                        {
                            BaseLib.GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(CL, false);
                        }
                    }));
                }
                BaseLib.GlobalFunctions.logOperation("共更新股票合约数：" + localUseContract.Count);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 记录异常到服务器
        /// </summary>
        /// <param name="data"></param>
        public void logException(InfoData data)
        {
            try
            {
                if (data != null &&
                    data.Info != null &&
                    data.Info is Exception &&
                    data.InfoType == 1197 &&
                    connectedFlag)
                {
                    NetInfo obj = new NetInfo();
                    obj.code = CommandCode.LogException;
                    ExceptionLogInfo ex = new ExceptionLogInfo();
                    ex.userId = GlobalValues.CurrentUser;
                    ex.exceptionSource = "C";
                    ex.userIpPort = GlobalFunctions.GetAddressIP();
                    Exception e = (Exception)data.Info;

                    // An exception with an empty message is not reported.
                    if (e == null || string.IsNullOrEmpty(e.Message))
                        return;
                    // The report text joins target site, message and stack trace, with every '@',
                    // '^' and '&' replaced by a space before serialization.
                    ex.exceptionInfo = (e.TargetSite + e.Message + e.StackTrace).Replace("@", " ").
                                                                        Replace("^", " ").
                                                                        Replace("&", " ");
                    obj.infoT = ex.MyToString();
                    this.SendData(obj, false, false, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //校验密保是否已经设置
        private bool ChkSecurityCertificate(LoginResponseInfo info, NetInfo obj) {
                // Futures and HK stock accounts that log in by password skip the security-question
                // step and pass at once; any clientNo other than the futures user type is treated
                // as HK stock below.
                if (obj.clientNo == ZDUserType.Futures.ToUserTypeValue() && AccountManager.Futures.LoginMode == LoginMode.PassWord) {
                    return true;//若期货账户以密码登录，则不用输入密保
                } else if (obj.clientNo == ZDUserType.StockHK.ToUserTypeValue() && AccountManager.StockHK.LoginMode == LoginMode.PassWord) {
                    return true;//若港股账户以密码登录，则不用输入密保
                } else {
                    // Only a first login ("1") needs the security step; other logins return true.
                    // Account number "0" on a first login sets the account offline and fails.
                    if (info.isFirstLogin == "1") {
                        if (obj.accountNo != "0") {
                            if (obj.clientNo == FormTradeFutures.userType)
                            {
                                // Pauses the account's runtime flag while the dialog is up; it is
                                // restored after the dialog closes. The early return for an
                                // existing form 4001 leaves the flag cleared.
                                AccountManager.Futures.IsRunTime = false;
                            } else
                            {
                                AccountManager.StockHK.IsRunTime = false;
                            }
                            if (GlobalFunctions.FormIsExist(4001))
                            {
                                return false;
                            }
                            int DialogRsult = 0;
                            // `Invoke` shows the modal security dialog on the UI thread; closing
                            // it with OK records 1, any other result records 2. The form is
                            // registered before display and removed and disposed after.
                            main.Invoke(new Action(() => {
                                FormSecurityCertificate f = new FormSecurityCertificate();
                                f.mainFrm = main;
                                f.InfoHandler += new InfoEvent.InfoEventHander(main.Info_InfoHandler);
                                GlobalFunctions.AddForm(f);
                                f.userMobile = info.userMobile;
                                f.userId = info.userId;
                                f.userPwd = info.loginPwd;
                                f.userType = obj.clientNo;
                                if (info.hasSetQA == "1")
                                {
                                    f.hasSetQA = true;
                                }
                                if (info.existMac == "1")
                                {
                                    f.canSetQuestion = false;
                                }
                                if (f.ShowDialog(main) == DialogResult.OK)
                                {
                                    DialogRsult = 1;
                                } else {
                                    DialogRsult = 2;
                                }
                                GlobalFunctions.RemoveForm(f.AddKey);
                                f.Dispose();
                            }));
                            // Polls every 500 ms until the dialog has recorded a result.
                            while (DialogRsult == 0)
                            {
                                Thread.Sleep(500);
                            }
                            if (obj.clientNo == FormTradeFutures.userType)
                            {
                                AccountManager.Futures.IsRunTime = true;
                            } else
                            {
                                AccountManager.StockHK.IsRunTime = true;
                            }
                            // A dialog not closed with OK sets the account offline and fails the
                            // check; OK falls through to return true.
                            if (DialogRsult == 2)
                            {
                                if (obj.clientNo == FormTradeFutures.userType)
                                {
                                    AccountManager.Futures.LoginState = AccountState.Offline;
                                } else
                                {
                                    AccountManager.StockHK.LoginState = AccountState.Offline;
                                }
                                return false;
                            }
                        } else
                        {
                            if (obj.clientNo == FormTradeFutures.userType)
                            {
                                AccountManager.Futures.LoginState = AccountState.Offline;
                            } else
                            {
                                AccountManager.StockHK.LoginState = AccountState.Offline;
                            }
                            return false;
                        }
                    }
                    return true;
                }

            }
     } 
}
