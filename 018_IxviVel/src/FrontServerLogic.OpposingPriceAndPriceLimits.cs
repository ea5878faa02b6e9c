/*
 * Routes order records (WeiTuoInfo) into per-market global lists, lowers trigger counts on
 * YingSunSetInfo entries by filled quantity, looks up limit-up and limit-down prices from
 * UpperTick price bands, and fills USD fields on HK holdings. Every order setter and the holding
 * insert lock the target GlobalValues list with Monitor before changing it, since those lists are
 * shared with other code. Price lookups pick the band with the highest FPriceFrom not above the
 * current price, and prefer a product's own bands when it has any. getZhangTingBan and
 * getDieTingBan first prune stale entries through abandonHistoryZhangDieTing, which changes the
 * list object the caller passed in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 委托单相关方法

        /// <summary>
        /// Appends the order to WeiTuoDataList whether or not strategyId is set. Both branches take
        /// the same lock and do the same add, so each call adds exactly one entry.
        /// </summary>
        private void setDuifu(WeiTuoInfo info)
        {
            if (string.IsNullOrEmpty(info.strategyId))
            {
                // Exit sits in finally so the lock is released even if Add throws. Other threads
                // that touch WeiTuoDataList need to lock this same object for the lock to have any
                // effect.
                Monitor.Enter(GlobalValues.WeiTuoDataList);
                try
                {
                    GlobalValues.WeiTuoDataList.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataList);
                }
            }
            else
            {
                Monitor.Enter(GlobalValues.WeiTuoDataList);
                try
                {
                    GlobalValues.WeiTuoDataList.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataList);
                }
            }
        }

        /// <summary>
        /// Works like setDuifu but targets WeiTuoDataListFuturesCN. Orders with and without a
        /// strategyId are appended the same way.
        /// </summary>
        private void setDuifuFutures(WeiTuoInfo info)
        {
            if (string.IsNullOrEmpty(info.strategyId))
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListFuturesCN);
                try
                {
                    GlobalValues.WeiTuoDataListFuturesCN.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListFuturesCN);
                }
            }
            else
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListFuturesCN);
                try
                {
                    GlobalValues.WeiTuoDataListFuturesCN.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListFuturesCN);
                }
            }
        }

        //set委托
        private void setDuifuStockCN(WeiTuoInfo info)
        {
            // Orders that carry a strategyId return here and never reach the CN stock list.
            if (!string.IsNullOrEmpty(info.strategyId))
            {
                return;
            }
            Monitor.Enter(GlobalValues.WeiTuoDataListStockCN);
            try
            {
                GlobalValues.WeiTuoDataListStockCN.Add(info);
            }
            finally
            {
                Monitor.Exit(GlobalValues.WeiTuoDataListStockCN);
            }
        }

        //set委托
        private void setDuifuStockHK(WeiTuoInfo info)
        {
            if (!string.IsNullOrEmpty(info.strategyId))
            {
                return;
            }
            // The exchange code picks the list. HK contracts go to the HK list, and every other
            // code falls through to the CN list.
            if (GlobalFunctions.isStockHKContract(info.jiaoyisuo_code))
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListStockHK);
                try
                {
                    GlobalValues.WeiTuoDataListStockHK.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListStockHK);
                }
            }
            else
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListStockCN);
                try
                {
                    GlobalValues.WeiTuoDataListStockCN.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListStockCN);
                }
            }
        }

        //set委托
        private void setDuifuStockAMHKCN(WeiTuoInfo info)
        {
            if (!string.IsNullOrEmpty(info.strategyId))
            {
                return;
            }
            // The checks run in order HK, inner, AM. A code that matches none of them is dropped
            // without being stored. A code that matches more than one lands only in the first
            // matching list.
            if (GlobalFunctions.isStockHKContract(info.jiaoyisuo_code))
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListStockHK);
                try
                {
                    GlobalValues.WeiTuoDataListStockHK.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListStockHK);
                }
            }
            else if (GlobalFunctions.isInnerStockContract(info.jiaoyisuo_code))
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListStockCN);
                try
                {
                    GlobalValues.WeiTuoDataListStockCN.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListStockCN);
                }
            }
            else if (GlobalFunctions.isStockAMContract(info.jiaoyisuo_code))
            {
                Monitor.Enter(GlobalValues.WeiTuoDataListStockAM);
                try
                {
                    GlobalValues.WeiTuoDataListStockAM.Add(info);
                }
                finally
                {
                    Monitor.Exit(GlobalValues.WeiTuoDataListStockAM);
                }
            }
        }

        #endregion

        #region roll单相关业务逻辑

        /// <summary>
        /// Finds the first YSSetList entry with the order's yingsunNo and lowers its hasTrigered by
        /// the filled quantity. For example, hasTrigered 10 with chengjiaoshuliang 3 leaves 7. With
        /// no match, nothing changes.
        /// </summary>
        private void reduceYingSunDuiFuFront(WeiTuoInfo info)
        {
            YingSunSetInfo tmpInfo = GlobalValues.YSSetList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
            if (tmpInfo == null) { return; }
            tmpInfo.hasTrigered -= info.chengjiaoshuliang;
        }

        /// <summary>
        /// Makes the same adjustment as reduceYingSunDuiFuFront against the same YSSetList.
        /// </summary>
        private void reduceYingSunFuturesCN(WeiTuoInfo info)
        {
            YingSunSetInfo tmpInfo = GlobalValues.YSSetList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
            if (tmpInfo == null) { return; }
            tmpInfo.hasTrigered -= info.chengjiaoshuliang;
        }

        /// <summary>
        /// Makes the same hasTrigered reduction, matched on yingsunNo in YSSetList.
        /// </summary>
        private void reduceYingSunStockCN(WeiTuoInfo info)
        {
            YingSunSetInfo tmpInfo = GlobalValues.YSSetList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
            if (tmpInfo == null) { return; }
            tmpInfo.hasTrigered -= info.chengjiaoshuliang;
        }

        /// <summary>
        /// Makes the same hasTrigered reduction, matched on yingsunNo in YSSetList.
        /// </summary>
        private void reduceYingSunStockAMHKCN(WeiTuoInfo info)
        {
            YingSunSetInfo tmpInfo = GlobalValues.YSSetList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
            if (tmpInfo == null) { return; }
            tmpInfo.hasTrigered -= info.chengjiaoshuliang;
        }

        #endregion

        #region 获取涨跌停板价格的方法

        /// <summary>
        /// Returns FHighPrice of the chosen band. It returns 0 when the pruned list is empty or no
        /// band starts at or below curPrice, so callers read 0 as no limit found.
        /// </summary>
        public double getZhangTingBan(List<UpperTick> listUpperTick, double curPrice, string strategycode, string productcode)
        {
            abandonHistoryZhangDieTing(ref listUpperTick, strategycode);
            if (listUpperTick == null || listUpperTick.Count == 0)
            {
                return 0;
            }

            // This first lookup only tests whether productcode has any bands at all. The band
            // itself is chosen in one of the branches below.
            UpperTick tmp = listUpperTick.FirstOrDefault(p => p.FUpperTickCode == productcode);
            if (tmp == null)
            {
                // With no product-specific bands, the search runs over all entries for the largest
                // FPriceFrom not above curPrice. With bands starting at 0, 10 and 100 and curPrice
                // 50, the band from 10 wins. With curPrice -1, no band qualifies and 0 is
                // returned.
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice);
                if (tmp == null)
                {
                    return 0;
                }
            }
            else
            {
                // When the product has bands, only those are searched. Another code's band never
                // supplies this product's limit, even one that starts closer to curPrice.
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice && p.FUpperTickCode == productcode);
                if (tmp == null)
                {
                    return 0;
                }
            }

            return tmp.FHighPrice;
        }

        /// <summary>
        /// Mirrors getZhangTingBan with the same pruning and band choice, but returns FLowPrice.
        /// </summary>
        public double getDieTingBan(List<UpperTick> listUpperTick, double curPrice, string strategycode, string productcode)
        {
            abandonHistoryZhangDieTing(ref listUpperTick, strategycode);
            if (listUpperTick == null || listUpperTick.Count == 0)
            {
                return 0;
            }

            UpperTick tmp = listUpperTick.FirstOrDefault(p => p.FUpperTickCode == productcode);
            if (tmp == null)
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice);
                if (tmp == null)
                {
                    return 0;
                }
            }
            else
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice && p.FUpperTickCode == productcode);
                if (tmp == null)
                {
                    return 0;
                }
            }

            return tmp.FLowPrice;
        }

        /// <summary>
        /// This removes out-of-date entries whose FUpperTickCode equals strategycode from the
        /// caller's list in place. A null or empty list and a null strategycode leave the list
        /// untouched.
        /// </summary>
        public void abandonHistoryZhangDieTing(ref List<UpperTick> listUpperTick, string strategycode)
        {
            if (listUpperTick == null || listUpperTick.Count == 0)
            {
                return;
            }

            if (strategycode == null)
            {
                return;
            }

            // Walking backwards keeps the indices of items not yet visited valid after RemoveAt.
            for (int i = listUpperTick.Count - 1; i >= 0; i--)
            {
                UpperTick tmpItem = listUpperTick[i];
                if (!tmpItem.FUpperTickCode.Equals(strategycode))
                {
                    continue;
                }

                // An entry counts as current when its update date equals the trading day, or
                // today's date when no trading day is set. Only entries with the strategy code
                // that are not current are removed.
                bool outOfDate = false;
                if (GlobalValues.TradingDay == null)
                {
                    outOfDate = !DateTime.Now.ToString("yyyy-MM-dd").Equals(tmpItem.FUpdateTime.ToString("yyyy-MM-dd"));
                }
                else
                {
                    // TradingDay is compared as a string with the date in yyyy-MM-dd form. If it
                    // is held in any other format, every entry with the strategy code counts as
                    // out of date and is removed.
                    outOfDate = !GlobalValues.TradingDay.Equals(tmpItem.FUpdateTime.ToString("yyyy-MM-dd"));
                }

                if (outOfDate)
                {
                    listUpperTick.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Uses the same band choice as getZhangTingBan but does not prune stale entries first.
        /// Both out values are zeroed up front so they are set on every early return.
        /// </summary>
        private double getZhangTingBanStockCN(List<UpperTick> listUpperTick, double curPrice, string productcode, out double lastVol, out double curVol)
        {
            lastVol = curVol = 0;

            if (listUpperTick == null || listUpperTick.Count == 0)
            {
                return 0;
            }

            UpperTick tmp = listUpperTick.FirstOrDefault(p => p.FUpperTickCode == productcode);
            if (tmp == null)
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice);
                if (tmp == null)
                {
                    return 0;
                }
            }
            else
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice && p.FUpperTickCode == productcode);
                if (tmp == null)
                {
                    return 0;
                }
            }

            lastVol = tmp.FLaterTailNumber;   // 最后一笔计算得出的委买队列队尾的推测值
            curVol = tmp.FAfterTailWeiTuo;    // 当前时刻，委买队列队尾委托总量，用于修正LaterTailNumber（下一轮计算时，作为FOriginalTailNumber）

            return tmp.FHighPrice;
        }

        /// <summary>
        /// FLowPrice counterpart of getZhangTingBanStockCN. It fills the same two out values from
        /// the chosen band.
        /// </summary>
        private double getDieTingBanStockCN(List<UpperTick> listUpperTick, double curPrice, string productcode, out double lastVol, out double curVol)
        {
            lastVol = curVol = 0;

            if (listUpperTick == null || listUpperTick.Count == 0)
            {
                return 0;
            }

            UpperTick tmp = listUpperTick.FirstOrDefault(p => p.FUpperTickCode == productcode);
            if (tmp == null)
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice);
                if (tmp == null)
                {
                    return 0;
                }
            }
            else
            {
                tmp = listUpperTick.OrderByDescending(p => p.FPriceFrom).FirstOrDefault(p => p.FPriceFrom <= curPrice && p.FUpperTickCode == productcode);
                if (tmp == null)
                {
                    return 0;
                }
            }

            lastVol = tmp.FLaterTailNumber;   // 最后一笔计算得出的委买队列队尾的推测值
            curVol = tmp.FAfterTailWeiTuo;    // 当前时刻，委买队列队尾委托总量，用于修正LaterTailNumber（下一轮计算时，作为FOriginalTailNumber）

            return tmp.FLowPrice;
        }

        #endregion

        #region 持仓列表相关业务逻辑

        /// <summary>
        /// Inserts at index 0 under the list's lock, so the newest holding detail comes first in
        /// ChiCangDetailDataListStockHK.
        /// </summary>
        private void addChiCangDetailDataStockHK(HoldInfoDispStockHK holdDisp)
        {
            Monitor.Enter(GlobalValues.ChiCangDetailDataListStockHK);
            try
            {
                GlobalValues.ChiCangDetailDataListStockHK.Insert(0, holdDisp);
            }
            finally
            {
                Monitor.Exit(GlobalValues.ChiCangDetailDataListStockHK);
            }
        }

        /// <summary>
        /// Converts the holding's costOut and syIn into cbjUsd and syUsd, using a rate taken from
        /// the fund record for the holding's currency.
        /// </summary>
        private void fillUsdStockHK(HoldInfoDispStockHK tmp)
        {
            // The cached lookup matches on currency only and skips the base account. On a miss,
            // the request below is made for the holding's own accountNo. Its result is cached in
            // ZiJinDataList only when resFlag is true, but it is used for the conversion either
            // way if not null.
            ZiJinInfo tmpZjInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == tmp.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
            if (tmpZjInfo == null)
            {
                TradeLib.zijinAccountReq(GlobalConstants.AccountServiceIp, tmp.currencyNo, tmp.accountNo, DateTime.Now, out tmpZjInfo, out string mssage, out bool resFlag);
                if (resFlag)
                {
                    GlobalValues.ZiJinDataList.Add(tmpZjInfo);
                }
            }

            if (tmpZjInfo != null && tmpZjInfo.bizhongshuliang > 0)
            {
                // The rate is buyin divided by bizhongshuliang. For example, buyin 780 over 100
                // gives 7.8, so costOut 78 yields cbjUsd 10. The bizhongshuliang > 0 check keeps
                // that division from dividing by zero.
                double huilv = tmpZjInfo.buyin / tmpZjInfo.bizhongshuliang;
                tmp.cbjUsd = tmp.costOut / huilv;
                tmp.syUsd = tmp.syIn / huilv;
            }
            else
            {
                // Without fund data or a positive bizhongshuliang, both USD fields are set to 0
                // rather than keeping earlier values.
                tmp.cbjUsd = 0;
                tmp.syUsd = 0;
            }
        }

        #endregion
    }
}
