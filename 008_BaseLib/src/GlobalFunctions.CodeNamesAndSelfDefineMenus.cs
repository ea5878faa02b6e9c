/*
 * Shared helpers for the trading screens. They convert order side and validity codes to display
 * names and back, resolve automatic open/close against current holdings, and rebuild
 * custom-watchlist menus and tabs from a config file. They also keep per-market local order
 * counters: getNextLocalNumberFuturesCN hands out inner numbers, and updateMaxLocalNo raises
 * counters from numbers seen, both under the same lock objects in GlobalValues. Other members
 * format dates, money and prices, restart the program, build quote request strings, map main
 * contracts to trading contracts and fill an order from XML by reflection. Most of them read
 * global state in GlobalValues and log failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    //用作存放项目中的常用函数
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 金额按系统金额小数位数格式化
        /// </summary>
        public static string getFormatMoney(string moneyStr)
        {
            // Uses the global money decimal count, so the output follows GlobalValues.moneyDotLen.
            return getFormatMoney(moneyStr, GlobalValues.moneyDotLen);
        }

        /// <summary>
        /// 金额按小数位数格式化
        /// </summary>
        public static string getFormatMoney(decimal money, int dotLen)
        {
            // The decimal is turned into text with the current culture's formatting before the
            // string overload formats it.
            return getFormatMoney(money.ToString(), dotLen);
        }

        /// <summary>
        /// Maps wire codes to side labels: "1" is buy, "2" is sell, "0" is market. An unknown,
        /// empty or null code falls back to buy.
        /// </summary>
        public static string getBuySaleByCode(string code)
        {
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.TRADE_BUYSALE_BUY;
            }
            else if (GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.TRADE_BUYSALE_SALE;
            }
            else if (GlobalFunctions.nvl(code) == "0")
            {
                return GlobalConstants.TRADE_BUYSALE_MARKET;
            }

            return GlobalConstants.TRADE_BUYSALE_BUY;
        }

        /// <summary>
        /// The code of a condition order's trigger method from its shown name (the condition
        /// window's comboBox_triggerMethod_1 keeps the name; its items carry the code as value);
        /// "" for an unknown name.
        /// </summary>
        public static string getConditionSetTriggerMethodCodeByName(string name)
        {
            // The match is exact on DisplayText, and on duplicate names the first item's value
            // wins.
            ComboboxInfo info = MultiLanguage.GetDataSource("comboBox_triggerMethod_1", "").FirstOrDefault(i => i.DisplayText == name);
            return info == null ? "" : info.value;
        }

        /// <summary>
        /// Reverse of getBuySaleByCode. An unknown label becomes "1" (buy), so a cancel request
        /// always carries some side.
        /// </summary>
        public static string getBuySaleByName(string name)
        {
            if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                return "1";
            }
            else if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                return "2";
            }
            else if (GlobalFunctions.nvl(name) == GlobalConstants.TRADE_BUYSALE_MARKET)
            {
                return "0";
            }

            return "1";
        }

        /// <summary>
        /// 通过validate valdate返回交易有效期格式,//1 表示当日有效，2 表示永久有效，4 表示即成即撤 
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string getValidateByCode(string code)
        {
            // Example: "2" gives VALIDATE_FOREVER, and "3" falls through to VALIDATE_TODAY.
            if (GlobalFunctions.nvl(code) == "1")
            {
                return GlobalConstants.VALIDATE_TODAY;
            }
            else if (GlobalFunctions.nvl(code) == "2")
            {
                return GlobalConstants.VALIDATE_FOREVER;
            }
            else if (GlobalFunctions.nvl(code) == "4")
            {
                return GlobalConstants.VALIDATE_IOC;
            }
            else
            {
                // Unknown or empty validity codes fall back to valid-for-today.
                return GlobalConstants.VALIDATE_TODAY;
            }
        }

        /// <summary>
        /// getValidateByCode 的反向转换，其它文字按当日有效（1）
        /// </summary>
        public static string getValidateByName(string name)
        {
            // VALIDATE_TODAY needs no branch of its own because it shares the fallback "1".
            if (nvl(name) == GlobalConstants.VALIDATE_FOREVER)
            {
                return "2";
            }
            if (nvl(name) == GlobalConstants.VALIDATE_IOC)
            {
                return "4";
            }
            return "1";
        }

        /// <summary>
        /// 按合约（外盘期货的交易所与代码）取行情后换算真实价格；没有行情时价格不变
        /// </summary>
        public static decimal getRealPrice(UseContract contract, decimal price)
        {
            // A null contract skips the lookup and passes null to the overload; otherwise the
            // quote is found by the contract's code and FExchangeNo.
            return getRealPrice(contract == null ? null : getStockInfoFuturesByCodeAndExchange(contract.code, contract.FExchangeNo), price);
        }

        //平买、平卖的平仓方向处理
        public static string setKaiPingByWeiTuoInfo(WeiTuoInfo weituo)
        {
            // Falls back to the order's own value. If an exception occurs, whatever tradeAddreduce
            // held at that moment is returned.
            string tradeAddreduce = weituo.addReduce;
            try
            {
                // Auto open/close. The order closes only if the opposite-side holdings for this
                // code cover the whole quantity. Otherwise it opens. All matching rows in
                // ChiCangDataCNList are summed.
                if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                {
                    int totalHoldNumber = 0;
                    int totalTodayHoldNumber = 0;

                    // If tradeNumber parses to 0 or less, any holdings satisfy the checks below,
                    // so auto always resolves to a close.
                    int tradeNumberInt = GlobalFunctions.PaseInt(weituo.tradeNumber);
                    // Only ChiCangDataCNList is read, so holdings kept in other lists do not count
                    // toward the close check.
                    for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                    {
                        HoldInfoInner holdinfo = GlobalValues.ChiCangDataCNList[i];
                        if (holdinfo.code == weituo.code)
                        {
                            // An order whose buySale is neither buy nor sell adds nothing here, so
                            // both totals stay 0 and the order opens, unless tradeNumber parses to
                            // 0 or less.
                            if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)//买
                            {
                                //平给方向获取的是与本委托反向的持仓，即买平时查询的是空头持仓
                                totalHoldNumber = totalHoldNumber + holdinfo.totalHoldSaleNumber;
                                totalTodayHoldNumber = totalTodayHoldNumber + holdinfo.todayHoldSaleNumber;
                            }
                            else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)//卖
                            {
                                //平给方向获取的是与本委托反向的持仓，即卖平时查询的是多头持仓
                                totalHoldNumber = totalHoldNumber + holdinfo.totalHoldBuyNumber;
                                totalTodayHoldNumber = totalTodayHoldNumber + holdinfo.todayHoldBuyNumber;
                            }
                        }
                    }

                    // Example: selling 5 against 8 long, 3 of them today, at an exchange that
                    // supports close-today. Today's 3 < 5, but overnight 8 - 3 = 5 >= 5, so the
                    // order becomes a plain close.
                    if (totalHoldNumber >= tradeNumberInt)//已持仓大于等于委托数量
                    {
                        if (GlobalFunctions.isSupportPingJin(weituo.jiaoyisuo_code))
                        {
                            // Example: 8 long with 6 today, selling 7. Total 8 covers the 7, but
                            // neither today's 6 nor overnight's 2 does alone, so the value is left
                            // empty. The order is not split.
                            if (totalTodayHoldNumber >= tradeNumberInt)//可平当日持仓
                            {
                                tradeAddreduce = GlobalConstants.TRADE_KAIPING_PINGJIN;//优先平今
                            }
                            else if (totalHoldNumber - totalTodayHoldNumber >= tradeNumberInt)//可平隔夜持仓
                            {
                                tradeAddreduce = GlobalConstants.TRADE_KAIPING_PINGCANG;//顺延平仓
                            }
                            else//今仓、隔夜仓单独都不足时，开平置空
                            {
                                tradeAddreduce = "";
                            }
                        }
                        else
                        {
                            // Without close-today support, one plain close covers today's and
                            // overnight holdings together.
                            tradeAddreduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                    }
                    else//可平仓数量不足
                    {
                        // Insufficient holdings means the order opens a new position. It does not
                        // partly close.
                        tradeAddreduce = GlobalConstants.TRADE_KAIPING_KAICANG;//补开仓
                    }

                    // Logged only on the auto path; it records the original addReduce next to the
                    // resolved value and both holding totals.
                    GlobalFunctions.logOperation("买卖：" + weituo.buySale + ";数量：" + weituo.tradeNumber + ";开平：" + weituo.addReduce + ";总持仓：" + totalHoldNumber + ";总今仓：" + totalTodayHoldNumber + ";处理后的开平：" + tradeAddreduce);
                }
                else
                {
                    // An explicit close-today is downgraded to a plain close where the exchange
                    // doesn't support it. An explicit open or close passes through unchanged.
                    if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                    {
                        if (!GlobalFunctions.isSupportPingJin(weituo.jiaoyisuo_code))//如果不支持平今，则修改为平仓
                        {
                            tradeAddreduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }

            return tradeAddreduce;
        }

        /// <summary>
        /// 直接重启程序
        /// </summary>
        public static void RestartExeDirectly()
        {
            try
            {
                // Application.Restart closes the main window before it starts the copy, and the main window's
                // FormClosing ends this process: a shell waits for this process to end and then starts the copy,
                // which so starts from what the close saved.
                int id = System.Diagnostics.Process.GetCurrentProcess().Id;
                string exe = Application.ExecutablePath;
                // On Unix the shell checks every 0.2 s with kill -0 until the old process is gone,
                // then runs the executable, passed in as $0, under mono. Elsewhere PowerShell
                // waits on the process ID and then starts the executable.
                System.Diagnostics.ProcessStartInfo start = Environment.OSVersion.Platform == PlatformID.Unix
                    ? new System.Diagnostics.ProcessStartInfo("/bin/sh", "-c 'while kill -0 " + id + " 2>/dev/null; do sleep 0.2; done; exec mono \"$0\"' '" + exe + "'")
                    : new System.Diagnostics.ProcessStartInfo("powershell", "-NoProfile -Command \"Wait-Process -Id " + id + " -ErrorAction SilentlyContinue; Start-Process '" + exe + "'\"");
                // No shell execution and no window, so the waiting helper runs hidden; the
                // restarted program inherits the current working directory.
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                start.WorkingDirectory = Environment.CurrentDirectory;
                System.Diagnostics.Process.Start(start);
                // Exiting lets this process end, which is what the waiting helper is polling for.
                Application.Exit();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 自选栏名称列表（List_SelfDefine_Tab.cfg 每行一个）
        /// </summary>
        public static List<string> getSelfDefineTabNameList()
        {
            // Null file content gives an empty list, and lines that isNull rejects are dropped.
            string[] content = getFileContent(GetConfigFileOrDefaultFile(GlobalValues.ListSelfDefineTab));
            return content == null ? new List<string>() : content.Where(p => !isNull(p)).ToList();
        }

        /// <summary>
        /// 自选市场的标签：各自选栏，最后是浏览历史（同行情窗体的自选市场）
        /// </summary>
        public static List<string> GetSelfTabList()
        {
            // Browsing history is always added last, so its index equals the number of custom
            // tabs.
            List<string> names = getSelfDefineTabNameList();
            names.Add(getTxtByKey("tabPage_BrowsingHistory", null));
            return names;
        }

        /// <summary>
        /// 加入自选的子菜单：每个自选栏一项，点击项的文字即自选栏名称
        /// </summary>
        public static void generateSelfDefineSubMenu(ref ToolStripMenuItem menu, ref EventHandler click)
        {
            // Forwards to GenerateSelfDefineSubMenu; neither ref argument is reassigned.
            GenerateSelfDefineSubMenu(menu, click);
        }

        /// <summary>
        /// 自选栏标签页：每个名称一页，名称同时作为页的 Name 与 Tag
        /// </summary>
        public static void SetTabCtrlPage(List<string> names, BaseLib.TelnoRio.Controls.ZDTabMenuControl tab)
        {
            // The loop stops at the shorter of the name list and the items, so extra names or
            // extra items are left untouched.
            tab.Init(names.Count);
            for (int i = 0; i < names.Count && i < tab.Items.Count; i++)
            {
                tab.Items[i].Name = names[i];
                tab.Items[i].Tag = names[i];
                tab.Items[i].Text = names[i];
            }
        }

        public static void GenerateSelfDefineSubMenu(ToolStripMenuItem menu, EventHandler click)
        {
            if (menu == null)
                return;
            // Clearing first lets repeated calls rebuild the list instead of appending duplicates.
            // All items share one click handler and are told apart by their text.
            menu.DropDownItems.Clear();
            foreach (string name in getSelfDefineTabNameList())
            {
                menu.DropDownItems.Add(new ToolStripMenuItem(name, null, click));
            }
        }

        /// <summary>
        /// 行情请求串：合约（"交易所,代码"）按品种类型加入期权或期货的请求串，以分号分隔，不重复
        /// </summary>
        public static void addMarketString(string productType, string marketStr, ref string requestStr, ref string optionRequestStr)
        {
            // Either option constant counts, so both naming schemes route to optionRequestStr.
            bool option = productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN;
            string current = option ? optionRequestStr : requestStr;
            // Duplicates are whole entries after splitting on ';'. Example: requestStr "A,1" plus
            // "B,2" becomes "A,1;B,2", and adding "A,1" again leaves it unchanged; "A,12" is not
            // blocked by "A,1".
            if (!isNull(current) && current.Split(';').Contains(marketStr))
                return;
            current = isNull(current) ? marketStr : current + ";" + marketStr;
            if (option)
                optionRequestStr = current;
            else
                requestStr = current;
        }


        /// <summary>
        /// 主力合约对应的实际交易合约
        /// </summary>
        public static StockInfo GetMainContractTradeStockInfo(StockInfo mainStockInfo)
        {
            try
            {
                // Strips the main-contract suffix to get the commodity. A code shorter than the
                // suffix makes Substring throw, which ends in the catch and returns null.
                string commodityNo = mainStockInfo.code.Substring(0, mainStockInfo.code.Length - GlobalConstants.MAIN_CONTRACT_END.Length);
                // Among the main-contract entries for that commodity, the one with the latest
                // dateFrom wins.
                MainContract main = GlobalValues.lstMainContract.Values.Where(p => p.commodityNo == commodityNo).OrderByDescending(p => p.dateFrom).FirstOrDefault();
                if (main == null)
                {
                    return null;
                }
                string contractNo = main.contractNo;
                // Contract numbers that isInnerContractPreCode accepts are rewritten by
                // changeInnerContractNoFromZdToUp, using their exchange, before the lookup.
                if (isInnerContractPreCode(contractNo))
                {
                    contractNo = changeInnerContractNoFromZdToUp(contractNo, getInnerContractExchange(contractNo));
                }
                return getStockInfoFutures(contractNo);
            }
            catch (Exception ex)
            {
                logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 日期显示格式：yyyyMMdd -> yyyy-MM-dd，其它格式原样返回
        /// </summary>
        public static string getDateDisplay(string date)
        {
            string value = nvl(date);
            // Example: "12345678" becomes "1234-56-78", while "1234-5678" or "1234567" pass
            // through unchanged.
            return value.Length == 8 && value.All(char.IsDigit) ? value.Substring(0, 4) + "-" + value.Substring(4, 2) + "-" + value.Substring(6, 2) : value;
        }

        /// <summary>
        /// 时间显示格式：HHmm -> HH:mm，其它格式原样返回
        /// </summary>
        public static string ConvertToTime(string time)
        {
            string value = nvl(time);
            // Only the length is checked, so "0930" becomes "09:30" and "ab12" becomes "ab:12",
            // while "930" stays as it is.
            return value.Length == 4 ? value.Substring(0, 2) + ":" + value.Substring(2, 2) : value;
        }

        /// <summary>
        /// 合约价格每变动1的价值：每跳价值 / 最小变动价位
        /// </summary>
        public static decimal getRealUnitValue(UseContract contractInfo)
        {
            // A null contract or a zero tick returns 0 instead of dividing by zero. Example:
            // FProductDot 12.5 and FUpperTick 0.25 give 50.
            if (contractInfo == null || contractInfo.FUpperTick == 0)
            {
                return 0;
            }
            return contractInfo.FProductDot / contractInfo.FUpperTick;
        }

        /// <summary>
        /// 根据上手交易所代码获取内部交易所代码，没有对照的原样返回
        /// </summary>
        public static string getZdExchangeCodeByUpCode(string upCode)
        {
            string zdCode;
            // An unmatched code comes back after nvl, not as the raw argument.
            return GlobalValues.Up2ZDData.TryGetValue(nvl(upCode), out zdCode) ? zdCode : nvl(upCode);
        }

        /// <summary>
        /// 获取内盘期货本地单号: preLocalNoInner、6位序号、FuturesCNEndLocalNo (普通委托无策略号), 共13位 (updateMaxLocalNo 读回序号)
        /// </summary>
        public static string getNextLocalNumberFuturesCN()
        {
            // updateMaxLocalNo guards this counter with the same lock, so handing out a number and
            // raising the maximum never interleave. Example: counter 41 becomes 42 and is written
            // as "000042"; above 999999 the digits grow to seven.
            lock (GlobalValues.lockInnerLocanNo)
            {
                GlobalValues.localCurrentNumber_Inner++;
                return GlobalConstants.preLocalNoInner + GlobalValues.localCurrentNumber_Inner.ToString("D6") + GlobalConstants.FuturesCNEndLocalNo;
            }
        }

        /// <summary>
        /// 校验委托号
        /// 按本地委托号的格式或前缀，更新对应类别的最大本地委托号
        /// </summary>
        /// <param name="localNo">本地委托</param>
        public static void updateMaxLocalNo(string localNo)
        {
            try
            {
                // Futures numbers must begin with today's date, so numbers from earlier days never
                // raise the futures counter.
                String tmpLocalNo = GlobalFunctions.nvl(localNo);
                //期货格式：yyyyMMdd0+5位数
                if (tmpLocalNo.StartsWith(System.DateTime.Now.ToString("yyyyMMdd") + "0")
                     && GlobalFunctions.nvl(localNo).Length == 14)
                {
                    // Substring(8) keeps the "0" and the five digits, so "20160305000123" parses
                    // to 123; the leading zero keeps the value below 100000.
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(8));
                    // The counter is only ever raised, so an older number seen later leaves it as
                    // it is.
                    lock (GlobalValues.lockLocanNoFutures)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberFutures)
                        {
                            GlobalValues.localCurrentNumberFutures = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.preLocalNoInner)
                       && localNo.Length == 13)
                {
                    // Inner numbers are 13 characters long, and only the six characters after the
                    // one-character prefix are read as the counter; the characters after position
                    // 7 are ignored.
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(1, 6));//200120 格式 y980013
                    lock (GlobalValues.lockInnerLocanNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumber_Inner)
                        {
                            GlobalValues.localCurrentNumber_Inner = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                {
                    // Each stock prefix follows one pattern: strip the prefix, parse the rest, and
                    // raise that market's own counter under its own lock.
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKHK_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockStockHKLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStockHK)
                        {
                            GlobalValues.localCurrentNumberStockHK = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKCN_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockStockCNLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStockCN)
                        {
                            GlobalValues.localCurrentNumberStockCN = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKAM_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockStockAMLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStockAM)
                        {
                            GlobalValues.localCurrentNumberStockAM = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockStockKRXLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStockKRX)
                        {
                            GlobalValues.localCurrentNumberStockKRX = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockStockSGQLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStockSGQ)
                        {
                            GlobalValues.localCurrentNumberStockSGQ = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {
                    // Replace removes every occurrence of the prefix, not just the leading one,
                    // unlike the Substring used for the stock prefixes.
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Replace(GlobalConstants.STRATEGY_ORDER_LOCALNO_START, ""));
                    lock (GlobalValues.lockStrategyLocanNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberStrategy)
                        {
                            GlobalValues.localCurrentNumberStrategy = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START.Length));
                    lock (GlobalValues.lockSpotGoldLocalNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberSpotGold)
                        {
                            GlobalValues.localCurrentNumberSpotGold = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Replace(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START, ""));
                    lock (GlobalValues.lockMarketMakerLocanNo)
                    {
                        if (tmpLocalNoInt > GlobalValues.localCurrentNumberMarketMaker)
                        {
                            GlobalValues.localCurrentNumberMarketMaker = tmpLocalNoInt;
                        }
                    }
                }
                else if (GlobalFunctions.nvl(localNo).StartsWith("ASX"))
                {
                    // The ASX, XSSC and XSEC counters are held on per-market
                    // TradeConfigDataManager instances, each with its own lock object, instead of
                    // on GlobalValues.
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring("ASX".Length));
                    lock (TradeConfigDataManager.StockInstance[TradeType.StockASX].lockStockLocalNo)
                    {
                        if (tmpLocalNoInt > TradeConfigDataManager.StockInstance[TradeType.StockASX].localCurrentNumber)
                        {
                            TradeConfigDataManager.StockInstance[TradeType.StockASX].localCurrentNumber = tmpLocalNoInt;
                        }
                    }
                }

                // These two checks are separate ifs, not part of the else-if chain, so they still
                // run when an earlier prefix has already matched.
                if (GlobalFunctions.nvl(localNo).StartsWith("XSSC"))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring("XSSC".Length));
                    lock (TradeConfigDataManager.StockInstance["XSSC"].lockStockLocalNo)
                    {
                        if (tmpLocalNoInt > TradeConfigDataManager.StockInstance["XSSC"].localCurrentNumber)
                        {
                            TradeConfigDataManager.StockInstance["XSSC"].localCurrentNumber = tmpLocalNoInt;
                        }
                    }
                }

                if (GlobalFunctions.nvl(localNo).StartsWith("XSEC"))
                {
                    int tmpLocalNoInt = GlobalFunctions.PaseInt(localNo.Substring("XSEC".Length));
                    lock (TradeConfigDataManager.StockInstance["XSEC"].lockStockLocalNo)
                    {
                        if (tmpLocalNoInt > TradeConfigDataManager.StockInstance["XSEC"].localCurrentNumber)
                        {
                            TradeConfigDataManager.StockInstance["XSEC"].localCurrentNumber = tmpLocalNoInt;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged, and the counters keep whatever values they had reached at
                // that point.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 由策略委托文件（StrategyOrder.xml）中一个委托的子节点生成委托信息：节点名即字段名，
        /// 所属策略（文件不存的 strategyInfo）按策略组合号取自定义策略
        /// </summary>
        public static WeiTuoInfo generateWeituoInfoByXmlData(XmlNodeList nodes)
        {
            // Each child node is matched by name to a public property first, then to a public
            // field. Unknown names, read-only properties and nodes that have element children are
            // skipped.
            WeiTuoInfo weituo = new WeiTuoInfo();
            foreach (XmlNode node in nodes)
            {
                try
                {
                    PropertyInfo property = typeof(WeiTuoInfo).GetProperty(node.Name);
                    FieldInfo field = property == null ? typeof(WeiTuoInfo).GetField(node.Name) : null;
                    Type type = property != null ? property.PropertyType : field?.FieldType;
                    if (type == null || (property != null && !property.CanWrite) || node.ChildNodes.OfType<XmlElement>().Any())
                    {
                        continue;
                    }
                    // Enums parse from their name or number text; other types go through
                    // Convert.ChangeType with the current culture. A value that fails to convert
                    // is logged, and that member keeps its default.
                    object value = type.IsEnum ? Enum.Parse(type, node.InnerText) : Convert.ChangeType(node.InnerText, type);
                    if (property != null)
                    {
                        property.SetValue(weituo, value, null);
                    }
                    else
                    {
                        field.SetValue(weituo, value);
                    }
                }
                catch (Exception ex)
                {
                    logException(ex);
                }
            }
            // Runs after all nodes are read, so it uses the strategyId from the XML, or the
            // default if no such node was present.
            weituo.strategyInfo = getStrategyInfoByStrategyId(weituo.strategyId);
            return weituo;
        }

        /// <summary>
        /// 各股票市场（按交易所）的字段配置文件设到当前用户目录：登录时只设了期货、内盘和股票汇总的，
        /// 港、美、韩、新、澳和沪深港通的查询列表也读各自的文件
        /// </summary>
        public static void ResetColumnDisplayFile()
        {
            // A type whose entry in TradeDataManager.Instance is null is skipped.
            foreach (TradeType type in TradeDataManager.StockTradeTypeList)
            {
                TradeDataInfo info = TradeDataManager.Instance[type];
                if (info != null)
                {
                    info.InitColumnDisplayFile();
                }
            }
        }
    }
}
