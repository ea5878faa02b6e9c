/*
 * Turns watchlists, strategy watchlist entries, order-quantity settings, grid column layouts and
 * alarms into "@"-separated text lines, and hands each list to saveFileContent_UTF8. It also maps
 * between StockInfo quotes and StrategyOptional entries, using the user-id string built by
 * GetUserId as the shared key, and tracks login state through GlobalValues. It also builds
 * quick-order prices from the depth levels of a quote and maps status codes and exchange codes to
 * display values. Almost every method catches its own exceptions, logs them and returns "", -1,
 * null or false, so callers never see a throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BaseLib.Bean;
using System.Net.Sockets;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Maps a code to an exchange identifier. The INE constant and the two texts returned by
        /// getTxtByKey get fixed identifiers, and any other code is returned unchanged.
        /// </summary>
        public static string GetExchangeFromCode(string code)
        {
            // The INE constant is tested before the two text lookups, so it wins if a text lookup
            // happens to return the same string.
            if (code == GlobalConstants.TRADE_HEYUE_TYPE_INE)
            {
                return "NY-INE";
            }

            // The comparison is against whatever getTxtByKey returns for these keys at call time,
            // so the match follows the current text for that key rather than a fixed literal.
            if (code == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))
            {
                return "BrowsingHistory";
            }
            else if (code == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold"))
            {
                return "HoldStock";
            }

            // Any code that matches none of the cases is returned as is, so a plain exchange code
            // passes straight through.
            return code;


        }

        #region 保存自选缓存列表
        /// <summary>
        /// 保存自选缓存列表
        /// </summary>
        /// <param name="selfdefineList">自选编辑列表</param>
        public static void SaveAddSelfDefinetab(ListBox selfdefineList, string fileName)
        {

            try
            {
                // Copies each ListBox item's ToString text into a list, in display order, one line
                // per item with no header, and writes it to fileName. An empty ListBox still
                // writes, giving an empty list.
                List<string> Tempmarketlist = new List<string>();
                if (selfdefineList.Items.Count >= 0)
                {
                    for (int column2 = 0; column2 < selfdefineList.Items.Count; column2++)
                    {
                        Tempmarketlist.Add(selfdefineList.Items[column2].ToString());
                    }
                    // Any exception, whether from reading the items or from writing, is caught
                    // below and only logged, so the caller cannot tell that the file was not
                    // written.
                    saveFileContent_UTF8(fileName, Tempmarketlist);
                }
            }
            catch (Exception err)
            {
                logException(err);

            }
        }

        /// <summary>
        /// DataGridView overload that writes only the first cell of each row, one line per row, to
        /// fileName.
        /// </summary>
        public static void SaveAddSelfDefinetab(DataGridView selfdefineList, string fileName)
        {

            try
            {

                List<string> Tempmarketlist = new List<string>();

                if (selfdefineList.Rows.Count >= 0)
                {
                    for (int column2 = 0; column2 < selfdefineList.Rows.Count; column2++)
                    {
                        // A row whose first cell Value is null throws here, and the catch then
                        // logs it. Nothing is written in that case, because the save call comes
                        // after the loop.
                        Tempmarketlist.Add(selfdefineList.Rows[column2].Cells[0].Value.ToString());
                    }
                    saveFileContent_UTF8(fileName, Tempmarketlist);
                }

            }
            catch (Exception err)
            {
                logException(err);
            }
        }
        #endregion

        /// <summary>
        /// 保存自选缓存列表详细列表
        /// </summary>
        /// <param name="selfdefineList">详细列表</param>
        public static void SaveAddSelfDefineDetail(List<string> selfdefineList, string tabname)
        {
            try
            {
                // Builds the detail file path from the config folder, the list-name prefix and the
                // tab name. For example, tab "T1" gives SelfConfigPath\<prefix>T1.cfg.
                string fileName = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + tabname + ".cfg";

                List<string> allMarketlist = new List<string>();

                // The first line is a header naming the four "@"-separated fields: exchange code,
                // contract code, contract name and market type. Each following entry is written
                // after it as given, so each is expected to already be in that "@" form.
                allMarketlist.Add("交易所代码@合约代码@合约名称@市场类型");
                for (int column2 = 0; column2 < selfdefineList.Count; column2++)
                {
                    allMarketlist.Add(selfdefineList[column2].ToString());
                }
                saveFileContent_UTF8(fileName, allMarketlist);

            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 保存策略自选顺序
        /// </summary>
        public static void SaveStrategySelfDefine()
        {
            try
            {
                // Merges the in-memory strategy watchlist into the file on disk. Entries of users
                // returned by GetStrategyUserId are replaced, and entries of all other users read
                // from the file are kept.
                string StrategySelfDefineFilename = GlobalValues.StrategySelfDefine_FileName;

                List<StrategyOptional> list;
                // If no file exists yet, the merge starts from an empty list, so only the
                // in-memory entries get written.
                if (File.Exists(StrategySelfDefineFilename))
                {
                    list = LoadStrategySelfDefine(StrategySelfDefineFilename);
                }
                else
                {
                    list = new List<StrategyOptional>();
                }

                List<string> userList = GetStrategyUserId();
                // ToList takes a snapshot first. Removing from list while enumerating list
                // directly would throw, because the collection would change during enumeration.
                list.Where(x => userList.Contains(x.UserId)).ToList().ForEach(x => list.Remove(x));
                // The current users' entries are appended after the kept entries of other users,
                // in the order they have in StrategySelfDefineMarketDataListAll. That is the order
                // they are written in.
                GlobalValues.StrategySelfDefineMarketDataListAll.Where(x => userList.Contains(x.UserId)).ToList().ForEach(x => list.Add(x));

                List<string> Tempmarketlist = new List<string>();

                // Header for the three "@"-separated fields: user code, contract code and market
                // type.
                Tempmarketlist.Add("用户代码@合约代码@市场类型");
                for (int column2 = 0; column2 < list.Count; column2++)
                {
                    StrategyOptional tempList = list[column2];

                    string marketType = tempList.MarketType;
                    // Each market type constant is written as a numeric string: strategy 16, outer
                    // futures 2, inner futures 4, spot 8.
                    if (marketType == GlobalConstants.MarketType_Strategy)
                    {
                        marketType = 16 + "";
                    }
                    else if (marketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        marketType = 2 + "";

                    }
                    else if (marketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        marketType = 4 + "";
                    }
                    else if (marketType == GlobalConstants.MarketType_Spot)
                    {
                        marketType = 8 + "";
                    }
                    else
                    {
                        // An entry with any other market type is left out of the file, so it is
                        // lost on the next load.
                        continue;
                    }
                    // For example, user id "U1", code "C1" and a strategy market type give the
                    // line "U1@C1@16".
                    string temp = tempList.UserId + "@" + tempList.Code + "@" + marketType;
                    Tempmarketlist.Add(temp);

                }
                // The whole file is rewritten with the header plus the merged entries, replacing
                // what was read at the start.
                saveFileContent_UTF8(StrategySelfDefineFilename, Tempmarketlist);
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 得到用户代码
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static string GetUserId(BaseLib.StockInfo stockInfo)
        {
            try
            {
                // Builds the user key stored in StrategyOptional.UserId. A null quote or an
                // unknown market type gives "".
                if (stockInfo == null)
                {
                    return "";
                }

                // Strategy quotes use the strategy's own userId. The other types get a numeric
                // prefix followed by the current login fields.
                if (stockInfo.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    return stockInfo.strategyInfo.userId;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    return "1," + GlobalValues.CurrentUserFutures;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Inner futures and spot append the broker id after a comma. For example, user
                    // "A" with broker "B" gives "2,A,B".
                    return "2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return "3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot;
                }

                // Reached for any market type not listed above. GetStrategySelfDefineIndex then
                // matches only entries whose UserId is also "".
                return "";
            }
            catch (Exception err)
            {
                logException(err);
                return "";

            }
        }

        /// <summary>
        /// 得到UserId, Code, MarketType在GlobalValues.StrategySelfDefineMarketDataListAll中的索引
        /// </summary>
        /// <param name="stockInfo">合约行情信息</param>
        /// <returns></returns>
        public static int GetStrategySelfDefineIndex(BaseLib.StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return -1;
                }

                // An entry matches only when all three parts match: the user key from GetUserId,
                // the contract code and the market type. GetUserId is called inside the predicate,
                // so it runs once per element checked.
                StrategyOptional item = GlobalValues.StrategySelfDefineMarketDataListAll.FirstOrDefault(x => x.UserId == GetUserId(stockInfo) && x.Code == stockInfo.code && x.MarketType == stockInfo.MarketType);
                if (item == null)
                {
                    return -1;
                }

                // IndexOf locates the found element, giving its position in
                // StrategySelfDefineMarketDataListAll, or -1 through the null check above.
                return GlobalValues.StrategySelfDefineMarketDataListAll.IndexOf(item);
            }
            catch (Exception err)
            {
                logException(err);
                return -1;

            }
        }

        /// <summary>
        /// Builds a new StrategyOptional key for a quote, using the same three parts that
        /// GetStrategySelfDefineIndex compares. Returns null for a null quote.
        /// </summary>
        public static StrategyOptional GetStrategySelfDefineStringList(BaseLib.StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return null;
                }

                // The user key comes from GetUserId, so it reflects the login state at the moment
                // of the call.
                return new StrategyOptional() { UserId = GetUserId(stockInfo), Code = stockInfo.code, MarketType = stockInfo.MarketType };
            }
            catch (Exception err)
            {
                logException(err);
                return null;
            }
        }

        /// <summary>
        /// Inverse of GetStrategySelfDefineStringList: looks up the live quote for an entry by
        /// market type and code. Returns null for a null entry or an unknown market type.
        /// </summary>
        public static BaseLib.StockInfo GetStockInfo(StrategyOptional list)
        {
            try
            {
                if (list == null)
                {
                    return null;
                }

                string code = list.Code;
                string mt = list.MarketType;
                if (mt == GlobalConstants.MarketType_Strategy)
                {
                    BaseLib.StockInfo stockInfo = GetStockInfoStrategy(code);
                    if (stockInfo == null)
                    {
                        return stockInfo;
                    }

                    // A strategy quote is returned only if its userId equals the entry's UserId,
                    // so an entry saved under another user resolves to null.
                    return stockInfo.strategyInfo.userId == list.UserId ? stockInfo : null;
                }
                else if (mt == GlobalConstants.MarketType_FuturesOut)
                {
                    // For futures and spot, only the code is used. The entry's UserId is not
                    // checked on these paths.
                    return getStockInfoFutures(code);
                }
                else if (mt == GlobalConstants.MarketType_FuturesInner)
                {
                    return getStockInfoFuturesInner(code);
                }
                else if (mt == GlobalConstants.MarketType_Spot)
                {
                    return getStockInfoSpotGold(code);
                }

                return null;
            }
            catch (Exception err)
            {
                logException(err);
                return null;
            }
        }

        /// <summary>
        /// Checks that every ":"-separated user in userId is in loginedUserList, ignoring case. For
        /// example, "a:B" with logged-in users "A" and "b" gives true.
        /// </summary>
        public static bool StockInfoIsLogin(string userId)
        {
            try
            {
                if (isNull(userId))
                {
                    return false;
                }

                // An empty segment, such as the one after a trailing ":", passes only if
                // loginedUserList holds a matching entry.
                string[] users = userId.Split(':');
                // Shortcut: more requested users than logged-in users cannot all match unless
                // there are duplicates. So "A:A" with one logged-in user "A" returns false here.
                if (users.Length > GlobalValues.loginedUserList.Count)
                {
                    return false;
                }

                foreach (string user in users)
                {
                    // Both sides are lowered before comparing, so case differences never cause a
                    // mismatch.
                    string temp = GlobalValues.loginedUserList.FirstOrDefault(x => x.ToLower() == user.ToLower());
                    if (temp == null)
                    {
                        return false;
                    }

                }

                return true;
            }
            catch (Exception err)
            {
                logException(err);
                return false;

            }
        }

        public static bool StockInfoIsLogin(StockInfo stockInfo)
        {
            try
            {
                // If strategyInfo itself is null, reading userId throws, and the catch turns that
                // into false.
                if (stockInfo == null || stockInfo.strategyInfo.userId == null)
                {
                    return false;
                }


                return StockInfoIsLogin(stockInfo.strategyInfo.userId);
            }
            catch (Exception err)
            {
                logException(err);
                return false;

            }
        }

        //下单量设置文件
        /// <summary>
        /// 保存下单量设置
        /// </summary>
        /// <param name="selfsetNumList">下单量设置列表</param>
        public static void SaveXiaDanNumSet(List<string> selfsetNumList, string fileName)
        {

            try
            {

                // Writes a header naming seven "@"-separated fields: trade type, trade code,
                // exchange, product, contract code, buy quantity and sell quantity. Each entry
                // then follows as given.
                List<string> Tempmarketlist = new List<string>();
                Tempmarketlist.Add("交易类型@交易Code@交易所@品种@合约代码@买量@卖量");
                for (int column2 = 0; column2 < selfsetNumList.Count; column2++)
                {
                    Tempmarketlist.Add(selfsetNumList[column2].ToString());
                }
                saveFileContent_UTF8(fileName, Tempmarketlist);


            }
            catch (Exception err)
            {
                logException(err);

            }
        }

        /// <summary>
        /// 保存上证恒生表头信息
        /// </summary>
        public static void SavehangqingheadInfo(DoubleBufferDataGridView dghangqing, string systemPath, string localPath)
        {
            try
            {
                // A grid with no columns leaves the existing file untouched.
                if (dghangqing.Columns.Count == 0)
                {
                    return;
                }

                List<ColumnDisplayInfo> list = new List<ColumnDisplayInfo>();
                List<string> saveList = new List<string>();

                // The systemPath argument is replaced here by the default file resolved from
                // localPath, so the value passed in is never used.
                systemPath = GetDefaultFile(localPath);

                string[] tempList = getFileContent(systemPath);
                // If the default file cannot be read, nothing is saved. Its first line is treated
                // as a header and skipped by the loop below.
                if (tempList != null)
                {
                    saveList.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");

                    // Every non-empty line is parsed into a ColumnDisplayInfo. These entries give
                    // the set of columns that can be saved.
                    for (int i = 1; i < tempList.Length; i++)
                    {
                        string temp = tempList[i].Trim();
                        if (!string.IsNullOrEmpty(temp))
                        {
                            ColumnDisplayInfo info = new ColumnDisplayInfo();
                            info.MyReadString(temp);
                            list.Add(info);

                        }
                    }


                    // The outer loop walks display positions 0, 1, 2 and so on, so saveList comes
                    // out in on-screen order, not in the grid's column collection order.
                    for (int i = 0; i < dghangqing.ColumnCount; i++)
                    {
                        for (int j = 0; j < dghangqing.ColumnCount; j++)
                        {
                            // Finds the column shown at position i. For that column, the matching
                            // config entry takes i as its order, plus the column's current width
                            // and visibility.
                            if (dghangqing.Columns[j].DisplayIndex == i)
                            {
                                for (int k = 0; k < list.Count; k++)
                                {
                                    if (dghangqing.Columns[j].Name == list[k].field)
                                    {
                                        list[k].shunxu = (i).ToString();
                                        list[k].SetColumnWidth(dghangqing.Columns[j].Width);

                                        if (dghangqing.Columns[j].Visible)
                                        {
                                            list[k].display = "1";
                                        }
                                        else
                                        {
                                            list[k].display = "0";

                                        }

                                        //处理一下期权
                                        if (systemPath.IndexOf("columns_selectoption_yearmonth.cfg") > 0)
                                        {
                                            // For the year-month option column file, visibility
                                            // comes from displayOptionList instead of the grid.
                                            // FOptionStrikePrice is always shown.
                                            if (GlobalValues.displayOptionList.Contains(list[k].field) || list[k].field == "FOptionStrikePrice")
                                            {

                                                list[k].display = "1";
                                            }
                                            else
                                            {

                                                list[k].display = "0";

                                            }
                                        }
                                        string temp = list[k].MyToString();
                                        saveList.Add(temp);
                                        // Only the first config entry with this field name is
                                        // written, so a duplicate field in the file is dropped.
                                        break;
                                    }
                                }
                                // A DisplayIndex belongs to one column, so the scan stops at the
                                // first column found for position i. A grid column with no config
                                // entry is simply not written.
                                break;
                            }
                        }
                    }



                    // Only the header remaining means no grid column matched the config. The file
                    // lines, parsed fields and grid columns are then dumped to the exception log,
                    // framed by marker lines.
                    if (saveList.Count < 2 && !isNull(dghangqing.strFilePath))
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, dghangqing.Name);
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, (tempList.Length +""));
                        foreach (String temp in tempList)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, temp.Trim());
                        }

                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, (list.Count + ""));
                        foreach (ColumnDisplayInfo temp in list)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, temp.field.Trim());
                        }


                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, (dghangqing.Columns.Count + ""));
                        foreach (System.Windows.Forms.DataGridViewColumn temp in dghangqing.Columns)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, temp.Name + "@" + temp.DisplayIndex);
                        }

                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                    }

                    // The local file is overwritten only when at least one column line exists, so
                    // a failed match never leaves it holding just a header.
                    if (saveList.Count > 1)
                    {
                        saveFileContent_UTF8(localPath, saveList);
                    }
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 得到快报价格
        /// </summary>
        /// <param name="stock">合约行情信息</param>
        /// <param name="type">报价类型 buy：买一  sale：卖一</param>
        /// <param name="pos">快捷按钮位置 范围从1-10</param>
        /// <returns></returns>
        public static string getQuickPrice(StockInfo stock, string type, string pos)
        {
            try
            {
                // Picks a depth-level price for a quick-order button. type "buy1" takes the sale
                // side and any other "buy…" type takes the buy side. "sale1" takes the buy side
                // and any other "sale…" type takes the sale side.
                if (stock == null)
                {
                    return "";
                }

                string temp = "";
                // A null type throws here and ends up as "" through the catch. A type that starts
                // with neither prefix also leaves "".
                if (type.StartsWith("buy"))
                {
                    // For example, "buy1" with pos "3" returns
                    // getMarketHideData(stock.salePrice3), the third sale level.
                    if (type == "buy1")
                    {
                        if (pos == "1")
                        {
                            temp = getMarketHideData(stock.salePrice);
                        }
                        else if (pos == "2")
                        {
                            temp = getMarketHideData(stock.salePrice2);
                        }
                        else if (pos == "3")
                        {
                            temp = getMarketHideData(stock.salePrice3);
                        }
                        else if (pos == "4")
                        {
                            temp = getMarketHideData(stock.salePrice4);
                        }
                        else if (pos == "5")
                        {
                            temp = getMarketHideData(stock.salePrice5);
                        }
                        else if (pos == "6")
                        {
                            temp = getMarketHideData(stock.salePrice6);
                        }
                        else if (pos == "7")
                        {
                            temp = getMarketHideData(stock.salePrice7);
                        }
                        else if (pos == "8")
                        {
                            temp = getMarketHideData(stock.salePrice8);
                        }
                        else if (pos == "9")
                        {
                            temp = getMarketHideData(stock.salePrice9);
                        }
                        else if (pos == "10")
                        {
                            temp = getMarketHideData(stock.salePrice10);
                        }
                    }
                    else
                    {
                        // Any other buy… value, such as "buy2", reads the buy levels at the same
                        // position.
                        if (pos == "1")
                        {
                            temp = getMarketHideData(stock.buyPrice);
                        }
                        else if (pos == "2")
                        {
                            temp = getMarketHideData(stock.buyPrice2);
                        }
                        else if (pos == "3")
                        {
                            temp = getMarketHideData(stock.buyPrice3);
                        }
                        else if (pos == "4")
                        {
                            temp = getMarketHideData(stock.buyPrice4);
                        }
                        else if (pos == "5")
                        {
                            temp = getMarketHideData(stock.buyPrice5);
                        }
                        else if (pos == "6")
                        {
                            temp = getMarketHideData(stock.buyPrice6);
                        }
                        else if (pos == "7")
                        {
                            temp = getMarketHideData(stock.buyPrice7);
                        }
                        else if (pos == "8")
                        {
                            temp = getMarketHideData(stock.buyPrice8);
                        }
                        else if (pos == "9")
                        {
                            temp = getMarketHideData(stock.buyPrice9);
                        }
                        else if (pos == "10")
                        {
                            temp = getMarketHideData(stock.buyPrice10);
                        }
                    }
                }
                else if (type.StartsWith("sale"))
                {
                    // "sale1" mirrors "buy1": it reads the buy levels.
                    if (type == "sale1")
                    {
                        if (pos == "1")
                        {
                            temp = getMarketHideData(stock.buyPrice);
                        }
                        else if (pos == "2")
                        {
                            temp = getMarketHideData(stock.buyPrice2);
                        }
                        else if (pos == "3")
                        {
                            temp = getMarketHideData(stock.buyPrice3);
                        }
                        else if (pos == "4")
                        {
                            temp = getMarketHideData(stock.buyPrice4);
                        }
                        else if (pos == "5")
                        {
                            temp = getMarketHideData(stock.buyPrice5);
                        }
                        else if (pos == "6")
                        {
                            temp = getMarketHideData(stock.buyPrice6);
                        }
                        else if (pos == "7")
                        {
                            temp = getMarketHideData(stock.buyPrice7);
                        }
                        else if (pos == "8")
                        {
                            temp = getMarketHideData(stock.buyPrice8);
                        }
                        else if (pos == "9")
                        {
                            temp = getMarketHideData(stock.buyPrice9);
                        }
                        else if (pos == "10")
                        {
                            temp = getMarketHideData(stock.buyPrice10);
                        }
                    }
                    else
                    {
                        // Other sale… values read the sale levels at the same position.
                        if (pos == "1")
                        {
                            temp = getMarketHideData(stock.salePrice);
                        }
                        else if (pos == "2")
                        {
                            temp = getMarketHideData(stock.salePrice2);
                        }
                        else if (pos == "3")
                        {
                            temp = getMarketHideData(stock.salePrice3);
                        }
                        else if (pos == "4")
                        {
                            temp = getMarketHideData(stock.salePrice4);
                        }
                        else if (pos == "5")
                        {
                            temp = getMarketHideData(stock.salePrice5);
                        }
                        else if (pos == "6")
                        {
                            temp = getMarketHideData(stock.salePrice6);
                        }
                        else if (pos == "7")
                        {
                            temp = getMarketHideData(stock.salePrice7);
                        }
                        else if (pos == "8")
                        {
                            temp = getMarketHideData(stock.salePrice8);
                        }
                        else if (pos == "9")
                        {
                            temp = getMarketHideData(stock.salePrice9);
                        }
                        else if (pos == "10")
                        {
                            temp = getMarketHideData(stock.salePrice10);
                        }
                    }
                }

                // A pos outside "1" to "10", or a non-numeric pos, matches no branch and leaves
                // "".
                return temp;
            }
            catch (Exception err)
            {
                logException(err);
                return "";
            }

        }

        /// <summary>
        /// 得到快报价格
        /// </summary>
        /// <param name="stock">合约行情信息</param>
        /// <param name="type">报价类型</param>
        /// <param name="pos">快捷按钮位置 范围从1-10</param>
        /// <returns></returns>
        public static string getQuickPrice(StockInfo stock, MarketPriceType type, string pos)
        {
            // Enum overload: SalePrice reads the sale levels and BuyPrice the buy levels, with no
            // swap between sides. The level comes from pos "1" to "10".
            try
            {
                if (stock == null)
                {
                    return "";
                }

                string temp = "";
                // Any other MarketPriceType value, or an unmatched pos, returns "".
                if (type == MarketPriceType.SalePrice)
                {
                    if (pos == "1")
                    {
                        temp = getMarketHideData(stock.salePrice);
                    }
                    else if (pos == "2")
                    {
                        temp = getMarketHideData(stock.salePrice2);
                    }
                    else if (pos == "3")
                    {
                        temp = getMarketHideData(stock.salePrice3);
                    }
                    else if (pos == "4")
                    {
                        temp = getMarketHideData(stock.salePrice4);
                    }
                    else if (pos == "5")
                    {
                        temp = getMarketHideData(stock.salePrice5);
                    }
                    else if (pos == "6")
                    {
                        temp = getMarketHideData(stock.salePrice6);
                    }
                    else if (pos == "7")
                    {
                        temp = getMarketHideData(stock.salePrice7);
                    }
                    else if (pos == "8")
                    {
                        temp = getMarketHideData(stock.salePrice8);
                    }
                    else if (pos == "9")
                    {
                        temp = getMarketHideData(stock.salePrice9);
                    }
                    else if (pos == "10")
                    {
                        temp = getMarketHideData(stock.salePrice10);
                    }
                }
                else if (type == MarketPriceType.BuyPrice)
                {
                    if (pos == "1")
                    {
                        temp = getMarketHideData(stock.buyPrice);
                    }
                    else if (pos == "2")
                    {
                        temp = getMarketHideData(stock.buyPrice2);
                    }
                    else if (pos == "3")
                    {
                        temp = getMarketHideData(stock.buyPrice3);
                    }
                    else if (pos == "4")
                    {
                        temp = getMarketHideData(stock.buyPrice4);
                    }
                    else if (pos == "5")
                    {
                        temp = getMarketHideData(stock.buyPrice5);
                    }
                    else if (pos == "6")
                    {
                        temp = getMarketHideData(stock.buyPrice6);
                    }
                    else if (pos == "7")
                    {
                        temp = getMarketHideData(stock.buyPrice7);
                    }
                    else if (pos == "8")
                    {
                        temp = getMarketHideData(stock.buyPrice8);
                    }
                    else if (pos == "9")
                    {
                        temp = getMarketHideData(stock.buyPrice9);
                    }
                    else if (pos == "10")
                    {
                        temp = getMarketHideData(stock.buyPrice10);
                    }
                }

                return temp;
            }
            catch (Exception err)
            {
                logException(err);
            }

            // Reached only after an exception has been logged. Normal exits return temp from
            // inside the try.
            return "";
        }

        /// <summary>
        /// 获取期货快报价格
        /// </summary>
        /// <param name="stock">合约行情信息</param>
        /// <param name="type">报价类型</param>
        /// <param name="chaojia">超价 为空表示买入在卖一价格，卖出在买一</param>
        /// <returns></returns>
        public static string getFuturesQuickPrice(StockInfo stock, string type, string chaojia)
        {
            try
            {
                if (stock == null)
                {
                    return "";
                }

                string temp = "";
                // The offset stays 0 when chaojia is empty, giving the plain best price.
                decimal chaoPrice = 0;
                if (!string.IsNullOrEmpty(chaojia))
                {
                    // The offset is minPriceChange times the chaojia count. For example, 0.5 and
                    // "2" give 1.0.
                    chaoPrice = GlobalFunctions.PaseDecimal(stock.minPriceChange) * GlobalFunctions.PaseInt(chaojia);


                }
                if (type.StartsWith("buy"))
                {
                    // Only the first depth level is used. "buy1" adds the offset to the sale
                    // price, and any other buy… type adds it to the buy price. With the numbers
                    // above, a sale price of 100 gives 101.
                    if (type == "buy1")
                    {
                        temp = (GlobalFunctions.PaseDecimal(getMarketHideData(stock.salePrice)) + chaoPrice) + "";
                    }
                    else
                    {
                        temp = (GlobalFunctions.PaseDecimal(getMarketHideData(stock.buyPrice)) + chaoPrice) + "";
                    }
                }
                else if (type.StartsWith("sale"))
                {
                    if (type == "sale1")
                    {
                        // Sell types subtract the offset instead: "sale1" from the buy price, and
                        // any other sale… type from the sale price.
                        temp = (GlobalFunctions.PaseDecimal(getMarketHideData(stock.buyPrice)) - chaoPrice) + "";
                    }
                    else
                    {
                        temp = (GlobalFunctions.PaseDecimal(getMarketHideData(stock.salePrice)) - chaoPrice) + "";
                    }
                }
                return temp;
            }
            catch (Exception err)
            {
                logException(err);
                return "";
            }

        }

        /// <summary>
        /// 保存预警信息
        /// </summary>
        public static void SaveAlarmInfo(BindingList<AlarmInfo> AlarmList, string selfPath, string flag)
        {
            // Writes one line per alarm with no header. Every alarm is formatted the same way,
            // chosen by flag.
            try
            {
                List<string> saveList = new List<string>();
                for (int i = 0; i < AlarmList.Count; i++)
                {
                    string Temp = "";
                    // Only the exact flag "Set" uses the set format. Any other flag, including
                    // null, writes the history format.
                    if (flag == "Set")
                    {
                        Temp = AlarmList[i].MySetToString();
                    }
                    else
                    {
                        Temp = AlarmList[i].MyHistoryToString();
                    }

                    saveList.Add(Temp);
                }
                // The file at selfPath is written from the built list even when AlarmList is
                // empty.
                saveFileContent_UTF8(selfPath, saveList);
            }
            catch (Exception err)
            {

                logException(err);
            }
        }

        /// <summary>
        /// 根据内盘成交单单状态返回值
        /// </summary>
        /// <param name="state">单据状态</param>
        public static string getStatusFuturesInnerByUpperState(string state)
        {


            try
            {


                // Maps a single-character state code to a status constant. Several codes share a
                // result, and any code not listed falls back to TRADE_STATUS_YIQINGQIU.
                if (state == "0")
                {
                    return GlobalConstants.TRADE_STATUS_WANQUAN;
                }
                else if (state == "1")
                {
                    return GlobalConstants.TRADE_STATUS_BUFEN;
                }
                else if (state == "2")
                {
                    return GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else if (state == "3")
                {
                    return GlobalConstants.TRADE_STATUS_YIPAIDUI;
                }
                else if (state == "4")
                {
                    // "4" and "5" both give TRADE_STATUS_YICHEDAN, and "3" and "a" both give
                    // TRADE_STATUS_YIPAIDUI.
                    return GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (state == "5")
                {
                    return GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (state == "a")
                {
                    return GlobalConstants.TRADE_STATUS_YIPAIDUI;
                }
                else if (state == "b")
                {
                    return GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }
                else if (state == "c")
                {
                    return GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }

                // The default covers "b", "c", null and any unknown code alike, so an unknown
                // state looks the same as TRADE_STATUS_YIQINGQIU.
                return GlobalConstants.TRADE_STATUS_YIQINGQIU;
            }
            catch (Exception err)
            {
                logException(err);
                return GlobalConstants.TRADE_STATUS_YIQINGQIU;

            }
        }

        /// <summary>
        /// 行情数据为空时恢复默认前景色
        /// </summary>
        /// <param name="dg"></param>
        public static void refreshDataGrid(DoubleBufferDataGridView dg)
        {
            try
            {
                // Resets to MarketDataForeColor the colours of quote cells whose value is empty or
                // equals FiveMarket_SpaceString. It does this for every row and every column with
                // a known name.
                for (int j = 0; j < dg.RowCount; j++)
                {
                    // Rows not bound to a StockInfo are skipped entirely, and updateMarketData is
                    // not called for them.
                    StockInfo stockInfo = dg.Rows[j].DataBoundItem as StockInfo;
                    if (stockInfo != null)
                    {
                        for (int i = 0; i < dg.ColumnCount; i++)
                        {

                            String name1 = dg.Columns[i].Name;
                            if (name1 == "currPrice")
                            {
                                // The cell style and the quote's own colour field are both reset.
                                // Leaving the StockInfo field unchanged could let the old colour
                                // come back on the next redraw.
                                if (String.IsNullOrEmpty(stockInfo.currPrice) || stockInfo.currPrice == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_currPrice = GlobalValues.MarketDataForeColor;
                                    
                                }
                            }
                            else if (name1 == "buyPrice")
                            {
                                if (String.IsNullOrEmpty(stockInfo.buyPrice) || stockInfo.buyPrice == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_buyPrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "salePrice")
                            {
                                if (String.IsNullOrEmpty(stockInfo.salePrice) || stockInfo.salePrice == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_salePrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "high")
                            {
                                if (String.IsNullOrEmpty(stockInfo.high) || stockInfo.high == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_highPrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "low")
                            {
                                if (String.IsNullOrEmpty(stockInfo.low) || stockInfo.low == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_lowPrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "open")
                            {
                                if (String.IsNullOrEmpty(stockInfo.open) || stockInfo.open == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_openPrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "close")
                            {
                                if (String.IsNullOrEmpty(stockInfo.close) || stockInfo.close == GlobalConstants.FiveMarket_SpaceString)
                                {
                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_closePrice = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "upDown")
                            {
                                if (String.IsNullOrEmpty(stockInfo.upDown) || stockInfo.upDown == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_upDown = GlobalValues.MarketDataForeColor;
                                }
                            }
                            else if (name1 == "upDownPercent")
                            {
                                // An empty upDownPercent resets Color_upDown, the same field the
                                // upDown column uses. There is no separate percent colour field.
                                if (String.IsNullOrEmpty(stockInfo.upDownPercent) || stockInfo.upDownPercent == GlobalConstants.FiveMarket_SpaceString)
                                {

                                    dg[i, j].Style.ForeColor = GlobalValues.MarketDataForeColor;
                                    stockInfo.Color_upDown = GlobalValues.MarketDataForeColor;
                                }
                            }
                        }
                        // Called once per bound row after all its columns have been checked,
                        // whether or not any colour changed.
                        stockInfo.updateMarketData();
                    }
                }

            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        public static void addOrUpdateHistoryLoginInfo(BaseLib.Bean.HistoryLoginInfo info)
        {
            try
            {
                if (info == null)
                {
                    return;
                }

                BindingList<BaseLib.Bean.HistoryLoginInfo> list;
                // Each userType has its own list. An existing entry that IsEquals the new one is
                // removed first, so a user never appears twice.
                if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey(info.userType))
                {
                    list = GlobalValues.HistoryLoginedDIcInfo[info.userType];
                    HistoryLoginInfo loginInfo = list.FirstOrDefault(p => p.IsEquals(info));
                    if (loginInfo != null)
                    {
                        list.Remove(loginInfo);
                    }
                }
                else
                {
                    list = new BindingList<BaseLib.Bean.HistoryLoginInfo>();
                    // A new empty list is registered for the user type even when the info ends up
                    // not being inserted below.
                    GlobalValues.HistoryLoginedDIcInfo.TryAdd(info.userType, list);
                }

                // Only isSaveUserFlag "0" puts the entry back. Any other value leaves the earlier
                // copy removed, which deletes that user from the history.
                if (info.isSaveUserFlag == "0")
                {
                    // When this entry is the default, the flag is cleared on all others first, so
                    // at most one default remains after insertion.
                    if (info.IsDefaultUser)
                    {
                        foreach (HistoryLoginInfo p in list)
                        {
                            p.IsDefaultUser=(false);
                        }
                    }

                    // With isSavePwdFlag "1", the password on the passed-in object is blanked
                    // before storing. The caller's instance is changed too.
                    if (info.isSavePwdFlag == "1")
                    {
                        info.userPwd = "";
                    }

                    // Inserting at index 0 keeps the list ordered from most recent login to
                    // oldest.
                    list.Insert(0, info);
                }


            }
            catch (Exception er)
            {
                logException(er);
            }
        }

        /// <summary>
        /// 根据userType判断该类型用户是否已经登录
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        public static bool isUserLoginByUserType(string userType)
        {
            try
            {
                // Each userType maps to one current-user global, and the type counts as logged in
                // when that global is non-empty: "0" futures, "1" HK stock, "2" CN stock, "4"
                // inner futures, "5" spot.
                if (userType == "0")
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        return false;
                    }

                    return true;
                }
                else if (userType == "1")
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        return false;
                    }

                    return true;
                }
                else if (userType == "2")
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        return false;
                    }

                    return true;
                }
                else if (userType == "4")
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                    {
                        return false;
                    }

                    return true;
                }
                else if (userType == "5")
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                    {
                        return false;
                    }

                    return true;
                }

                // Any other userType, such as "3", returns false.
                return false;
            }
            catch (Exception er)
            {
                logException(er);
                return false;
            }
        }

    }
}
