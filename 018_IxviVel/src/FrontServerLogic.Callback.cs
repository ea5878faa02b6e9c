/*
 * Turns fill reports and fund-application replies from the server into display records held in
 * shared global lists. Each fill handler builds a ChengJiaoDetailInfo from a FilledResponseInfo
 * and adds contract or stock data to it. It then finds the originating order by exchange code plus
 * system number, copies order fields back, adds the fill's fee to the order and refreshes the
 * matching pending-order row under a lock. addFilledData and addFilledDataInner then pass the
 * detail on to a total-fill generator. The fund handlers rebuild their lists from a serialized
 * string with the last received entry first, and a single status reply updates one row in place.
 */
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using StockCNLib;
using BaseLib;
using BaseLib.Bean;
using FenneLio;
using VelnoVik;
namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 成交

        /// <summary>
        /// Handles one futures fill: it builds the detail, computes the option premium, syncs the
        /// detail with the originating order and pending-order row, then hands it to
        /// generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo. Any exception is logged and
        /// not rethrown, so a failure stops the fill before it reaches the total generator.
        /// </summary>
        public void addFilledData(FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;
                // The server's buy/sell code is mapped to the display value that later steps
                // compare against, such as the premium sign and the font colour.
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
				
                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // When the contract lookup returns null, name, currency, exchange and codeType
                // stay unset and dotLen stays 0, so the fill price is formatted with 0 decimals.
                CommonClassLib.UseContract _uc = GlobalFunctions.getContractInfoFutures(info.code);
                int dotLen = 0;
                if (_uc != null)
                {
                    info.name = _uc.ContractFName;
                    // Decimal places for the price come from the contract and are used when
                    // formatting filledPrice below.
                    dotLen = GlobalFunctions.getMoneyDotLength_Carry(_uc);
                    info.currencyName = _uc.CurrencyFName;
                    info.currencyNo = _uc.CommodityFCurrencyNo;
                    info.tradeAddress = _uc.FExchangeNo;

                    info.codeType = getHeYueTypeName(_uc.FCommodityType);
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";
                // An order number that is empty or "0" is stored as "", so both forms mean no
                // order number.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                // The fee uses the global money precision, not the contract precision used for the
                // price.
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.accountNo = tmpInfo.accountNo;
                //买卖方向 
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;

                bool onlyAddFilledDataFlag = false;// 只要添加成交单即可（主要针对调期)
                // Fills of type C or T get the swap-order label, the fill price as trade price and
                // the single-leg combination type. If the originating order is found later,
                // tradeType and tradePrice are overwritten by the order's values.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    // C 移仓， T 行权
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = BaseLib.GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;

                    onlyAddFilledDataFlag = true;

                }

                // codeType is assigned only from a found contract, so the premium is computed only
                // for option contracts resolved above.
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    // 权利金 
                    decimal unit = GlobalFunctions.getRealUnitValue(_uc);
                    // Premium = real price × contract unit × filled quantity. For example, if
                    // getRealPrice returns 2.5, the unit is 100 and 3 lots filled, royalty is 750.
                    // A buy turns it into -750, while a sell keeps it positive.
                    decimal royalty = GlobalFunctions.getRealPrice(_uc, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unit * GlobalFunctions.PaseInt(info.okNumber);
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royalty *= (-1);
                    }
                    info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);

                }
				
                // The order is looked up by the exchange code joined to the system number with the
                // shared split character, both taken from the fill.
                WeituoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo );
                if (weituoInfo != null)
                {

                    // Once an order is found, its local number, system number, trade price and
                    // order type replace the fill's own values on the detail.
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
		                // The fill's fee is added to the order's running fee only while
		                // isFrushFilledDataList is false. For example, an order fee of 1.50 plus a
		                // fill fee of 0.75 becomes 2.25, formatted to moneyDotLen places. While
		                // the flag is set, the order's fee is left unchanged.
		                if (!GlobalValues.isFrushFilledDataList)
		                {

		                    //累加手续费
		                    weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)) + "", BaseLib.GlobalValues.moneyDotLen);

		                }
                    // 实时更新挂单
                    BaseLib.Bean.GuaDanInfo info2 = null;
                    // Without an order number, no pending-order row is searched, info2 stays null
                    // and nothing is refreshed.
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
						{
						// The search holds the lock on the shared GuaDanDataList; the row it finds
						// is updated after the lock is released.
						lock (GlobalValues.GuaDanDataList)
						{
                        // A row must match both the order number and the local number; the first
                        // match is used.
                        info2 = GlobalValues.GuaDanDataList.FirstOrDefault(_info => _info.orderNo == weituoInfo.orderNo&&
								_info.localNo==weituoInfo.localNo);
						}
					}
                    if (info2 != null)
                    {
                        // The pending row takes the order's values, not the single fill's, so it
                        // shows the order's current filled count, status and fee.
                        info2.okAdvPrice = weituoInfo.okAdvPrice;
                        info2.okNumber = weituoInfo.okNumber;
                        // Remaining quantity is order quantity minus filled quantity; for example,
                        // tradeNumber "10" and okNumber "4" give "6".
                        info2.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)) + "";
                        info2.status = weituoInfo.status;
                        info2.shouxufei = weituoInfo.shouxufei; //如果成交返回里面有 手续费  比如资金计算
                    }
                }

                main.Invoke(new Action(() =>
                {
                }));

                //生成对应的总成交单(主要用于行情界面下方的成交总单)
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(info);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// Follows the same steps as addFilledData. It also copies the order's addReduce onto the
		/// detail and passes the result to
		/// generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner instead.
		/// </summary>
		public void addFilledDataInner(FilledResponseInfo tmpInfo)
		{
			try
			{
				BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
				info.filledNo = tmpInfo.filledNo;
				info.buySale = getBuySaleByCode(tmpInfo.buySale);
				info.deliveryDate = tmpInfo.deliveryDate;
				info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
				
				info.code = tmpInfo.code;
				info.jiaoyisuo_code = tmpInfo.exchangeCode;
	
				// A missing contract leaves dotLen at 0 and codeType unset, so the premium block
				// below is skipped.
				CommonClassLib.UseContract _uc = GlobalFunctions.getContractInfoFutures(info.code);
				int dotLen = 0;
				if (_uc != null)
				{
					info.name = _uc.ContractFName;
					dotLen = GlobalFunctions.getMoneyDotLength_Carry(_uc);
					info.currencyName = _uc.CurrencyFName;
					info.currencyNo = _uc.CommodityFCurrencyNo;
					info.tradeAddress = _uc.FExchangeNo;
	
					info.codeType = getHeYueTypeName(_uc.FCommodityType);
				}
				info.HTSCode = tmpInfo.HTSCode;
				info.localNo = tmpInfo.localNo;
				info.systemNo = tmpInfo.systemNo;
				info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
				info.okNumber = tmpInfo.filledNumber;
				info.pingcangNumber = "0";
				if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
				{
					info.orderNo = tmpInfo.orderNo;
				}
				else
				{
					info.orderNo = "";
				}
				info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
				info.time = tmpInfo.filledTime;
				info.accountNo = tmpInfo.accountNo;
				//买卖方向 
				info.cellFontColor = getBuySaleFontColor(info.buySale);
				info.tradeAccountNo = info.accountNo;

				bool onlyAddFilledDataFlag = false;// 只要添加成交单即可（主要针对调期)
				// C and T fills are labelled here, but a matching order found below overwrites
				// tradeType and tradePrice.
				if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
				{
					// C 移仓， T 行权
					info.tradeType = "调期单";
					info.tradePrice = info.okAdvPrice;
					info.zuheType = BaseLib.GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;

					onlyAddFilledDataFlag = true;

				}

				if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
				{
					// 权利金 
					decimal unit = GlobalFunctions.getRealUnitValue(_uc);
					// Same premium rule: real price × unit × quantity, negated for buys.
					decimal royalty = GlobalFunctions.getRealPrice(_uc, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unit * GlobalFunctions.PaseInt(info.okNumber);
					if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
					{
						royalty *= (-1);
					}
					info.royalty = GlobalFunctions.getFormatMoney(royalty.ToString(), GlobalValues.moneyDotLen);

				}

				// The key is the exchange code, the split character and the system number, all
				// taken from the fill.
				WeituoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo );
				if (weituoInfo != null)
				{

					info.localNo = weituoInfo.localNo;
					info.systemNo = weituoInfo.systemNo;
					info.tradePrice = weituoInfo.tradePrice;
					info.tradeType = weituoInfo.orderType;
					// addReduce comes only from the order, so a fill with no matching order keeps
					// the detail's default value.
					info.addReduce = weituoInfo.addReduce;

					// The fee is added to the order only while isFrushFilledDataList is false.
					if (!GlobalValues.isFrushFilledDataList)
					{
						//累加手续费
						weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)) + "", BaseLib.GlobalValues.moneyDotLen);

					}
					// 实时更新挂单
					BaseLib.Bean.GuaDanInfo info2 = null;
					if (!GlobalFunctions.isNull(weituoInfo.orderNo))
					{
						// The lock covers only the search; the field updates below run outside it.
						lock (GlobalValues.GuaDanDataList)
						{
							info2 = GlobalValues.GuaDanDataList.FirstOrDefault(_info => _info.orderNo == weituoInfo.orderNo
							                                                   &&_info.localNo==weituoInfo.localNo);
						}

					}
					if (info2 != null)
					{
						info2.okAdvPrice = weituoInfo.okAdvPrice;
						info2.okNumber = weituoInfo.okNumber;
						// Remaining quantity is tradeNumber minus okNumber, stored as a string.
						info2.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)) + "";
						info2.status = weituoInfo.status;
						info2.shouxufei = weituoInfo.shouxufei; //如果成交返回里面有 手续费  比如资金计算
					}
				}

				main.Invoke(new Action(() =>
				                       {
				                       }));

				//生成对应的总成交单(主要用于行情界面下方的成交总单)
				generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);


			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        /// <summary>
        /// Stock fill handler. It trims the code, takes name, currency, exchange and type from the
        /// stock contract and keeps no delivery date. It skips the fill-type and premium steps,
        /// updates rows in GuaDanDataListStockCN and does not call a total-fill generator.
        /// </summary>
        public void addFilledDataStockCN(FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                // The code is trimmed before it is stored and used for the contract and stock
                // lookups below.
                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                ContractStockHK conInfo = GlobalFunctions.getContractInfoStock(info.code);
                BaseLib.StockInfo sInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLen = 0;
                // Both the contract and the stock quote must be found; if either is missing, the
                // detail has no name or currency and dotLen stays 0.
                if (conInfo != null && sInfo != null)
                {
                    info.name = conInfo.FCommodityName;
                    // Price precision is derived from the stock's previous trade price through
                    // getDotLen, not from contract settings.
                    dotLen = sInfo.getDotLen(GlobalFunctions.PaseDecimal(sInfo.oldTradePrice));
                    info.currencyName = conInfo.FCurrencyName;
                    info.currencyNo = conInfo.FCurrencyNo;
                    info.tradeAddress = conInfo.FExchangeNo;

                    info.codeType = conInfo.FCommodityType;
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.accountNo = tmpInfo.accountNo;
                //买卖方向 
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;
                // The order lookup uses the same exchange-plus-system-number key as the futures
                // handlers.
                WeituoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo );
                if (weituoInfo != null)
                {

                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
		                // The fee is added to the order only while isFrushFilledDataList is false.
		                if (!GlobalValues.isFrushFilledDataList)
		                {
                    //累加手续费
                    weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)) + "", BaseLib.GlobalValues.moneyDotLen);

		                }
                    // 实时更新挂单
                    BaseLib.Bean.GuaDanInfo info2 = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
						{
						// The lock is taken on GuaDanDataListStockCN, the list searched here.
						lock (GlobalValues.GuaDanDataListStockCN)
						{
                        info2 = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(_info => _info.orderNo == weituoInfo.orderNo
                        	                                                          &&_info.localNo==weituoInfo.localNo);
						}
					}
                    if (info2 != null)
                    {
                        info2.okAdvPrice = weituoInfo.okAdvPrice;
                        info2.okNumber = weituoInfo.okNumber;
                        // Remaining quantity is order quantity minus filled quantity, as in the
                        // futures handlers.
                        info2.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)) + "";
                        info2.status = weituoInfo.status;
                        info2.shouxufei = weituoInfo.shouxufei; //如果成交返回里面有 手续费  比如资金计算
                    }
                }

                main.Invoke(new Action(() =>
                {
                }));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
		/// <summary>
		/// Hong Kong stock fill handler. It keeps the delivery date and the C/T labelling, takes
		/// contract data from the stock contract and quote, and computes no premium. It updates
		/// rows in GuaDanDataListStockHK and does not call a total-fill generator.
		/// </summary>
		public void addFilledDataStockHK(FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The contract and the quote are both needed; if either is null, dotLen stays 0
                // and the name and currency stay unset.
                ContractStockHK conInfo = GlobalFunctions.getContractInfoStockHK(info.code);
                BaseLib.StockInfo sInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                int dotLen = 0;
                if (conInfo != null && sInfo != null)
                {
                    info.name = conInfo.FCommodityName;
                    dotLen = sInfo.getDotLen(GlobalFunctions.PaseDecimal(sInfo.oldTradePrice));
                    info.currencyName = conInfo.FCurrencyName;
                    info.currencyNo = conInfo.FCurrencyNo;
                    info.tradeAddress = conInfo.FExchangeNo;

                    info.codeType = conInfo.FCommodityType;
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.accountNo = tmpInfo.accountNo;
                //买卖方向 
                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;

                bool onlyAddFilledDataFlag = false;// 只要添加成交单即可（主要针对调期)
                // A C or T fill is labelled as a swap order, but an order found below overwrites
                // tradeType and tradePrice.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    // C 移仓， T 行权
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = BaseLib.GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;

                    onlyAddFilledDataFlag = true;

                }

                // The order lookup key is the exchange code, the split character and the system
                // number.
                WeituoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo );
                if (weituoInfo != null)
                {

                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
		                if (!GlobalValues.isFrushFilledDataList)
		                {
                    //累加手续费
                    weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)) + "", BaseLib.GlobalValues.moneyDotLen);

		                }
                    // 实时更新挂单
                    BaseLib.Bean.GuaDanInfo info2 = null;
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
						{
						// The lock is taken on GuaDanDataListStockHK for the search only.
						lock (GlobalValues.GuaDanDataListStockHK)
						{
                        info2 = GlobalValues.GuaDanDataListStockHK.FirstOrDefault(_info => _info.orderNo == weituoInfo.orderNo&&
                        	                                                          _info.localNo==weituoInfo.localNo);
						}
                    }
                    if (info2 != null)
                    {
                        info2.okAdvPrice = weituoInfo.okAdvPrice;
                        info2.okNumber = weituoInfo.okNumber;
                        info2.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)) + "";
                        info2.status = weituoInfo.status;
                        info2.shouxufei = weituoInfo.shouxufei; //如果成交返回里面有 手续费  比如资金计算
                    }
                }

                main.Invoke(new Action(() =>
                                       {
                                       }));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #region 资金申请
        /// <summary>
        /// Replaces the futures fund-application list with rows parsed from obj.infoT. The list is
        /// cleared first, so an exception while parsing or converting leaves it empty or partly
        /// filled, and the error is only logged.
        /// </summary>
        public void doReceivedMoneyApplyDataListFutures(NetInfo obj)
        {
            try
            {
                GlobalValues.moneyApplyDataList.Clear();
                // Parsing maps the string into objects using the property layout returned by
                // MyPropToString.
                List<MoneyApplyResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        MoneyApplyResponseInfo tmp = list[i];
                        BaseLib.bean.MoneyApplyDisplayInfo cc = new BaseLib.bean.MoneyApplyDisplayInfo();
                        cc.applyDateTime = tmp.applyDateTime;
                        cc.clientNo = tmp.clientNo;
                        cc.currencyNo = tmp.currencyNo;
                        cc.memo = tmp.memo;
                        // The amount is formatted to moneyDotLen places and parsed back to
                        // decimal, so the stored value carries that precision.
                        cc.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmp.money.ToString(), BaseLib.GlobalValues.moneyDotLen));
                        cc.sequenceNo = tmp.sequenceNo;
                        cc.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(tmp.applyStatus);
                        cc.inMethod = GlobalFunctions.getInMethodByCode(tmp.inMethod);
                        cc.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmp.moneyUsing);
                        cc.type = GlobalFunctions.getInOutTypeByCode(tmp.type);
                        cc.inAccountNo = tmp.inAccountNo;
                        // Inserting at index 0 reverses the received order: entries A, B, C end up
                        // as C, B, A. doReceivedMoneyApplyInfoFutures relies on index 0 when no
                        // sequence number matches.
                        GlobalValues.moneyApplyDataList.Insert(0, cc);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stock HK version: it writes moneyApplyDataListStockHK, rounds to a fixed 2 decimals and
        /// uses the Stock HK status and in/out type mappings.
        /// </summary>
        public void doReceivedMoneyApplyDataListStockHK(NetInfo obj)
        {
            try
            {
                // Clearing first means a failed parse leaves the list empty or partial.
                GlobalValues.moneyApplyDataListStockHK.Clear();
                List<MoneyApplyResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<MoneyApplyResponseInfo>(MoneyApplyResponseInfo.MyPropToString(), obj.infoT);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        MoneyApplyResponseInfo tmp = list[i];
                        BaseLib.bean.MoneyApplyDisplayInfo cc = new BaseLib.bean.MoneyApplyDisplayInfo();
                        cc.applyDateTime = tmp.applyDateTime;
                        cc.clientNo = tmp.clientNo;
                        cc.currencyNo = tmp.currencyNo;
                        cc.memo = tmp.memo;
                        cc.money = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(tmp.money.ToString(), 2));
                        cc.sequenceNo = tmp.sequenceNo;
                        cc.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.applyStatus);
                        cc.inMethod = GlobalFunctions.getInMethodByCode(tmp.inMethod);
                        cc.moneyUsing = GlobalFunctions.getMoneyUsingByCode(tmp.moneyUsing);
                        cc.type = GlobalFunctions.getInOutTypeByCodeStockHK(tmp.type);
                        cc.inAccountNo = tmp.inAccountNo;
                        GlobalValues.moneyApplyDataListStockHK.Insert(0, cc);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Rebuilds the Hong Kong deposit-goods list in the same way: clear, parse, convert each
        /// entry, then insert at index 0.
        /// </summary>
        public void doReceivedDepositGoodsDataListStockHK(NetInfo obj)
        {
            try
            {
                GlobalValues.depositGoodsDataListStockHK.Clear();
                List<GoodsApplyResponseInfo> list = CommonFunction.CommonFunction.ObjectListFromString<GoodsApplyResponseInfo>(GoodsApplyResponseInfo.MyPropToString(), obj.infoT);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        GoodsApplyResponseInfo tmp = list[i];
                        BaseLib.bean.DepositGoodsDisplayInfo cc = new BaseLib.bean.DepositGoodsDisplayInfo();
                        cc.applyDateTime = tmp.applyDateTime;
                        cc.clientNo = tmp.clientNo;
                        cc.memo = tmp.memo;
                        cc.seqNo = tmp.seqNo;
                        cc.accountNo = tmp.accountNo;
                        cc.code = tmp.code;
                        // The stock name is filled only when the stock is known; otherwise it
                        // stays unset.
                        BaseLib.StockInfo sInfo = GlobalFunctions.getStockInfoStockHK(tmp.code);
                        if (sInfo != null)
                        {
                            cc.name = sInfo.name;
                        }
                        cc.opponentInfo = tmp.opponentInfo;
                        cc.payWay = GlobalFunctions.getDepositGoodsPayWayByCodeStockHK(tmp.payWay);
                        cc.quantity = tmp.quantity;
                        // settleMoney is kept as a string formatted to 2 decimals.
                        cc.settleMoney = GlobalFunctions.getFormatMoney(tmp.settleMoney, 2);
                        cc.status = GlobalFunctions.getApplyStatusByCodeStockHK(tmp.status);
                        cc.type = GlobalFunctions.getDepositGoodsTypeByCodeStockHK(tmp.type);
                        GlobalValues.depositGoodsDataListStockHK.Insert(0, cc);
                    }

				}

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Applies one futures fund-application status reply to moneyApplyDataList. It only updates
        /// existing rows and never adds one.
        /// </summary>
        public void doReceivedMoneyApplyInfoFutures(NetInfo obj)
        {
            try
            {


                MoneyApplyResponseInfo info = new MoneyApplyResponseInfo();
                info.MyReadString(obj.infoT);

                // With a sequence number, the row carrying that number is updated; if none
                // matches, the first-row fallback below is tried.
                if (!GlobalFunctions.isNull(info.sequenceNo))
                {



                    // Uses the first row whose sequence number equals the reply's.
                    BaseLib.bean.MoneyApplyDisplayInfo moneyApplyDisplayInfo = GlobalValues.moneyApplyDataList.FirstOrDefault(_info => _info.sequenceNo == info.sequenceNo);
                    if (moneyApplyDisplayInfo != null)
                    {
                        moneyApplyDisplayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(info.applyStatus);
                    }
                    else
                    {
                        // Fallback: if the first row is still in submit status, it takes the
                        // reply's status, time and sequence number. Later replies with that
                        // sequence number then match it through the lookup above.
                        if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                        {
                            moneyApplyDisplayInfo = GlobalValues.moneyApplyDataList[0];
                            moneyApplyDisplayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(info.applyStatus);
                            moneyApplyDisplayInfo.applyDateTime = info.applyDateTime;
                            moneyApplyDisplayInfo.sequenceNo = info.sequenceNo;
                        }
                    }
                }
                else
                {
                    // Without a sequence number, only the first row can change, and only while it
                    // is in submit status. Its sequenceNo is overwritten with the reply's value as
                    // well.
                    if (GlobalValues.moneyApplyDataList.Count > 0 && GlobalValues.moneyApplyDataList[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_SUBMIT)
                    {
                        BaseLib.bean.MoneyApplyDisplayInfo moneyApplyDisplayInfo = GlobalValues.moneyApplyDataList[0];
                        moneyApplyDisplayInfo.applyStatus = GlobalFunctions.getApplyStatusByCodeFutures(info.applyStatus);
                        moneyApplyDisplayInfo.applyDateTime = info.applyDateTime;
                        moneyApplyDisplayInfo.sequenceNo = info.sequenceNo;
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
