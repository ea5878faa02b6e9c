/*
 * Builds request and command messages for the front server across four trading areas: futures, and
 * stocks under the HK, CN and AM variants. Each request method fills a fresh NetInfo with a
 * command code, a client number and often an account number, may serialize a payload object into
 * infoT, and passes it to sendData. The CN stock methods go through sendData only when
 * GlobalValues.isTradeStockCN is true; otherwise they hand the message to
 * StockCNLib.StockCNWrapper.SendMessage. The cancel methods turn an order record (WeiTuoInfo) into
 * a CancelInfo payload, and a strategy cancel fans out to the futures cancel methods for its child
 * orders. One handler goes the other way, turning a money-apply reply into display rows appended
 * to a shared global list. Every method catches and logs its own exceptions, so callers never see
 * a failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using CommonFunction;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Requests the holdings list for the current HK stock user. The account number goes both
        /// on the envelope and inside an OpenSearchInfo payload, which MyToString serializes into
        /// infoT. Any exception is logged and swallowed, so the caller gets no signal that nothing
        /// was sent.
        /// </summary>
        public void requestHoldDetailStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetHoldListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockHK;
                myNetInfo.clientNo = "1";//框架有硬编码没有改1港股2沪深
                OpenSearchInfo mOpenSearchInfo = new OpenSearchInfo();
                mOpenSearchInfo.accountNo = GlobalValues.CurrentUserStockHK;
                myNetInfo.infoT = mOpenSearchInfo.MyToString();
                // Only the HK holdings request sets compress to "2". The CN and AM holdings
                // requests leave it unset, so keep that difference if these methods are merged.
                myNetInfo.compress = "2";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the same holdings payload as the HK variant, but for the CN stock user with
        /// client number "2". The send path depends on GlobalValues.isTradeStockCN. The account,
        /// cancel and modify methods for CN below use the same split.
        /// </summary>
        public void requestHoldDetailStockCN()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetHoldListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockCN;
                myNetInfo.clientNo = "2";
                OpenSearchInfo mOpenSearchInfo = new OpenSearchInfo();
                mOpenSearchInfo.accountNo = GlobalValues.CurrentUserStockCN;
                myNetInfo.infoT = mOpenSearchInfo.MyToString();
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(myNetInfo, true, true);
                }
                else
                {
                    StockCNLib.StockCNWrapper.SendMessage(myNetInfo);
                }

            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The AM holdings request uses the AM user's account but the same client number "1" as HK,
        /// and it sends without setting compress.
        /// </summary>
        public void requestHoldDetailStockAM()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetHoldListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockAM;
                myNetInfo.clientNo = "1";
                OpenSearchInfo mOpenSearchInfo = new OpenSearchInfo();
                mOpenSearchInfo.accountNo = GlobalValues.CurrentUserStockAM;
                myNetInfo.infoT = mOpenSearchInfo.MyToString();
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parses the reply's infoT into MoneyApplyResponseInfo rows, using the property layout
        /// from MyPropToString. Each row is mapped into a MoneyApplyDisplayInfo and appended to
        /// GlobalValues.moneyApplyDataList. The list is not cleared here, so each reply adds to the
        /// rows already in it. If an exception occurs partway through, the rows added before it
        /// stay in the list.
        /// </summary>
        public void do_ReceiveMoneyReplyListFutures(NetInfo obj)
        {
            try
            {
                List<MoneyApplyResponseInfo> dataList = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);

                // An empty reply adds nothing and leaves the shared list unchanged.
                if (dataList.Count > 0)
                {

                    for (int i = 0; i < dataList.Count; i++)
                    {
                        MoneyApplyResponseInfo row = dataList[i];
                        var dataInfo = new MoneyApplyDisplayInfo();
                        // Plain fields such as dates, accounts, bank names, memo and amount are
                        // copied as they are. The coded fields below are translated for display.
                        dataInfo.applyDateTime = row.applyDateTime;
                        dataInfo.clientNo = row.clientNo;
                        dataInfo.currencyNo = row.currencyNo;
                        
                        dataInfo.memo = row.memo;
                        dataInfo.money = row.money;
                        dataInfo.sequenceNo = row.sequenceNo;
                        // The apply status goes through the futures-specific lookup. The method,
                        // usage and in/out type fields go through general GlobalFunctions lookups.
                        dataInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(row.applyStatus);
                        dataInfo.inMethod = GlobalFunctions.getInMethodByCode(row.inMethod);
                        dataInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(row.moneyUsing);
                        dataInfo.type = GlobalFunctions.getInOutTypeByCode(row.type);
                        dataInfo.inAccountNo = row.inAccountNo;
                        dataInfo.inBankName = row.inBankName;
                        dataInfo.inUserName = row.inUserName;
                        dataInfo.outAccountNo = row.outAccountNo;
                        dataInfo.outBankName = row.outBankName;
                        dataInfo.outUserName = row.outUserName;
                        GlobalValues.moneyApplyDataList.Add(dataInfo);
                    }

                }

            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Requests the futures money-apply list with no payload. Unlike the account search, the
        /// client number comes from FormTradeFutures.userType rather than a fixed digit.
        /// </summary>
        public void reqMoneyApplyListFutures()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetMoneyApplyList;
                myNetInfo.accountNo = GlobalValues.CurrentUserFutures;
                myNetInfo.clientNo =FormTradeFutures.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Uses the same GetMoneyApplyList command as the futures version, with the HK stock user
        /// and the HK form's userType.
        /// </summary>
        public void reqMoneyApplyListStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetMoneyApplyList;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockHK;
                myNetInfo.clientNo =FormTradeStockHK.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Requests the goods-apply list for the HK stock user. Apart from the command code, it is
        /// built exactly like reqMoneyApplyListStockHK.
        /// </summary>
        public void reqDepositGoodsListStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetGoodsApplyList;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockHK;
                myNetInfo.clientNo = FormTradeStockHK.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fetches the stock plate list in pages, with receviedNum travelling as text in
        /// systemCode. For example, the default call sends "0" and a follow-up with 200 sends
        /// "200". Only a zero count clears the cached lists, so a nonzero count keeps what earlier
        /// pages loaded.
        /// </summary>
        public void requestPlateInfoListStock(int receviedNum = 0)
        {
            try
            {
                if (receviedNum == 0)
                {
                    // Both the HK and AM plate caches are cleared, even though the request uses
                    // the HK plate command and the HK form's userType.
                    GlobalValues.plateListStockHK.Clear();
                    GlobalValues.plateListStockAM.Clear();
                    plateDataListStock.Clear();
                }
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetPlateListStockHK;
                myNetInfo.clientNo =FormTradeStockHK.userType;
                myNetInfo.systemCode = receviedNum.ToString();

                myNetInfo.compress = "2";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the same paging scheme as requestPlateInfoListStock. Here a zero count clears the
        /// futures plate caches before the first page is requested.
        /// </summary>
        public void requestPlateInfoListFutures(int receviedNum = 0)
        {
            try
            {
                if (receviedNum == 0)
                {
                    GlobalValues.plateListFutures.Clear();
                    plateDataListFutures.Clear();
                }
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetPlateList;
                myNetInfo.clientNo =FormTradeFutures.userType;
                myNetInfo.systemCode = receviedNum.ToString();

                myNetInfo.compress = "2";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sends only a command code and the compress flag. It carries no account or client number.
        /// </summary>
        public void requestActiveOptionList()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetActiveOptionList;
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The futures account search uses the fixed client number "0" and the current futures user
        /// as the account.
        /// </summary>
        public void requestAccount()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.ACCOUNTSEARCH;
                myNetInfo.accountNo = GlobalValues.CurrentUserFutures;
                myNetInfo.clientNo = "0";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The HK account request uses client number "1" and sets compress. The AM variant below
        /// does neither of the compress step.
        /// </summary>
        public void requestAccountStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetAccountListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockHK;
                myNetInfo.clientNo = "1";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same message as the HK account request but for the AM user, and without compress.
        /// </summary>
        public void requestAccountStockAM()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetAccountListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockAM;
                myNetInfo.clientNo = "1";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests the CN user's account list with client number "2". The exchange code is set
        /// only on the wrapper path; the sendData path leaves it unset.
        /// </summary>
        public void requestAccountStockCN()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetAccountListStock;
                myNetInfo.accountNo = GlobalValues.CurrentUserStockCN;
                myNetInfo.clientNo = "2";
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(myNetInfo, true, true);
                }
                else
                {
                    myNetInfo.exchangeCode = "SH";//上海柜台要求SH查全部
                    StockCNLib.StockCNWrapper.SendMessage(myNetInfo);
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The four currency-list requests differ only in which form's userType fills clientNo and
        /// in whether compress is set. The futures and HK versions set it; the AM and CN versions
        /// do not.
        /// </summary>
        public void requestCurrency()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CURRENCYLIST;
                myNetInfo.clientNo =FormTradeFutures.userType;
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Currency list for the HK stock form's user type, with compress set.
        /// </summary>
        public void requestCurrencyStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CURRENCYLIST;
                myNetInfo.clientNo = FormTradeStockHK.userType;
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Currency list for the AM stock form's user type, without compress.
        /// </summary>
        public void requestCurrencyStockAM()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CURRENCYLIST;
                myNetInfo.clientNo = FormTradeStockAM.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Currency list for the CN stock form's user type. Unlike the other CN methods, it always
        /// goes through sendData and never through the StockCNLib wrapper.
        /// </summary>
        public void requestCurrencyStockCN()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CURRENCYLIST;
                myNetInfo.clientNo = FormTradeStockCN.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The strategy-detail and strategy requests both identify the current futures user with
        /// the fixed client number "0".
        /// </summary>
        public void requestStrategyDetail()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GETSTRATEGYDETAIL;
                myNetInfo.accountNo = GlobalValues.CurrentUserFutures;
                myNetInfo.clientNo = "0";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same envelope as requestStrategyDetail, with only the command code changed.
        /// </summary>
        public void requestStrategy()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GETSTRATEGY;
                myNetInfo.accountNo = GlobalValues.CurrentUserFutures;
                myNetInfo.clientNo = "0";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests futures contracts in pages, with receviedNum sent as text in systemCode. Unlike
        /// the plate requests, it clears nothing when the count is zero.
        /// </summary>
        public void requestContract(int receviedNum = 0)
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GETTCONTRACT;
                myNetInfo.accountNo = GlobalValues.CurrentUserFutures;
                myNetInfo.clientNo = "0";
                myNetInfo.systemCode = receviedNum.ToString();
                bool canUpdateLoacal = false;
                // canUpdateLoacal is set true just before the check, so localSystemCode always
                // carries GlobalValues.LastContractUpdateDay.
                canUpdateLoacal = true; //使用最新合约更新本地     20160816
                if (canUpdateLoacal)
                {
                    myNetInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                }

                myNetInfo.compress = "2";
                // infoT is set explicitly to an empty string, so the request carries no payload.
                myNetInfo.infoT = "";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The stock contract requests share GetContractStock and send LastContractUpdateDay in
        /// localSystemCode, like the futures version. They carry no account number. HK uses client
        /// "1" and compress; CN uses "2"; AM uses "1" without compress.
        /// </summary>
        public void requestContractStockHK(int receviedNum = 0)
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStock;
                myNetInfo.clientNo = "1";
                myNetInfo.systemCode = receviedNum.ToString();

                myNetInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                myNetInfo.infoT = "";

                myNetInfo.compress = "2";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Paged CN contract request with client "2" and no compress. It always goes through
        /// sendData.
        /// </summary>
        public void requestContractStockCN(int receviedNum = 0)
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStock;
                myNetInfo.clientNo = "2";
                myNetInfo.systemCode = receviedNum.ToString();

                myNetInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                myNetInfo.infoT = "";

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Paged AM contract request. It is identical to the HK version except that it does not set
        /// compress.
        /// </summary>
        public void requestContractStockAM(int receviedNum = 0)
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStock;
                myNetInfo.clientNo = "1";
                myNetInfo.systemCode = receviedNum.ToString();

                myNetInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                myNetInfo.infoT = "";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The futures exchange list uses GETEXCHANGE with client "0". The stock variants below use
        /// GetExchangeStock with the per-market client number.
        /// </summary>
        public void requestExchange()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GETEXCHANGE;
                myNetInfo.clientNo = "0";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// HK exchange list with client "1" and compress set.
        /// </summary>
        public void requestExchangeStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetExchangeStock;
                myNetInfo.clientNo = "1";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// CN exchange list with client "2". It always goes through sendData.
        /// </summary>
        public void requestExchangeStockCN()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetExchangeStock;
                myNetInfo.clientNo = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// AM exchange list. Its client number "1" is the same as HK, and it has no compress.
        /// </summary>
        public void requestExchangeStockAM()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetExchangeStock;
                myNetInfo.clientNo = "1";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The upper-tick requests per market send only the command and client number. Only the HK
        /// version sets compress.
        /// </summary>
        public void requestUpperTickStockHK()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStockUpperTick;
                myNetInfo.clientNo = "1";
                myNetInfo.compress = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// CN upper-tick request with client "2".
        /// </summary>
        public void requestUpperTickStockCN()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStockUpperTick;
                myNetInfo.clientNo = "2";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// AM upper-tick request with client "1" and no compress.
        /// </summary>
        public void requestUpperTickStockAM()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetContractStockUpperTick;
                myNetInfo.clientNo = "1";
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests version information for the current user type. When login data exists, its
        /// infoT is forwarded as the payload; otherwise infoT keeps the NetInfo default.
        /// </summary>
        public void requestVersion()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GETVERSION;
                myNetInfo.clientNo = GlobalValues.CurrentUserType;
                if(GlobalValues.LoginData!=null)
                {
                    myNetInfo.infoT=GlobalValues.LoginData.infoT;
                }
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Requests trading times for the current user type only, with no account or payload.
        /// </summary>
        public void requestTradeTime()
        {
            try
            {
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.GetTradeTime;
                myNetInfo.clientNo = GlobalValues.CurrentUserType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        //发送撤单指令
        public void doCancelOrderFutures(WeiTuoInfo weituoInfo)
        {
            // Sends a cancel for one futures order. If no ZiJinInfo is found for the order, it
            // returns without sending anything. The payload copies the order's identifiers and
            // counts, and buySale is converted through FrontServerLogic.getBuySaleByName. The
            // envelope carries the system number, local number and exchange code of the order.
            try
            {

                CancelInfo mCancelInfo = new CancelInfo();

                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null) return;

                mCancelInfo.accountNo = ziJinInfo.accountNo;
                mCancelInfo.userId = GlobalValues.CurrentUserFutures;
                mCancelInfo.code = weituoInfo.code;
                mCancelInfo.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);
                mCancelInfo.orderNo = weituoInfo.orderNo;

                mCancelInfo.orderNumber = weituoInfo.tradeNumber;
                mCancelInfo.systemNo = weituoInfo.systemNo;
                mCancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CANCEL;
                myNetInfo.systemCode = weituoInfo.systemNo;
                myNetInfo.localSystemCode = weituoInfo.localNo;
                myNetInfo.exchangeCode = weituoInfo.jiaoyisuo_code;

                // The exchange code is copied into the payload after the envelope gets it and
                // before MyToString runs. Moving the serialization above this line would send the
                // payload without an exchange code.
                mCancelInfo.exchangeCode = myNetInfo.exchangeCode;

                myNetInfo.infoT = mCancelInfo.MyToString();

                // The envelope's account and client mirror the payload: the fund account from
                // ZiJinInfo, and the logged-in futures user. todayCanUse carries the form's user
                // type.
                myNetInfo.accountNo = mCancelInfo.accountNo;
                myNetInfo.clientNo = mCancelInfo.userId;
                myNetInfo.todayCanUse = FormTradeFutures.userType;

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        //发送撤单指令
        public void doCancelOrderStrategy(WeiTuoInfo weituoInfo)
        {
            // manualCancelFlag is set before anything else, so it is recorded even on the early
            // return. An order in TRADE_STATUS_WEICHUFA is only switched to
            // TRADE_STATUS_YIZHONGZHI. It gets no cancel time, is not removed from
            // strategyOrderList, and no message is sent.
            try
            {
                weituoInfo.manualCancelFlag = true;
                //主动撤单
                if (weituoInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                    return;
                }
                // For orders past that state, the code stamps the cancel time and user, then
                // removes the order from its contract's strategyOrderList. The lock is taken on
                // the list object itself, so it only serializes with code that locks the same
                // list.
                weituoInfo.chedanTime = GlobalFunctions.getCurrentTime();
                weituoInfo.chedanUser = GlobalValues.CurrentUserFutures;
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(weituoInfo.code);
                if (stockInfo != null)
                {
                    lock (stockInfo.strategyOrderList)
                    {
                        stockInfo.strategyOrderList.Remove(weituoInfo);
                    }
                }


                // Cancels each child order in TRADE_STATUS_YIPAIDUI or TRADE_STATUS_BUFEN.
                // isInnerFuturesContract on the child's exchange code routes it to
                // doCancelOrderFuturesCN or doCancelOrderFutures. Children in any other status,
                // including the two empty branches, get no cancel.
                bool tempHaveSend = false;
                foreach (WeiTuoInfo row in weituoInfo.WeiTuoDataList)
                {
                    if (row.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                    {
                        if (GlobalFunctions.isInnerFuturesContract(row.jiaoyisuo_code))
                        {
                            doCancelOrderFuturesCN(row);
                        }
                        else
                        {
                            doCancelOrderFutures(row);
                        }
                        tempHaveSend = true;
                    }
                    else if (row.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        if (GlobalFunctions.isInnerFuturesContract(row.jiaoyisuo_code))
                        {
                            doCancelOrderFuturesCN(row);
                        }
                        else
                        {
                            doCancelOrderFutures(row);
                        }
                        tempHaveSend = true;
                    }
                    else if (row.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL)
                    {
                    }
                    else if (row.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                    }
                }
                // The strategy's own status changes here only when no cancel was sent. With no
                // children it becomes TRADE_STATUS_YIZHONGZHI; otherwise updateStrategyOrderStatus
                // recomputes it. For example, with three children and one in
                // TRADE_STATUS_YIPAIDUI, one cancel goes out and the status is left untouched.
                if (!tempHaveSend)
                {
                    if (weituoInfo.WeiTuoDataList.Count == 0)
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                    }
                    else
                    {
                        this.updateStrategyOrderStatus(weituoInfo);
                    }


                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        //发送撤单指全部
        public void doCancelOrderStrategyAll()
        {
            // Walks GlobalValues.WeiTuoDataListStrategy by index, re-reading Count on each pass.
            // doCancelOrderStrategy logs its own exceptions, so one failing order does not stop
            // the loop.
            try
            {
                for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                {
                    WeiTuoInfo weituoInfo = GlobalValues.WeiTuoDataListStrategy[i];
                    doCancelOrderStrategy(weituoInfo);
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockHK(WeiTuoInfo weituoInfo)
        {
            // Uses the same build order as the futures cancel, but with the CancelStockHK command,
            // the HK stock user and the HK form's user type.
            try
            {
                CancelInfo mCancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null) return;
                mCancelInfo.accountNo = ziJinInfo.accountNo;
                mCancelInfo.userId = GlobalValues.CurrentUserStockHK;
                mCancelInfo.code = weituoInfo.code;
                mCancelInfo.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);
                mCancelInfo.orderNo = weituoInfo.orderNo;

                mCancelInfo.orderNumber = weituoInfo.tradeNumber;
                mCancelInfo.systemNo = weituoInfo.systemNo;
                mCancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CancelStockHK;
                myNetInfo.systemCode = weituoInfo.systemNo;
                myNetInfo.localSystemCode = weituoInfo.localNo;
                myNetInfo.exchangeCode = weituoInfo.jiaoyisuo_code;

                mCancelInfo.exchangeCode = myNetInfo.exchangeCode;

                myNetInfo.infoT = mCancelInfo.MyToString();

                myNetInfo.accountNo = mCancelInfo.accountNo;
                myNetInfo.clientNo = mCancelInfo.userId;
                myNetInfo.todayCanUse = FormTradeStockHK.userType;

                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockCN(WeiTuoInfo weituoInfo)
        {
            // The CN cancel also uses the CancelStockHK command. Its envelope depends on the
            // route. On the sendData path it carries the fund account and user id. On the wrapper
            // path the user id goes in accountNo and the CN form's userType in clientNo.
            try
            {
                CancelInfo mCancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null) return;
                mCancelInfo.accountNo = ziJinInfo.accountNo;
                mCancelInfo.userId = GlobalValues.CurrentUserStockCN;
                mCancelInfo.code = weituoInfo.code;
                mCancelInfo.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);
                mCancelInfo.orderNo = weituoInfo.orderNo;

                mCancelInfo.orderNumber = weituoInfo.tradeNumber;
                mCancelInfo.systemNo = weituoInfo.systemNo;
                mCancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CancelStockHK;
                myNetInfo.systemCode = weituoInfo.systemNo;
                myNetInfo.localSystemCode = weituoInfo.localNo;
                myNetInfo.exchangeCode = weituoInfo.jiaoyisuo_code;

                mCancelInfo.exchangeCode = myNetInfo.exchangeCode;

                myNetInfo.infoT = mCancelInfo.MyToString();
                if (GlobalValues.isTradeStockCN)
                {
                    myNetInfo.accountNo = mCancelInfo.accountNo;
                    myNetInfo.clientNo = mCancelInfo.userId;
                }
                else
                {
                    myNetInfo.accountNo = mCancelInfo.userId;
                    myNetInfo.clientNo = FormTradeStockCN.userType;
                }
                // todayCanUse is set to the CN form's user type on both routes.
                myNetInfo.todayCanUse = FormTradeStockCN.userType;
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(myNetInfo, true, true);
                }
                else
                {
                    StockCNLib.StockCNWrapper.SendMessage(myNetInfo);
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderFuturesCN(WeiTuoInfo weituoInfo)
        {
            // If GlobalValues.InnerTradeFlag is false and the exchange code is an inner futures
            // contract, the cancel is handed to main.frontServerConnectionObj_CITT.CancelOrder and
            // no ZiJinInfo lookup happens. doCancelOrderStrategy calls this method only for inner
            // contracts, so for those calls the route depends on InnerTradeFlag alone.
            try
            {
                if (!GlobalValues.InnerTradeFlag && GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                {
                    main.frontServerConnectionObj_CITT.CancelOrder(weituoInfo);
                    return;
                }
                CancelInfo mCancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null) return;
                mCancelInfo.accountNo = ziJinInfo.accountNo;
                mCancelInfo.userId = GlobalValues.CurrentUserFutures;
                mCancelInfo.code = weituoInfo.code;
                mCancelInfo.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);
                mCancelInfo.orderNo = weituoInfo.orderNo;

                mCancelInfo.orderNumber = weituoInfo.tradeNumber;
                mCancelInfo.systemNo = weituoInfo.systemNo;
                mCancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CANCEL;
                myNetInfo.systemCode = weituoInfo.systemNo;
                myNetInfo.localSystemCode = weituoInfo.localNo;
                myNetInfo.exchangeCode = weituoInfo.jiaoyisuo_code;

                mCancelInfo.exchangeCode = myNetInfo.exchangeCode;

                myNetInfo.infoT = mCancelInfo.MyToString();

                myNetInfo.accountNo = mCancelInfo.accountNo;
                myNetInfo.clientNo = mCancelInfo.userId;
                // Apart from the early hand-off, this matches doCancelOrderFutures except that
                // todayCanUse comes from FormTradeFuturesCN.
                myNetInfo.todayCanUse = FormTradeFuturesCN.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }


        public void doCancelOrderStockAM(WeiTuoInfo weituoInfo)
        {
            // The AM cancel takes its exchange code from the StockInfo that getStockInfoStockHK
            // finds for the order's code, not from the order's own jiaoyisuo_code. If no StockInfo
            // is found, neither the envelope nor the payload gets an exchange code.
            try
            {
                CancelInfo mCancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null) return;
                mCancelInfo.accountNo = ziJinInfo.accountNo;
                mCancelInfo.userId = GlobalValues.CurrentUserStockAM;
                mCancelInfo.code = weituoInfo.code;
                mCancelInfo.buySale = FrontServerLogic.getBuySaleByName(weituoInfo.buySale);
                mCancelInfo.orderNo = weituoInfo.orderNo;

                mCancelInfo.orderNumber = weituoInfo.tradeNumber;
                mCancelInfo.systemNo = weituoInfo.systemNo;
                mCancelInfo.filledNumber = weituoInfo.okNumber;
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(mCancelInfo.code);
                NetInfo myNetInfo = new NetInfo();
                myNetInfo.code = CommandCode.CancelStockHK;
                myNetInfo.systemCode = weituoInfo.systemNo;
                myNetInfo.localSystemCode = weituoInfo.localNo;
                if (stockInfo != null)
                {
                    myNetInfo.exchangeCode = stockInfo.jiaoyisuo;
                    mCancelInfo.exchangeCode = myNetInfo.exchangeCode;
                }
                myNetInfo.infoT = mCancelInfo.MyToString();

                myNetInfo.accountNo = mCancelInfo.accountNo;
                myNetInfo.clientNo = mCancelInfo.userId;
                // The AM cancel sends with the CancelStockHK command and the HK form's user type,
                // while the user id is the AM user.
                myNetInfo.todayCanUse = FormTradeStockHK.userType;
                sendData(myNetInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyFutures(NetInfo netInfo)
        {
            // Takes a NetInfo the caller has already prepared and round-trips its infoT through
            // ModifyInfo, so that buySale can be converted by getBuySaleByName. It then sets
            // todayCanUse and sends. The caller's object is changed in place, so passing the same
            // NetInfo again would run the conversion on already-converted text.
            try
            {
                ModifyInfo infoT = new ModifyInfo();
                infoT.MyReadString(netInfo.infoT);
                infoT.buySale = FrontServerLogic.getBuySaleByName(infoT.buySale);
                netInfo.infoT = infoT.MyToString();
                netInfo.todayCanUse = FormTradeFutures.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockAM(NetInfo netInfo)
        {
            // Same modify round-trip, tagged with the AM form's user type.
            try
            {
                ModifyInfo infoT = new ModifyInfo();
                infoT.MyReadString(netInfo.infoT);
                infoT.buySale = FrontServerLogic.getBuySaleByName(infoT.buySale);
                netInfo.infoT = infoT.MyToString();
                netInfo.todayCanUse = FormTradeStockAM.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockHK(NetInfo netInfo)
        {
            // Same modify round-trip, tagged with the HK form's user type.
            try
            {
                ModifyInfo infoT = new ModifyInfo();
                infoT.MyReadString(netInfo.infoT);
                infoT.buySale = FrontServerLogic.getBuySaleByName(infoT.buySale);
                netInfo.infoT = infoT.MyToString();
                netInfo.todayCanUse = FormTradeStockHK.userType;
                sendData(netInfo, true, true);
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        public void doModifyStockCN(NetInfo netInfo)
        {
            // Same modify round-trip for CN. Like the other CN commands, it picks sendData or the
            // StockCNLib wrapper by GlobalValues.isTradeStockCN.
            try
            {
                ModifyInfo infoT = new ModifyInfo();
                infoT.MyReadString(netInfo.infoT);
                infoT.buySale = FrontServerLogic.getBuySaleByName(infoT.buySale);
                netInfo.infoT = infoT.MyToString();
                netInfo.todayCanUse = FormTradeStockCN.userType;
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(netInfo, true, true);
                }
                else
                {
                    StockCNLib.StockCNWrapper.SendMessage(netInfo);
                }
            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

    }
}
