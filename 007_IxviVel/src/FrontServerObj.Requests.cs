/*
 * Builds and sends query requests for the international futures, Hong Kong/US stock, US stock,
 * domestic stock and spot gold accounts, and turns one futures money-apply reply into display
 * rows. Each request method creates a NetInfo and fills in a command code, the market's current
 * account, a client number and, for some requests, a request number, compression flag and
 * serialized search body. It then logs the request with logSended and hands it to SendData, to
 * Send, or to a market-specific wrapper. Several futures and HK stock requests also move
 * AccountManager's login progress before sending, and numbered requests pre-increment a counter
 * held in AccountManager. Every method except requestCommondityInfoLst catches and logs its own
 * exceptions.
 */
using System;
using System.Collections.Generic;
using FuturesSearchQuery;
using BaseLib;
using System.Windows.Forms;
using CommonClassLib;
using StockCNLib;
using CommonFunction;

using BaseLib.bean;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// 请求国际期货现货成交列表
        /// </summary>
        public void requestFilled()
        {
            try
            {
                // The login stage is shared state on AccountManager.Futures, and it is moved to
                // the filled-search step before the request is built. If building or sending later
                // throws, the stage still stays changed.
                AccountManager.Futures.LoginProgress = LoginProgress.SEARCHFILLED;
                NetInfo requestInfo = new NetInfo();
                // Client number "0" is used for every futures request in this file, "1" for HK and
                // US stock, and "2" for domestic stock. Some other requests read the value from a
                // form's static userType instead.
                requestInfo.code = CommandCode.FILLEDSEARCH;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                // Pre-increment means the counter is bumped first and the new value is sent. With
                // the counter at 4, it becomes 5 and RequestNo is "5". requestHoldDetail draws
                // from the same counter, so filled and hold-detail requests share one sequence.
                requestInfo.RequestNo = (++(AccountManager.Futures.SearchDataFreshRequestNo)).ToString();
                FilledSearchInfo info = new FilledSearchInfo();
                info.userId = GlobalValues.CurrentUserFutures;
                // The search body is serialized into infoT as a string. The only field set is the
                // user id, taken from the same current futures account that goes into accountNo.
                requestInfo.infoT = info.MyToString();
                // Most futures and HK stock requests here set compress to "2". The domestic stock,
                // US stock and spot gold requests and the HK deposit-goods request leave it unset.
                requestInfo.compress = "2";
                // The request is logged before it is sent, so a log entry exists even when
                // SendData throws right after.
                GlobalFunctions.logSended("请求国际期货成交数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);

            }
            catch (Exception ex)
            {
                // The exception is only logged and the caller gets no signal. By this point the
                // login stage may already be changed and the counter incremented, and neither is
                // rolled back.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股成交列表
        /// </summary>
        public void requestFilledStockHK()
        {
            try
            {
                // Same sequence as the futures filled request, but against AccountManager.StockHK
                // and the current HK stock account, with client number "1".
                AccountManager.StockHK.LoginProgress = LoginProgress.SEARCHFILLED;
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetFilledListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                requestInfo.clientNo = "1";
                // The requestFilledStockAM, requestHoldDetailStockAM and requestAccountStockAM
                // methods also increment StockHK counters. So HK and US requests draw their
                // numbers from one shared sequence per counter.
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchDataFreshRequestNo)).ToString();
                FilledSearchInfo info = new FilledSearchInfo();
                info.userId = GlobalValues.CurrentUserStockHK;
                requestInfo.infoT = info.MyToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股成交数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票成交列表
        /// </summary>
        public void requestFilledStockCN()
        {
            try
            {
                // Unlike the futures and HK versions, this does not touch login progress, sets no
                // RequestNo and sets no compression flag.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetFilledListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockCN;
                requestInfo.clientNo = "2";
                FilledSearchInfo info = new FilledSearchInfo();
                info.userId = GlobalValues.CurrentUserStockCN;
                requestInfo.infoT = info.MyToString();
                GlobalFunctions.logSended("请求国内股票成交数据列表：" + requestInfo.MyToString());
                // When isTradeStockCN is true, the request goes over this object's own connection
                // through SendData. Otherwise it is handed to StockCNWrapper, and the same NetInfo
                // is used in both cases.
                if (GlobalValues.isTradeStockCN)
                {
                    SendData(requestInfo);
                }
                else
                {
                    // On this path the request never reaches SendData. Whatever StockCNWrapper
                    // does with it is outside this method.
                    StockCNWrapper.SendMessage(requestInfo);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求上海金、上金所成交列表
        /// </summary>
        public void requestFilledSpotGold()
        {
            try
            {
                // The spot gold request carries no infoT search body and no request number, only
                // the command code, the current spot account and the client number.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetFilledListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserSpot;
                // The client number comes from the static userType on FormTradeSpotGoldOld, not
                // from a literal like the other markets use.
                requestInfo.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货成交数据列表：" + requestInfo.MyToString());
                // Spot gold requests go through the spot gold wrapper held by main rather than
                // this connection. They therefore depend on main and its wrapper being set when
                // this is called.
                this.main.wrapperSpotGold.SendMessage(requestInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股成交列表
        /// </summary>
        public void requestFilledStockAM()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetFilledListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockAM;
                requestInfo.clientNo = "1";
                // The request number comes from the StockHK counter, not a separate US one. With
                // that counter at 7, this request sends "8", and the next HK filled or hold-detail
                // request sends "9".
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchDataFreshRequestNo)).ToString();
                FilledSearchInfo info = new FilledSearchInfo();
                info.userId = GlobalValues.CurrentUserStockAM;
                requestInfo.infoT = info.MyToString();
                GlobalFunctions.logSended("请求美股成交数据列表：" + requestInfo.MyToString());
                // The US request uses the same command code and client number "1" as the HK filled
                // request. It differs only in the account, the compression flag and the login
                // progress it leaves unchanged.
                SendData(requestInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货条件单列表
        /// </summary>
        public void requestConditionSet()
        {
            try
            {
                // Moves the shared futures login stage to the condition-order search step before
                // the request is sent.
                AccountManager.Futures.LoginProgress = LoginProgress.CONDITIONSEARCH;
                NetInfo requestInfo = new NetInfo();
                // Unlike the filled request, there is no infoT body and no RequestNo here. The
                // account number and client number are the only filters sent.
                requestInfo.code = CommandCode.GetConditionList;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                requestInfo.compress = "2";

                GlobalFunctions.logSended("请求国际期货条件单数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货止盈止损设置列表
        /// </summary>
        public void requestYingSunSet()
        {
            try
            {
                // Moves the futures login stage to the take-profit/stop-loss step, in the same
                // order as the other futures list requests: stage first, then build, log and send.
                AccountManager.Futures.LoginProgress = LoginProgress.YINGSUN;
                NetInfo requestInfo = new NetInfo();

                requestInfo.code = CommandCode.GETYINGSUNLIST;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";

                // This request uses its own body type, which carries only the user id. It is
                // serialized into infoT the same way as the filled search body.
                YingSunListRequestInfo info = new YingSunListRequestInfo();

                info.userId = GlobalValues.CurrentUserFutures;
                requestInfo.infoT = info.MyToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货止盈损设置数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);

                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货持仓明细列表
        /// </summary>
        public void requestHoldDetail()
        {
            try
            {
                // Moves the futures login stage to the open-detail step before sending.
                AccountManager.Futures.LoginProgress = LoginProgress.OPENDETAIL;
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.OPENDETAIL;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                // This is the same futures SearchDataFreshRequestNo counter that requestFilled
                // increments, so a filled request followed by this one sends consecutive numbers.
                requestInfo.RequestNo = (++(AccountManager.Futures.SearchDataFreshRequestNo)).ToString();
                // OpenSearchInfo is filled through accountNo rather than userId, unlike the filled
                // search body.
                OpenSearchInfo info = new OpenSearchInfo();
                info.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.infoT = info.MyToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货持仓明细数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股持仓明细列表
        /// </summary>
        public void requestHoldDetailStockHK()
        {
            try
            {
                
                // Same flow as the futures hold-detail request, but on AccountManager.StockHK with
                // the HK stock account and client number "1".
                AccountManager.StockHK.LoginProgress = LoginProgress.OPENDETAIL;
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetHoldListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                requestInfo.clientNo = "1";
                // The number comes from the HK SearchDataFreshRequestNo counter.
                // requestFilledStockHK and the US filled and hold requests also increment that
                // counter.
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchDataFreshRequestNo)).ToString();
                OpenSearchInfo info = new OpenSearchInfo();
                info.accountNo = GlobalValues.CurrentUserStockHK;
                requestInfo.infoT = info.MyToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股持仓明细数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票持仓明细列表
        /// </summary>
        public void requestHoldDetailStockCN()
        {
            try
            {
                // There is no login stage, request number or compression flag on the domestic
                // stock hold request. Only the account-based search body is sent.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetHoldListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockCN;
                requestInfo.clientNo = "2";

                OpenSearchInfo info = new OpenSearchInfo();
                info.accountNo = GlobalValues.CurrentUserStockCN;
                requestInfo.infoT = info.MyToString();
                GlobalFunctions.logSended("请求国内股票持仓明细数据列表：" + requestInfo.MyToString());
                // This uses the same routing as the domestic filled request: its own connection
                // when isTradeStockCN is set, and StockCNWrapper otherwise.
                if (GlobalValues.isTradeStockCN)
                {
                    SendData(requestInfo);
                }
                else
                {
                    StockCNWrapper.SendMessage(requestInfo);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求沪金、上金所持仓明细列表
        /// </summary>
        public void requestHoldDetailSpotGold()
        {
            try
            {
                // Built like the spot gold filled request: no body and no request number, with the
                // client number taken from FormTradeSpotGoldOld.userType.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetHoldListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserSpot;
                requestInfo.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货持仓明细数据列表：" + requestInfo.MyToString());
                // The request is handed to main's spot gold wrapper, not to SendData.
                this.main.wrapperSpotGold.SendMessage(requestInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股持仓明细列表
        /// </summary>
        public void requestHoldDetailStockAM()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetHoldListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockAM;
                requestInfo.clientNo = "1";
                // The number comes from the shared HK counter again. The HK login progress is not
                // touched, so only the sequence number reflects this US request.
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchDataFreshRequestNo)).ToString();
                OpenSearchInfo info = new OpenSearchInfo();
                info.accountNo = GlobalValues.CurrentUserStockAM;
                requestInfo.infoT = info.MyToString();
                GlobalFunctions.logSended("请求美股持仓明细数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求商品情报列表
        /// </summary>
        public void requestCommondityInfoLst(NetInfo requestInfo)
        {
            
                // The caller builds the whole request, and this method only logs and sends it.
                // There is no try/catch here, so any exception from logging or SendData reaches
                // the caller, unlike every other method in this class.
                GlobalFunctions.logSended("请求商品情报列表：" + requestInfo.MyToString());
                SendData(requestInfo);            
        }

        /// <summary>
        /// Handles a futures money-apply list reply by turning each record into a display row and
        /// appending it to GlobalValues.moneyApplyDataList. The reply is parsed before any row is
        /// added, so a parse failure is logged and no rows are added. A failure while mapping a
        /// later record keeps the rows already appended.
        /// </summary>
        public void do_ReceiveMoneyReplyListFutures(NetInfo obj)
        {
            try
            {

                // The reply text in infoT is split into objects using the property order that
                // MyPropToString reports. That order must match the order the reply was written
                // in, or the fields land in the wrong properties.
                List<MoneyApplyResponseInfo> tradelist = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                // An empty reply list adds nothing and leaves the global list as it was.
                if (tradelist.Count > 0)
                {
                    for (int i = 0; i < tradelist.Count; i++)
                    {
                        MoneyApplyResponseInfo info = tradelist[i];
                        MoneyApplyDisplayInfo disInfo = new MoneyApplyDisplayInfo();
                        disInfo.applyDateTime = info.applyDateTime;
                        disInfo.clientNo = info.clientNo;
                        disInfo.currencyNo = info.currencyNo;
                        disInfo.memo = info.memo;
                        disInfo.money = info.money;
                        disInfo.sequenceNo = info.sequenceNo;
                        // The status, in-method, money-use and in/out type fields arrive as codes.
                        // Each is turned into display text by its own GlobalFunctions lookup,
                        // while the remaining fields are copied unchanged.
                        disInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(info.applyStatus);
                        disInfo.inMethod = GlobalFunctions.getInMethodByCode(info.inMethod);
                        disInfo.moneyUsing = GlobalFunctions.getMoneyUsingByCode(info.moneyUsing);
                        disInfo.type = GlobalFunctions.getInOutTypeByCode(info.type);
                        disInfo.inAccountNo = info.inAccountNo;
                        disInfo.inBankName = info.inBankName;
                        disInfo.inUserName = info.inUserName;
                        disInfo.outAccountNo = info.outAccountNo;
                        disInfo.outBankName = info.outBankName;
                        disInfo.outUserName = info.outUserName;
                        // Rows are only appended and nothing here clears the list. Handling the
                        // same reply twice therefore adds each record twice.
                        GlobalValues.moneyApplyDataList.Add(disInfo);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The caller prepares the bank card request, and this only logs and sends it, logging any
        /// failure instead of throwing.
        /// </summary>
        public void saveBankCard(NetInfo obj)
        {
            try 
            {
                GlobalFunctions.logSended("保存银行卡请求："+obj.MyToString());
                SendData(obj);            
                              
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Like saveBankCard, the delete request comes fully built from the caller. This method
        /// only logs and sends it.
        /// </summary>
        public void delBankCard(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logSended("删除银行卡请求：" + obj.MyToString());
                SendData(obj);              
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The list request is also built by the caller, and only logging and sending happen here.
        /// </summary>
        public void reqBankCardList(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logSended("请求客户银行卡列表：" + obj.MyToString());
                SendData(obj);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求合约数据
        /// </summary>
        /// <param name="type">1--股票；2合约</param>
        public void requestContractData(string type,string exchangeNo,string contractNo)
        {
            try
            {
                // The contract request is first assembled as a NetInfo. Its fields are then copied
                // into a ClientNetInfo, and only that copy is sent.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.ReqContractData;
                requestInfo.exchangeCode = exchangeNo;
                // accountNo carries the contract number here, not an account.
                requestInfo.accountNo = contractNo;
                // The type string travels in todayCanUse.
                requestInfo.todayCanUse = type;
                // Type "1" sends the HK stock user as the client number, and any other value, such
                // as "2", sends the current futures user.
                requestInfo.clientNo = (type == "1"?GlobalValues.currentUserStockHK:GlobalValues.CurrentUserFutures);
                // The user type follows the same rule: "1" selects StockHK, and anything else
                // stays Futures.
                ZDUserType userType = ZDUserType.Futures;
                if (type == "1")
                {
                    userType = ZDUserType.StockHK;
                }
                // The ClientNetInfo is created for the chosen user type, and the NetInfo fields
                // are copied into it one by one. infoT is forced to an empty string and compress
                // is set to "2".
                ClientNetInfo client = new ClientNetInfo(userType);
                client.code = requestInfo.code;
                client.exchangeCode = requestInfo.exchangeCode;
                client.accountNo = requestInfo.accountNo;
                client.todayCanUse = requestInfo.todayCanUse;
                client.clientNo = requestInfo.clientNo;
                client.compress = "2";
                client.infoT = "";
                // This goes through Send with the ClientNetInfo rather than SendData, and it is
                // the only request in this class that is not logged with logSended before it is
                // sent.
                Send(client);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }

        /// <summary>
        /// 请求港股美股提存货数据
        /// </summary>
        
        public void reqDepositGoodsListStockHK()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetGoodsApplyList;
                requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                // The client number comes from FormTradeStockHK's static userType. No search body
                // or compression flag is set for the deposit-goods list.
                requestInfo.clientNo = FormTradeStockHK.userType;                
                GlobalFunctions.logSended("请求港股提存货数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //请求港股美股所有板块数据
        public void requestPlateInfoListStock(int receviedNum=0)
        {
            try
            {
            // A receviedNum of 0 starts a fresh load, so the stored HK/US plate list is cleared
            // first. Calls with a non-zero count keep what was already received.
            if (receviedNum == 0)
            {
                plateDataListStock.Clear();
            }
            NetInfo requestInfo = new NetInfo();
            requestInfo.code = CommandCode.GetPlateListStockHK;
            requestInfo.clientNo = FormTradeStockHK.userType;
            // The number already received is sent as systemCode. For example, after 150 plates a
            // call with 150 sends "150" and leaves the 150 stored plates in place.
            requestInfo.systemCode = receviedNum.ToString();
            requestInfo.compress = "2";

            GlobalFunctions.logSended("请求港股美股板块数据列表：" + requestInfo.MyToString());
            this.SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        //请求国际期货所有板块数据
        public void requestPlateInfoListFutures(int receviedNum = 0)
        {
            try
            {
            // The futures plate list follows the same rule: it is cleared only when receviedNum is
            // 0, and the count goes out as systemCode.
            if (receviedNum == 0)
            {
                plateDataListFutures.Clear();
            }
            NetInfo requestInfo = new NetInfo();
            requestInfo.code = CommandCode.GetPlateList;
            requestInfo.clientNo = FormTradeFutures.userType;
            requestInfo.systemCode = receviedNum.ToString();
            requestInfo.compress = "2";

            GlobalFunctions.logSended("请求国际期货板块数据列表：" + requestInfo.MyToString());
            this.SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //请求期权做市均可显示的期权合约编号数据
        public void requestActiveOptionList()
        {
            try
            {
                // The active option list request carries no account or client number, only the
                // command code and the compression flag.
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetActiveOptionList;
                requestInfo.compress = "2";                
                GlobalFunctions.logSended("请求国际期货活跃期权数据列表：" + requestInfo.MyToString());
                this.SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货账户数据列表
        /// </summary>
        public void requestAccount()
        {
            try
            {
                // Moves the futures login stage to the account step before sending.
                AccountManager.Futures.LoginProgress = LoginProgress.ACCOUNT;

                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.ACCOUNTSEARCH;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                // Account requests use a separate counter, SearchAccountDataFreshRequestNo, so
                // their numbers run independently of the filled and hold-detail sequence.
                requestInfo.RequestNo = (++(AccountManager.Futures.SearchAccountDataFreshRequestNo)).ToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货资金数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股账户数据列表
        /// </summary>
        public void requestAccountStockHK()
        {
            try
            {

                AccountManager.StockHK.LoginProgress = LoginProgress.ACCOUNT;

                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetAccountListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockHK;
                requestInfo.clientNo = "1";
                // The HK account request increments the StockHK account counter, which
                // requestAccountStockAM also increments.
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchAccountDataFreshRequestNo)).ToString();
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股资金数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股账户数据列表
        /// </summary>
        public void requestAccountStockAM()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetAccountListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockAM;
                requestInfo.clientNo = "1";
                // The US account request shares the HK account counter and leaves the HK login
                // progress unchanged.
                requestInfo.RequestNo = (++(AccountManager.StockHK.SearchAccountDataFreshRequestNo)).ToString();
                GlobalFunctions.logSended("请求美股资金数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票账户数据列表
        /// </summary>
        public void requestAccountStockCN()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetAccountListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserStockCN;
                requestInfo.clientNo = "2";
                // The domestic account request goes to SendData when isTradeStockCN is set and to
                // StockCNWrapper otherwise. It is logged in each branch.
                if (GlobalValues.isTradeStockCN)
                {
                    GlobalFunctions.logSended("请求国内股票资金数据列表：" + requestInfo.MyToString());
                    SendData(requestInfo);
                }
                else
                {
                    // Only the wrapper path adds the exchange code "SH". Because it is set before
                    // logging, the logged text on this path includes it.
                    requestInfo.exchangeCode = "SH";
                    GlobalFunctions.logSended("请求国内股票资金数据列表：" + requestInfo.MyToString());
                    StockCNWrapper.SendMessage(requestInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求沪金、上金所账户数据列表
        /// </summary>
        public void requestAccountSpotGold()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetAccountListStock;
                requestInfo.accountNo = GlobalValues.CurrentUserSpot;
                requestInfo.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货资金数据列表：" + requestInfo.MyToString());
                // Like the other spot gold requests, this has no request number and is sent
                // through main's spot gold wrapper.
                this.main.wrapperSpotGold.SendMessage(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货币种列表
        /// </summary>
        public void requestCurrency()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.CURRENCYLIST;
                // The currency list is not tied to an account, so only the command code, the
                // futures form's userType and the compression flag are sent.
                requestInfo.clientNo = FormTradeFutures.userType;
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货币种数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股币种列表
        /// </summary>
        public void requestCurrencyStockHK()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.CURRENCYLIST;
                // Same command code as the futures currency request, told apart only by the client
                // number from FormTradeStockHK.
                requestInfo.clientNo = FormTradeStockHK.userType;
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股币种数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股币种列表
        /// </summary>
        public void requestCurrencyStockAM()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.CURRENCYLIST;
                // The US currency request takes its client number from FormTradeStockAM and sets
                // no compression flag.
                requestInfo.clientNo = FormTradeStockAM.userType;
                GlobalFunctions.logSended("请求美股币种数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票交易所币种列表
        /// </summary>
        public void requestCurrencyStockCN()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.CURRENCYLIST;
                // This is sent through SendData whatever isTradeStockCN holds, unlike the domestic
                // filled, hold and account requests, which switch to StockCNWrapper when it is
                // false.
                requestInfo.clientNo = FormTradeStockCN.userType;
                GlobalFunctions.logSended("请求国内股票币种数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货组合策略明细列表
        /// </summary>
        public void requestStrategyDetail()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The strategy detail request carries the futures account and client number "0",
                // with no search body or request number.
                requestInfo.code = CommandCode.GETSTRATEGYDETAIL;

                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货组合策略明细数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货组合策略列表
        /// </summary>
        public void requestStrategy()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // It is built the same way as the strategy detail request, and only the command
                // code differs.
                requestInfo.code = CommandCode.GETSTRATEGY;
                requestInfo.accountNo = GlobalValues.CurrentUserFutures;
                requestInfo.clientNo = "0";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货组合策略数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货合约列表
        /// </summary>
        public void requestContract(int receviedNum = 0)
        {
            
            try
            {
                

                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GETTCONTRACT;
                requestInfo.clientNo = "0";
                // systemCode carries receviedNum, so the first call passes the default 0.
                requestInfo.systemCode = receviedNum.ToString();//系统合约下标，从0开始传起
                // The locally stored last contract update day goes out with every contract list
                // request, for futures and for each stock market.
                requestInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                requestInfo.compress = "2";
                // infoT is set explicitly to an empty string, so no search body goes out with the
                // contract request.
                requestInfo.infoT = "";

                GlobalFunctions.logSended("请求国际期货合约数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股合约列表
        /// </summary>
        public void requestContractStockHK(int receviedNum = 0)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetContractStock;
                requestInfo.clientNo = "1";
                requestInfo.systemCode = receviedNum.ToString();//系统合约下标，从0开始传起
                // The HK contract request uses the same receviedNum and last update day fields as
                // the futures one, under the stock contract command code.
                requestInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                requestInfo.infoT = "";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股合约数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票合约列表
        /// </summary>
        public void requestContractStockCN(int receviedNum = 0)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The domestic contract request is always sent through SendData. It does not check
                // isTradeStockCN and sets no compression flag.
                requestInfo.code = CommandCode.GetContractStock;
                requestInfo.clientNo = "2";
                requestInfo.systemCode = receviedNum.ToString();//系统合约下标，从0开始传起
                requestInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                requestInfo.infoT = "";

                GlobalFunctions.logSended("请求国内股票合约数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股合约列表
        /// </summary>
        public void requestContractStockAM(int receviedNum = 0)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.GetContractStock;
                // The US contract request uses client number "1" like the HK one. Apart from the
                // missing compression flag, the two requests carry the same fields.
                requestInfo.clientNo = "1";
                requestInfo.systemCode = receviedNum.ToString();//系统合约下标，从0开始传起
                requestInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                requestInfo.infoT = "";
                GlobalFunctions.logSended("请求美股合约数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国际期货交易所列表
        /// </summary>
        public void requestExchange()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The futures exchange list is requested with only the command code, client number
                // "0" and the compression flag.
                requestInfo.code = CommandCode.GETEXCHANGE;
                requestInfo.clientNo = "0";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货交易所数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股交易所列表
        /// </summary>
        public void requestExchangeStockHK()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The HK exchange list uses the stock exchange command code with client number
                // "1".
                requestInfo.code = CommandCode.GetExchangeStock;
                requestInfo.clientNo = "1";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股交易所数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票交易所列表
        /// </summary>
        public void requestExchangeStockCN()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The domestic exchange request goes through SendData directly, with client number
                // "2" and no compression flag.
                requestInfo.code = CommandCode.GetExchangeStock;
                requestInfo.clientNo = "2";
                GlobalFunctions.logSended("请求国内股票交易所数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股交易所列表
        /// </summary>
        public void requestExchangeStockAM()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The US exchange request matches the HK one except for the missing compression
                // flag.
                requestInfo.code = CommandCode.GetExchangeStock;
                requestInfo.clientNo = "1";
                GlobalFunctions.logSended("请求美股交易所数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股跳点数据
        /// </summary>
        public void requestUpperTickStockHK()
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                // The HK tick-step data request carries no account, only the command code, client
                // number "1" and the compression flag.
                requestInfo.code = CommandCode.GetContractStockUpperTick;
                requestInfo.clientNo = "1";
                requestInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股合约跳点数据列表：" + requestInfo.MyToString());
                SendData(requestInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
       
    }
}
