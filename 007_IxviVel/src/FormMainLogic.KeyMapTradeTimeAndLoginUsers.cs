/*
 * Fills process-wide lookup tables and default trading settings held in BaseLib.GlobalValues, and
 * keeps the shared list of logged-in users. initKeybordMap fills four maps: two from character
 * strings to Keys (main keyboard and numeric keypad) and two from Keys back to strings.
 * initTradeTime builds the current trading-day anchor times from the UTC+8 clock. It then adds
 * default daylight-saving windows and session times for the HK, KRX and US lists only where those
 * lists are still empty, and gives each stock trade-config entry a default DST record if it has
 * none. addLoginUser and delLoginUser change LoginedUserList while holding a lock on that list,
 * matching entries by user id together with user type, and every method here logs any exception
 * instead of letting it escape.
 */
namespace IxviVel
{
    using CommonClassLib;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormMainLogic
    {
        /// <summary>
        /// Fills the four key maps in one pass inside a single try block, so the first Add that
        /// throws stops every later entry from being added; the exception is only logged and the
        /// method returns with the maps partly filled.
        /// </summary>
        private void initKeybordMap()
        {
            try
            {
                // Letters, digits, space and the unshifted character of each OEM punctuation key
                // map to the main-keyboard key that produces them.
                BaseLib.GlobalValues.keybordMap.Add("A", Keys.A);
                BaseLib.GlobalValues.keybordMap.Add("B", Keys.B);
                BaseLib.GlobalValues.keybordMap.Add("C", Keys.C);
                BaseLib.GlobalValues.keybordMap.Add("D", Keys.D);
                BaseLib.GlobalValues.keybordMap.Add("E", Keys.E);
                BaseLib.GlobalValues.keybordMap.Add("F", Keys.F);
                BaseLib.GlobalValues.keybordMap.Add("G", Keys.G);
                BaseLib.GlobalValues.keybordMap.Add("H", Keys.H);
                BaseLib.GlobalValues.keybordMap.Add("I", Keys.I);
                BaseLib.GlobalValues.keybordMap.Add("J", Keys.J);
                BaseLib.GlobalValues.keybordMap.Add("K", Keys.K);
                BaseLib.GlobalValues.keybordMap.Add("L", Keys.L);
                BaseLib.GlobalValues.keybordMap.Add("M", Keys.M);
                BaseLib.GlobalValues.keybordMap.Add("N", Keys.N);
                BaseLib.GlobalValues.keybordMap.Add("O", Keys.O);
                BaseLib.GlobalValues.keybordMap.Add("P", Keys.P);
                BaseLib.GlobalValues.keybordMap.Add("Q", Keys.Q);
                BaseLib.GlobalValues.keybordMap.Add("R", Keys.R);
                BaseLib.GlobalValues.keybordMap.Add("S", Keys.S);
                BaseLib.GlobalValues.keybordMap.Add("T", Keys.T);
                BaseLib.GlobalValues.keybordMap.Add("U", Keys.U);
                BaseLib.GlobalValues.keybordMap.Add("V", Keys.V);
                BaseLib.GlobalValues.keybordMap.Add("W", Keys.W);
                BaseLib.GlobalValues.keybordMap.Add("X", Keys.X);
                BaseLib.GlobalValues.keybordMap.Add("Y", Keys.Y);
                BaseLib.GlobalValues.keybordMap.Add("Z", Keys.Z);
                // Lower-case letters map to the same Keys values as upper-case ones, because Keys
                // has no case: "a" and "A" both give Keys.A.
                BaseLib.GlobalValues.keybordMap.Add("a", Keys.A);
                BaseLib.GlobalValues.keybordMap.Add("b", Keys.B);
                BaseLib.GlobalValues.keybordMap.Add("c", Keys.C);
                BaseLib.GlobalValues.keybordMap.Add("d", Keys.D);
                BaseLib.GlobalValues.keybordMap.Add("e", Keys.E);
                BaseLib.GlobalValues.keybordMap.Add("f", Keys.F);
                BaseLib.GlobalValues.keybordMap.Add("g", Keys.G);
                BaseLib.GlobalValues.keybordMap.Add("h", Keys.H);
                BaseLib.GlobalValues.keybordMap.Add("i", Keys.I);
                BaseLib.GlobalValues.keybordMap.Add("j", Keys.J);
                BaseLib.GlobalValues.keybordMap.Add("k", Keys.K);
                BaseLib.GlobalValues.keybordMap.Add("l", Keys.L);
                BaseLib.GlobalValues.keybordMap.Add("m", Keys.M);
                BaseLib.GlobalValues.keybordMap.Add("n", Keys.N);
                BaseLib.GlobalValues.keybordMap.Add("o", Keys.O);
                BaseLib.GlobalValues.keybordMap.Add("p", Keys.P);
                BaseLib.GlobalValues.keybordMap.Add("q", Keys.Q);
                BaseLib.GlobalValues.keybordMap.Add("r", Keys.R);
                BaseLib.GlobalValues.keybordMap.Add("s", Keys.S);
                BaseLib.GlobalValues.keybordMap.Add("t", Keys.T);
                BaseLib.GlobalValues.keybordMap.Add("u", Keys.U);
                BaseLib.GlobalValues.keybordMap.Add("v", Keys.V);
                BaseLib.GlobalValues.keybordMap.Add("w", Keys.W);
                BaseLib.GlobalValues.keybordMap.Add("x", Keys.X);
                BaseLib.GlobalValues.keybordMap.Add("y", Keys.Y);
                BaseLib.GlobalValues.keybordMap.Add("z", Keys.Z);
                // Digits map to the top-row keys D0 to D9, not to the keypad; the keypad digits go
                // in littleKeybordMap below, so "5" gives D5 here and NumPad5 there.
                BaseLib.GlobalValues.keybordMap.Add("0", Keys.D0);
                BaseLib.GlobalValues.keybordMap.Add("1", Keys.D1);
                BaseLib.GlobalValues.keybordMap.Add("2", Keys.D2);
                BaseLib.GlobalValues.keybordMap.Add("3", Keys.D3);
                BaseLib.GlobalValues.keybordMap.Add("4", Keys.D4);
                BaseLib.GlobalValues.keybordMap.Add("5", Keys.D5);
                BaseLib.GlobalValues.keybordMap.Add("6", Keys.D6);
                BaseLib.GlobalValues.keybordMap.Add("7", Keys.D7);
                BaseLib.GlobalValues.keybordMap.Add("8", Keys.D8);
                BaseLib.GlobalValues.keybordMap.Add("9", Keys.D9);
                // Only the unshifted character of each OEM key has an entry, so "/" gives
                // OemQuestion and "\" gives OemPipe, while shifted characters such as "?" or "|"
                // are not found in this map at all.
                BaseLib.GlobalValues.keybordMap.Add(" ", Keys.Space);
                BaseLib.GlobalValues.keybordMap.Add(";", Keys.OemSemicolon);
                BaseLib.GlobalValues.keybordMap.Add("/", Keys.OemQuestion);
                BaseLib.GlobalValues.keybordMap.Add("`", Keys.Oemtilde);
                BaseLib.GlobalValues.keybordMap.Add("[", Keys.OemOpenBrackets);
                BaseLib.GlobalValues.keybordMap.Add(@"\", Keys.OemPipe);
                BaseLib.GlobalValues.keybordMap.Add("]", Keys.OemCloseBrackets);
                BaseLib.GlobalValues.keybordMap.Add("'", Keys.OemQuotes);
                BaseLib.GlobalValues.keybordMap.Add(".", Keys.OemPeriod);
                BaseLib.GlobalValues.keybordMap.Add("=", Keys.Oemplus);
                BaseLib.GlobalValues.keybordMap.Add("-", Keys.OemMinus);
                BaseLib.GlobalValues.keybordMap.Add(",", Keys.Oemcomma);
                // Keypad map from the same kind of strings to keypad keys; "-", "/" and "." are
                // keys in both maps but give Subtract, Divide and Decimal here instead of
                // OemMinus, OemQuestion and OemPeriod.
                BaseLib.GlobalValues.littleKeybordMap.Add("0", Keys.NumPad0);
                BaseLib.GlobalValues.littleKeybordMap.Add("1", Keys.NumPad1);
                BaseLib.GlobalValues.littleKeybordMap.Add("2", Keys.NumPad2);
                BaseLib.GlobalValues.littleKeybordMap.Add("3", Keys.NumPad3);
                BaseLib.GlobalValues.littleKeybordMap.Add("4", Keys.NumPad4);
                BaseLib.GlobalValues.littleKeybordMap.Add("5", Keys.NumPad5);
                BaseLib.GlobalValues.littleKeybordMap.Add("6", Keys.NumPad6);
                BaseLib.GlobalValues.littleKeybordMap.Add("7", Keys.NumPad7);
                BaseLib.GlobalValues.littleKeybordMap.Add("8", Keys.NumPad8);
                BaseLib.GlobalValues.littleKeybordMap.Add("9", Keys.NumPad9);
                BaseLib.GlobalValues.littleKeybordMap.Add("+", Keys.Add);
                BaseLib.GlobalValues.littleKeybordMap.Add("-", Keys.Subtract);
                BaseLib.GlobalValues.littleKeybordMap.Add("*", Keys.Multiply);
                BaseLib.GlobalValues.littleKeybordMap.Add("/", Keys.Divide);
                BaseLib.GlobalValues.littleKeybordMap.Add(".", Keys.Decimal);
                // Reverse map from key to text; letters come back upper-case only, so a round trip
                // "a" to Keys.A to text yields "A".
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.A, "A");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.B, "B");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.C, "C");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D, "D");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.E, "E");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.F, "F");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.G, "G");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.H, "H");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.I, "I");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.J, "J");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.K, "K");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.L, "L");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.M, "M");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.N, "N");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.O, "O");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.P, "P");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Q, "Q");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.R, "R");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.S, "S");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.T, "T");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.U, "U");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.V, "V");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.W, "W");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.X, "X");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Y, "Y");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Z, "Z");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D0, "0");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D1, "1");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D2, "2");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D3, "3");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D4, "4");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D5, "5");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D6, "6");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D7, "7");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D8, "8");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.D9, "9");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Space, " ");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemSemicolon, ";");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemQuestion, "/");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Oemtilde, "`");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemOpenBrackets, "[");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemPipe, @"\");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemCloseBrackets, "]");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemQuotes, "'");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemPeriod, ".");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Oemplus, "=");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.OemMinus, "-");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Oemcomma, ",");
                // Keypad keys give the same text as their main-keyboard counterparts, so this
                // reverse map is many-to-one: NumPad5 and D5 both give "5", and mapping "5" back
                // through keybordMap yields D5, not NumPad5.
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad0, "0");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad1, "1");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad2, "2");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad3, "3");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad4, "4");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad5, "5");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad6, "6");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad7, "7");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad8, "8");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.NumPad9, "9");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Add, "+");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Subtract, "-");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Multiply, "*");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Divide, "/");
                BaseLib.GlobalValues.KeyboardMap.Add(Keys.Decimal, ".");
                // Holds just the 15 keypad keys with the same text as above, so a key found here
                // is known to be a keypad key, while KeyboardMap covers both groups.
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad0, "0");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad1, "1");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad2, "2");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad3, "3");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad4, "4");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad5, "5");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad6, "6");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad7, "7");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad8, "8");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.NumPad9, "9");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.Add, "+");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.Subtract, "-");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.Multiply, "*");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.Divide, "/");
                BaseLib.GlobalValues.KeypadMap.Add(Keys.Decimal, ".");
            }
            catch (Exception ex)
            {
                // Only logs; entries added before the failure stay in the maps.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets three anchor times on the current UTC+8 date, 06:00 for tradeDay, 09:30 for HK and
        /// 21:30 for US, then adds default DST and session entries where none exist yet.
        /// </summary>
        private void initTradeTime()
        {
            try
            {
                // Each anchor is built by formatting the UTC+8 date as yyyy-MM-dd, appending a
                // fixed clock time and parsing the string back, which gives that date with the
                // time replaced.
                DateTime currentUTCTimeEast = BaseLib.UTCTime.getCurrentUTCTimeEast8();
                BaseLib.GlobalValues.tradeDay = DateTime.Parse(currentUTCTimeEast.ToString("yyyy-MM-dd") + " 06:00:00");
                currentUTCTimeEast = BaseLib.UTCTime.getCurrentUTCTimeEast8();
                BaseLib.GlobalValues.tradeDayStockHK = DateTime.Parse(currentUTCTimeEast.ToString("yyyy-MM-dd") + " 09:30:00");
                currentUTCTimeEast = BaseLib.UTCTime.getCurrentUTCTimeEast8();
                BaseLib.GlobalValues.tradeDayStockAM = DateTime.Parse(currentUTCTimeEast.ToString("yyyy-MM-dd") + " 21:30:00");
                // The hour test reads the machine's local clock through DateTime.Now, while the
                // dates come from the UTC+8 clock.
                DateTime now = DateTime.Now;
                // Before 06:00 the trading day still belongs to the previous date, so tradeDay and
                // the US anchor move back one day while the HK anchor does not; with the machine
                // clock at 03:00 and the UTC+8 date the 10th, tradeDay becomes the 9th 06:00, the
                // US anchor the 9th 21:30, and HK stays the 10th 09:30.
                if (now.Hour < 6)
                {
                    currentUTCTimeEast = BaseLib.UTCTime.getCurrentUTCTimeEast8();
                    currentUTCTimeEast = currentUTCTimeEast.AddDays(-1.0);
                    BaseLib.GlobalValues.tradeDay = DateTime.Parse(currentUTCTimeEast.ToString("yyyy-MM-dd") + " 06:00:00");
                    currentUTCTimeEast = BaseLib.UTCTime.getCurrentUTCTimeEast8();
                    currentUTCTimeEast = currentUTCTimeEast.AddDays(-1.0);
                    BaseLib.GlobalValues.tradeDayStockAM = DateTime.Parse(currentUTCTimeEast.ToString("yyyy-MM-dd") + " 21:30:00");
                }
                // Defaults are added only when the list is empty, so any entries already present
                // are kept as they are and nothing is merged into them. The windows are MM-dd
                // strings: summer from 06-01 to 11-06 and winter from 11-07 to 05-31, which wraps
                // past the year end.
                if (BaseLib.GlobalValues.lstDstInfoStockHK.Count == 0)
                {
                    // item1 and dstInfo3 are the same object, so the year set through dstInfo3 is
                    // on the item added to the list; year is the current local year as a string.
                    DstInfo item1 = new DstInfo();
                    item1.exchangeCode = "HKEX";
                    item1.summerFrom = "06-01";
                    item1.summerTo = "11-06";
                    item1.winterFrom = "11-07";
                    item1.winterTo = "05-31";
                    DstInfo dstInfo3 = item1;
                    now = DateTime.Now;
                    int year3 = now.Year;
                    dstInfo3.year = year3.ToString();
                    BaseLib.GlobalValues.lstDstInfoStockHK.Add(item1);
                }
                // Same default DST windows and current-year tag as for HK, applied only when the
                // KRX list is empty.
                if (BaseLib.GlobalValues.lstDstInfoStockKRX.Count == 0)
                {
                    DstInfo item2 = new DstInfo();
                    item2.exchangeCode = "KRX";
                    item2.summerFrom = "06-01";
                    item2.summerTo = "11-06";
                    item2.winterFrom = "11-07";
                    item2.winterTo = "05-31";
                    DstInfo dstInfo6 = item2;
                    now = DateTime.Now;
                    int year6 = now.Year;
                    dstInfo6.year = year6.ToString();
                    BaseLib.GlobalValues.lstDstInfoStockKRX.Add(item2);
                }
                // Same default DST windows for the US list, again only when it is empty.
                if (BaseLib.GlobalValues.lstDstInfoStockAM.Count == 0)
                {
                    DstInfo item3 = new DstInfo();
                    item3.exchangeCode = "US";
                    item3.summerFrom = "06-01";
                    item3.summerTo = "11-06";
                    item3.winterFrom = "11-07";
                    item3.winterTo = "05-31";
                    DstInfo dstInfo9 = item3;
                    now = DateTime.Now;
                    int year9 = now.Year;
                    dstInfo9.year = year9.ToString();
                    BaseLib.GlobalValues.lstDstInfoStockAM.Add(item3);
                }
                // Two default HK sessions given as HHmm strings, 0930 to 1200 and 1300 to 1600,
                // both within one day (crossday 0), with closeUncalc equal to close and an expiry
                // of 9999-12-31 so the entries do not lapse.
                if (BaseLib.GlobalValues.lstTradeTimeInfoStockHK.Count == 0)
                {
                    CommodityTradeTimeInfo item4 = new CommodityTradeTimeInfo();
                    item4.exchangeNo = "HKEX";
                    item4.summerType = 0;
                    item4.open = "0930";
                    item4.close = "1200";
                    item4.closeUncalc = "1200";
                    item4.crossday = 0;
                    item4.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    item4.isTradeDay = "y";
                    BaseLib.GlobalValues.lstTradeTimeInfoStockHK.Add(item4);
                    item4 = new CommodityTradeTimeInfo();
                    item4.exchangeNo = "HKEX";
                    item4.summerType = 0;
                    item4.open = "1300";
                    item4.close = "1600";
                    item4.closeUncalc = "1600";
                    item4.crossday = 0;
                    item4.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    BaseLib.GlobalValues.lstTradeTimeInfoStockHK.Add(item4);
                }
                // Two default KRX sessions, 0800 to 1000 and 1100 to 1400, both within one day and
                // with the same far-future expiry.
                if (BaseLib.GlobalValues.lstTradeTimeInfoStockKRX.Count == 0)
                {
                    CommodityTradeTimeInfo item5 = new CommodityTradeTimeInfo();
                    item5.exchangeNo = "KRX";
                    item5.summerType = 0;
                    item5.open = "0800";
                    item5.close = "1000";
                    item5.closeUncalc = "1000";
                    item5.crossday = 0;
                    item5.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    item5.isTradeDay = "y";
                    BaseLib.GlobalValues.lstTradeTimeInfoStockKRX.Add(item5);
                    item5 = new CommodityTradeTimeInfo();
                    item5.exchangeNo = "HKEX";
                    item5.summerType = 0;
                    item5.open = "1100";
                    item5.close = "1400";
                    item5.closeUncalc = "1400";
                    item5.crossday = 0;
                    item5.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    BaseLib.GlobalValues.lstTradeTimeInfoStockKRX.Add(item5);
                }
                // Two US session entries told apart by summerType 1 and 2, each crossing midnight
                // (crossday 1): 2130 to 0400 on the next day and 2230 to 0500, one hour apart.
                if (BaseLib.GlobalValues.lstTradeTimeInfoStockAM.Count == 0)
                {
                    CommodityTradeTimeInfo item6 = new CommodityTradeTimeInfo();
                    item6.exchangeNo = "US";
                    item6.summerType = 1;
                    item6.open = "2130";
                    item6.close = "0400";
                    item6.closeUncalc = "0400";
                    item6.crossday = 1;
                    item6.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    item6.isTradeDay = "y";
                    BaseLib.GlobalValues.lstTradeTimeInfoStockAM.Add(item6);
                    CommodityTradeTimeInfo item7 = new CommodityTradeTimeInfo();
                    item7.exchangeNo = "US";
                    item7.summerType = 2;
                    item7.open = "2230";
                    item7.close = "0500";
                    item7.closeUncalc = "0500";
                    item7.crossday = 1;
                    item7.expireDate = BaseLib.GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    item7.isTradeDay = "y";
                    BaseLib.GlobalValues.lstTradeTimeInfoStockAM.Add(item7);
                }
                // Goes through every stock trade-config entry; an entry with an empty DstInfoList
                // gets one default record tagged with that entry's own ExchangeCode, and entries
                // that already hold any record are left alone. Only each entry's list changes, not
                // the dictionary being enumerated.
                foreach (BaseLib.TradeConfigData item8 in BaseLib.TradeConfigDataManager.StockInstance.DataInfoDic.Values)
                {
                    if (item8.DstInfoList.Count == 0)
                    {
                        DstInfo item = new DstInfo();
                        item.exchangeCode = item8.ExchangeCode;
                        item.summerFrom = "06-01";
                        item.summerTo = "11-06";
                        item.winterFrom = "11-07";
                        item.winterTo = "05-31";
                        DstInfo dstInfo2 = item;
                        now = DateTime.Now;
                        int year2 = now.Year;
                        dstInfo2.year = year2.ToString();
                        item8.DstInfoList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logs; anchors and lists set before the failure keep their new values and
                // the remaining defaults are skipped.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the new LoginInfo before taking the lock, then adds it only if no entry with the
        /// same user id and user type exists. A duplicate is dropped without updating the stored
        /// password: adding user "u1" of type "A" with "x" and then with "y" keeps "x".
        /// </summary>
        private void addLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                LoginInfo item = new LoginInfo();
                item.userId = userId;
                item.userPwd = pwd;
                item.userType = userType;
                // Locks on the list object itself; the find-then-add is only atomic against other
                // code that locks this same object around its access to LoginedUserList.
                lock (BaseLib.GlobalValues.LoginedUserList)
                {
                    // String == compares ordinally and case-sensitively, so "U1" and "u1" count as
                    // different users; the password plays no part in the match.
                    LoginInfo loginInfo = (from p in BaseLib.GlobalValues.LoginedUserList
                                           where (p.userId == userId) && (p.userType == userType)
                                           select p).FirstOrDefault();
                    if (loginInfo == null)
                    {
                        BaseLib.GlobalValues.LoginedUserList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes every entry whose user id and user type both match; pwd is accepted but never
        /// compared, so an entry is removed whatever password it holds.
        /// </summary>
        public void delLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                lock (BaseLib.GlobalValues.LoginedUserList)
                {
                    // Walks from the last index down, so removing an entry only shifts entries
                    // already visited and no remaining match is skipped.
                    for (int i = BaseLib.GlobalValues.LoginedUserList.Count - 1; i >= 0; i--)
                    {
                        LoginInfo loginInfo = BaseLib.GlobalValues.LoginedUserList[i];
                        // Same ordinal, case-sensitive match on id and type as in addLoginUser,
                        // which keeps the two methods consistent about what counts as the same
                        // user.
                        if ((loginInfo.userId == userId) && (loginInfo.userType == userType))
                        {
                            BaseLib.GlobalValues.LoginedUserList.Remove(loginInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logs; entries removed before the failure stay removed.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
