/*
 * Fills shared lookup tables in GlobalValues that link typed characters with WinForms Keys values,
 * seeds default trading-day anchors and exchange session and DST settings, and removes a logged-in
 * user from both the in-memory list and the stored login file. initKeybordMap and initTradeTime
 * only add entries, so they expect to run against empty tables. initTradeTime keeps any HK, KRX or
 * US list that already has entries and adds defaults only to empty ones. Each method wraps its
 * whole body in one try block and sends any exception to GlobalFunctions.logException instead of
 * rethrowing it.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using BaseLib;
using Chart;
using ValneNia;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using FenneLio;
using StockCNLib;
using GroupTradeLib;
using System.Timers;
using HPSocketCS;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        #region 初始化KeyboardMap-
        /// <summary>
        /// Builds three lookups in one pass: character to main-keyboard Keys (keybordMap),
        /// character to numeric-keypad Keys (littleKeybordMap), and Keys back to character
        /// (KeyboardMap, plus the keypad-only KeypadMap). Every entry goes in through Add inside a
        /// single try block. If any Add throws, for example on a key already added by an earlier
        /// call, the entries after it are skipped and the exception is only logged.
        /// </summary>
        private void initKeybordMap()
        {
            try
            {
                // Upper and lower case letters both map to the same Keys value, so "A" and "a"
                // each give Keys.A. The reverse map below holds only the upper-case string.
                GlobalValues.keybordMap.Add("A", Keys.A);
                GlobalValues.keybordMap.Add("B", Keys.B);
                GlobalValues.keybordMap.Add("C", Keys.C);
                GlobalValues.keybordMap.Add("D", Keys.D);
                GlobalValues.keybordMap.Add("E", Keys.E);
                GlobalValues.keybordMap.Add("F", Keys.F);
                GlobalValues.keybordMap.Add("G", Keys.G);
                GlobalValues.keybordMap.Add("H", Keys.H);
                GlobalValues.keybordMap.Add("I", Keys.I);
                GlobalValues.keybordMap.Add("J", Keys.J);
                GlobalValues.keybordMap.Add("K", Keys.K);
                GlobalValues.keybordMap.Add("L", Keys.L);
                GlobalValues.keybordMap.Add("M", Keys.M);
                GlobalValues.keybordMap.Add("N", Keys.N);
                GlobalValues.keybordMap.Add("O", Keys.O);
                GlobalValues.keybordMap.Add("P", Keys.P);
                GlobalValues.keybordMap.Add("Q", Keys.Q);
                GlobalValues.keybordMap.Add("R", Keys.R);
                GlobalValues.keybordMap.Add("S", Keys.S);
                GlobalValues.keybordMap.Add("T", Keys.T);
                GlobalValues.keybordMap.Add("U", Keys.U);
                GlobalValues.keybordMap.Add("V", Keys.V);
                GlobalValues.keybordMap.Add("W", Keys.W);
                GlobalValues.keybordMap.Add("X", Keys.X);
                GlobalValues.keybordMap.Add("Y", Keys.Y);
                GlobalValues.keybordMap.Add("Z", Keys.Z);
                GlobalValues.keybordMap.Add("a", Keys.A);
                GlobalValues.keybordMap.Add("b", Keys.B);
                GlobalValues.keybordMap.Add("c", Keys.C);
                GlobalValues.keybordMap.Add("d", Keys.D);
                GlobalValues.keybordMap.Add("e", Keys.E);
                GlobalValues.keybordMap.Add("f", Keys.F);
                GlobalValues.keybordMap.Add("g", Keys.G);
                GlobalValues.keybordMap.Add("h", Keys.H);
                GlobalValues.keybordMap.Add("i", Keys.I);
                GlobalValues.keybordMap.Add("j", Keys.J);
                GlobalValues.keybordMap.Add("k", Keys.K);
                GlobalValues.keybordMap.Add("l", Keys.L);
                GlobalValues.keybordMap.Add("m", Keys.M);
                GlobalValues.keybordMap.Add("n", Keys.N);
                GlobalValues.keybordMap.Add("o", Keys.O);
                GlobalValues.keybordMap.Add("p", Keys.P);
                GlobalValues.keybordMap.Add("q", Keys.Q);
                GlobalValues.keybordMap.Add("r", Keys.R);
                GlobalValues.keybordMap.Add("s", Keys.S);
                GlobalValues.keybordMap.Add("t", Keys.T);
                GlobalValues.keybordMap.Add("u", Keys.U);
                GlobalValues.keybordMap.Add("v", Keys.V);
                GlobalValues.keybordMap.Add("w", Keys.W);
                GlobalValues.keybordMap.Add("x", Keys.X);
                GlobalValues.keybordMap.Add("y", Keys.Y);
                GlobalValues.keybordMap.Add("z", Keys.Z);
                // Digits on the main row map to the D0 to D9 keys. The keypad digits go into the
                // separate littleKeybordMap, because the same character strings would clash as
                // keys in this one.
                GlobalValues.keybordMap.Add("0", Keys.D0);
                GlobalValues.keybordMap.Add("1", Keys.D1);
                GlobalValues.keybordMap.Add("2", Keys.D2);
                GlobalValues.keybordMap.Add("3", Keys.D3);
                GlobalValues.keybordMap.Add("4", Keys.D4);
                GlobalValues.keybordMap.Add("5", Keys.D5);
                GlobalValues.keybordMap.Add("6", Keys.D6);
                GlobalValues.keybordMap.Add("7", Keys.D7);
                GlobalValues.keybordMap.Add("8", Keys.D8);
                GlobalValues.keybordMap.Add("9", Keys.D9);
                // The punctuation entries follow the characters printed on a US-layout key without
                // Shift, such as "/" for OemQuestion and "=" for Oemplus. Shifted characters like
                // "?" or "+" get no entry here.
                GlobalValues.keybordMap.Add(" ", Keys.Space);
                GlobalValues.keybordMap.Add(";", Keys.OemSemicolon);
                GlobalValues.keybordMap.Add("/", Keys.OemQuestion);
                GlobalValues.keybordMap.Add("`", Keys.Oemtilde);
                GlobalValues.keybordMap.Add("[", Keys.OemOpenBrackets);
                GlobalValues.keybordMap.Add("\\", Keys.OemPipe);
                GlobalValues.keybordMap.Add("]", Keys.OemCloseBrackets);
                GlobalValues.keybordMap.Add("'", Keys.OemQuotes);
                GlobalValues.keybordMap.Add(".", Keys.OemPeriod);
                GlobalValues.keybordMap.Add("=", Keys.Oemplus);
                GlobalValues.keybordMap.Add("-", Keys.OemMinus);
                GlobalValues.keybordMap.Add(",", Keys.Oemcomma);
                // 小键盘数字
                GlobalValues.littleKeybordMap.Add("0", Keys.NumPad0);
                GlobalValues.littleKeybordMap.Add("1", Keys.NumPad1);
                GlobalValues.littleKeybordMap.Add("2", Keys.NumPad2);
                GlobalValues.littleKeybordMap.Add("3", Keys.NumPad3);
                GlobalValues.littleKeybordMap.Add("4", Keys.NumPad4);
                GlobalValues.littleKeybordMap.Add("5", Keys.NumPad5);
                GlobalValues.littleKeybordMap.Add("6", Keys.NumPad6);
                GlobalValues.littleKeybordMap.Add("7", Keys.NumPad7);
                GlobalValues.littleKeybordMap.Add("8", Keys.NumPad8);
                GlobalValues.littleKeybordMap.Add("9", Keys.NumPad9);
                // "-", "/" and "." are also keys in keybordMap, there mapped to OemMinus,
                // OemQuestion and OemPeriod. A lookup of these characters therefore returns a
                // different key depending on which of the two maps is used.
                GlobalValues.littleKeybordMap.Add("+", Keys.Add);
                GlobalValues.littleKeybordMap.Add("-", Keys.Subtract);
                GlobalValues.littleKeybordMap.Add("*", Keys.Multiply);
                GlobalValues.littleKeybordMap.Add("/", Keys.Divide);
                GlobalValues.littleKeybordMap.Add(".", Keys.Decimal);


                // Reverse map from key to character. It is many-to-one: both Keys.D0 and
                // Keys.NumPad0 give "0", and both Keys.OemMinus and Keys.Subtract give "-".
                // Looking up a character here cannot tell which physical key was pressed.
                GlobalValues.KeyboardMap.Add(Keys.A, "A");
                GlobalValues.KeyboardMap.Add(Keys.B, "B");
                GlobalValues.KeyboardMap.Add(Keys.C, "C");
                GlobalValues.KeyboardMap.Add(Keys.D, "D");
                GlobalValues.KeyboardMap.Add(Keys.E, "E");
                GlobalValues.KeyboardMap.Add(Keys.F, "F");
                GlobalValues.KeyboardMap.Add(Keys.G, "G");
                GlobalValues.KeyboardMap.Add(Keys.H, "H");
                GlobalValues.KeyboardMap.Add(Keys.I, "I");
                GlobalValues.KeyboardMap.Add(Keys.J, "J");
                GlobalValues.KeyboardMap.Add(Keys.K, "K");
                GlobalValues.KeyboardMap.Add(Keys.L, "L");
                GlobalValues.KeyboardMap.Add(Keys.M, "M");
                GlobalValues.KeyboardMap.Add(Keys.N, "N");
                GlobalValues.KeyboardMap.Add(Keys.O, "O");
                GlobalValues.KeyboardMap.Add(Keys.P, "P");
                GlobalValues.KeyboardMap.Add(Keys.Q, "Q");
                GlobalValues.KeyboardMap.Add(Keys.R, "R");
                GlobalValues.KeyboardMap.Add(Keys.S, "S");
                GlobalValues.KeyboardMap.Add(Keys.T, "T");
                GlobalValues.KeyboardMap.Add(Keys.U, "U");
                GlobalValues.KeyboardMap.Add(Keys.V, "V");
                GlobalValues.KeyboardMap.Add(Keys.W, "W");
                GlobalValues.KeyboardMap.Add(Keys.X, "X");
                GlobalValues.KeyboardMap.Add(Keys.Y, "Y");
                GlobalValues.KeyboardMap.Add(Keys.Z, "Z");
                GlobalValues.KeyboardMap.Add(Keys.D0, "0");
                GlobalValues.KeyboardMap.Add(Keys.D1, "1");
                GlobalValues.KeyboardMap.Add(Keys.D2, "2");
                GlobalValues.KeyboardMap.Add(Keys.D3, "3");
                GlobalValues.KeyboardMap.Add(Keys.D4, "4");
                GlobalValues.KeyboardMap.Add(Keys.D5, "5");
                GlobalValues.KeyboardMap.Add(Keys.D6, "6");
                GlobalValues.KeyboardMap.Add(Keys.D7, "7");
                GlobalValues.KeyboardMap.Add(Keys.D8, "8");
                GlobalValues.KeyboardMap.Add(Keys.D9, "9");
                GlobalValues.KeyboardMap.Add(Keys.Space, " ");
                GlobalValues.KeyboardMap.Add(Keys.OemSemicolon, ";");
                GlobalValues.KeyboardMap.Add(Keys.OemQuestion, "/");
                GlobalValues.KeyboardMap.Add(Keys.Oemtilde, "`");
                GlobalValues.KeyboardMap.Add(Keys.OemOpenBrackets, "[");
                GlobalValues.KeyboardMap.Add(Keys.OemPipe, "\\");
                GlobalValues.KeyboardMap.Add(Keys.OemCloseBrackets, "]");
                GlobalValues.KeyboardMap.Add(Keys.OemQuotes, "'");
                GlobalValues.KeyboardMap.Add(Keys.OemPeriod, ".");
                GlobalValues.KeyboardMap.Add(Keys.Oemplus, "=");
                GlobalValues.KeyboardMap.Add(Keys.OemMinus, "-");
                GlobalValues.KeyboardMap.Add(Keys.Oemcomma, ",");
                GlobalValues.KeyboardMap.Add(Keys.NumPad0, "0");
                GlobalValues.KeyboardMap.Add(Keys.NumPad1, "1");
                GlobalValues.KeyboardMap.Add(Keys.NumPad2, "2");
                GlobalValues.KeyboardMap.Add(Keys.NumPad3, "3");
                GlobalValues.KeyboardMap.Add(Keys.NumPad4, "4");
                GlobalValues.KeyboardMap.Add(Keys.NumPad5, "5");
                GlobalValues.KeyboardMap.Add(Keys.NumPad6, "6");
                GlobalValues.KeyboardMap.Add(Keys.NumPad7, "7");
                GlobalValues.KeyboardMap.Add(Keys.NumPad8, "8");
                GlobalValues.KeyboardMap.Add(Keys.NumPad9, "9");
                GlobalValues.KeyboardMap.Add(Keys.Add, "+");
                GlobalValues.KeyboardMap.Add(Keys.Subtract, "-");
                GlobalValues.KeyboardMap.Add(Keys.Multiply, "*");
                GlobalValues.KeyboardMap.Add(Keys.Divide, "/");
                GlobalValues.KeyboardMap.Add(Keys.Decimal, ".");

                // Holds only the 15 keypad keys, so a caller can check whether a key is a keypad
                // key and get its character with a single lookup.
                GlobalValues.KeypadMap.Add(Keys.NumPad0, "0");
                GlobalValues.KeypadMap.Add(Keys.NumPad1, "1");
                GlobalValues.KeypadMap.Add(Keys.NumPad2, "2");
                GlobalValues.KeypadMap.Add(Keys.NumPad3, "3");
                GlobalValues.KeypadMap.Add(Keys.NumPad4, "4");
                GlobalValues.KeypadMap.Add(Keys.NumPad5, "5");
                GlobalValues.KeypadMap.Add(Keys.NumPad6, "6");
                GlobalValues.KeypadMap.Add(Keys.NumPad7, "7");
                GlobalValues.KeypadMap.Add(Keys.NumPad8, "8");
                GlobalValues.KeypadMap.Add(Keys.NumPad9, "9");
                GlobalValues.KeypadMap.Add(Keys.Add, "+");
                GlobalValues.KeypadMap.Add(Keys.Subtract, "-");
                GlobalValues.KeypadMap.Add(Keys.Multiply, "*");
                GlobalValues.KeypadMap.Add(Keys.Divide, "/");
                GlobalValues.KeypadMap.Add(Keys.Decimal, ".");

            }
            catch (Exception ex)
            {
                // A failure leaves the maps partly filled, with every entry before the failing Add
                // in place.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 初始化TradeTime--
        /// <summary>
        /// Sets the day anchors used for trading (tradeDay at 06:00, HK at 09:30, US at 21:30), all
        /// built from the East-8 calendar date. When the trade-time lists are empty it also seeds
        /// default DST windows and trading sessions for HKEX, KRX and US.
        /// </summary>
        private void initTradeTime()
        {
            try
            {
                // Each anchor formats the East-8 date as yyyy-MM-dd, appends a fixed clock time
                // and parses the result back, so the value has a time of day and no time-zone
                // information.
                GlobalValues.tradeDay = DateTime.Parse(UTCTime.getCurrentUTCTimeEast8().ToString("yyyy-MM-dd") + " 06:00:00");
                GlobalValues.tradeDayStockHK = DateTime.Parse(UTCTime.getCurrentUTCTimeEast8().ToString("yyyy-MM-dd") + " 09:30:00");
                GlobalValues.tradeDayStockAM = DateTime.Parse(UTCTime.getCurrentUTCTimeEast8().ToString("yyyy-MM-dd") + " 21:30:00");

                // The hour checked here comes from the machine's local clock, not from the East-8
                // time used for the dates. Before 06:00 the main and US anchors move back one day,
                // while the HK anchor stays on the current date. Example: at 03:00 on day D,
                // tradeDay becomes D-1 06:00, tradeDayStockAM becomes D-1 21:30, and
                // tradeDayStockHK stays at D 09:30.
                if (DateTime.Now.Hour < 6)
                {
                    GlobalValues.tradeDay = DateTime.Parse(UTCTime.getCurrentUTCTimeEast8().AddDays(-1).ToString("yyyy-MM-dd") + " 06:00:00");
                    GlobalValues.tradeDayStockAM = DateTime.Parse(UTCTime.getCurrentUTCTimeEast8().AddDays(-1).ToString("yyyy-MM-dd") + " 21:30:00");
                }

                #region 初始化香港股市交易时间
                // Defaults are added only when the list is empty, so any entries already loaded
                // are kept unchanged. The HK, KRX and US DST entries all use the same month-day
                // windows.
                if (GlobalValues.lstDstInfoStockHK.Count == 0)
                {
                    CommonClassLib.DstInfo dstInfo1 = new CommonClassLib.DstInfo();
                    dstInfo1.exchangeCode = "HKEX";
                    dstInfo1.summerFrom = "06-01";
                    // The winter window runs from 11-07 to 05-31 and so wraps past the year end.
                    // The summer window covers 06-01 to 11-06 of the same year.
                    dstInfo1.summerTo = "11-06";
                    dstInfo1.winterFrom = "11-07";
                    dstInfo1.winterTo = "05-31";
                    // The year is taken from the local clock when this runs, so the seeded entry
                    // applies to that year only.
                    dstInfo1.year = DateTime.Now.Year.ToString();
                    GlobalValues.lstDstInfoStockHK.Add(dstInfo1);
                }

                if (GlobalValues.lstDstInfoStockKRX.Count == 0)
                {
                    CommonClassLib.DstInfo dstInfo1 = new CommonClassLib.DstInfo();
                    dstInfo1.exchangeCode = "KRX";
                    dstInfo1.summerFrom = "06-01";
                    dstInfo1.summerTo = "11-06";
                    dstInfo1.winterFrom = "11-07";
                    dstInfo1.winterTo = "05-31";
                    dstInfo1.year = DateTime.Now.Year.ToString();
                    GlobalValues.lstDstInfoStockKRX.Add(dstInfo1);
                }

                if (GlobalValues.lstDstInfoStockAM.Count == 0)
                {
                    CommonClassLib.DstInfo dstInfo1 = new CommonClassLib.DstInfo();
                    dstInfo1.exchangeCode = "US";
                    dstInfo1.summerFrom = "06-01";
                    dstInfo1.summerTo = "11-06";
                    dstInfo1.winterFrom = "11-07";
                    dstInfo1.winterTo = "05-31";
                    dstInfo1.year = DateTime.Now.Year.ToString();
                    GlobalValues.lstDstInfoStockAM.Add(dstInfo1);
                }

                // HKEX gets two same-day sessions (crossday 0), 09:30 to 12:00 and 13:00 to 16:00.
                // Times are four-digit HHmm strings. Only the first session sets isTradeDay; the
                // second leaves it at the type's default.
                if (GlobalValues.lstTradeTimeInfoStockHK.Count == 0)
                {
                    CommonClassLib.CommodityTradeTimeInfo info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "HKEX";
                    info.summerType = 0;       //时区必须
                    info.open = "0930";
                    info.close = "1200";
                    info.closeUncalc = "1200";
                    info.crossday = 0;
                    // The expiry is set to the far-future 9999-12-31, so these default sessions
                    // never lapse.
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    info.isTradeDay = "y";    //是否是交易日
                    GlobalValues.lstTradeTimeInfoStockHK.Add(info);

                    info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "HKEX";
                    info.summerType = 0;       //时区必须
                    info.open = "1300";
                    info.close = "1600";
                    info.closeUncalc = "1600";
                    info.crossday = 0;
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    GlobalValues.lstTradeTimeInfoStockHK.Add(info);
                }

                // KRX has the same layout as HKEX, with sessions from 08:00 to 10:00 and from
                // 11:00 to 14:00, summerType 0 and only the first session marked isTradeDay "y".
                if (GlobalValues.lstTradeTimeInfoStockKRX.Count == 0)
                {
                    CommonClassLib.CommodityTradeTimeInfo info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "KRX";
                    info.summerType = 0;       //时区必须
                    info.open = "0800";
                    info.close = "1000";
                    info.closeUncalc = "1000";
                    info.crossday = 0;
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    info.isTradeDay = "y";    //是否是交易日
                    GlobalValues.lstTradeTimeInfoStockKRX.Add(info);

                    info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "KRX";
                    info.summerType = 0;       //时区必须
                    info.open = "1100";
                    info.close = "1400";
                    info.closeUncalc = "1400";
                    info.crossday = 0;
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    GlobalValues.lstTradeTimeInfoStockKRX.Add(info);
                }

                // The US sessions open in the evening and close the next morning, which is why
                // crossday is 1 and close is earlier than open. For example, 2130 to 0400 ends on
                // the following calendar day.
                if (GlobalValues.lstTradeTimeInfoStockAM.Count == 0)
                {
                    CommonClassLib.CommodityTradeTimeInfo info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "US";
                    info.summerType = 1;       //时区必须
                    info.open = "2130";
                    info.close = "0400";
                    info.closeUncalc = "0400";
                    info.crossday = 1;
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    info.isTradeDay = "y";    //是否是交易日
                    GlobalValues.lstTradeTimeInfoStockAM.Add(info);

                    // The second US entry differs from the first only in summerType (2 instead of
                    // 1) and in times that are one hour later (22:30 to 05:00). This gives one
                    // session for each seasonal setting.
                    info = new CommonClassLib.CommodityTradeTimeInfo();
                    info.exchangeNo = "US";
                    info.summerType = 2;       //时区必须
                    info.open = "2230";
                    info.close = "0500";
                    info.closeUncalc = "0500";
                    info.crossday = 1;
                    info.expireDate = GlobalFunctions.PaseDateTime("9999-12-31 00:00:00");
                    info.isTradeDay = "y";    //是否是交易日
                    GlobalValues.lstTradeTimeInfoStockAM.Add(info);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // If parsing or any Add fails, some anchors or lists may already be set when the
                // exception is logged.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 删除已登录用户
        /// <summary>
        /// Removes every login record whose userId and userType both match, from LoginedUserList
        /// and from the stored config, and then rewrites the login file. pwd is not used in the
        /// matching.
        /// </summary>
        public void delLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                // The config is reloaded from disk inside the lock before editing, so removals are
                // applied to the file's current content rather than to a copy held in memory.
                lock (GlobalValues.LoginedUserConfig)
                {
                    GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                    // The loop walks backwards, so removing an item does not shift the indexes
                    // still to be visited. Duplicate records for the same user are all removed.
                    for (int i = GlobalValues.LoginedUserList.Count - 1; i >= 0; i--)
                    {
                        CommonClassLib.LoginInfo item = GlobalValues.LoginedUserList[i];
                        if (item.userId == userId && item.userType == userType)
                        {
                            // The config is nested as userType, then userId. Both levels are
                            // checked so that a user who is in the list but missing from the file
                            // does not cause a missing-key exception.
                            if (GlobalValues.LoginedUserConfig.ContainsKey(item.userType) && GlobalValues.LoginedUserConfig[item.userType].ContainsKey(item.userId))
                            {
                                GlobalValues.LoginedUserConfig[item.userType].Remove(item.userId);
                            }
                            GlobalValues.LoginedUserList.Remove(item);
                        }

                    }
                    // The whole config is written back as UTF-8 text even when nothing matched, so
                    // the file always reflects what was just reloaded.
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                }
            }
            catch (Exception ex)
            {
                // An exception before the save leaves the file as it was, but in-memory list
                // removals that already happened stay in effect.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
