using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using CommonClassLib;
using BaseLib.Bean;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 解析合约数据转为StockInfo对象
        /// <summary>
        /// Copies the contract fields into a quote record, fills in display defaults and decides
        /// which market the record belongs to. Any exception is logged and swallowed, so info may
        /// be left partly filled and initStockInfoData may not run.
        /// </summary>
        public static void updateStockInfoByContractInfo(CommonClassLib.ContractStockHK tmp, StockInfo info)
        {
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
                // currencyName receives the currency code as well, not a separate name.
                info.currencyName = nvl(tmp.FCurrencyNo);
                // dotLength must be set before FOptionStrikePrice below, which is formatted with
                // it.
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
                info.FOptionMonth = tmp.FOptionMonth;
                info.FOptionStrikePrice = getFormatMoney(tmp.FOptionStrikePrice, info.dotLength);
                info.FOptionType = tmp.FOptionType;
                info.FMortgagePercentReal = tmp.FMortgagePercent;
                info.FUpperTickCode = tmp.FUpperTickCode;
                info.FLotSize = tmp.FLotSize;
                info.FFlatTime = tmp.FFlatTime;
                info.CommodityFNameEN = tmp.CommodityFNameEN;
                // Only the exact string "1" makes the contract sellable; any other value, null
                // included, gives false.
                info.FCanSell = tmp.FCanSell == "1" ? true : false;
                info.FSellRate = tmp.FSellRate;
                info.FSellRateKeep = tmp.FSellRateKeep;
                info.FStrikeRate = tmp.FStrikeRate;
                info.FStrikePrice = tmp.FStrikePrice;
                info.FReceivePrice = tmp.FReceivePrice;
                info.FExpireDate = tmp.FExpireDate;
                info.FListDate = tmp.FListDay;
                info.FListPrice = tmp.FListPrice;
                // The last trade day is shown only for commodity type "1" with an expiry date and
                // an eight-character trade day. Otherwise the market placeholder character is
                // shown.
                if (tmp.FCommodityType == "1" && !string.IsNullOrEmpty(info.FExpireDate)
                    && !string.IsNullOrEmpty(info.FLastTradeDay) && info.FLastTradeDay.Length == 8)
                {
                    info.FLastTradeDayDisplay = getDateDisplay(info.FLastTradeDay);
                }
                else
                {
                    info.FLastTradeDayDisplay = GlobalConstants.Market_Space_Char;
                }
                // The trade type is looked up by exchange code. The final fallback for MarketType
                // depends on it, so it must be set before the branches below.
                info.TradeType = TradeConfigDataManager.StockInstance[info.jiaoyisuo].TradeType;//设置品种所属交易类型
                // ASX is tested first by its literal exchange code. The remaining branches are
                // tried in order, and the first match wins.
                if (info.jiaoyisuo == "ASX")
                {
                    info.MarketType = TradeType.StockASX.GetTradeTypeConfig().Text;
                }
                else if (isStockHKContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_StockHK;
                }
                else if (isInnerStockContract(info.jiaoyisuo))//如果是内盘股票，则设置所属市场为证券A股
                {
                    info.MarketType = GlobalConstants.MarketType_StockCN;
                }
                else if (isStockAMContract(info.jiaoyisuo))//如果是美股，则设置所属市场为美股
                {
                    info.MarketType = GlobalConstants.MarketType_StockAM;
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
                    info.MarketType = info.TradeType.GetTradeTypeConfig().Text;
                }
                // Previous close and previous trade price start as the placeholder character,
                // while total starts empty.
                info.oldClose = GlobalConstants.Market_Space_Char;
                info.oldTradePrice = GlobalConstants.Market_Space_Char;
                info.total = "";
                info.FStrikeCommodityNo = tmp.FStrikeCommodityNo;
                info.FCallPutFlag = tmp.FCallPutFlag;
                info.Fpublisher = tmp.FPublisher;
                initStockInfoData(info);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 汇总各账户资金到基础账户
        #endregion

        #region 获取距最后Input的时间间隔
        //获取距最后Input的时间间隔
        public static long GetLastInputTime()
        {
            // cbSize must be set to the structure's size before the Win32 call, or the call fails.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            // If the call fails, 0 is returned, which reads as "input just happened".
            if (!GetLastInputInfo(ref vLastInputInfo))
            {
                return 0;
            }
            else
            {
                // The result is milliseconds since the last keyboard or mouse input. For example,
                // a tick count of 120000 and a dwTime of 90000 give 30000 ms idle.
                return Environment.TickCount - (long)vLastInputInfo.dwTime;
            }
        }
        #endregion

        #region 获取市场类型-国内国外（期货）
        #endregion

        #region 获取市场类型-国内国外（港股通、A股、美股）
        #endregion

        #region 添加期货合约到搜索字典
        #endregion

        #region 添加股票合约到搜索字典
        /// <summary>
        /// Sorts each stock contract into the keyword list and pinyin dictionary of its market.
        /// KRX, SGXQ and HKEX are matched by literal exchange code, and anything not recognised as
        /// US goes to the per-exchange store.
        /// </summary>
        public static void addContractDataToSearchDicStock()
        {
            try
            {
                string codeName = "";
                string key = "";
                foreach (CommonClassLib.ContractStockHK tmp in GlobalValues.ContractListStockHK)
                {
                    codeName = getContractNameByContractStockHK(tmp);
                    key = tmp.FCommodityNo + "：" + codeName;
                    if (tmp.FExchangeNo == "KRX")
                    {
                        #region 韩股市场
                        GlobalValues.glstKeyWordsStockKRX.Add(key);
                        GlobalValues.glstKeyWordsDicStockKRX.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    else if (tmp.FExchangeNo == "SGXQ")
                    {
                        #region 新加坡市场
                        GlobalValues.glstKeyWordsStockSGXQ.Add(key);
                        GlobalValues.glstKeyWordsDicStockSGXQ.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    #region 香港市场
                    else if (tmp.FExchangeNo == "HKEX")
                    {
                        GlobalValues.glstKeyWords.Add(key);
                        GlobalValues.glstKeyWordsDic.TryAdd(ChinesePY.GetPYString(key), key);
                        // The ".HK" suffix is removed and the rest parsed as a number, e.g.
                        // "00005.HK" gives 5. Only positive results are indexed, so codes that do
                        // not parse stay searchable by keyword but get no numeric index entry.
                        int stockCode = PaseInt(tmp.FCommodityNo.Replace(".HK", ""));
                        if (stockCode > 0)
                        {
                            GlobalValues.stockHKCodeIndexDic.TryAdd(key, stockCode);
                            GlobalValues.stockHKCodeListDic.TryAdd(tmp.FCommodityNo, stockCode);
                        }
                    }
                    #endregion
                    else if (isStockAMContract(tmp.FExchangeNo))
                    {
                        #region 美股市场
                        GlobalValues.glstKeyWordsStockAM.Add(key);
                        GlobalValues.glstKeyWordsDicStockAM.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    else
                    {
                        #region 各个交易所市场
                        // The exchange's entry in TradeDataManager must exist. An exception here
                        // is logged and stops the remaining contracts from being added.
                        TradeDataManager.Instance[tmp.FExchangeNo].glstKeyWordsStock.Add(key);
                        TradeDataManager.Instance[tmp.FExchangeNo].glstKeyWordsDicStock.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion       

        #region 添加内盘期货合约到搜索字典
        #endregion


    }
}
