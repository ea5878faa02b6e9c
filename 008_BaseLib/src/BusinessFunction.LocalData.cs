/*
 * Loading reads each cache file into typed objects and adds only items whose key is not already in
 * the target list. Saving writes each item's MyToString form as one line.
 */
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    //交易所、板块、港股经纪商和股票跳点数据的本地缓存（config\Local*DataList.ini，一行一条）：
    //主窗口关闭时保存，下次启动先加载，服务器的数据到达后再按代码合并
    public static partial class BusinessFunction
    {
        public static void loadLocalFutureExchangeDataList()
        {
            // Futures exchanges are loaded without a settlement type; the stock variant below
            // passes true to keep FSettleType.
            loadLocalExchangeDataList(GlobalValues.LocalFutureExchangeFile, GlobalValues.ExchangeList, false);
        }

        public static void loadLocalStockExchangeDataList()
        {
            loadLocalExchangeDataList(GlobalValues.LocalStockExchangeFile, GlobalValues.ExchangeStockList, true);
        }

        public static void loadLocalFuturePlateDataList()
        {
            // Plate entries are the same when both plate id and commodity number match.
            addLocalDataList(GlobalValues.plateListFutures, GlobalValues.LocalFuturePlateFile, PlateCommodityInfo.MyPropToString(), (a, b) => a.FPlateId == b.FPlateId && a.FComodityNo == b.FComodityNo);
        }

        public static void loadLocalStockPlateDataList()
        {
            addLocalDataList(GlobalValues.plateListStock, GlobalValues.LocalStockPlateFile, PlateCommodityInfo.MyPropToString(), (a, b) => a.FPlateId == b.FPlateId && a.FComodityNo == b.FComodityNo);
        }

        public static void loadLocalStockBrokerDataList()
        {
            // Brokers are keyed by broker id alone.
            addLocalDataList(GlobalValues.BrokerDataList, GlobalValues.LocalStockBrokerFile, BrokerInfo.MyPropToString(), (a, b) => a.BrokerId == b.BrokerId);
        }

        public static void loadLocalStockUptickDataList()
        {
            // Tick bands are keyed by tick code plus starting price, since one code has several
            // price ranges.
            addLocalDataList(GlobalValues.UpperTickListStockHK, GlobalValues.LocalStockUptickFile, UpperTick.MyPropToString(), (a, b) => a.FUpperTickCode == b.FUpperTickCode && a.FPriceFrom == b.FPriceFrom);
        }

        public static void saveFutureExchangeDataListToLocalFile()
        {
            // Exchange entries with no exchange object are left out of the file, because only that
            // object can be written back.
            saveLocalDataList(GlobalValues.LocalFutureExchangeFile, GlobalValues.ExchangeList.Where(x => x.exchange != null).Select(x => x.exchange));
        }

        public static void saveStockExchangeDataListToLocalFile()
        {
            saveLocalDataList(GlobalValues.LocalStockExchangeFile, GlobalValues.ExchangeStockList.Where(x => x.exchange != null).Select(x => x.exchange));
        }

        public static void saveFuturePlateDataListToLocalFile()
        {
            saveLocalDataList(GlobalValues.LocalFuturePlateFile, GlobalValues.plateListFutures);
        }

        public static void saveStockPlateDataListToLocalFile()
        {
            saveLocalDataList(GlobalValues.LocalStockPlateFile, GlobalValues.plateListStock);
        }

        public static void saveStockBrokerDataListToLocalFile()
        {
            saveLocalDataList(GlobalValues.LocalStockBrokerFile, GlobalValues.BrokerDataList);
        }

        public static void saveStockUptickDataListToLocalFile()
        {
            saveLocalDataList(GlobalValues.LocalStockUptickFile, GlobalValues.UpperTickListStockHK);
        }

        /// <summary>
        /// 交易所按代码加入列表（已有的不动），名称与服务器数据一样按当前语言取；证券交易所另带结算方式
        /// </summary>
        /// <summary>
        /// 持仓明细保存到用户目录（HoldDetail.cfg，一行一条，服务器回报的格式）：主窗口关闭时保存
        /// </summary>
        public static void SaveHoldInfoToFile()
        {
            // The hold details are copied with ToList before they are written.
            saveLocalDataList(GlobalValues.SelfConfigPath + "\\HoldDetail.cfg", GlobalValues.holdDetailList.ToList());
        }

        /// <summary>
        /// Entries with an empty exchange number are skipped, and a code already in the list keeps
        /// its existing entry. The display name comes from getExchangeNameByExchange, the same
        /// lookup used for server data.
        /// </summary>
        private static void loadLocalExchangeDataList(string fileName, List<JiaoYiSuoInfo> exchangeList, bool withSettleType)
        {
            foreach (Exchange ex in readLocalDataList<Exchange>(fileName, Exchange.MyPropToString()))
            {
                if (!string.IsNullOrEmpty(ex.FExchangeNo) && !exchangeList.Any(p => p.code == ex.FExchangeNo))
                {
                    exchangeList.Add(new JiaoYiSuoInfo { code = ex.FExchangeNo, name = GlobalFunctions.getExchangeNameByExchange(ex), FSettleType = withSettleType ? ex.FSettleType : null, exchange = ex });
                }
            }
        }

        private static void addLocalDataList<T>(List<T> list, string fileName, string propNames, System.Func<T, T, bool> same)
        {
            // Locking the list object keeps these adds from mixing with other code that locks the
            // same list. Items already present, for example from the server, always win over the
            // cached copy.
            lock (list)
            {
                foreach (T item in readLocalDataList<T>(fileName, propNames))
                {
                    if (!list.Any(p => same(p, item)))
                    {
                        list.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// A missing or unreadable file yields an empty list. Lines are trimmed, blank ones are
        /// dropped, and the rest are joined with "^" for ObjectListFromString, e.g. lines "A", " ",
        /// " B " become "A^B".
        /// </summary>
        private static List<T> readLocalDataList<T>(string fileName, string propNames)
        {
            string[] lines = GlobalFunctions.getFileContent(fileName);
            if (lines == null)
            {
                return new List<T>();
            }
            return CommonFunction.ObjectListFromString<T>(propNames, string.Join("^", lines.Select(l => l.Trim()).Where(l => l != "")));
        }

        /// <summary>
        /// Any NetParent list can be saved; each item produces one line through MyToString, written
        /// as UTF-8.
        /// </summary>
        private static void saveLocalDataList(string fileName, IEnumerable<NetParent> list)
        {
            GlobalFunctions.saveFileContent_UTF8(fileName, list.Select(x => x.MyToString()).ToList());
        }
    }
}
