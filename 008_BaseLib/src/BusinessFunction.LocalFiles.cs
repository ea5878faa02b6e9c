using System.Collections.Generic;
using System.Linq;
using CommonClassLib;

namespace BaseLib
{
    //程序退出时保存的本地参考数据（config\Local*DataList.ini）
    public static partial class BusinessFunction
    {
        /// <summary>
        /// The reference lists the program keeps a local copy of at exit, each to the file GlobalValues names: the
        /// first line names the fields, then one record per line in its MyToString form, as the contract caches are
        /// written. Nothing reads them back; the cache clear deletes them.
        /// </summary>
        public static void saveStockExchangeDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalStockExchangeFile, Exchange.MyPropToString(), GlobalValues.ExchangeStockList.Select(p => p.exchange));
        }

        public static void saveFutureExchangeDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalFutureExchangeFile, Exchange.MyPropToString(), GlobalValues.ExchangeList.Select(p => p.exchange));
        }

        public static void saveStockUptickDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalStockUptickFile, UpperTick.MyPropToString(), GlobalValues.UpperTickListStockHK);
        }

        public static void saveStockBrokerDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalStockBrokerFile, BrokerInfo.MyPropToString(), GlobalValues.BrokerDataList);
        }

        public static void saveStockPlateDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalStockPlateFile, PlateCommodityInfo.MyPropToString(), GlobalValues.plateListStock);
        }

        public static void saveFuturePlateDataListToLocalFile()
        {
            SaveRecordsToLocalFile(GlobalValues.LocalFuturePlateFile, PlateCommodityInfo.MyPropToString(), GlobalValues.plateListFutures);
        }

        private static void SaveRecordsToLocalFile(string fileName, string header, IEnumerable<NetParent> records)
        {
            try
            {
                List<string> lines = new List<string> { header };
                lines.AddRange(records.Where(p => p != null).Select(p => p.MyToString()));
                GlobalFunctions.saveFileContent_UTF8(fileName, lines);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
