/*
 * Builds request messages for several market segments and sends them to the back-end servers. The
 * segments are international futures, Hong Kong/US stocks, US stocks, domestic stocks and domestic
 * spot. The file also has one handler that turns a received money-apply list into display rows.
 * Each request method fills a fresh NetInfo with a CommandCode, an account and a client type, logs
 * it with GlobalFunctions.logSended, and passes it to sendData, or to main.wrapperSpotGold or
 * StockCNLib.StockCNWrapper for spot and some domestic-stock paths. Shared state lives in
 * GlobalValues (current users, request counters, contract update day), the plate lists and
 * AccountManager login progress. Every method except requestCommondityInfoLst catches all
 * exceptions and only logs them, so callers never see a failure.
 */
using System;
using System.Collections.Generic;
using BaseLib;
using CommonClassLib;
using System.Net.Sockets;
using System.Windows.Forms;
using CommonFunction;
using BaseLib.Bean;
using BaseLib.bean;
using VelnoVik;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        #region 持有

        // 请求现货持有明细
        public void requestHoldDetailSpotGold()
        {
            try
            {
                // Spot holdings reuse the stock hold-list command code but go out through
                // main.wrapperSpotGold instead of sendData, so this request travels a different
                // path from the futures and HK/US requests. No RequestNo or compress flag is set
                // here, unlike the US stock variant below.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetHoldListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserSpot;
                sendInfo.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货持仓明细数据列表：" + sendInfo.MyToString());
                main.wrapperSpotGold.SendMessage(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        

        // 请求美股持有明细
        public void requestHoldDetailStockAM()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetHoldListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserStockAM;
                // clientNo is the literal "1", the same value the HK/US stock requests in this
                // file send, rather than a userType field.
                sendInfo.clientNo = "1";
                // Pre-increment bumps the shared counter before it is sent. If the counter is 5,
                // it becomes 6 and "6" is sent, so consecutive refresh requests always carry
                // distinct numbers.
                sendInfo.RequestNo = (++GlobalValues.SearchDataFreshRequestNo).ToString();
                // The account number is sent twice: once in the header accountNo and once inside
                // infoT, serialized through an OpenSearchInfo.
                OpenSearchInfo tradeinfo = new OpenSearchInfo();
                tradeinfo.accountNo = GlobalValues.CurrentUserStockAM;
                sendInfo.infoT = tradeinfo.MyToString();
                GlobalFunctions.logSended("请求美股持仓明细数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 商品
        /// <summary>
        /// 请求商品情报列表
        /// </summary>
        public void requestCommondityInfoLst(NetInfo requestInfo)
        {
            // The caller builds the whole message, including its command code, and this method
            // only logs and sends it. It has no try/catch, so a null requestInfo (MyToString on
            // null) or an exception from sendData reaches the caller.
            GlobalFunctions.logSended("请求商品情报列表：" + requestInfo.MyToString());
            sendData(requestInfo);
        }
        #endregion

        #region 出入金
        /// <summary>
        /// Turns a money-apply reply into display rows and appends them to the shared
        /// GlobalValues.moneyApplyDataList. It does not send anything.
        /// </summary>
        public void do_ReceiveMoneyReplyListFutures(NetInfo obj)
        {
            try
            {
                // The payload in obj.infoT is parsed into objects using the property layout that
                // MyPropToString describes, so both sides must agree on field order.
                List<MoneyApplyResponseInfo> lst = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                // An empty reply adds nothing. The list is never cleared here, so every call
                // appends to whatever rows are already present.
                if (lst.Count > 0)
                {
                    for (int i = 0; i < lst.Count; ++i)
                    {
                        MoneyApplyResponseInfo moneyInfo = lst[i];
                        // The date, client, currency, memo, amount and sequence fields are copied
                        // unchanged from the parsed reply.
                        MoneyApplyDisplayInfo info = new MoneyApplyDisplayInfo();
                        info.applyDateTime = moneyInfo.applyDateTime;
                        info.clientNo = moneyInfo.clientNo;
                        info.currencyNo = moneyInfo.currencyNo;
                        info.memo = moneyInfo.memo;
                        info.money = moneyInfo.money;
                        info.sequenceNo = moneyInfo.sequenceNo;
                        
                        // Four coded fields are converted to display text through GlobalFunctions
                        // lookups. The status uses the futures-specific lookup, so reusing this
                        // method for another segment would map statuses with the futures table.
                        info.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(moneyInfo.applyStatus);
                        info.inMethod = GlobalFunctions.getInMethodByCode(moneyInfo.inMethod);
                        info.moneyUsing = GlobalFunctions.getMoneyUsingByCode(moneyInfo.moneyUsing);
                        info.type = GlobalFunctions.getInOutTypeByCode(moneyInfo.type);

                        // The bank account, bank name and holder name are copied for both the
                        // incoming and the outgoing side.
                        info.inAccountNo = moneyInfo.inAccountNo;
                        info.inBankName = moneyInfo.inBankName;
                        info.inUserName = moneyInfo.inUserName;
                        info.outAccountNo = moneyInfo.outAccountNo;
                        info.outBankName = moneyInfo.outBankName;
                        info.outUserName = moneyInfo.outUserName;

                        // If an exception occurs part-way through the loop, the rows already
                        // appended stay in the list, because the catch only logs.
                        GlobalValues.moneyApplyDataList.Add(info);
                    }
                }

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void reqMoneyApplyListFutures()
        {
            try
            {
                // Futures and HK/US money-apply requests share the command code GetMoneyApplyList.
                // Only the account and the userType field tell them apart.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetMoneyApplyList;
                sendInfo.accountNo = GlobalValues.CurrentUserFutures;
                sendInfo.clientNo = FormTradeFutures.userType;
                GlobalFunctions.logSended("请求国际期货出入金数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void reqMoneyApplyListStockHK()
        {
            try
            {
                // Same shape as the futures request above, but it uses the HK stock user and
                // FormTradeStockHK.userType.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetMoneyApplyList;
                sendInfo.accountNo = GlobalValues.CurrentUserStockHK;
                sendInfo.clientNo = FormTradeStockHK.userType;
                GlobalFunctions.logSended("请求港股美股出入金数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        /// <summary>
        /// 保存银行卡
        /// </summary>
        /// <param name="obj"></param>
        public void saveBankCard(NetInfo obj)
        {
            try
            {
                // saveBankCard, delBankCard and reqBankCardList differ only in their log text. The
                // caller must set the command code and every other field in obj, because none is
                // filled here.
                GlobalFunctions.logSended("保存银行卡请求：" + obj.MyToString());
                sendData(obj);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除银行卡
        /// </summary>
        /// <param name="obj"></param>
        public void delBankCard(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logSended("删除银行卡请求：" + obj.MyToString());
                sendData(obj);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求银行卡列表
        /// </summary>
        /// <param name="obj"></param>
        public void reqBankCardList(NetInfo obj)
        {
            try
            {
                GlobalFunctions.logSended("请求客户银行卡列表：" + obj.MyToString());
                sendData(obj);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 合约数据
        /// <summary>
        /// 请求合约数据
        /// </summary>
        /// <param name="type">1-港股美股，0-国际期货</param>
        /// <param name="exchangeNo"></param>
        /// <param name="contractNo"></param>
        public void requestContractData(string type, string exchangeNo, string contractNo)
        {
            try
            {
                // Fields are reused for other purposes here. exchangeCode carries the exchange,
                // accountNo carries the contract number and todayCanUse carries the segment type
                // string.
                NetInfo info = new NetInfo();
                info.code = CommandCode.ReqContractData;
                info.exchangeCode = exchangeNo;
                info.accountNo = contractNo;
                info.todayCanUse = type;
                // A type of exactly "1" selects currentUserStockHK, a lower-case identifier
                // distinct from the CurrentUserStockHK used elsewhere in this file. Any other
                // value, including "0", null or "", selects the futures user.
                info.clientNo = type=="1"?GlobalValues.currentUserStockHK:GlobalValues.CurrentUserFutures;
                // compress is "2", the same value most bulk list requests in this file set. infoT
                // is sent empty, and unlike its neighbours this request is not logged.
                info.compress = "2";
                info.infoT = "";
                this.sendData(info);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 提存货

        /// <summary>
        /// 请求港股提存货数据
        /// </summary>
        public void reqDepositGoodsListStockHK()
        {
            try
            {
                // Deposit/withdrawal-of-goods list for the HK stock account, keyed by the current
                // HK user and FormTradeStockHK.userType.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetGoodsApplyList;
                sendInfo.accountNo = GlobalValues.CurrentUserStockHK;
                sendInfo.clientNo = FormTradeStockHK.userType;
                GlobalFunctions.logSended("请求港股提存货数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        #region 板块数据

        /// <summary>
        /// 请求板块数据
        /// </summary>
        /// <param name="receviedNum"></param>
        public void requestPlateInfoListStock(int receviedNum = 0)
        {
            try
            {
                // Plates are fetched in pages. A receviedNum of 0 starts a fresh download and
                // empties plateDataListStock first. A later call passes the count already held, so
                // the list is kept. For example, after 300 rows the caller passes 300 and
                // systemCode becomes "300".
                if (receviedNum == 0)
                {
                    plateDataListStock.Clear();
                }
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetPlateListStockHK;
                sendInfo.clientNo = FormTradeStockHK.userType;
                sendInfo.systemCode = receviedNum.ToString();//已收到数量

                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股板块数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 请求板块数据
        /// </summary>
        /// <param name="receviedNum"></param>
        public void requestPlateInfoListFutures(int receviedNum = 0)
        {
            try
            {
                // Same paging rule as the HK/US version, applied to plateDataListFutures with the
                // futures command code and user type.
                if (receviedNum == 0)
                {
                    plateDataListFutures.Clear();
                }
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetPlateList;
                sendInfo.clientNo = FormTradeFutures.userType;
                sendInfo.systemCode = receviedNum.ToString();//已收到数量

                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货板块数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 活跃期权数据
        /// <summary>
        /// 请求活跃期权数据
        /// </summary>
        public void requestActiveOptionList()
        {
            try
            {
                // Only the command code and compress flag are set. No account or client type is
                // sent with this request.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetActiveOptionList;
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货活跃期权数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 资金账户

        // 请求资金账户
        public void requestAccount()
        {
            try
            {
                // Login progress is marked before the message is built. If building or sending
                // then throws, the progress value stays at RequestAccount, because the catch only
                // logs.
                AccountManager.Futures.LoginProgress = LoginProgress.RequestAccount;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.ACCOUNTSEARCH;
                sendInfo.accountNo = GlobalValues.CurrentUserFutures;
                sendInfo.clientNo = "0";
                // The futures, HK and US account requests all share one
                // SearchAccountDataFreshRequestNo counter. Calling them in a row sends consecutive
                // numbers, for example "7", "8", "9".
                sendInfo.RequestNo = (++GlobalValues.SearchAccountDataFreshRequestNo).ToString();
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货资金数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 请求资金账户
        public void requestAccountStockHK()
        {
            try
            {
                // Same as the futures account request but with the stock command code, the HK
                // user, clientNo "1" and the StockHK login progress.
                AccountManager.StockHK.LoginProgress = LoginProgress.RequestAccount;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetAccountListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserStockHK;
                sendInfo.clientNo = "1";
                sendInfo.RequestNo = (++GlobalValues.SearchAccountDataFreshRequestNo).ToString();
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股资金数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 请求美股账户
        public void requestAccountStockAM()
        {
            try
            {
                // Unlike the HK request, this one neither updates AccountManager login progress
                // nor sets compress, though it still advances the shared account request counter.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetAccountListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserStockAM;
                sendInfo.clientNo = "1";
                sendInfo.RequestNo = (++GlobalValues.SearchAccountDataFreshRequestNo).ToString();
                GlobalFunctions.logSended("请求美股资金数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 请求国内股票资金账户
        public void requestAccountStockCN()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetAccountListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserStockCN;
                sendInfo.clientNo = "2";
                // There are two routes. When isTradeStockCN is true, the message goes through
                // sendData with no exchange code. Otherwise exchangeCode is set to "SH" and the
                // message goes through StockCNLib.StockCNWrapper, so the same request reaches a
                // different endpoint.
                if (GlobalValues.isTradeStockCN)
                {
                    GlobalFunctions.logSended("请求国内股票资金数据列表：" + sendInfo.MyToString());
                    sendData(sendInfo);
                }
                else
                {
                    sendInfo.exchangeCode="SH";
                    GlobalFunctions.logSended("请求国内股票资金数据列表：" + sendInfo.MyToString());
                    StockCNLib.StockCNWrapper.SendMessage(sendInfo);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        // 请求资金账户
        public void requestAccountSpotGold()
        {
            try
            {
                // The spot account query reuses the stock account command code and, like the other
                // spot requests, goes through main.wrapperSpotGold.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetAccountListStock;
                sendInfo.accountNo = GlobalValues.CurrentUserSpot;
                sendInfo.clientNo = FormTradeSpotGoldOld.userType;
                GlobalFunctions.logSended("请求国内现货资金数据列表：" + sendInfo.MyToString());
                main.wrapperSpotGold.SendMessage(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 币种

        /// <summary>
        /// 请求币种数据
        /// </summary>
        public void requestCurrency()
        {
            try
            {
                // The four currency requests share CURRENCYLIST and differ only in the userType
                // sent as clientNo. The futures and HK ones ask for compress "2"; the US and
                // domestic ones send no compress flag.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CURRENCYLIST;
                sendInfo.clientNo = FormTradeFutures.userType;
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货币种数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求币种数据
        /// </summary>
        public void requestCurrencyStockHK()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CURRENCYLIST;
                sendInfo.clientNo = FormTradeStockHK.userType;
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股币种数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求币种数据
        /// </summary>
        public void requestCurrencyStockAM()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CURRENCYLIST;
                sendInfo.clientNo = FormTradeStockAM.userType;
                GlobalFunctions.logSended("请求美股币种数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求币种数据
        /// </summary>
        public void requestCurrencyStockCN()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CURRENCYLIST;
                sendInfo.clientNo = FormTradeStockCN.userType;
                GlobalFunctions.logSended("请求国内股票币种数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 策略

        /// <summary>
        /// 请求组合策略详情数据
        /// </summary>
        public void requestStrategyDetail()
        {
            try
            {
                // Strategy detail and strategy list both use the futures user with clientNo "0".
                // They differ only in the command code.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GETSTRATEGYDETAIL;
                sendInfo.accountNo = GlobalValues.CurrentUserFutures;
                sendInfo.clientNo = "0";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货组合策略明细数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求组合策略数据
        /// </summary>
        public void requestStrategy()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GETSTRATEGY;
                sendInfo.accountNo = GlobalValues.CurrentUserFutures;
                sendInfo.clientNo = "0";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货组合策略数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 合约

        /// <summary>
        /// 请求合约数据
        /// </summary>
        public void requestContract(int receviedNum = 0)
        {
            try
            {
                // Contracts are paged like plates: systemCode carries the count already received,
                // and localSystemCode carries LastContractUpdateDay. Unlike the plate requests, no
                // local list is cleared when receviedNum is 0. All four contract requests send the
                // same LastContractUpdateDay.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GETTCONTRACT;
                sendInfo.clientNo = "0";
                sendInfo.systemCode = receviedNum.ToString();
                sendInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                sendInfo.compress = "2";
                sendInfo.infoT = "";
                GlobalFunctions.logSended("请求国际期货合约数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求港股美股合约数据
        /// </summary>
        public void requestContractStockHK(int receviedNum = 0)
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStock;
                // The HK and US contract requests both send GetContractStock with clientNo "1".
                // The only differences are the compress flag, set here but not in the US version,
                // and the log text.
                sendInfo.clientNo = "1";
                sendInfo.systemCode = receviedNum.ToString();
                sendInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                sendInfo.infoT = "";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股合约数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票合约数据
        /// </summary>
        public void requestContractStockCN(int receviedNum = 0)
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStock;
                // The domestic stock contract request uses clientNo "2" and sets no compress flag.
                sendInfo.clientNo = "2";
                sendInfo.systemCode = receviedNum.ToString();
                sendInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                sendInfo.infoT = "";
                GlobalFunctions.logSended("请求国内股票合约数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股合约数据
        /// </summary>
        public void requestContractStockAM(int receviedNum = 0)
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStock;
                sendInfo.clientNo = "1";
                sendInfo.systemCode = receviedNum.ToString();
                sendInfo.localSystemCode = GlobalValues.LastContractUpdateDay;
                sendInfo.infoT = "";
                GlobalFunctions.logSended("请求美股合约数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 交易所

        /// <summary>
        /// 请求交易所数据
        /// </summary>
        public void requestExchange()
        {
            try
            {
                // The futures exchange list uses its own command code, GETEXCHANGE. The stock
                // variants below share GetExchangeStock and are told apart by clientNo.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GETEXCHANGE;
                sendInfo.clientNo = "0";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求国际期货交易所数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 请求港美股交易所数据
        /// </summary>
        public void requestExchangeStockHK()
        {
            try
            {
                // The HK and US exchange requests are identical apart from compress "2" and the
                // log text. The domestic one uses clientNo "2".
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetExchangeStock;
                sendInfo.clientNo = "1";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股交易所数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票交易所数据
        /// </summary>
        public void requestExchangeStockCN()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetExchangeStock;
                sendInfo.clientNo = "2";
                GlobalFunctions.logSended("请求国内股票交易所数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股交易所数据
        /// </summary>
        public void requestExchangeStockAM()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetExchangeStock;
                sendInfo.clientNo = "1";
                GlobalFunctions.logSended("请求美股交易所数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }






        #endregion




        #region 合约跳数

        /// <summary>
        /// 请求港股合约跳点数据
        /// </summary>
        public void requestUpperTickStockHK()
        {
            try
            {
                // The tick-step requests share GetContractStockUpperTick. HK and US both send
                // clientNo "1" (only HK sets compress), and the domestic one sends "2".
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStockUpperTick;
                sendInfo.clientNo = "1";
                sendInfo.compress = "2";
                GlobalFunctions.logSended("请求港股美股合约跳点数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求国内股票合约跳点数据
        /// </summary>
        public void requestUpperTickStockCN()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStockUpperTick;
                sendInfo.clientNo = "2";
                GlobalFunctions.logSended("请求国内股票合约跳点数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求美股合约跳点数据
        /// </summary>
        public void requestUpperTickStockAM()
        {
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetContractStockUpperTick;
                sendInfo.clientNo = "1";
                GlobalFunctions.logSended("请求美股合约跳点数据列表：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 版本号
        public void requestVersion()
        {
            try
            {
                // clientNo carries the current user type. infoT is copied from the stored login
                // reply only when LoginData is not null; otherwise it keeps whatever NetInfo
                // defaults to.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GETVERSION;
                sendInfo.clientNo = GlobalValues.CurrentUserType;
                if (GlobalValues.LoginData != null)
                {
                    sendInfo.infoT = GlobalValues.LoginData.infoT;
                }
                GlobalFunctions.logSended("请求版本号数据：" + sendInfo.MyToString());
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 交易时间


        public void requestTradeTime()
        {
            try
            {
                // The trading-hours request carries only the command code and the current user
                // type.
                NetInfo info = new NetInfo();
                info.code = CommandCode.GetTradeTime;
                info.clientNo = GlobalValues.CurrentUserType;
                GlobalFunctions.logSended("请求交易时间：" + info.MyToString());
                sendData(info);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 撤单

        /// <summary>
        /// 执行撤单
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderFutures(WeiTuoInfo weituoInfo)
        {
            try
            {
                // The order is resolved to its fund account first. If no ZiJinInfo is found, the
                // method returns without sending or logging anything, so the cancel silently does
                // nothing.
                CancelInfo cancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null)
                {
                    return;
                }
                cancelInfo.accountNo = ziJinInfo.accountNo;
                cancelInfo.userId = GlobalValues.CurrentUserFutures;
                cancelInfo.code = weituoInfo.code;
                // The order's buy/sell display name is converted back to its code. orderNumber is
                // taken from tradeNumber and filledNumber from okNumber.
                cancelInfo.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancelInfo.orderNo = weituoInfo.orderNo;
                cancelInfo.orderNumber = weituoInfo.tradeNumber;
                cancelInfo.systemNo = weituoInfo.systemNo;
                cancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CANCEL;
                // The system number travels both in the header systemCode and inside the
                // serialized cancel payload. The local order number travels only in the header.
                sendInfo.systemCode = weituoInfo.systemNo;
                sendInfo.localSystemCode = weituoInfo.localNo;
                sendInfo.exchangeCode = weituoInfo.jiaoyisuo_code;
                // The exchange must be copied into cancelInfo before MyToString on the next line.
                // Fields set on cancelInfo after serialization would not reach the wire.
                cancelInfo.exchangeCode = sendInfo.exchangeCode;
                sendInfo.infoT = cancelInfo.MyToString();
                // In the header, accountNo is the fund account, clientNo is the user id and
                // todayCanUse is the user type.
                sendInfo.accountNo = cancelInfo.accountNo;
                sendInfo.clientNo = cancelInfo.userId;
                sendInfo.todayCanUse = FormTradeFutures.userType;
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 执行撤单
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderStockHK(WeiTuoInfo weituoInfo,int type=0)
        {
            try
            {
                // Same build order as the futures cancel, but with the CancelStockHK command code
                // and the HK user id.
                CancelInfo cancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null)
                {
                    return;
                }
                cancelInfo.accountNo = ziJinInfo.accountNo;
                cancelInfo.userId = GlobalValues.CurrentUserStockHK;
                cancelInfo.code = weituoInfo.code;
                cancelInfo.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancelInfo.orderNo = weituoInfo.orderNo;
                cancelInfo.orderNumber = weituoInfo.tradeNumber;
                cancelInfo.systemNo = weituoInfo.systemNo;
                cancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CancelStockHK;
                sendInfo.systemCode = weituoInfo.systemNo;
                sendInfo.localSystemCode = weituoInfo.localNo;
                // The exchange is chosen as follows. With the default type 0, the order's
                // jiaoyisuo_code is always used, even if empty. With another type, it is used when
                // IsNull() is false. Otherwise the exchange comes from the stock info found by
                // code, for example type 1 with no code on the order. If that lookup also returns
                // null, no exchange is set and the cancel is still sent.
                if (type == 0 || !weituoInfo.jiaoyisuo_code.IsNull())
                {
                    sendInfo.exchangeCode = weituoInfo.jiaoyisuo_code;
                    cancelInfo.exchangeCode = sendInfo.exchangeCode;
                }
                else 
                {
                   StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(cancelInfo.code);
                   if (stockInfo != null)
                   {
                       sendInfo.exchangeCode = stockInfo.jiaoyisuo;
                       cancelInfo.exchangeCode = sendInfo.exchangeCode;
                   }
                }
               
                sendInfo.infoT = cancelInfo.MyToString();
                sendInfo.accountNo = cancelInfo.accountNo;
                sendInfo.clientNo = cancelInfo.userId;
                sendInfo.todayCanUse = FormTradeStockHK.userType;
                sendData(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 执行撤单
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderStockCN(WeiTuoInfo weituoInfo)
        {
            try
            {
                // The domestic stock cancel builds the same payload and also uses the
                // CancelStockHK command code.
                CancelInfo cancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null)
                {
                    return;
                }
                cancelInfo.accountNo = ziJinInfo.accountNo;
                cancelInfo.userId = GlobalValues.CurrentUserStockCN;
                cancelInfo.code = weituoInfo.code;
                cancelInfo.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancelInfo.orderNo = weituoInfo.orderNo;
                cancelInfo.orderNumber = weituoInfo.tradeNumber;
                cancelInfo.systemNo = weituoInfo.systemNo;
                cancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CancelStockHK;
                sendInfo.systemCode = weituoInfo.systemNo;
                sendInfo.localSystemCode = weituoInfo.localNo;
                sendInfo.exchangeCode = weituoInfo.jiaoyisuo_code;
                cancelInfo.exchangeCode = sendInfo.exchangeCode;
                sendInfo.infoT = cancelInfo.MyToString();
                // This mirrors requestAccountStockCN. In trading mode, the header uses the fund
                // account and user id and goes through sendData. Otherwise accountNo is the user
                // id, clientNo is the user type, and the message goes through StockCNWrapper. No
                // "SH" override is applied here.
                if (GlobalValues.isTradeStockCN)
                {
                    sendInfo.accountNo = cancelInfo.accountNo;
                    sendInfo.clientNo = cancelInfo.userId;
                }
                else
                {
                    sendInfo.accountNo = cancelInfo.userId;
                    sendInfo.clientNo = FormTradeStockCN.userType;
                }
                sendInfo.todayCanUse = FormTradeStockCN.userType;
                if (GlobalValues.isTradeStockCN)
                {
                    sendData(sendInfo);
                }
                else
                {
                    StockCNLib.StockCNWrapper.SendMessage(sendInfo);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 执行撤单
        /// </summary>
        /// <param name="weituoInfo"></param>
        public void doCancelOrderSpot(WeiTuoInfo weituoInfo)
        {
            try
            {
                // Spot cancels also resolve the fund account first and return silently when none
                // is found.
                CancelInfo cancelInfo = new CancelInfo();
                ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByWeiTuoInfo(weituoInfo);
                if (ziJinInfo == null)
                {
                    return;
                }
                cancelInfo.accountNo = ziJinInfo.accountNo;
                cancelInfo.userId = GlobalValues.CurrentUserSpot;
                cancelInfo.code = weituoInfo.code;
                cancelInfo.buySale = GlobalFunctions.getBuySaleByName(weituoInfo.buySale);
                cancelInfo.orderNo = weituoInfo.orderNo;
                cancelInfo.orderNumber = weituoInfo.tradeNumber;
                cancelInfo.systemNo = weituoInfo.systemNo;
                cancelInfo.filledNumber = weituoInfo.okNumber;
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.CancelStockHK;
                sendInfo.systemCode = weituoInfo.systemNo;
                sendInfo.localSystemCode = weituoInfo.localNo;
                sendInfo.exchangeCode = weituoInfo.jiaoyisuo_code;
                // The payload's exchange comes from the contract's FExchange2, while the header
                // exchangeCode keeps the order's jiaoyisuo_code, so the two may differ. If the
                // contract lookup returns null, reading FExchange2 throws, the catch logs it, and
                // nothing is sent.
                ContractStockHK contractinfo = GlobalFunctions.getContractInfoSpotGold(weituoInfo.code);
                cancelInfo.exchangeCode = contractinfo.FExchange2;
                sendInfo.infoT = cancelInfo.MyToString();
                // The header carries the user id as accountNo and the user type in both clientNo
                // and todayCanUse. Like the other spot requests, it goes out through
                // main.wrapperSpotGold.
                sendInfo.accountNo = cancelInfo.userId;
                sendInfo.clientNo = FormTradeSpotGoldOld.userType;
                sendInfo.todayCanUse = FormTradeSpotGoldOld.userType;
                main.wrapperSpotGold.SendMessage(sendInfo);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        
    }
}
