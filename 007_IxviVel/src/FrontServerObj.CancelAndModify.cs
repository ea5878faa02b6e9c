/*
 * Builds request, cancel and modify commands for the trading server and hands them to a transport.
 * Most are sent through SendData; A-share commands may go through StockCNWrapper, spot-gold
 * cancels through the form's wrapperSpotGold, and some domestic-futures cancels through
 * main.frontServerConnectionObj_CITT. Each single-order cancel looks up the order's fund account
 * first and sends nothing when none is found. It then packs a CancelInfo into NetInfo.infoT and
 * stamps the market's account type from the matching trade form into todayCanUse. The bulk and
 * per-code cancels walk a pending or order list from the end, filter entries, resolve each one to
 * a WeiTuoInfo and call a single-order cancel.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using BaseLib;
using BaseLib.Bean;
using ShZd.Common.Util;
using ChartModule;
using CommonClassLib;
using VelnoVik;
using GroupTradeLib;
using FuturesForeignLib;
using MarketMessageConvert;
using HPSocketCS;
using IxviVel;
using StockCNLib;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// Main form used by doCancelOrderSpot and doCancelOrderFuturesCN to reach other
        /// connections, so it must be assigned before either is called.
        /// </summary>
        public FormMain main;

        /// <summary>
        /// 请求国内股票跳点数据
        /// </summary>
        public void requestUpperTickStockCN()
        {
            try
            {
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetContractStockUpperTick;
                // Uses the same command code as requestUpperTickStockAM; only clientNo tells the
                // server which market's tick table to return, "2" here for domestic stocks.
                info.clientNo = "2";

                // Logged before sending, so the log shows the request even when SendData throws
                // and the catch below only records the exception.
                GlobalFunctions.logSended("请求国内股票合约跳点数据列表：" + info.MyToString());

                SendData(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股跳点数据
        /// </summary>
        public void requestUpperTickStockAM()
        {
            try
            {
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetContractStockUpperTick;
                // "1" selects the US-stock tick table for the shared GetContractStockUpperTick
                // command.
                info.clientNo = "1";

                GlobalFunctions.logSended("请求美股合约跳点数据列表：" + info.MyToString());

                SendData(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求CTP连接时候的常用信息
        /// </summary>
        public void requestVersion()
        {
            try
            {
                NetInfo info = new NetInfo();
                info.code = CommandCode.GETVERSION;
                // clientNo carries the current user type rather than an id, so the server answers
                // for that kind of user.
                info.clientNo = GlobalValues.CurrentUserType;
                // Without login data infoT stays unset and the request goes out with only the code
                // and user type.
                if (GlobalValues.LoginData != null)
                {
                    info.infoT = GlobalValues.LoginData.infoT;
                }

                GlobalFunctions.logSended("请求版本号数据：" + info.MyToString());

                SendData(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求交易时间
        /// </summary>
        public void requestTradeTime()
        {
            try
            {
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetTradeTime;
                // Like requestVersion, the trade-time request is keyed only by the current user
                // type.
                info.clientNo = GlobalValues.CurrentUserType;

                GlobalFunctions.logSended("请求交易时间：" + info.MyToString());

                SendData(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送取消期货委托的命令
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderFutures(WeiTuoInfo weituoInfo)
        {
            try
            {
                // CancelInfo is the order detail that gets serialized into the NetInfo body, while
                // NetInfo carries the routing fields.
                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                // No fund account means the order cannot be tied to an account, so the cancel is
                // dropped silently with nothing sent or logged.
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                ci.userId = GlobalValues.CurrentUserFutures;

                ci.code = weituoInfo.code;
                // The order stores its direction as a display name, so it is converted back to the
                // numeric code before sending.
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                // orderNumber takes the order's tradeNumber (the order quantity field) and
                // filledNumber its okNumber, so the server sees both the total and the filled
                // amount.
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                ni.code = CommandCode.CANCEL;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;
                ni.exchangeCode = weituoInfo.jiaoyisuo_code;
                // The exchange code is written to both the envelope and the body so they agree.
                ci.exchangeCode = ni.exchangeCode;
                // Serialization happens only after every CancelInfo field is set, including
                // exchangeCode; moving this line up would send an incomplete body.
                ni.infoT = ci.MyToString();
                ni.accountNo = ci.accountNo;
                ni.clientNo = ci.userId;
                // The account-type flag comes from a static on the futures trade form, not from
                // the order.
                ni.todayCanUse = FormTradeFutures.userType;
                SendData(ni);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送取消委托的命令-港股
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderStockHK(WeiTuoInfo weituoInfo, int type=0)
        {
            // Also used for US stocks, Singapore bonds, KRX orders and every market in
            // doCancelOrderStockAll; type 1 only allows the exchange to be taken from stored
            // contract data when the order has none.
            try
            {
                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                // Uses the HK stock user for every market routed through this method.
                ci.userId = GlobalValues.CurrentUserStockHK;

                ci.code = weituoInfo.code;
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                // CancelStockHK is also the command code used by the A-share, spot and
                // Singapore-bond cancels in this file.
                ni.code = CommandCode.CancelStockHK;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;

                //港股交易所先设置为委托单里保存的
                if (type == 0 || !weituoInfo.jiaoyisuo_code.IsNull())
                {
                    // With type 0, the order's exchange code is used even if it is empty; with
                    // type 1 it is used whenever present.
                    ni.exchangeCode = weituoInfo.jiaoyisuo_code;
                    ci.exchangeCode = ni.exchangeCode;
                }
                else
                {
                    //如果委托单里没有交易所信息，从历史记录里读取(美股要用)
                    var contractinfo = GlobalFunctions.getStockInfoStockHK(ci.code);
                    // If neither the order nor the stored contract data has an exchange, both
                    // exchange codes stay unset and the cancel is still sent.
                    if (contractinfo != null)
                    {
                        ni.exchangeCode = contractinfo.jiaoyisuo;
                        ci.exchangeCode = ni.exchangeCode;
                    }
                }

                ni.infoT = ci.MyToString();
                ni.accountNo = ci.accountNo;
                ni.clientNo = ci.userId;
                //账户属性
                ni.todayCanUse = FormTradeStockHK.userType;
                SendData(ni);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送取消委托的命令-A股
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderStockCN(WeiTuoInfo weituoInfo)
        {
            try
            {
                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                ci.userId = GlobalValues.CurrentUserStockCN;
                ci.code = weituoInfo.code;
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                // A-share cancels reuse the CancelStockHK command code.
                ni.code = CommandCode.CancelStockHK;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;
                ni.exchangeCode = weituoInfo.jiaoyisuo_code;
                ci.exchangeCode = ni.exchangeCode;
                ni.infoT = ci.MyToString();

                // When isTradeStockCN is set, the cancel goes to this server with the fund account
                // number and user id. Otherwise it goes to StockCNWrapper, with the user id as the
                // account and the form's user type as clientNo.
                if (GlobalValues.isTradeStockCN)
                {
                    ni.accountNo = ci.accountNo;
                    ni.clientNo = ci.userId;
                }
                else
                {
                    // In the wrapper path the user id fills accountNo, so the fund account found
                    // above only feeds ci.accountNo inside infoT.
                    ni.accountNo = ci.userId;
                    ni.clientNo = FormTradeStockCN.userType;
                }

                ni.todayCanUse = FormTradeStockCN.userType;
                // Transport must match the field layout chosen above; both branches test the same
                // flag.
                if (GlobalValues.isTradeStockCN)
                {
                    SendData(ni);
                }
                else
                {
                    //发送撤单
                    StockCNWrapper.SendMessage(ni);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送去掉伦敦金和白银的取消委托的命令（用于全部撤单）
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderSpot(WeiTuoInfo weituoInfo)
        {
            try
            {
                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                // Uses the spot user for the cancel body.
                ci.userId = GlobalValues.CurrentUserSpot;

                ci.code = weituoInfo.code;
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                // Spot cancels also use the CancelStockHK code but are delivered through the main
                // form's spot-gold wrapper, not SendData.
                ni.code = CommandCode.CancelStockHK;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;
                ni.exchangeCode = weituoInfo.jiaoyisuo_code;

                //根据code获取对应的合约信息
                var contract_info = GlobalFunctions.getContractInfoSpotGold(weituoInfo.code);
                // Body exchange comes from the spot-gold contract's FExchange2, while the envelope
                // keeps the order's jiaoyisuo_code, so the two can differ here unlike the other
                // cancels.
                ci.exchangeCode = contract_info.FExchange2;

                ni.infoT = ci.MyToString();

                // As in the A-share wrapper path, the user id fills accountNo and the form's user
                // type fills both clientNo and todayCanUse.
                ni.accountNo = ci.userId;
                ni.clientNo = VelnoVik.FormTradeSpotGoldOld.userType;
                // Delivery goes through main, so main must be set or this call ends in the catch
                // block with nothing sent.
                ni.todayCanUse = VelnoVik.FormTradeSpotGoldOld.userType;

                //发送到主窗口类
                main.wrapperSpotGold.SendMessage(ni);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    #region // Inner Futures UnSupported ------------------------------------------------------------

        /// <summary>
        /// 向服务器端发送取消期货委托的命令
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderFuturesCN(WeiTuoInfo weituoInfo)
        {
            try
            {
                //根据weituoinfo的交易所代码来判断用哪个框架
                if (!GlobalValues.InnerTradeFlag && GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                {
                    // When the inner-trade flag is off and the exchange code is recognised as an
                    // inner futures exchange, the whole cancel is handed to the other connection
                    // and no fund-account lookup happens here.
                    main.frontServerConnectionObj_CITT.CancelOrder(weituoInfo);
                    return;
                }

                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                ci.userId = GlobalValues.CurrentUserFutures;

                ci.code = weituoInfo.code;
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                ni.code = CommandCode.CANCEL;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;
                ni.exchangeCode = weituoInfo.jiaoyisuo_code;
                ci.exchangeCode = ni.exchangeCode;
                ni.infoT = ci.MyToString();
                ni.accountNo = ci.accountNo;
                ni.clientNo = ci.userId;
                // Apart from this account-type source and the delegation above, the message
                // matches doCancelOrderFutures.
                ni.todayCanUse = FormTradeFuturesCN.userType;//账户属性

                SendData(ni);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    #region //修改期货委托 --------------------------------------------------------------------
        /// <summary>
        /// //修改期货委托
        /// </summary>
        /// <param name="netInfo">修改的委托信息</param>
        public void doModifyFutures(NetInfo netInfo)
        {
            try
            {
                //将 buySale 改为需要的格式
                ModifyInfo modifyInfo = new ModifyInfo();
                // Modify methods receive a NetInfo already built by the caller; only its infoT
                // body is decoded and rewritten.
                modifyInfo.MyReadString(netInfo.infoT);
                modifyInfo.buySale = FrontServerLogic.getBuySaleByName(modifyInfo.buySale);
                // The caller's NetInfo is changed in place: infoT is replaced with the
                // re-serialized body carrying the numeric direction.
                netInfo.infoT = modifyInfo.MyToString();
                // Only todayCanUse differs between the four modify methods, plus the A-share
                // transport choice.
                netInfo.todayCanUse = FormTradeFutures.userType;//账户属性

                SendData(netInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same rewrite as doModifyFutures, stamped with the US-stock form's account type.
        /// </summary>
        public void doModifyStockAM(NetInfo netInfo)
        {
            try
            {
                //将 buySale 改为需要的格式
                ModifyInfo modifyInfo = new ModifyInfo();
                modifyInfo.MyReadString(netInfo.infoT);
                modifyInfo.buySale = FrontServerLogic.getBuySaleByName(modifyInfo.buySale);
                netInfo.infoT = modifyInfo.MyToString();
                netInfo.todayCanUse = FormTradeStockAM.userType;//账户属性

                SendData(netInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same rewrite, stamped with the HK-stock form's account type.
        /// </summary>
        public void doModifyStockHK(NetInfo netInfo)
        {
            try
            {
                //将 buySale 改为需要的格式
                ModifyInfo modifyInfo = new ModifyInfo();
                modifyInfo.MyReadString(netInfo.infoT);
                modifyInfo.buySale = FrontServerLogic.getBuySaleByName(modifyInfo.buySale);
                netInfo.infoT = modifyInfo.MyToString();
                netInfo.todayCanUse = FormTradeStockHK.userType;//账户属性

                SendData(netInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       /// <summary>
       /// Same rewrite; the transport follows the same isTradeStockCN switch as
       /// doCancelOrderStockCN.
       /// </summary>
       public void doModifyStockCN(NetInfo netInfo)
       {
           try
           {
               //将 buySale 改为需要的格式
                ModifyInfo modifyInfo = new ModifyInfo();
                modifyInfo.MyReadString(netInfo.infoT);
                modifyInfo.buySale = FrontServerLogic.getBuySaleByName(modifyInfo.buySale);
                netInfo.infoT = modifyInfo.MyToString();
                netInfo.todayCanUse = FormTradeStockCN.userType;//账户属性

                // A modify must use the same channel as that market's orders; the wrapper path
                // sends netInfo without the account swap done for cancels.
                if (GlobalValues.isTradeStockCN)
                {
                    SendData(netInfo);
                }
                else
                {
                    StockCNWrapper.SendMessage(netInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
       }

    #endregion


        /// <summary>
        /// 向服务器端发送期货全部撤单的命令
        /// </summary>
        public void doCancelOrderFuturesAll()
        {
            try
            {
                // Walking from the last index keeps the lower indices valid if entries are removed
                // from the pending list while the loop runs.
                for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataList[i];
                    // Orders are looked up by exchange code, the split character and order number
                    // joined into one key, for example "SZ", split, "123".
                    var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                    //服务器端自动止损止赢的下单记录不用退
                    if (!StrategyGlobalFunctions.IsServerDetailOrder(weituo_info))
                    {
                        // doCancelOrderFutures catches its own exceptions, so one failed cancel
                        // does not stop the loop; an exception from the lookup or the strategy
                        // check above ends the loop and the rest of the orders are not cancelled.
                        doCancelOrderFutures(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送集合竞价中期货全部撤单的命令
        /// </summary>
        public void doCancelOrderINEAll()
        {
            try
            {
                // Unlike doCancelOrderFuturesAll, this walks the separate auction list and does
                // not skip server stop orders.
                for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataListIne[i];
                    var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                    doCancelOrderFutures(weituo_info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 集合竞价中期货下挂单撤单
        /// </summary>
        /// <param name="futuresCode"></param>
        public void doCancelOrderFuturesINEAllSel(string futuresCode)
        {
            try
            {
                for (int i = GlobalValues.GuaDanDataListIne.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataListIne[i];
                    // Exact string match on contract code; pending orders for other contracts in
                    // the list are left alone.
                    if (info.code == futuresCode)
                    {
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        doCancelOrderFutures(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送港股全部撤单的命令
        /// </summary>
        public void doCancelOrderStockHKAll()
        {
            try
            {
                //反向循环remove不报错
                //保存暂存(可撤单的)
                for (int i = TradeDataManager.StockHKEX.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    // The HK "all" cancel walks the full order list, not the pending list, so it
                    // filters by status itself.
                    var info = TradeDataManager.StockHKEX.WeiTuoDataList[i];

                    // Entries whose addReduce is "1" or "2" are skipped regardless of status.
                    if (info.addReduce == "1" || info.addReduce == "2")
                        continue;
                    // Only the four cancellable statuses pass; filled, cancelled and
                    // pending-update orders are skipped.
                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                        info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU &&
                        info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                        continue;

                    //"NONE", "PENDING", "YIPAIDUI", "HALFSUC", "ALLSUCC", "ALLCANCEL", "PARTCANCEL", "DAISONGCHU", "ALREADYMATCH", "DAIGENGGAI", "PENDINGUPDATE"
                    //只能撤"已排队"，"部分成交"，"待送出","待改跟"的委托单
                    doCancelOrderStockHK(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送A股全部撤单的命令
        /// </summary>
        public void doCancelOrderStockCNAll()
        {
            try
            {
                //反向循环remove不报错
                //保存暂存(可撤单的)
                for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                {
                    // A-share bulk cancel reads the pending list, so there is no status filter,
                    // only the order-type exclusion below.
                    var info = GlobalValues.GuaDanDataListStockCN[i];

                    // 过滤掉深圳市价五档即时成交剩余撤销委托单以及成交后撤销剩余委托单
                    if (info.jiaoyisuo_code == "SZ" &&
                       (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ ||
                        info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ))
                        continue;

                    // The key is built from the pending entry's exchange code, the same one tested
                    // in the exclusion above.
                    var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);

                    doCancelOrderStockCN(weituo_info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送新加坡债券全部撤单的命令
        /// </summary>
        public void doCancelOrderStockSGXQAll()
        {
            try
            {
                //反向循环remove不报错
                //保存暂存(可撤单的)
                for (int i = TradeDataManager.StockSGXQ.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    // Same status filter as the HK version, but routed through doCancelOrderSGXQ
                    // and without the addReduce check.
                    var info = TradeDataManager.StockSGXQ.WeiTuoDataList[i];

                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                        info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU &&
                        info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                        continue;

                    //"NONE", "PENDING", "YIPAIDUI", "HALFSUC", "ALLSUCC", "ALLCANCEL", "PARTCANCEL", "DAISONGCHU", "ALREADYMATCH", "DAIGENGGAI", "PENDINGUPDATE"
                    //只能撤"已排队"，"部分成交"，"待送出","待改跟"的委托单
                    doCancelOrderStockSGXQ(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 向服务器端发送指定行情类别的全部撤单的命令
        /// </summary>
        public void doCancelOrderStockAll(TradeType tradetype)
        {
            try
            {
                // Checks each known stock trade type against the requested set, so one call can
                // cancel across several markets.
                foreach(var _tradetype in TradeDataManager.StockTradeTypeList)
                {
                    // tradetype may hold more than one type; each contained type has its order
                    // list processed in turn.
                    if (tradetype.Contains(_tradetype))
                    {
                        var _WeiTuoDataList = TradeDataManager.Instance[_tradetype].WeiTuoDataList;
                        // A market with no order list is skipped, not treated as an error.
                        if (_WeiTuoDataList == null)
                        {
                            continue;
                        }
                        //反向循环remove不报错
                        //保存暂存(可撤单的)
                        for (int i = _WeiTuoDataList.Count - 1; i >= 0; i--)
                        {
                            var info = _WeiTuoDataList[i];
                            // Every market here is cancelled through doCancelOrderStockHK with
                            // type 0, so only the order's own exchange code is used.
                            if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                                info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                                info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU &&
                                info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                                continue;

                            //只能撤"已排队"，"部分成交"，"待送出","待改跟"的委托单
                            doCancelOrderStockHK(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 新加坡债券下挂单撤单
        /// </summary>
        /// <param name="code"></param>
        public void doCancelOrderStockSGXQbyCode(string code)
        {
            try
            {
                // Singapore-bond pending list filtered by contract code, then each match is
                // cancelled singly.
                for (int i = TradeDataManager.StockSGXQ.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    var info = TradeDataManager.StockSGXQ.GuaDanDataList[i];
                    if (code == info.code)
                    {
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        doCancelOrderStockSGXQ(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送取消委托的命令-新加坡债券
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderStockSGXQ(WeiTuoInfo weituoInfo)
        {
            try
            {
                CancelInfo ci = new CancelInfo();

                //账号设置
                ZiJinInfo zijinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (zijinInfo == null)
                {
                    return;
                }
                ci.accountNo = zijinInfo.accountNo;
                // Reuses the HK user and, below, the HK form's account type; it differs from
                // doCancelOrderStockHK only in having no exchange fallback.
                ci.userId = GlobalValues.CurrentUserStockHK;

                ci.code = weituoInfo.code;
                ci.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);//买卖方向,0买,1卖
                ci.orderNo = weituoInfo.orderNo;
                ci.orderNumber = weituoInfo.tradeNumber;
                ci.systemNo = weituoInfo.systemNo;
                ci.filledNumber = weituoInfo.okNumber;

                NetInfo ni = new NetInfo();
                ni.code = CommandCode.CancelStockHK;
                ni.systemCode = weituoInfo.systemNo;
                ni.localSystemCode = weituoInfo.localNo;
                ni.exchangeCode = weituoInfo.jiaoyisuo_code;
                ci.exchangeCode = ni.exchangeCode;
                ni.infoT = ci.MyToString();
                ni.accountNo = ci.accountNo;
                ni.clientNo = ci.userId;
                ni.todayCanUse = FormTradeStockHK.userType;//账户属性
                SendData(ni);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股下挂单撤单
        /// </summary>
        /// <param name="code"></param>
        public void doCancelOrderStockHKbyCode(string code)
        {
            try
            {
                // HK per-code cancel over the HK pending list, always with type 0.
                for (int i = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    var info = TradeDataManager.StockHKEX.GuaDanDataList[i];
                    if (code == info.code)
                    {
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        doCancelOrderStockHK(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 美股下挂单撤单
        /// </summary>
        /// <param name="code"></param>
        public void doCancelOrderStockAMbyCode(string code)
        {
            try
            {
                var jiaoyisuo = "";

                for (int i = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    // Cleared each pass so a failed contract lookup leaves the key starting with
                    // the split character, not a value from an earlier entry.
                    jiaoyisuo = "";
                    var info = TradeDataManager.StockNASD.GuaDanDataList[i];
                    if (code == info.code)
                    {
                        //美股交易所代码取历史数据里保留的
                        var contractinfo = GlobalFunctions.getStockInfoStockHK(code);
                        // The exchange comes from the stored contract data for the code, not from
                        // the pending entry, because US orders may lack one.
                        if (contractinfo != null)
                        {
                            jiaoyisuo = contractinfo.jiaoyisuo;
                        }

                        // With no contract data the key is only the split character and order
                        // number.
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(jiaoyisuo + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        // Type 1 lets the cancel fall back to the same stored exchange if the
                        // found order has none.
                        doCancelOrderStockHK(weituo_info, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送贵金属全部撤单的命令-已经废弃不用
        /// </summary>
        public void doCancelOrderStockKRXAll()
        {
            try
            {
                //反向循环remove不报错
                //保存暂存(可撤单的)
                for (int i = TradeDataManager.StockKRX.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    // KRX order list uses the standard four-status filter and the HK cancel path.
                    var info = TradeDataManager.StockKRX.WeiTuoDataList[i];

                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                        info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU &&
                        info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                        continue;

                    //"NONE", "PENDING", "YIPAIDUI", "HALFSUC", "ALLSUCC", "ALLCANCEL", "PARTCANCEL", "DAISONGCHU", "ALREADYMATCH", "DAIGENGGAI", "PENDINGUPDATE"
                    //只能撤"已排队"，"部分成交"，"待送出","待改跟"的委托单
                    doCancelOrderStockHK(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送现货全部撤单的命令
        /// </summary>
        public void doCancelOrderSpotAll()
        {
            try
            {
                // Every spot pending order is cancelled, with no strategy or status filter.
                for (int i = GlobalValues.GuaDanDataListSpot.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataListSpot[i];
                    var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                    doCancelOrderSpot(weituo_info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送国内期货全部撤单的命令
        /// </summary>
        public void doCancelOrderFuturesCNAll()
        {
            try
            {
                // Domestic-futures bulk cancel; each order may still be delegated to the other
                // connection inside doCancelOrderFuturesCN.
                for (int i = GlobalValues.GuaDanDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataListFuturesCN[i];
                    var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                    //服务器端自动止损止赢的下单记录不用退
                    if (!StrategyGlobalFunctions.IsServerDetailOrder(weituo_info))
                    {
                        // Server stop-loss or take-profit orders are left in place, as in
                        // doCancelOrderFuturesAll.
                        doCancelOrderFuturesCN(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 向服务器端发送美股全部撤单的命令
        /// </summary>
        public void doCancelOrderStockAMAll()
        {
            try
            {
                //反向循环remove不报错
                for (int i = TradeDataManager.StockNASD.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    // US bulk cancel walks the NASD order list with the status filter.
                    var info = TradeDataManager.StockNASD.WeiTuoDataList[i];

                    // Cancellable orders pass on with type 1 so a missing exchange is filled from
                    // stored contract data.
                    if (info.status != GlobalConstants.TRADE_STATUS_YIPAIDUI &&
                        info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_DAISONGCHU &&
                        info.status != GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                        continue;

                    //只能撤"已排队"，"部分成交"，"待送出","待改跟"的委托单
                    doCancelOrderStockHK(info, 1);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 贵金属下挂单撤单
        /// </summary>
        /// <param name="code"></param>
        public void doCancelOrderStockKRXbyCode(string code)
        {
            try
            {
                // KRX per-code cancel uses the pending list and the HK cancel path with type 0.
                for (int i = TradeDataManager.StockKRX.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    var info = TradeDataManager.StockKRX.GuaDanDataList[i];
                    if (code == info.code)
                    {
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        doCancelOrderStockHK(weituo_info);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A股下挂单撤单
        /// </summary>
        /// <param name="code"></param>
        public void doCancelOrderStockCNbyCode(string code)
        {
            try
            {
                // A-share per-code cancel: unlike doCancelOrderStockCNAll, no Shenzhen order types
                // are excluded.
                for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                {
                    var info = GlobalValues.GuaDanDataListStockCN[i];
                    if (code == info.code)
                    {
                        var weituo_info = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                        // Transport is still chosen by isTradeStockCN inside doCancelOrderStockCN.
                        doCancelOrderStockCN(weituo_info);
                    }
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
