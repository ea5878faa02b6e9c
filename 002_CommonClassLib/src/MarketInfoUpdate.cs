/*
 * Merges one incoming MarketInfo into a list keyed by exchangeCode and code, and reports whether
 * the list changed. A full update replaces or appends the whole entry. A trade update patches only
 * the price fields of an existing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonClassLib
{
    public class MarketInfoUpdate
    {
        /// <summary>
        /// 更新Market Data
        /// </summary>
        /// <param name="lstMarketData"></param>
        /// <param name="newMarketData"></param>
        /// <returns>当有相关合约时返回True,表示市场信息被更新，其他情况返回False表示，市场信息并没有更新</returns>
        public static bool updateMarketData(ref List<MarketInfo> lstMarketData, MarketInfo newMarketData)
        {
            bool retV = false;
            // An update with an empty or null type changes nothing and returns false.
            if (!string.IsNullOrEmpty(newMarketData.type))
            {
                MarketInfo oldMarketData = lstMarketData.FirstOrDefault(p => p.exchangeCode == newMarketData.exchangeCode && p.code == newMarketData.code);
                if (newMarketData.type[0] == MarketTypeConst.ALL)
                {
                    if (oldMarketData != null)
                    {
                        // Writing at the old index keeps the list order unchanged.
                        lstMarketData[lstMarketData.IndexOf(oldMarketData)] = newMarketData;
                    }
                    else
                    {
                        lstMarketData.Add(newMarketData);
                    }
                    retV = true;
                }
                else if (MarketTypeConst.TRADE.Equals(newMarketData.type))
                {
                    if (oldMarketData != null)
                    {
                        // Only these three fields are copied onto the existing object, so holders
                        // of that reference see the change and its other fields stay as they were.
                        oldMarketData.time = newMarketData.time;
                        oldMarketData.currNumber = newMarketData.currNumber;
                        oldMarketData.currPrice = newMarketData.currPrice;
                    }
                    else
                    {
                        lstMarketData.Add(newMarketData);
                    }
                    retV = true;
                }
            }
            return retV;
        }
    }
}
