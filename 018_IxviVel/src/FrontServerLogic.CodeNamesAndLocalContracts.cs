/*
 * Turns single-character codes from the trading side into display constants and back, and picks
 * grid brush colours from those display values. It also loads local contract files into the shared
 * contract data, keeps Hong Kong stock tick-size ranges up to date, and maintains a summary
 * holding row. Most lookups pass the input through GlobalFunctions.nvl, compare it against fixed
 * codes, and fall back to a default constant or an empty string when nothing matches.
 * getBuySaleByName undoes getBuySaleByCode, and getBuySaleFontColor takes the display value that
 * getBuySaleByCode returns. The loaders, the tick update and the summary routine read and write
 * lists held in GlobalValues, and each catches and logs its own exceptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using System.Data.OleDb;
using System.Net.Mail;
using ZdTrade;
using System.IO;
using System.Net.Sockets;
using FenneLio;
using FenneLio.IF;
using System.Drawing;
using CommonClassLib;
using VelnoVik;
using VelnoVik.IF;
using System.Web;
using BaseLib.Call;
using BaseLib.Bean;



namespace IxviVel
{
    public partial class FrontServerLogic {

        /// <summary>
        /// Codes 1 to 4 map to the limit, market, stop-limit and stop-market constants. Any other
        /// value falls back to the limit constant, so an unknown code is shown as a limit order and
        /// is not rejected.
        /// </summary>
        public static String getOrderTypeByCd(String code) {
            if (GlobalFunctions.nvl(code) == "1") {
                return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
            } else if (GlobalFunctions.nvl(code) == "2") {
                return GlobalConstants.TRADE_ORDERTYPE_MARKET;
            } else if (GlobalFunctions.nvl(code) == "3") {
                return GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT;
            } else if (GlobalFunctions.nvl(code) == "4") {
                return GlobalConstants.TRADE_ORDERTYPE_STOPMARKET;
            }
            return GlobalConstants.TRADE_ORDERTYPE_LIMIT;
        }

        /// <summary>
        /// Uses a different code set from getOrderTypeByCd: 1, 5 through 9, and the letters A and
        /// B, where A and B give the _SZ variants of FIVECANCEL and FILLCANCEL. Codes 2 to 4 are
        /// not handled here and, like any unmatched value, return the STOCKCN limit constant.
        /// </summary>
        public static String getOrderTypeByCdStockCN(String code) {
            if (GlobalFunctions.nvl(code) == "1") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
            } else if (GlobalFunctions.nvl(code) == "5") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL;
            } else if (GlobalFunctions.nvl(code) == "6") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVEGUA;
            } else if (GlobalFunctions.nvl(code) == "7") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_DUIJIA;
            } else if (GlobalFunctions.nvl(code) == "8") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_GUAPAN;
            } else if (GlobalFunctions.nvl(code) == "9") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL;
            } else if (GlobalFunctions.nvl(code) == "A") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ;
            } else if (GlobalFunctions.nvl(code) == "B") {
                return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ;
            }
            return GlobalConstants.TRADE_ORDERTYPE_STOCKCN_LIMIT;
        }

        /// <summary>
        /// F, O and S select the three constants. Equals is case-sensitive, so a lowercase letter
        /// falls through to the same QIHUO default that F returns.
        /// </summary>
        public static String getHeYueTypeName(String heyueType) {
            if (GlobalFunctions.nvl(heyueType).Equals("F")) {
                return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
            } else if (GlobalFunctions.nvl(heyueType).Equals("O")) {
                return GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN;
            } else if (GlobalFunctions.nvl(heyueType).Equals("S")) {
                return GlobalConstants.KUAQI_NAME;
            }
            return GlobalConstants.TRADE_HEYUE_TYPE_QIHUO;
        }

        /// <summary>
        /// Unlike getBuySaleByCode, an unmatched code gives an empty string here, so the value
        /// stays blank and does not default to a direction.
        /// </summary>
        public static String getHoldDirectByCode(String code) {

            if (GlobalFunctions.nvl(code) == "1") {
                return GlobalConstants.Hold_Direct_Buy;
            } else if (GlobalFunctions.nvl(code) == "2") {
                return GlobalConstants.Hold_Direct_Sale;
            }

            return "";
        }

        /// <summary>
        /// Code 0 gives the YESTODAY constant and 1 gives the TODAY constant. Anything else returns
        /// an empty string.
        /// </summary>
        public static String getHoldTypeByCode(String code) {
            if (GlobalFunctions.nvl(code).Equals("0")) {
                return GlobalConstants.TRADE_CHICANG_TYPE_YESTODAY;
            } else if (GlobalFunctions.nvl(code).Equals("1")) {
                return GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
            }
            return "";
        }

        /// <summary>
        /// Code 0 maps to the MARKET constant, and unmatched values default to BUY.
        /// getBuySaleByName does the reverse mapping, so both methods must be changed together to
        /// stay symmetric.
        /// </summary>
        public static String getBuySaleByCode(String code) {
            if (GlobalFunctions.nvl(code) == "1") {
                return GlobalConstants.TRADE_BUYSALE_BUY;
            } else if (GlobalFunctions.nvl(code) == "2") {
                return GlobalConstants.TRADE_BUYSALE_SALE;
            } else if (GlobalFunctions.nvl(code) == "0") {
                return GlobalConstants.TRADE_BUYSALE_MARKET;
            }

            return GlobalConstants.TRADE_BUYSALE_BUY;
        }

        /// <summary>
        /// Takes the display value from getBuySaleByCode, not the raw code. BUY is red, SALE green
        /// and MARKET blue, and any other value is also red, which matches the BUY default there.
        /// </summary>
        public static Brush getBuySaleFontColor(string name) {
            if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_BUY)) {
                return Brushes.Red;
            } else if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_SALE)) {
                return Brushes.Green;
            } else if (GlobalFunctions.nvl(name).Equals(GlobalConstants.TRADE_BUYSALE_MARKET)) {
                return Brushes.Blue;
            }
            return Brushes.Red;
        }

        /// <summary>
        /// A value that PaseInt turns into a number above zero is red. Zero or less is black.
        /// </summary>
        public static Brush getOkNumberColor(string okNumber) {
            if (GlobalFunctions.PaseInt(okNumber) > 0) {
                return Brushes.Red;
            }
            return Brushes.Black;
        }

        /// <summary>
        /// Sorts status constants into four colour bands, tested in order: light blue for the first
        /// group, green for the second, rosy brown for the third and red for the fourth. Statuses
        /// not listed are black. The first matching group wins, so a status listed in two groups
        /// would take the earlier colour.
        /// </summary>
        public static Brush getStatusColor(string status) {
            if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN) || status.Equals(GlobalConstants.TRADE_STATUS_YIQINGQIU) || status.Equals(GlobalConstants.TRADE_STATUS_DAISONGCHU)
                || status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI) || status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN)
                || status.Equals(GlobalConstants.TRADE_STATUS_WEICHUFA) || status.Equals(GlobalConstants.TRADE_STATUS_YICHUFA)
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGGUADAN) || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGGUADAN)) {
                return Brushes.LightBlue;
            } else if (status.Equals(GlobalConstants.TRADE_STATUS_BUFEN) || status.Equals(GlobalConstants.TRADE_STATUS_WANQUAN) || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGBUFEN) 
                || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGWANQUAN) || status.Equals(GlobalConstants.TRADE_STATUS_BEIDONGBUFEN)) {
                return Brushes.Green;
            } else if (status.Equals(GlobalConstants.TRADE_STATUS_MAIDAN_DEL) || status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN) ||
                status.Equals(GlobalConstants.TRADE_STATUS_ZIDONGDAN_DEL) || status.Equals(GlobalConstants.TRADE_STATUS_TIAOJIANDAN_DEL)
                || status.Equals(GlobalConstants.TRADE_STATUS_YICHEXIAO) || status.Equals(GlobalConstants.TRADE_STATUS_ZHUDONGYIPINGCANG)
                || status.Equals(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI) || status.Equals(GlobalConstants.TRADE_STATUS_YIZHONGZHI)) {
                return Brushes.RosyBrown;
            } else if (status.Equals(GlobalConstants.TRADE_STATUS_ZHILING_FAIL) || status.Equals(GlobalConstants.TRADE_STATUS_ZIJIN_LESS) || 
                status.Equals(GlobalConstants.TRADE_STATUS_FILLEDEXCEPTION) || status == GlobalConstants.TRADE_STATUS_ZHUDONGPINGCANG) {
                return Brushes.Red;
            }
            return Brushes.Black;
        }

        public static String getTradeTypeNameByCode(String code) {
            try {
                // When isNull reports the code as absent, an empty string is returned before any
                // comparison.
                if (GlobalFunctions.isNull(code)) return "";
                if (code == "C") { //行情触发 和 用户操作相同的委托单
                    return GlobalConstants.TRADE_TRADETYPE_MARKET;
                } else if (code == "R") { //强平自动委托
                    return GlobalConstants.TRADE_TRADETYPE_FORCE;
                } else if (code == "D") {
                    return GlobalConstants.TRADE_TRADETYPE_DEALER;
                } else if (code == "Y") { //赢损锁定自动委托
                    return GlobalConstants.TRADE_TRADETYPE_YINGSUN;
                } else if (code == "T") {
                    return GlobalConstants.TRADE_TRADETYPE_TIAOJIAN;
                }
                // A non-empty code that is none of C, R, D, Y or T is shown as the MARKET type,
                // the same as C.
                return GlobalConstants.TRADE_TRADETYPE_MARKET;
            }catch(Exception e){
                // Exceptions are logged and also produce an empty string, so callers get the same
                // result as for an absent code.
                GlobalFunctions.logException(e);
                return "";
            }
        }

        
        /// <summary>
        /// Reverses getBuySaleByCode: the three display constants map back to the codes 1, 2 and 0.
        /// Unmatched names default to 1, which mirrors that method's BUY default.
        /// </summary>
        public static String getBuySaleByName(String name) {
            if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_BUY) {
                return "1";
            } else if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_SALE) {
                return "2";
            } else if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_MARKET) {
                return "0";
            }

            return "1";
        }

        //导入期货基础合约
        public static void loadLocalContractDataFutures(String fileName) {
            try {
                DateTime nowDateTime = DateTime.Now;
                // A missing file ends the load without logging, and contract data already held is
                // left unchanged.
                if (!File.Exists(fileName)) return;
            
                String fileFullName = fileName;
                String[] contractLines = GlobalFunctions.getFileContent(fileFullName);
                // A null result from getFileContent also ends the load without any log entry.
                if (contractLines == null) return;
                int totalCount = 0;
                // The loop starts at index 1, so the first line of the file is treated as a header
                // and never parsed.
                for (int i = 1; i < contractLines.Length; i++) {
                    String oneContent = contractLines[i].Trim();
                    UseContract contractFutures = new CommonClassLib.UseContract();
                    contractFutures.MyReadString(oneContent);
                    // Only a negative comparison result skips a contract, so a last trade day
                    // equal to the current trade date still loads. The values are compared as
                    // stored, so both need the same format for this ordering to follow the
                    // calendar.
                    if (contractFutures.FLastTradeDay.CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0) {
                        continue;
                    }

                    // Contracts from exchanges that isInnerFuturesContract accepts are dropped
                    // unless GlobalValues.InnerTradeFlag is set. Contracts from other exchanges
                    // pass whatever the flag's value.
                    if (GlobalFunctions.isInnerFuturesContract(contractFutures.FExchangeNo) && !GlobalValues.InnerTradeFlag) {
                        continue;
                    }
                    GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(contractFutures,false);
                }
                // Elapsed time is measured from the timestamp taken before the existence check, so
                // it includes reading and parsing the file.
                TimeSpan span = new TimeSpan(DateTime.Now.Ticks).Subtract(new TimeSpan(nowDateTime.Ticks));
                GlobalFunctions.logOperation("总共加载本地期货合约数据：" + totalCount + "条");
                GlobalFunctions.logOperation("总共用时：" + span.TotalSeconds + "秒");
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }


        }

        /// <summary>
        /// /导入港股基础合约
        /// </summary>
        public static void loadLocalContractDataStockHK(String fileName) {
            try {
                DateTime nowDateTime = DateTime.Now;
                if (!File.Exists(fileName)) return;

                String fileFullName = fileName;
                String[] contractLines = GlobalFunctions.getFileContent(fileFullName);
                if (contractLines == null) return;
                int totalCount = 0;
                // The first line is skipped as a header, as in the futures loader, but no
                // trade-date or exchange filter applies. Every remaining line is parsed into a
                // ContractStockHK and passed to the shared add-or-update routine.
                for (int i = 1; i < contractLines.Length; i++) {
                    String oneContent = contractLines[i].Trim();
                    ContractStockHK contractFutures = new CommonClassLib.ContractStockHK();
                    contractFutures.MyReadString(oneContent);
                    GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(contractFutures, false);
                }
                TimeSpan span = new TimeSpan(DateTime.Now.Ticks).Subtract(new TimeSpan(nowDateTime.Ticks));
                GlobalFunctions.logOperation("总共加载本地港股合约数据：" + totalCount + "条");
                GlobalFunctions.logOperation("总共用时：" + span.TotalSeconds + "秒");
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        public static void addOrUpdateUpperTickInfoStockHK(UpperTick tmp) {
            try {
                // The owning stock is found by matching its code against the tick entry's code in
                // the Hong Kong market list. If no stock matches, the entry is logged and
                // discarded.
                StockInfo stockInfo = GlobalValues.AllMarketInfoListStockHK.FirstOrDefault(p => p.code == tmp.FUpperTickCode);
                if (stockInfo == null) {
                    GlobalFunctions.logOperation("最小跳点代码=" + tmp.FUpperTickCode + "的港股证券数据不存在！");
                    return;
                }
                // Within that stock an entry is identified by its code together with FPriceFrom,
                // so one code can hold several ranges with different starting prices.
                UpperTick info = stockInfo.upperTickList.FirstOrDefault(p => p.FUpperTickCode == tmp.FUpperTickCode && p.FPriceFrom == tmp.FPriceFrom);
                // A new range is added by reference. A repeated range copies its four fields into the
                // stored entry, which keeps that same object in the list.
                if (info == null) {
                    stockInfo.upperTickList.Add(tmp);
                } else {
                    info.FDotNum = tmp.FDotNum;
                    info.FLowerTick = tmp.FLowerTick;
                    info.FProductDot = tmp.FProductDot;
                    info.FUpperTick = tmp.FUpperTick;
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 港股持仓总数计算生成共同的全部持仓数据
        /// </summary>
        public void generateAndInsertSumBaseChiCangDetailDataListStockHK() {
            try {
                // flag records whether the total row had to be created here, which decides whether
                // it is inserted at the end. An existing row is updated in place.
                String flag = "0";
                Decimal totalMarketMoney = 0;
                Decimal totalMorgageMoney = 0;
                // The total row is the first entry whose FCommodityNo equals baseChiCangTotal. It
                // is reused on later calls, so the list never gains a second one from this method.
                HoldInfoDispStockHK holdDisp = GlobalValues.ChiCangDetailDataListStockHK.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                if (holdDisp == null) {
                    holdDisp = new HoldInfoDispStockHK();
                    flag = "1";
                }
                // Every per-position field is blanked, so the total row shows only its currency
                // and the two summed money columns.
                holdDisp.FCommodityNo = GlobalConstants.baseChiCangTotal;
                holdDisp.FCommodityName = "";
                holdDisp.FHoldVol = "";
                holdDisp.FCanTradeVol = "";
                holdDisp.FFrozenVol = "";
                holdDisp.currPrice = "";
                holdDisp.FHoldPrice = "";
                holdDisp.preFuYing = "";
                holdDisp.profitRate = "";
                holdDisp.FUnsettleVol = "";
                holdDisp.FHkexT2 = "";
                holdDisp.FTodayBuyVol = "";
                holdDisp.FTotalBuyVol = "";
                holdDisp.FTotalSellVol = "";
                holdDisp.FOpenDate = "";
                holdDisp.FMortgagePercent = "";
                holdDisp.OnSaleVol = "";
                holdDisp.FExchangeNo = "";

                // The currency comes from the base account's funds record. If that record is
                // missing, currencyNo keeps its earlier value, or its default on a newly created
                // row.
                ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zijinInfo != null) {
                    holdDisp.currencyNo = zijinInfo.currencyName;
                }

                int marketMoneyLen = GlobalValues.moneyDotLen;
                for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockHK.Count; i++) {
                    HoldInfoDispStockHK tmp = GlobalValues.ChiCangDetailDataListStockHK[i];
                    // The total row is skipped so that its previous sums are not added back into
                    // the new totals.
                    if (tmp.FCommodityNo == GlobalConstants.baseChiCangTotal) continue;
                    // Each position is converted with the rate of its own account. A position
                    // whose account has no funds record adds nothing to either total.
                    ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == tmp.FAccountNo);
                    if (zijin != null) {
                        // Each converted value goes through ToString and PaseDecimal before it is
                        // added, so the sum uses whatever that round trip produces.
                        totalMarketMoney = totalMarketMoney + GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.MarketMoney, zijin.currencyRate).ToString());
                        totalMorgageMoney = totalMorgageMoney + GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(tmp.FMortgageMoney, zijin.currencyRate).ToString());
                    }
                }
                // Both totals are formatted with the length held in GlobalValues.moneyDotLen, so
                // they display alongside the other money columns.
                holdDisp.MarketMoney = GlobalFunctions.getFormatMoney(totalMarketMoney.ToString(), marketMoneyLen);
                holdDisp.FMortgageMoney = GlobalFunctions.getFormatMoney(totalMorgageMoney.ToString(), marketMoneyLen);

                // Only a newly created row is inserted, at index 0 so that it leads the list. The
                // insert runs through main.Invoke, while the field changes above are made on the
                // row directly from the calling thread.
                if (flag == "1") {
                    this.main.Invoke((Action)(delegate {
                        GlobalValues.ChiCangDetailDataListStockHK.Insert(0, holdDisp);
                    }));
                }
            } catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

    }
}
