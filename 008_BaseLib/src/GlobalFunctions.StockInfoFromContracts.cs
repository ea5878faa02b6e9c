/*
 * Turns contract definitions into StockInfo rows for the market grid, and copies new contract data
 * onto cached contract objects. The generate methods build a new row and set its colours from
 * GlobalValues. They then pass it to the update overload for the contract's type. That overload
 * copies the contract fields, chooses TradeType and MarketType, and ends with initStockInfoData,
 * which fills blank quote text with GlobalConstants.Market_Space_Char. updateContractInfoStockHK
 * changes the cached contract in place and forces the decimal count for some stock exchanges.
 * Every method catches and logs its exceptions; the generate methods then return null, and the
 * others leave their target partly written.
 */
using System;
using System.Linq;
using CommonClassLib;
using BaseLib.Bean;

namespace BaseLib
{
    /// <summary>
    /// 本类用于公共、一般方法
    /// </summary>
    public partial class GlobalFunctions
    {

        /// <summary>
        /// 更新合约信息，提供给合约管理，利用以前缓存的对象更新最新对象
        /// </summary>
        /// <param name="oldContract"></param>
        /// <param name="newContract"></param>
        public static void updateContractInfoStockHK(ContractStockHK oldContract, ContractStockHK newContract)
        {
            // Copies each listed field from newContract onto the cached oldContract in place, so
            // any holder of the cached reference sees the new values. If a line throws, the catch
            // only logs it, and oldContract keeps the fields already replaced while the rest stay
            // stale.
            try
            {

                oldContract.FExchangeNo = newContract.FExchangeNo;

                oldContract.FExchangeName = newContract.FExchangeName;

                oldContract.FCommodityNo = newContract.FCommodityNo;

                oldContract.FCommodityName = newContract.FCommodityName;

                oldContract.FCurrencyNo = newContract.FCurrencyNo;

                oldContract.FCurrencyName = newContract.FCurrencyName;

                oldContract.FCommodityType = newContract.FCommodityType;

                oldContract.FCriticalMinChangedPrice = newContract.FCriticalMinChangedPrice;

                oldContract.FCriticalPrice = newContract.FCriticalPrice;

                // The decimal count is first taken from the new data, then overwritten for the
                // stock exchanges tested below; an exchange matching none of them keeps the
                // incoming value. The tests read oldContract.FExchangeNo, which already holds the
                // new exchange number, so the override follows the new contract's exchange.
                oldContract.FDotNum = newContract.FDotNum;
                // The first true test wins when an exchange satisfies several of them. For
                // example, an exchange passing isStockHKContract ends with 3 decimals, one passing
                // isStockAMContract with 4, and one passing isStockKRXContract with 0.
                if (GlobalFunctions.isStockHKContract(oldContract.FExchangeNo))
                {
                    oldContract.FDotNum = 3;
                }
                else if (GlobalFunctions.isStockAMContract(oldContract.FExchangeNo))
                {
                    oldContract.FDotNum = 4;
                }
                else if (GlobalFunctions.isStockKRXContract(oldContract.FExchangeNo))
                {
                    oldContract.FDotNum = 0;//防止传入的数据不对，不信任后台数据进制。
                }
                else if (GlobalFunctions.isStockSGQContract(oldContract.FExchangeNo))
                {
                    oldContract.FDotNum = 3;//防止传入的数据不对，不信任后台数据进制。
                }
                else if (GlobalFunctions.isInnerStockContract(oldContract.FExchangeNo))
                {
                    oldContract.FDotNum = 3;//防止传入的数据不对，不信任后台数据进制。
                }

                oldContract.FDotNum_Carry = newContract.FDotNum_Carry;

                oldContract.FFeeMoney = newContract.FFeeMoney;

                oldContract.FFeePercent = newContract.FFeePercent;

                oldContract.FFirstNoticeDay = newContract.FFirstNoticeDay;

                oldContract.FFreezenMoney = newContract.FFreezenMoney;

                oldContract.FFreezenPercent = newContract.FFreezenPercent;

                oldContract.FLastTradeDay = newContract.FLastTradeDay;

                oldContract.FLastUpdateDay = newContract.FLastUpdateDay;

                oldContract.FLowerTick = newContract.FLowerTick;

                oldContract.FPrice = newContract.FPrice;

                oldContract.FPriceStrike = newContract.FPriceStrike;

                oldContract.FProductDot = newContract.FProductDot;

                oldContract.FProductDotStrike = newContract.FProductDotStrike;

                oldContract.FTradeMonth = newContract.FTradeMonth;

                oldContract.FUpperTick = newContract.FUpperTick;

                oldContract.FUpperTick_Carry = newContract.FUpperTick_Carry;

                oldContract.FUpperTickStrike = newContract.FUpperTickStrike;

                oldContract.FExchange2 = newContract.FExchange2;

                oldContract.FOptionCommodityNo = newContract.FOptionCommodityNo;

                oldContract.FOptionContractNo = newContract.FOptionContractNo;

                oldContract.FOptionMonth = newContract.FOptionMonth;

                oldContract.FOptionStrikePrice = newContract.FOptionStrikePrice;

                oldContract.FOptionType = newContract.FOptionType;

                oldContract.FMortgagePercent = newContract.FMortgagePercent;

                oldContract.FUpperTickCode = newContract.FUpperTickCode;

                oldContract.FLotSize = newContract.FLotSize;

                oldContract.FFlatTime = newContract.FFlatTime;

                oldContract.CommodityFNameEN = newContract.CommodityFNameEN;

                oldContract.FCanSell = newContract.FCanSell;
                oldContract.FSellRate = newContract.FSellRate;
                oldContract.FSellRateKeep = newContract.FSellRateKeep;
                // The strike rate always uses 2 decimals, whatever the contract's FDotNum; the 3
                // is passed to FormatDecimal unchanged.
                oldContract.FStrikeRate =  GlobalFunctions.FormatDecimal(newContract.FStrikeRate, 2, 3);
                // These two prices use oldContract.FDotNum after the exchange override, so moving
                // them above the override would format them with the unadjusted incoming count.
                // Example: a contract passing isStockHKContract that arrives with FDotNum 2 still
                // gets its strike and receive prices formatted with 3 decimals.
                oldContract.FStrikePrice =  GlobalFunctions.FormatDecimal(newContract.FStrikePrice, oldContract.FDotNum, 3);
                oldContract.FReceivePrice =  GlobalFunctions.FormatDecimal(newContract.FReceivePrice, oldContract.FDotNum, 3);
                // The expiry text is rewritten as yyyy-MM-dd. When PaseDateTime returns
                // DateTime.MinValue the field becomes an empty string instead of the formatted
                // minimum date. The parse runs twice, once for the test and once for the output.
                oldContract.FExpireDate = (GlobalFunctions.PaseDateTime(newContract.FExpireDate) == DateTime.MinValue) ? "" : GlobalFunctions.PaseDateTime(newContract.FExpireDate).ToString("yyyy-MM-dd");
                oldContract.FStrikeCommodityNo = newContract.FStrikeCommodityNo;
                oldContract.FCallPutFlag = newContract.FCallPutFlag;
                oldContract.FPublisher = newContract.FPublisher;
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller gets no signal that the copy stopped
                // partway.
                logException(ex);
            }
        }

        /// <summary>
        /// 由于合约下发只是合约的部分信息，而页面刷新所必须的内容需要额外补全，组合行情StockInfo为了方便做了各种字符串转换所以生成新的StockInfo并赋值
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public static StockInfo generateStockInfoByContractInfo(UseContract tmp)
        {
            // The object is constructed outside the try. updateStockInfoByContractInfo catches and
            // logs its own exceptions, so only a failure in the colour setup below reaches this
            // catch and returns null; a failed field copy still returns a partly filled row.
            StockInfo info = new StockInfo();

            try
            {
                // The three row colours are assigned twice in this block, and the later
                // assignments win. The row background therefore ends as
                // GlobalValues.rowBackColor_market, not MarketBackColor.
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBackColor_market = GlobalValues.MarketBackColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;

                // Every price cell starts in the neutral foreground colour. The up, down, same and
                // change colours below are stored on the row itself rather than applied to any
                // cell here.
                info.Color_buyPrice = GlobalValues.MarketDataForeColor;
                info.Color_currPrice = GlobalValues.MarketDataForeColor;
                info.Color_highPrice = GlobalValues.MarketDataForeColor;
                info.Color_lowPrice = GlobalValues.MarketDataForeColor;
                info.Color_openPrice = GlobalValues.MarketDataForeColor;
                info.Color_closePrice = GlobalValues.MarketDataForeColor;
                info.Color_salePrice = GlobalValues.MarketDataForeColor;
                info.Color_upDown = GlobalValues.MarketDataForeColor;

                info.upColor = GlobalValues.upColor_market;
                info.downColor = GlobalValues.downColor_market;
                info.sameColor = GlobalValues.sameColor_market;
                info.changeColor = GlobalValues.changeColor_market;
                info.rowBackColor_market = GlobalValues.rowBackColor_market;
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;

                // Contract fields, market type and placeholder text all come from the update
                // overload, so building a row and refreshing one share a single mapping.
                updateStockInfoByContractInfo(tmp, info);
            }
            catch (Exception ex)
            {
                logException(ex);
                // Callers must handle null, which comes only from a failure in the colour setup
                // above.
                return null;
            }
            return info;
        }
        /// <summary>
        /// 由于合约下发只是合约的部分信息，而页面刷新所必须的内容需要额外补全，组合行情StockInfo为了方便做了各种字符串转换所以生成新的StockInfo并赋值
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        public static StockInfo generateStockInfoByContractInfo(ContractStockHK tmp)
        {
            // Same build as the UseContract overload. The only difference is that the call at the
            // end binds to the ContractStockHK update overload.
            StockInfo info = new StockInfo();
            try
            {
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBackColor_market = GlobalValues.MarketBackColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;

                info.Color_buyPrice = GlobalValues.MarketDataForeColor;
                info.Color_currPrice = GlobalValues.MarketDataForeColor;
                info.Color_highPrice = GlobalValues.MarketDataForeColor;
                info.Color_lowPrice = GlobalValues.MarketDataForeColor;
                info.Color_openPrice = GlobalValues.MarketDataForeColor;
                info.Color_closePrice = GlobalValues.MarketDataForeColor;
                info.Color_salePrice = GlobalValues.MarketDataForeColor;
                info.Color_upDown = GlobalValues.MarketDataForeColor;

                info.upColor = GlobalValues.upColor_market;
                info.downColor = GlobalValues.downColor_market;
                info.sameColor = GlobalValues.sameColor_market;
                info.changeColor = GlobalValues.changeColor_market;
                // This overwrites the MarketBackColor set at the top of the block, as in the other
                // overload.
                info.rowBackColor_market = GlobalValues.rowBackColor_market;
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;

                // The ContractStockHK overload takes the code from FCommodityNo and reads
                // TradeType from the stock trade configuration instead of applying the futures
                // rules.
                updateStockInfoByContractInfo(tmp, info);
            }
            catch (Exception ex)
            {
                logException(ex);
                // Null here means the colour setup failed; a failure during the field mapping does
                // not come back as null.
                return null;
            }
            return info;

        }











        /// <summary>
        /// 根据合约更新行情对象
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="info"></param>
        public static void updateStockInfoByContractInfo(UseContract tmp, StockInfo info)
        {
            // Maps a UseContract onto the row, and the same StockInfo can be passed again to
            // refresh it. Fields are overwritten, and initStockInfoData only fills blanks. If a
            // step throws, the remaining assignments, setMarketDisplayRight and initStockInfoData
            // are all skipped, so the row can keep empty quote strings.
            try
            {
                // nvl wraps the text fields that may be missing; the numeric fields below are
                // copied directly or turned into strings.
                info.code = nvl(tmp.code);
                info.jiaoyisuo = nvl(tmp.FExchangeNo);
                info.jiaoyisuo_name = getExchangeNameByUseContract(tmp);
                info.name = getContractNameByUseContract(tmp);
                info.minPriceChange = nvl(tmp.FUpperTick.ToString());
                info.productType = nvl(tmp.FCommodityType);
                info.productDot = nvl(tmp.FProductDot.ToString());
                // Previous close and previous trade price start as the placeholder because a
                // contract carries no quote. Total is cleared to an empty string, and
                // initStockInfoData at the end turns it into the placeholder.
                info.oldClose = GlobalConstants.Market_Space_Char;
                info.oldTradePrice = GlobalConstants.Market_Space_Char;
                info.currencyNo = nvl(tmp.CommodityFCurrencyNo);
                // currencyName is given the currency number too, so both fields hold the same
                // code.
                info.currencyName = nvl(tmp.CommodityFCurrencyNo);
                info.total = "";
                info.dotLength = tmp.FDotNum;
                info.dotLength_Carry = tmp.FDotNum_Carry;
                info.unit = tmp.FLowerTick;
                info.commodityNo = tmp.FCommodityNo;
                info.freezenPercent = tmp.FFreezenPercent.ToString();
                info.freezenMoney = tmp.FFreezenMoney.ToString();
                info.feeMoney = tmp.FFeeMoney.ToString();
                info.feePercent = tmp.FFeePercent.ToString();
                info.FPriceStrike = tmp.FPriceStrike;
                info.FProductDotStrike = tmp.FProductDotStrike;
                info.FUpperTickStrike = tmp.FUpperTickStrike;
                info.FLastTradeDay = tmp.FLastTradeDay;
                info.FLastUpdateDay = tmp.FLastUpdateDay;
                info.FCriticalPrice = tmp.FCriticalPrice;
                info.FCriticalMinChangedPrice = tmp.FCriticalMinChangedPrice;
                info.FOptionCommodityNo = tmp.FOptionCommodityNo;
                info.FOptionContractNo = tmp.FOptionContractNo;
                info.FContractOrder = tmp.FContractOrder; // 添加合约和品种排序字段
                info.FCommdityOrder = tmp.FCommdityOrder;


                // The option month is set only for type O contracts that carry an option month.
                // Otherwise info.FOptionMonth keeps its previous value, which matters when an
                // existing row is refreshed.
                if (tmp.FCommodityType == "O" && !isNull(tmp.FOptionMonth))
                {
                    if (tmp.FExchangeNo == "KRX")
                    {
                        info.FOptionMonth = tmp.FOptionMonth;
                    }
                    else
                    {
                        // Outside KRX, the month is the first space-separated token of
                        // FContractNo: "AB C" gives "AB", and a number with no space is used
                        // whole. A null FContractNo throws here and ends the mapping early.
                        info.FOptionMonth = tmp.FContractNo.Split(' ')[0];
                    }
                }
                // This uses info.dotLength, so it must stay below the line that copies FDotNum.
                info.FOptionStrikePrice = getFormatMoney(tmp.FOptionStrikePrice, info.dotLength);
                info.FOptionType = tmp.FOptionType;

                // Default for futures traded outside the inner market. Only inner futures change
                // it in the branch below, and product types D and M replace it again afterwards.
                info.MarketType = GlobalConstants.MarketType_FuturesOut;
                if (isInnerFuturesContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_FuturesInner;
                    info.TradeType = TradeType.FuturesInner;
                }
                else
                {

                    info.FLastTradeDay = tmp.FLastTradeDay;
                    // Futures that are not inner are split by ExchangeCode.IsFuturesCNOut into
                    // FuturesCNOut or plain Futures; MarketType keeps the outer default in both
                    // cases.
                    if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo ))
                    {
                        info.TradeType = TradeType.FuturesCNOut;
                    }
                    else
                    {
                        info.TradeType = TradeType.Futures;
                    }
                }

                // The D and M checks run after the futures branch. They replace MarketType, but
                // the TradeType chosen above stays.
                if (info.productType == "D")
                {
                    info.MarketType = GlobalConstants.MarketType_Strategy;

                    // Attaches the first self-defined strategy whose fCode equals the row code.
                    // With no match, strategyInfo is left as it was, not cleared.
                    StrategyCombination sc = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == info.code);
                    if (sc != null)
                    {
                        info.strategyInfo = sc;
                    }
                }
                if (info.productType == "M")
                {
                    info.MarketType = GlobalConstants.MarketType_Maker;
                }

                //tmp 里面获取一次，然后更新到 info中
                info.setMarketDisplayRight(tmp);
                // Placeholders are filled last, so fields this method left empty, such as total,
                // end up holding the placeholder.
                initStockInfoData(info);



            }
            catch (Exception ex)
            {
                // Only logged; the row keeps whatever was assigned before the failure.
                logException(ex);
            }
        }

        /// <summary>
        /// 将StockInfo对象中的未经过初始化的数据字符串,都置为"-",防止某些地方出现问题,专门处理行情展示为空格的问题
        /// </summary>
        /// <param name="stock"></param>
        public static void initStockInfoData(StockInfo stock)
        {
            // Each quote text field checked below that is null or empty becomes
            // GlobalConstants.Market_Space_Char. Fields that already hold text are left alone, so
            // calling this again after quotes arrive does not erase them. Contract fields are not
            // touched.
            try
            {
                if (string.IsNullOrEmpty(stock.advPrice))
                {
                    stock.advPrice = GlobalConstants.Market_Space_Char;
                }
                // Buy and sell depth each cover ten levels of price and quantity; the first level
                // has no numeric suffix.
                if (string.IsNullOrEmpty(stock.buyNumber))
                {
                    stock.buyNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber2))
                {
                    stock.buyNumber2 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber3))
                {
                    stock.buyNumber3 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber4))
                {
                    stock.buyNumber4 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber5))
                {
                    stock.buyNumber5 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber6))
                {
                    stock.buyNumber6 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber7))
                {
                    stock.buyNumber7 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber8))
                {
                    stock.buyNumber8 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber9))
                {
                    stock.buyNumber9 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyNumber10))
                {
                    stock.buyNumber10 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice))
                {
                    stock.buyPrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice2))
                {
                    stock.buyPrice2 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice3))
                {
                    stock.buyPrice3 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice4))
                {
                    stock.buyPrice4 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice5))
                {
                    stock.buyPrice5 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice6))
                {
                    stock.buyPrice6 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice7))
                {
                    stock.buyPrice7 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice8))
                {
                    stock.buyPrice8 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice9))
                {
                    stock.buyPrice9 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.buyPrice10))
                {
                    stock.buyPrice10 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.close))
                {
                    stock.close = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.currPrice))
                {
                    stock.currPrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.currNumber))
                {
                    stock.currNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.high))
                {
                    stock.high = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.holdNumber))
                {
                    stock.holdNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.low))
                {
                    stock.low = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.maxAddPrice))
                {
                    stock.maxAddPrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.minReducePrice))
                {
                    stock.minReducePrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.oldClose))
                {
                    stock.oldClose = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.oldNumber))
                {
                    stock.oldNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.oldTradePrice))
                {
                    stock.oldTradePrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.open))
                {
                    stock.open = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber))
                {
                    stock.saleNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber2))
                {
                    stock.saleNumber2 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber3))
                {
                    stock.saleNumber3 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber4))
                {
                    stock.saleNumber4 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber5))
                {
                    stock.saleNumber5 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber6))
                {
                    stock.saleNumber6 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber7))
                {
                    stock.saleNumber7 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber8))
                {
                    stock.saleNumber8 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber9))
                {
                    stock.saleNumber9 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.saleNumber10))
                {
                    stock.saleNumber10 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice))
                {
                    stock.salePrice = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice2))
                {
                    stock.salePrice2 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice3))
                {
                    stock.salePrice3 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice4))
                {
                    stock.salePrice4 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice5))
                {
                    stock.salePrice5 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice6))
                {
                    stock.salePrice6 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice7))
                {
                    stock.salePrice7 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice8))
                {
                    stock.salePrice8 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice9))
                {
                    stock.salePrice9 = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.salePrice10))
                {
                    stock.salePrice10 = GlobalConstants.Market_Space_Char;
                }
                // Both update overloads set total to an empty string, so this check is what gives
                // it the placeholder.
                if (string.IsNullOrEmpty(stock.total))
                {
                    stock.total = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.totalNumber))
                {
                    stock.totalNumber = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.upDown))
                {
                    stock.upDown = GlobalConstants.Market_Space_Char;
                }
                if (string.IsNullOrEmpty(stock.upDownPercent))
                {
                    stock.upDownPercent = GlobalConstants.Market_Space_Char;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves every field after the failing check unfilled; the exception is
                // only logged.
                logException(ex);
            }
        }

        /// <summary>
        /// 根据合约更新行情对象
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="info"></param>
        public static void updateStockInfoByContractInfo(ContractStockHK tmp, StockInfo info)
        {
            // Maps a stock contract onto the row. Unlike the UseContract overload, the code comes
            // from FCommodityNo and TradeType comes from the stock trade configuration. The
            // option-month, strategy and maker rules are not applied.
            try
            {
                info.code = nvl(tmp.FCommodityNo);
                info.jiaoyisuo = nvl(tmp.FExchangeNo);
                info.jiaoyisuo_name = getExchangeNameByContractStockHK(tmp);
                info.name = getContractNameByContractStockHK(tmp);
                info.minPriceChange = nvl(tmp.FUpperTick.ToString());
                info.productType = nvl(tmp.FCommodityType);
                info.productDot = nvl(tmp.FProductDot.ToString());
                info.currencyNo = nvl(tmp.FCurrencyNo);
                // As in the futures overload, currencyName receives the currency number.
                info.currencyName = nvl(tmp.FCurrencyNo);
                info.dotLength = tmp.FDotNum;
                info.dotLength_Carry = tmp.FDotNum_Carry;
                info.unit = tmp.FLowerTick;
                info.commodityNo = tmp.FCommodityNo;
                info.freezenPercent = tmp.FFreezenPercent.ToString();
                info.freezenMoney = tmp.FFreezenMoney.ToString();
                info.feeMoney = tmp.FFeeMoney.ToString();
                info.feePercent = tmp.FFeePercent.ToString();
                info.FPriceStrike = tmp.FPriceStrike;
                info.FProductDotStrike = tmp.FProductDotStrike;
                info.FUpperTickStrike = tmp.FUpperTickStrike;
                info.FLastTradeDay = tmp.FLastTradeDay;
                info.FLastUpdateDay = tmp.FLastUpdateDay;
                info.FCriticalPrice = tmp.FCriticalPrice;
                info.FCriticalMinChangedPrice = tmp.FCriticalMinChangedPrice;
                info.FOptionCommodityNo = tmp.FOptionCommodityNo;
                info.FOptionContractNo = tmp.FOptionContractNo;
                // The option month is copied unconditionally, without the type O and KRX handling
                // of the other overload.
                info.FOptionMonth = tmp.FOptionMonth;
                // Formatted with the contract's FDotNum, copied into info.dotLength above.
                info.FOptionStrikePrice = getFormatMoney(tmp.FOptionStrikePrice, info.dotLength);
                info.FOptionType = tmp.FOptionType;

                info.FMortgagePercentReal = tmp.FMortgagePercent;
                info.FUpperTickCode = tmp.FUpperTickCode;
                info.FLotSize = tmp.FLotSize;
                info.FFlatTime = tmp.FFlatTime;
                info.CommodityFNameEN = tmp.CommodityFNameEN;
                // FCanSell becomes a bool that is true only for the exact string "1"; null, "0" or
                // any other text gives false.
                info.FCanSell = (tmp.FCanSell == "1");
                info.FSellRate = tmp.FSellRate;
                info.FSellRateKeep = tmp.FSellRateKeep;
                info.FStrikeRate = tmp.FStrikeRate;
                info.FStrikePrice = tmp.FStrikePrice;
                info.FReceivePrice = tmp.FReceivePrice;
                info.FExpireDate = tmp.FExpireDate;

                // A display form of the last trade day is built only when all of these hold:
                // commodity type "1", a non-empty expiry date, and a last trade day of exactly 8
                // characters. In any other case, including a value of another length, the field
                // gets the placeholder.
                if (tmp.FCommodityType == "1" && !string.IsNullOrEmpty(info.FExpireDate) && !string.IsNullOrEmpty(info.FLastTradeDay) && info.FLastTradeDay.Length == 8)
                {
                    info.FLastTradeDayDisplay = getDateDisplay(info.FLastTradeDay);
                }
                else
                {
                    info.FLastTradeDayDisplay = GlobalConstants.Market_Space_Char;
                }

                // TradeType comes from the exchange's entry in
                // TradeConfigDataManager.StockInstance. If this lookup throws, the catch skips
                // MarketType, the resets, the strike fields and initStockInfoData.
                info.TradeType = TradeConfigDataManager.StockInstance[info.jiaoyisuo].TradeType; 
                        // ASX is matched by its literal code before any helper test and takes its
                        // label from the StockASX trade type config. The remaining tests run in
                        // order and the first match wins. An exchange that matches none gets the
                        // text configured for the TradeType just looked up.
                        if (info.jiaoyisuo == "ASX")
                        {
                            info.MarketType = ZDExtensionMethods.GetTradeTypeConfig(TradeType.StockASX).Text;
                        }
                        else if (isStockHKContract(info.jiaoyisuo))
                        {
                            //港交所的港股通
                            info.MarketType = GlobalConstants.MarketType_StockHK;
                        }
                        else if (isInnerStockContract(info.jiaoyisuo))
                        {
                            info.MarketType = GlobalConstants.MarketType_StockCN;
                        }
                        else if (isStockAMContract(info.jiaoyisuo))
                        {
                            info.MarketType = GlobalConstants.MarketType_StockAM;
                            //美股
                        }
                        else if (isSpotGoldContract(info.jiaoyisuo))
                        {
                            info.MarketType = GlobalConstants.MarketType_Spot;
                        }
                        else if (isStockKRXContract(info.jiaoyisuo))
                        {
                            info.MarketType = GlobalConstants.MarketType_KRX;
                        }
                        else if (isStockSGQContract(info.jiaoyisuo))
                        {
                            info.MarketType = GlobalConstants.MarketType_SGQ;
                        }
                        else
                        {
                            info.MarketType = ZDExtensionMethods.GetTradeTypeConfig(info.TradeType).Text;

                        }

                // These resets apply on every refresh. Total is emptied here and gets the
                // placeholder from initStockInfoData below.
                info.oldClose = GlobalConstants.Market_Space_Char;
                info.oldTradePrice = GlobalConstants.Market_Space_Char;
                info.total = "";

                // These are copied after the market type is chosen, so a failure in that chain
                // leaves them at their previous values.
                info.FStrikeCommodityNo = tmp.FStrikeCommodityNo;
                info.FCallPutFlag = tmp.FCallPutFlag;
                info.Fpublisher = tmp.FPublisher;
                // Filling placeholders last means any text field the mapping left empty ends up
                // with the placeholder.
                initStockInfoData(info);



            }
            catch (Exception ex)
            {
                // Only logged; the row may be partly updated, and the caller is not told.
                logException(ex);
            }
        }
    }
}
