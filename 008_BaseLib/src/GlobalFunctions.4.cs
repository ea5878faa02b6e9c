using System;
using CommonClassLib;
using System.Windows.Forms;
using System.Linq;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 将新合约信息更新到旧合约对像中
        /// </summary>
        public static void updateContractInfoFutures(UseContract oldContract, UseContract newContract)
        {
            // Copies every listed field from newContract onto oldContract in place, so existing
            // holders of oldContract see the new values. Fields not listed keep their old values.
            // Any exception is logged and swallowed: a failure part way leaves the fields before
            // it already overwritten and the rest unchanged, and the caller is not told.
            try
            {
                oldContract.code = newContract.code;
                oldContract.CommodityFCurrencyNo = newContract.CommodityFCurrencyNo;
                oldContract.CommodityFName = newContract.CommodityFName;
                oldContract.ContractFName = newContract.ContractFName;
                oldContract.CurrencyFName = newContract.CurrencyFName;
                oldContract.FCommodityNo = newContract.FCommodityNo;
                oldContract.FCommodityType = newContract.FCommodityType;
                oldContract.FContractNo = newContract.FContractNo;
                oldContract.FCriticalMinChangedPrice = newContract.FCriticalMinChangedPrice;
                oldContract.FCriticalPrice = newContract.FCriticalPrice;
                oldContract.FDotNum = newContract.FDotNum;
                oldContract.FDotNum_Carry = newContract.FDotNum_Carry;
                oldContract.FExchangeNo = newContract.FExchangeNo;
                oldContract.FFeeMoney = newContract.FFeeMoney;
                oldContract.FFeePercent = newContract.FFeePercent;
                oldContract.FFirstNoticeDay = newContract.FFirstNoticeDay;
                oldContract.FFreezenMoney = newContract.FFreezenMoney;
                oldContract.FFreezenPercent = newContract.FFreezenPercent;
                oldContract.FLastTradeDay = newContract.FLastTradeDay;
                oldContract.FLastUpdateDay = newContract.FLastUpdateDay;
                oldContract.FLowerTick = newContract.FLowerTick;
                oldContract.FName = newContract.FName;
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
                oldContract.FOptionStyle = newContract.FOptionStyle;
                oldContract.FisSFuture = newContract.FisSFuture;
                oldContract.FCommdityOrder = newContract.FCommdityOrder;
                oldContract.FContractOrder = newContract.FContractOrder;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 将新ContractStockHK信息更新到旧ContractStockHK对像中
        /// </summary>
        public static void updateContractInfoStockHK(ContractStockHK oldContract, ContractStockHK newContract)
        {
            // Copies a stock contract onto an existing record in place, with the same
            // log-and-swallow handling as the futures copy: on an exception the fields before the
            // failing one are already overwritten. The decimal count is forced per exchange, and
            // strike, receive price and expiry are normalised on the way in.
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
                oldContract.FDotNum = newContract.FDotNum;
                // This must stay after FExchangeNo is copied, so the override follows the new
                // exchange, not the old one. The override replaces the FDotNum just copied; an
                // exchange matching none of these checks keeps the incoming value. The checks are
                // tried in this order and the first match wins.
                if (isStockHKContract(oldContract.FExchangeNo)) { oldContract.FDotNum = 3; }
                else if (isStockAMContract(oldContract.FExchangeNo)) { oldContract.FDotNum = 4; }
                else if (isStockKRXContract(oldContract.FExchangeNo)) { oldContract.FDotNum = 0; }
                else if (isStockSGQContract(oldContract.FExchangeNo)) { oldContract.FDotNum = 3; }
                else if (isInnerStockContract(oldContract.FExchangeNo)) { oldContract.FDotNum = 3; }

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
                // The strike rate always gets 2 decimals, whatever the exchange.
                oldContract.FStrikeRate = FormatDecimal(newContract.FStrikeRate, 2, 3);
                // Uses oldContract.FDotNum after the per-exchange override, so on the Hong Kong
                // branch strike and receive prices are formatted with 3 decimals even if the
                // incoming FDotNum was 2. Moving these lines above the override would format with
                // the unadjusted value.
                oldContract.FStrikePrice = FormatDecimal(newContract.FStrikePrice, oldContract.FDotNum, 3);
                oldContract.FReceivePrice = FormatDecimal(newContract.FReceivePrice, oldContract.FDotNum, 3);
                // When PaseDateTime returns DateTime.MinValue the expiry is stored as an empty
                // string; otherwise it is written as yyyy-MM-dd, e.g. "2024-03-15".
                oldContract.FExpireDate = PaseDateTime(newContract.FExpireDate) == DateTime.MinValue ? "" : PaseDateTime(newContract.FExpireDate).ToString("yyyy-MM-dd");
                oldContract.FStrikeCommodityNo = newContract.FStrikeCommodityNo;
                oldContract.FCallPutFlag = newContract.FCallPutFlag;
                oldContract.FPublisher = newContract.FPublisher;
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 生成一个stockInfo对像
        /// </summary>
        public static StockInfo generateStockInfoByContractInfo(UseContract tmp)
        {
            // Builds a new quote row with the default market colours, then fills it from the
            // contract. Returns null only if an exception escapes this block.
            // updateStockInfoByContractInfo for UseContract logs its own exceptions, so a failure
            // there still returns a row, possibly only partly filled.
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
                // This overwrites the back colour set at the top of the block, so the row ends
                // with GlobalValues.rowBackColor_market.
                info.rowBackColor_market = GlobalValues.rowBackColor_market;
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;

                // Colours are set first and the contract data second, so anything the update step
                // assigns wins over these defaults.
                updateStockInfoByContractInfo(tmp, info);
            }
            catch (Exception ex)
            {
                logException(ex);
                // Callers must handle null; a row from a failed build is never returned.
                return null;
            }
            return info;
        }

        /// <summary>
        /// 生成一个stockInfo对像
        /// </summary>
        public static StockInfo generateStockInfoByContractInfo(ContractStockHK tmp)
        {
            // Same colour defaults as the UseContract overload; only the contract type passed to
            // the update step differs. Returns null if an exception escapes this block.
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
                // Overwrites the back colour from the top of the block;
                // GlobalValues.rowBackColor_market is the value that remains.
                info.rowBackColor_market = GlobalValues.rowBackColor_market;
                info.rowFontColor_market = GlobalValues.MarketDataForeColor;
                info.rowBorderColor_market = GlobalValues.DataGridGridColor;


                updateStockInfoByContractInfo(tmp, info);
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
            return info;
        }


        /// <summary>
        /// 取合约名称
        /// </summary>
        public static string getContractNameByUseContract(UseContract tmp)
        {
            // English and Traditional Chinese both show the English contract name; every other
            // language shows the Chinese name. Null input gives an empty string, and any exception
            // is logged and also gives an empty string.
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    // A whitespace-only English name counts as missing, so e.g. "  " falls back to
                    // the contract code.
                    if (string.IsNullOrEmpty(nvl(tmp.ContractFNameEN).Trim()))
                    {
                        return tmp.code;
                    }
                    else
                    {
                        return tmp.ContractFNameEN;
                    }
                }
                else
                {
                    // There is no fallback on this branch: a null or empty ContractFName is
                    // returned as stored.
                    return tmp.ContractFName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 取品种名称
        /// </summary>
        public static string getCommodityNameByUseContract(UseContract tmp)
        {
            // Same language rule as the contract name, falling back to the commodity number when
            // the English commodity name is blank.
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (string.IsNullOrEmpty(nvl(tmp.CommodityFNameEN).Trim()))
                    {
                        return tmp.FCommodityNo;
                    }
                    else
                    {
                        return tmp.CommodityFNameEN;
                    }
                }
                else
                {
                    return tmp.CommodityFName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 取股票合约名称
        /// </summary>
        public static string getContractNameByContractStockHK(ContractStockHK tmp)
        {
            // For stock contracts the display name comes from the commodity fields, not from any
            // contract name field.
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (string.IsNullOrEmpty(nvl(tmp.CommodityFNameEN).Trim()))
                    {
                        return tmp.FCommodityNo;
                    }
                    else
                    {
                        return tmp.CommodityFNameEN;
                    }
                }
                else
                {
                    // No fallback here either: FCommodityName is returned as stored, even when
                    // empty.
                    return tmp.FCommodityName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByExchange(Exchange tmp)
        {
            // Exchange display name: English or Traditional Chinese use FNameEN, or FExchangeNo
            // when it is blank; other languages use FName unchanged.
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (string.IsNullOrEmpty(nvl(tmp.FNameEN).Trim()))
                    {
                        return tmp.FExchangeNo;
                    }
                    else
                    {
                        return tmp.FNameEN;
                    }
                }
                else
                {
                    return tmp.FName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByUseContract(UseContract tmp)
        {
            // Looks the exchange up by code in GlobalValues.ExchangeList. An exchange code with no
            // entry gives an empty string in every language, not the code itself.
            try
            {
                if (tmp == null) return "";
                JiaoYiSuoInfo info = null;
                // The search runs while holding the lock on ExchangeList; only the found entry is
                // used after the lock is released.
                lock (GlobalValues.ExchangeList)
                {
                    // If the list holds duplicate codes, the first entry wins.
                    info = GlobalValues.ExchangeList.FirstOrDefault(p => { return p.code == tmp.FExchangeNo; });
                }
                if (info != null)
                {
                    if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                    {
                        // A null info.name throws here, and the catch turns that into an empty
                        // string.
                        if (string.IsNullOrEmpty(info.name.Trim()))
                        {
                            return tmp.FExchangeNo;
                        }
                        else
                        {
                            return info.name;
                        }
                    }
                    else
                    {
                        // On this branch the value comes from the contract's own FName, not from
                        // the exchange entry found above.
                        return tmp.FName;
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }




        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByCurrencyInfo(CurrencyInfo tmp)
        {
            // Currency display name, with the same language rule as the others: falls back to
            // currencyNo when the English name is blank, and gives an empty string for null input
            // or on an exception.
            try
            {
                if (tmp == null) return "";
                if (GlobalValues.currentLanguage == "en-US" || GlobalValues.currentLanguage == "zh-TW")
                {
                    if (string.IsNullOrEmpty(nvl(tmp.currencyNameEN).Trim()))
                    {
                        return tmp.currencyNo;
                    }
                    else
                    {
                        return tmp.currencyNameEN;
                    }
                }
                else
                {
                    return tmp.currencyName;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByUseContract(UseContract tmp)
        {
            try
            {
                if (tmp == null) return "";
                // Matches the contract's commodity currency number; the first match wins, and a
                // number that is not in the list gives an empty string.
                CurrencyInfo curr = GlobalValues.CurrencyList.FirstOrDefault(p => { return p.currencyNo == tmp.CommodityFCurrencyNo; });
                if (curr != null)
                {
                    return getCurrencyNameByCurrencyInfo(curr);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 将币种信息转成字符串
        /// </summary>
        public static string getCurrencyNameByContractStockHK(ContractStockHK tmp)
        {
            try
            {
                if (tmp == null) return "";
                // Matches on FCurrencyNo, the stock contract's currency field.
                CurrencyInfo curr = GlobalValues.CurrencyList.FirstOrDefault(p => { return p.currencyNo == tmp.FCurrencyNo; });
                if (curr != null)
                {
                    return getCurrencyNameByCurrencyInfo(curr);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 将某交易所信息转成字符串
        /// </summary>
        public static string getExchangeNameByContractStockHK(ContractStockHK tmp)
        {
            try
            {
                if (tmp == null) return "";
                // Looks up GlobalValues.ExchangeStockList, not the futures exchange list.
                JiaoYiSuoInfo info = GlobalValues.ExchangeStockList.FirstOrDefault(p => { return p.code == tmp.FExchangeNo; });
                if (info != null)
                {
                    // The name is returned in every language, with no code fallback and no
                    // language switch.
                    return info.name;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }




        /// <summary>
        /// 将ContractInfo的值取到行情子窗口的StockInfo对像中
        /// </summary>
        public static void updateStockInfoByContractInfo(UseContract tmp, StockInfo info)
        {
            // Fills a quote row from a futures contract. The order matters. jiaoyisuo, productType
            // and dotLength are set first because the market-type checks and the strike formatting
            // below read them. Any exception, e.g. a null FContractNo on an option row, is logged
            // and stops the fill. Every step after it is skipped, including MarketType and the
            // placeholder pass.
            try
            {
                info.code = nvl(tmp.code);
                info.jiaoyisuo = nvl(tmp.FExchangeNo);
                // Both name lookups read GlobalValues and the current language, so the names are
                // fixed at fill time. They do not change when the language changes later.
                info.jiaoyisuo_name = getExchangeNameByUseContract(tmp);
                info.name = getContractNameByUseContract(tmp);
                info.minPriceChange = nvl(tmp.FUpperTick.ToString());
                info.productType = nvl(tmp.FCommodityType);
                info.productDot = nvl(tmp.FProductDot.ToString());
                // The previous close and last trade price are reset to the placeholder character,
                // so a reused row does not show the old contract's values.
                info.oldClose =GlobalConstants.Market_Space_Char;
                info.oldTradePrice = GlobalConstants.Market_Space_Char;
                info.currencyNo = nvl(tmp.CommodityFCurrencyNo);
                // The currency number is stored as the display name too; no name lookup is done
                // here.
                info.currencyName = nvl(tmp.CommodityFCurrencyNo);
                // Left empty on purpose: the placeholder pass at the end replaces it with
                // Market_Space_Char.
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
                info.FContractOrder = tmp.FContractOrder;
                info.FCommdityOrder = tmp.FCommdityOrder;



                // The option month is set only for option rows ("O") that have an FOptionMonth;
                // otherwise info.FOptionMonth keeps whatever the row already held.
                if (tmp.FCommodityType == "O")
                {
                    if (!isNull(tmp.FOptionMonth))
                    {
                        // KRX uses FOptionMonth directly. Every other exchange takes the text
                        // before the first space of FContractNo, e.g. "1906 C 2800" gives "1906".
                        // A contract number with no space gives the whole string.
                        if (tmp.FExchangeNo == "KRX") info.FOptionMonth = tmp.FOptionMonth;
                        else info.FOptionMonth = tmp.FContractNo.Split(' ')[0];
                    }
                }
                // Must follow the dotLength assignment, since the strike is formatted with the
                // contract's decimal count.
                info.FOptionStrikePrice = getFormatMoney(tmp.FOptionStrikePrice, info.dotLength);
                info.FOptionType = tmp.FOptionType;



                // The row defaults to the outside-futures market type; only the inner-futures
                // branch changes it. TradeType is set on both branches.
                info.MarketType = GlobalConstants.MarketType_FuturesOut;
                if (isInnerFuturesContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_FuturesInner;
                    info.TradeType = TradeType.FuturesInner;
                }
                else
                {
                    info.FLastTradeDay = tmp.FLastTradeDay;
                    if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo))
                        info.TradeType = TradeType.FuturesCNOut;
                    else
                        info.TradeType = TradeType.Futures;
                }

                // This comes after the exchange checks, so the strategy and maker product types
                // override the market type while keeping the TradeType chosen above.
                if (info.productType == "D")
                {
                    info.MarketType = GlobalConstants.MarketType_Strategy;

                    // If no self-defined strategy has this code, strategyInfo is left as it was.
                    var combi = GlobalValues.strategySelfDefineList.FirstOrDefault(p => { return p.fCode == info.code; });
                    if (combi != null)
                        info.strategyInfo = combi;
                }

                if (info.productType == "M") info.MarketType = GlobalConstants.MarketType_Maker;


                // Runs only after every field above, including MarketType and TradeType, has been
                // set.
                info.setMarketDisplayRight(tmp);

                // Runs last, so it only fills fields still null or empty after the contract copy.
                // Values already set, such as the reset previous close, are left alone.
                initStockInfoData(info);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }


        /// <summary>
        /// 初始化行情数据对像
        /// </summary>
        public static void initStockInfoData(StockInfo stock)
        {
            // Replaces every null or empty quote field with the placeholder character, so the grid
            // shows a blank mark instead of nothing. Fields that already hold data are never
            // overwritten, so calling this again on a live row keeps its prices. An exception is
            // logged and leaves the remaining fields untouched.
            try
            {
                if (string.IsNullOrEmpty(stock.advPrice))
                {
                    stock.advPrice = GlobalConstants.Market_Space_Char;
                }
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

                if (string.IsNullOrEmpty(stock.total))
                {
                    stock.total =GlobalConstants.Market_Space_Char;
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
            catch (Exception e)
            {
                logException(e);
            }
        }
    }
}
