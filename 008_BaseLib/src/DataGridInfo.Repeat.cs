/*
 * Holds the rows of one quote grid and fills them from the application's global market lists, from
 * plate dictionaries or from saved list files. Each loader records a list key in exchangeNo,
 * clears the grid's BindingCollection, picks and orders StockInfo objects, and for most futures
 * and stock views runs a display-setup call on each row before adding it. The property setter
 * raises PropertyChanged only when a new collection object is assigned; the loaders change only
 * its contents. A static map keyed by form holds per-grid collections, which Form_FormClosed
 * detaches when a non-default form closes. Every loader logs and swallows exceptions, so a partial
 * load stays in the grid.
 */
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    //表格数据源对象
    public class DataGridInfo
    {
        public string modalName = "IxviVel";

        public string className = "DataGridInfo";

        /// <summary>
        /// Key of the list now shown: an exchange code, a view name, a plate name, a list name cut
        /// from a file name, or the strategy code, depending on which loader ran last. The plate
        /// loaders read it back while filtering, so it is written before any row is read.
        /// </summary>
        public string exchangeNo = "";

        /// <summary>
        /// Row range given to the three- and four-argument constructors; the other constructors
        /// leave both at 0.
        /// </summary>
        public int oldBeginRow;

        public int oldEndRow;

        /// <summary>
        /// This stays -1 until a constructor supplies a tab index.
        /// </summary>
        public int tabIndex = -1;

        /// <summary>
        /// Selected row given to the four-argument constructor; it stays -1 when another
        /// constructor is used.
        /// </summary>
        public int oldSelectedRow = -1;

        /// <summary>
        /// Every constructor creates an empty collection, so StockDataCollection is not null right
        /// after construction and the loaders can call Count and Clear on it at once.
        /// </summary>
        public DataGridInfo()
        {
            this.StockDataCollection = new BindingCollection<StockInfo>();
        }

        /// <summary>
        /// Stores the tab index; the row range stays 0 and the selected row -1.
        /// </summary>
        public DataGridInfo(int tabIndex)
        {
            this.tabIndex = tabIndex;
            this.StockDataCollection = new BindingCollection<StockInfo>();

        }
        /// <summary>
        /// Stores the tab index and the row range; the selected row keeps its -1 default.
        /// </summary>
        public DataGridInfo(int tabIndex, int beginRow, int endRow)
        {
            this.tabIndex = tabIndex;
            this.oldBeginRow = beginRow;
            this.oldEndRow = endRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();

        }

        public DataGridInfo(int tabIndex, int beginRow, int endRow, int selectedRow)
        {
            this.tabIndex = tabIndex;
            this.oldBeginRow = beginRow;
            this.oldEndRow = endRow;
            this.oldSelectedRow = selectedRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();

        }

        /// <summary>
        /// Backing field for the rows. Form_FormClosed reads it directly on other instances, which
        /// C# allows inside the same class, so that access goes around the property.
        /// </summary>
        private BindingCollection<StockInfo> stockDataCollection;//品种列表
        public BindingCollection<StockInfo> StockDataCollection
        {
            get
            {
                return this.stockDataCollection;
            }
            set
            {
                // PropertyChanged fires only when a different collection is assigned. Clear and
                // Add on the same collection do not raise it here.
                if (this.stockDataCollection != value)
                {
                    this.stockDataCollection = value;
                    this.OnPropertyChanged("StockDataCollection");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; with no handler attached nothing happens.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills the grid for an exchange code or a view name. The value picks a filter over the
        /// global futures lists, the result is sorted, and each row that passes the product-type
        /// check gets its contract's display settings before it is added. FindAll and the
        /// projections return references, so the grid holds the same StockInfo objects as the
        /// global lists, and calls on them act on those shared objects.
        /// </summary>
        public void setDataByExchangeNo(string exchangeNo)
        {
            try
            {
                // The parameter shadows the field, so every later use of exchangeNo in this method
                // reads the argument; this line is the only write to the field here.
                this.exchangeNo = exchangeNo;
                // Each loader empties the list first, so a reload replaces the previous rows
                // rather than appending to them.
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;
                // The branches choose the source rows. "CME期权" takes option rows outside KRX and
                // the spread view takes spread rows. CME and other exchanges drop spreads ("S")
                // and options ("O"), and LME also drops main contracts. Inner exchanges read the
                // inner futures list instead.
                if (exchangeNo == "CME期权") { stockInfos = GlobalValues.AllMarketInfoListFutures.FindAll(p => (p.jiaoyisuo != "KRX") && (p.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || p.productType == "O")); }
                else if (exchangeNo == GlobalConstants.KUAQI_NAME) { stockInfos = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.productType == GlobalConstants.TRADE_HEYUE_TYPE_KUAQI || p.productType == "S"); }
                else if (exchangeNo == "CME") { stockInfos = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.jiaoyisuo == "CME" && (p.productType != "S" && p.productType != "O")); }
                else if (exchangeNo == "LME") { stockInfos = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.jiaoyisuo == exchangeNo && (p.productType != "S" && p.productType != "O") && (!p.IsMain)); }
                else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN) { stockInfos = GlobalFunctions.GetOptionOptionalList(); }
                else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_MAIN) { stockInfos = GlobalValues.AllMarketInfoListFutures.Where(p => p.IsMain && p.MainReferenceStockInfo != null).Select(x => x.MainReferenceStockInfo).ToList(); }
                else if (GlobalFunctions.isInnerFuturesContract(exchangeNo)) { stockInfos = GlobalValues.AllMarketInfoListFuturesInner.FindAll(p => p.jiaoyisuo == exchangeNo && (p.productType != "S" && p.productType != "O")); }
                else { stockInfos = GlobalValues.AllMarketInfoListFutures.FindAll(p => p.jiaoyisuo == exchangeNo && (p.productType != "S" && p.productType != "O")); }
                // The main view maps each main row that has a MainReferenceStockInfo to that
                // referenced contract and drops main rows without one. The option view takes
                // whatever GetOptionOptionalList returns instead of filtering a global list. When
                // no branch finds rows, the method ends with the cleared grid.
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    // OrderBy is deferred, so for the non-main views the FContractOrder sort runs
                    // when the foreach starts, still inside the try.
                    IEnumerable<StockInfo> stockInfoOrders = null;
                    if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_MAIN)
                    {
                        // Main contracts are ordered by commodity order first, and any entry with
                        // an FCommdityOrder comes before one without. Orders 2, 5 and a blank sort
                        // as 2, 5, blank. When both orders are blank, or they are equal, exchange
                        // then code decide.
                        stockInfos.Sort((StockInfo x, StockInfo y) =>
                        {
                            // A null or equal pair compares as 0. List.Sort may compare an element
                            // with itself, and that comparison must give 0.
                            if(x==null||y==null|| x.Equals(y)){
                                return 0;
                            }
                            if (!x.FCommdityOrder.IsNull() || !y.FCommdityOrder.IsNull())
                            {
                                if (x.FCommdityOrder.IsNull())
                                {
                                    return 1;
                                }
                                if (y.FCommdityOrder.IsNull())
                                {
                                    return -1;
                                }
                                int f = x.FCommdityOrder.Int().CompareTo(y.FCommdityOrder.Int());
                                if (f != 0)
                                {
                                    return f;
                                }
                            }
                            // string.CompareTo compares by the current culture. Sorting finishes
                            // before any row is added, so a comparison that throws, for example on
                            // a null exchange, leaves the grid empty once the catch runs.
                            int s1 = x.jiaoyisuo.CompareTo(y.jiaoyisuo);
                            if (s1 != 0)
                            {
                                return s1;
                            }
                            return x.code.CompareTo(y.code);
                        });
                        // The list is already sorted in place above, so it passes through
                        // unchanged and is not reordered by FContractOrder.
                        stockInfoOrders = stockInfos.Select<StockInfo, StockInfo>(items => items);
                    }
                    else
                    {
                        // Other views order by FContractOrder as an integer, with code breaking
                        // ties. OrderBy is stable, so fully equal rows keep the filter's order.
                        stockInfoOrders = stockInfos.OrderBy(items => items.FContractOrder.Int()).ThenBy(items => items.code);
                    }

                    // Outside the spread and option views, a row is added only if its product type
                    // is the futures or option constant or "F", "O" or "G". Any other type is
                    // skipped silently, with no spacer row.
                    foreach (StockInfo items in stockInfoOrders)
                    {
                        // The spread and option views add every filtered row. The product-type
                        // check below applies only to the other views.
                        if (exchangeNo == GlobalConstants.KUAQI_NAME)
                        {
                            // The row's contract is looked up and passed to setMarketDisplayRight
                            // before the add, so the row already carries those settings when the
                            // grid first sees it. The other two adding branches do the same.
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(items);
                            items.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(items);
                        }
                        else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(items);
                            items.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(items);
                        }
                        else if (items.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO
                                || items.productType == "F"
                                || items.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN
                                || items.productType == "O"
                                || items.productType == "G")
                        {
                            // Rows typed "O" are added only when the exchange value is KRX.
                            if (exchangeNo != "KRX" && items.productType == "O")
                            {
                                continue;
                            }
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(items);
                            items.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the grid keeps the rows added before
                // it.
                GlobalFunctions.logException(ex);
            }
        }
        //股票港股
        public void setDataByExchangeNoStockHK(string exchangeNo)
        {
            try
            {
                // Same flow as setDataByExchangeNo but over the Hong Kong stock list; as there,
                // the parameter shadows the field, so the filters below read the argument.
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;

                // "Index" lists HKEX rows of type "8". The sell code lists every row with FCanSell
                // across all exchanges. Any other value lists that exchange without types "1" and
                // "8".
                if (exchangeNo == "Index")//指数,板块带出
                {
                    stockInfos = GlobalValues.AllMarketInfoListStockHK.FindAll(p => p.jiaoyisuo == "HKEX" && p.productType == "8");
                }
                else if (exchangeNo == GlobalConstants.StockSell_Code)
                {
                    stockInfos = GlobalValues.AllMarketInfoListStockHK.FindAll(p => p.FCanSell == true);
                }
                else
                {
                    stockInfos = GlobalValues.AllMarketInfoListStockHK.FindAll(p => p.jiaoyisuo == exchangeNo && (p.productType != "1" && p.productType != "8"));
                }
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    // OrderBy uses the default string comparer and is stable, so rows with equal
                    // codes keep the filtered list's order. Each row gets the Hong Kong display
                    // setup before it is added.
                    foreach (StockInfo items in stockInfos.OrderBy(items => items.code))
                    {
                        items.setMarketDisplayRightStockHK();
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //A股
        public void setDataByExchangeNoStockCN(string exchangeNo)
        {
            try
            {
                // Stores the exchange and clears the grid before reading, as the other loaders do,
                // so a reload replaces the earlier rows.
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;

                // Mainland rows come from the same list as Hong Kong stocks and are selected by
                // exchange only.
                stockInfos = GlobalValues.AllMarketInfoListStockHK.FindAll(p => p.jiaoyisuo == exchangeNo);
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    foreach (StockInfo items in stockInfos.OrderBy(items => items.code))
                    {
                        // The mainland display variant is applied here even though the rows come
                        // from the Hong Kong list.
                        items.setMarketDisplayRightStockCN();
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //现货黄金
        public void setDataByExchangeNoSpotGold(string exchangeNo)
        {
            try
            {
                // The argument is stored even when it is not "SGE", so exchangeNo can name a view
                // that shows no rows.
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;

                // Only "SGE" yields rows; any other value leaves the grid empty after the clear.
                if (exchangeNo == "SGE")
                {
                    stockInfos = GlobalValues.AllMarketInfoListSpotGold.FindAll(p => p.jiaoyisuo == "SGE");
                }
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    foreach (StockInfo items in stockInfos.OrderBy(items => items.code))
                    {
                        // Spot rows get setMarketDisplayRightSpot and no contract lookup, unlike
                        // the futures loaders.
                        items.setMarketDisplayRightSpot();
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //澳股
        public void setDataByExchangeNoStockAM(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;

                // The parameter only sets exchangeNo; the whole list is shown.
                stockInfos = GlobalValues.AllMarketInfoListStockAM;
                // stockInfos refers to the global list itself, not a filtered copy. OrderBy reads
                // it without reordering it, and a null or empty list leaves the cleared grid.
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    foreach (StockInfo items in stockInfos.OrderBy(items => items.code))
                    {
                        items.setMarketDisplayRightStockAM();
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //工作台_沪港通
        public void setDataByExchangeNoStockWL(string exchangeNo)
        {
            try
            {
                // exchangeNo stores the prefixed key, but the filter below uses the bare
                // parameter.
                this.exchangeNo = GlobalValues.StockHKWLNXZCode + "_" + exchangeNo;
                // Example: with StockHKWLNXZCode "X" and argument "E", the field becomes "X_E"
                // while the filter below matches "E".
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfos = null;

                // Only type "1" rows of the given exchange are taken. setDataByExchangeNoStockHK
                // leaves this type out of its exchange lists.
                stockInfos = GlobalValues.AllMarketInfoListStockHK.FindAll(p => p.jiaoyisuo == exchangeNo && p.productType == "1");
                if (stockInfos != null && stockInfos.Count > 0)
                {
                    foreach (StockInfo items in stockInfos.OrderBy(items => items.code))
                    {
                        // Rows get the Hong Kong display setup, the same as in
                        // setDataByExchangeNoStockHK.
                        items.setMarketDisplayRightStockHK();
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //股票港股自定义
        public void setDataByFileStockHK(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // The list name is the text after SelfDefineMarketListNameStart with ".cfg"
                // removed. For "...<marker>Mine.cfg", exchangeNo becomes "Mine". If the marker is
                // missing or at position 0, exchangeNo keeps its previous value.
                int nameEndPos = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (nameEndPos > 0)
                {
                    exchangeNo = fileName.Substring(nameEndPos + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }

                // The path is resolved through GetConfigFileOrDefaultFile, and the existence test
                // below applies to that resolved path, not to fileName itself.
                string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                // A missing file returns after the clear and leaves an empty grid.
                if (!File.Exists(configFileName))
                {
                    return;
                }
                // A null result from getFileContent ends the load with the grid cleared.
                string[] lines = GlobalFunctions.getFileContent(configFileName);
                if (lines == null)
                {
                    return;
                }
                // Index 0 is never read as a row, and the remaining lines are read from last to
                // first, so rows appear in reverse file order: lines header, A, B, C show C, B, A.
                // A file with a single line adds nothing.
                for (int i = lines.Length - 1; i > 0; i--)
                {
                    string[] strs = lines[i].Split(',');
                    string strExchange = strs[0].Trim();
                    // The code is the third comma field. A line with fewer than three fields
                    // throws, which ends the load with the rows added so far.
                    string strCode = strs[2].Trim();
                    // A blank code still adds an empty StockInfo, which keeps an empty spacer row
                    // at that position.
                    if (String.IsNullOrEmpty(strCode))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                        continue;
                    }
                    // A code not found in the Hong Kong list is skipped with no spacer, unlike a
                    // blank code, so the row count can be lower than the line count.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);
                    if (stockInfo == null)
                    {
                        continue;
                    }
                    stockInfo.setMarketDisplayRightStockHK();
                    this.StockDataCollection.Add(stockInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //自定义品种
        public void setDataByFileSelfDefine(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // The list name is cut from the file name exactly as in setDataByFileStockHK, and
                // the field keeps its old value when the marker is missing or at position 0.
                int nameEndPos = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (nameEndPos > 0)
                {
                    exchangeNo = fileName.Substring(nameEndPos + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }
                string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (!File.Exists(configFileName))
                {
                    return;
                }
                string[] lines = GlobalFunctions.getFileContent(configFileName);
                // An empty array returns here. A file holding only a header line passes this
                // check, but the loop below reads nothing.
                if (lines == null || lines.Length == 0)//文件不允许为空。
                {
                    return;
                }
                // As in setDataByFileStockHK, the first line is never read and rows come out in
                // reverse file order.
                for (int i = lines.Length - 1; i > 0; i--)
                {
                    // Fields here are separated by '@': exchange, code, id, type. Lines with fewer
                    // than four fields are skipped rather than throwing.
                    string[] strs = lines[i].Split('@');
                    if (strs.Length < 4)
                    {
                        continue;
                    }
                    string strExchange = strs[0].Trim();
                    // In this '@' format the code is the second field, not the third as in the
                    // comma format of setDataByFileStockHK.
                    string strCode = strs[1].Trim();
                    string strId = strs[2].Trim();
                    string strType = strs[3].Trim();
                    if (string.IsNullOrEmpty(strCode))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                        continue;
                    }
                    // Stock types are tested first, so a type listed here never reaches the later
                    // branches, even if TradeType.Stock also contains it.
                    if (strType == "1" || strType == "2" || strType == "3" || strType == "8" || strType == "17" || strType == TradeType.StockASX.GetTradeTypeConfig().ID.ToString())
                    {
                        // Stock-type lines get the Hong Kong display setup; a code that is not
                        // found is skipped with no spacer, and continue stops the later type tests
                        // from running.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);
                        if (stockInfo == null)
                        {
                            continue;
                        }
                        stockInfo.setMarketDisplayRightStockHK();
                        this.StockDataCollection.Add(stockInfo);
                        continue;
                    }

                    // Type "4" looks the code up in the outer futures data and "5" in the inner
                    // futures data; both then apply the contract's display settings.
                    if (strType == "4")
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(strCode);
                        if (stockInfo != null)
                        {
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            stockInfo.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                    else if (strType == "5")
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(strCode);
                        if (stockInfo != null)
                        {
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            stockInfo.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                    else if (strType == "6")
                    {
                        // Spot gold rows are added with no display setup call, unlike
                        // setDataByExchangeNoSpotGold.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(strCode);
                        if (stockInfo != null)
                        {
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                    else if (TradeType.Stock.Contains(strType))
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);
                        if (stockInfo != null)
                        {
                            stockInfo.setMarketDisplayRightStockHK();
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the grid from a strategy file whose lines each parse into a UseContract. Rows are
        /// found by both code and exchange in the futures data and get no display setup call here.
        /// </summary>
        public void setDataByFileStrategy(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // exchangeNo is fixed to the strategy entry whatever the file name is.
                exchangeNo = GlobalConstants.STARTEGY_CODE;//设置为策略对应的ComBoBox里内容
                string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (!File.Exists(configFileName))
                {
                    return;
                }
                string[] lines = GlobalFunctions.getFileContent(configFileName);
                if (lines == null)
                {
                    return;
                }
                // The first line is skipped and rows come out in reverse file order, as in the
                // other file loaders.
                for (int i = lines.Length - 1; i > 0; i--)
                {
                    string line = lines[i];
                    // A new UseContract is built for every line, so values parsed from one line do
                    // not carry into the next.
                    UseContract myModel = new UseContract();
                    myModel.MyReadString(line);
                    if (string.IsNullOrEmpty(myModel.code))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                        continue;
                    }
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(myModel.code, myModel.FExchangeNo);
                    if (stockInfo != null)
                    {
                        // Only contracts whose commodity type is "D" are listed. A found contract
                        // of any other type adds no row, while a blank code adds a spacer.
                        if (myModel.FCommodityType == "D")
                            this.StockDataCollection.Add(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Separator between the group and the sub-plate in plate names.
        /// </summary>
        public static string secondDeli = "~";
        /// <summary>
        /// Fills the grid with the futures contracts of a plate. The plate lists commodity numbers,
        /// each is matched against allDataList, the caller's candidate rows, and the gathered rows
        /// are filtered by product type.
        /// </summary>
        public void setDataByPlateNameFutures(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // Matches are gathered here first so they can be sorted as a whole before any row
                // is added.
                List<StockInfo> listStock = new List<StockInfo>();

                // A plate name "Group~Sub" is split at the first "~" into group and sub-plate, so
                // "Metals~Gold" reads plateDataDicFutures["Metals"]["Gold"]. A name without "~",
                // or one starting with it, reads the "NOSUB" entry of the whole name. An unknown
                // key throws, the catch logs it and the grid stays empty.
                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicFutures[stra][strb])
                    {
                        // Every contract of each plate commodity is added, so a commodity with
                        // three contract months gives three rows. A commodity listed twice in the
                        // plate appears twice.
                        List<StockInfo> tmpInfos = allDataList.FindAll(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos.Count > 0)
                        {
                            listStock.AddRange(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicFutures[plateName]["NOSUB"])
                    {
                        List<StockInfo> tmpInfos = allDataList.FindAll(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos.Count > 0)
                        {
                            listStock.AddRange(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    // Rows are ordered by code alone, so the plate's own commodity order is not
                    // kept.
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {
                        // exchangeNo was set to plateName above, so this branch runs only when the
                        // plate name equals the spread name. In that case every row is added
                        // without the product-type check.
                        if (exchangeNo == GlobalConstants.KUAQI_NAME)
                        {
                            this.StockDataCollection.Add(items);
                        }
                        else if (items.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO
                                    || items.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN
                                    || items.productType == GlobalConstants.TRADE_HEYUE_TYPE_SPREAD
                                    || items.productType == "F"
                                    || items.productType == "O"
                                    || items.productType == "S"
                           )
                        {
                            // This filter also admits the spread types, which the exchange views
                            // of setDataByExchangeNo leave out. Rows are added with no contract
                            // lookup or display setup.
                            this.StockDataCollection.Add(items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the grid with the Hong Kong stocks of a plate from plateDataDicStockHK. Unlike the
        /// futures version, each plate commodity contributes at most one row, and rows are added
        /// with no product-type check and no display setup.
        /// </summary>
        public void setDataByPlateNameStockHK(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                // The plate name is split at the first "~" exactly as in
                // setDataByPlateNameFutures, with "NOSUB" used when there is no split.
                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockHK[stra][strb])
                    {
                        // Only the first entry with the commodity number is taken. A commodity
                        // missing from allDataList adds no row.
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockHK[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    // A commodity listed twice in the plate adds its row twice; the stable sort by
                    // code then puts the two copies side by side.
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {
                       
                        this.StockDataCollection.Add(items);
                        
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as setDataByPlateNameStockHK, but the plate entries come from plateDataDicStockKRX.
        /// </summary>
        public void setDataByPlateNameStockKRX(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockKRX[stra][strb])
                    {
                        // Only the first candidate with the commodity number is used; a number
                        // missing from allDataList adds nothing.
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockKRX[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as setDataByPlateNameStockHK, but the plate entries come from
        /// plateDataDicStockSGXQ.
        /// </summary>
        public void setDataByPlateNameStockSGXQ(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockSGXQ[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockSGXQ[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    // Rows are ordered by code alone, so the plate's own order is not kept.
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as setDataByPlateNameStockHK, but the plate entries come from plateDataDicStockAM.
        /// </summary>
        public void setDataByPlateNameStockAM(List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockAM[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in GlobalValues.plateDataDicStockAM[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    // Each matched row is added as the same object found in allDataList.
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {

                        this.StockDataCollection.Add(items);

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //行情,只包括 期货，股票色币
        public void setDataByFile(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                // The list name is cut from the file name as in the other file loaders.
                int nameEndPos = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (nameEndPos > 0)
                {
                    exchangeNo = fileName.Substring(nameEndPos + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }
                string configFileName = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (!File.Exists(configFileName))
                {
                    return;
                }
                string[] lines = GlobalFunctions.getFileContent(configFileName);
                if (lines == null)
                {
                    return;
                }
                // The first line is skipped and rows come out in reverse file order.
                for (int i = lines.Length - 1; i > 0; i--)
                {
                    // The comma fields are exchange, code, unused, type. A line with fewer than
                    // four fields throws, and the catch keeps the rows added before it.
                    string[] strs = lines[i].Split(',');
                    string strExchange = strs[0].Trim();
                    string strCode = strs[1].Trim();
                    string strType = strs[3].Trim();
                    if (String.IsNullOrEmpty(strCode))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                        continue;
                    }
                    StockInfo stockInfo = null;
                    // Only futures, inner futures and the Hong Kong stock types give rows. Any
                    // other type adds nothing, not even a spacer.
                    if (strType == "4")//期货
                    {
                        stockInfo = GlobalFunctions.getStockInfoFutures(strCode);
                        if (stockInfo != null)
                        {
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            stockInfo.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                    else if (strType == "5")//内盘期货
                    {
                        stockInfo = GlobalFunctions.getStockInfoFuturesInner(strCode);
                        if (stockInfo != null)
                        {
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            stockInfo.setMarketDisplayRight(useContract);
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                    else if (strType == "1" || strType == "2" || strType == "3" || strType == "17")//港股行情
                    {
                        // Types "8" and "6" are not handled here although setDataByFileSelfDefine
                        // accepts them, so a line of those types shows in that view and not in
                        // this one.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);
                        if (stockInfo != null)
                        {
                            stockInfo.setMarketDisplayRightStockHK();
                            this.StockDataCollection.Add(stockInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This works like the plate loaders above, but the plate dictionary is passed in. An
        /// unknown key throws and leaves the grid empty.
        /// </summary>
        public void setDataByPlateNameStock(Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> datasource, List<StockInfo> allDataList, string plateName)
        {
            try
            {
                this.exchangeNo = plateName;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> listStock = new List<StockInfo>();

                // Only the first "~" splits the name: "A~B~C" reads group "A" and sub-plate "B~C".
                int spPos = plateName.IndexOf(secondDeli);
                if (spPos > 0)
                {
                    string[] strs = new String[] { plateName.Substring(0, spPos), plateName.Substring(spPos + 1) };
                    string stra = strs[0];
                    string strb = strs[1];
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in datasource[stra][strb])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                else
                {
                    foreach (CommonClassLib.PlateCommodityInfo plateCommodityInfo in datasource[plateName]["NOSUB"])
                    {
                        StockInfo tmpInfos = allDataList.FirstOrDefault(k => k.commodityNo == plateCommodityInfo.FComodityNo);
                        if (tmpInfos != null)
                        {
                            listStock.Add(tmpInfos);
                        }
                    }
                }
                if (listStock != null && listStock.Count > 0)
                {
                    // Rows are sorted by code and added with no product-type check or display
                    // setup.
                    foreach (StockInfo items in listStock.OrderBy(items => items.code))
                    {
                        this.StockDataCollection.Add(items);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Static, so one map serves every DataGridInfo: for each form it maps a grid to the
        /// collection that form holds for that grid. Form_FormClosed removes a form's entry when
        /// the form closes.
        /// </summary>
        private static Dictionary<FormLayoutContentBase, Dictionary<DataGridInfo, BindingCollection<StockInfo>>> dataSourceDic = new Dictionary<FormLayoutContentBase, Dictionary<DataGridInfo, BindingCollection<StockInfo>>>();
        /// <summary>
        /// Returns the collection a form should bind to. A null form, or any exception, gives null,
        /// so callers have to handle a null result.
        /// </summary>
        public BindingCollection<StockInfo> GetDataCollection(FormLayoutContentBase form)
        {
            try
            {
                DataGridInfo mine = this;
                if (mine == null)
                {
                    return null;
                }
                if (form == null)
                {
                    return null;
                }
                // Default-layout forms, and grids whose collection is null, get the grid's own
                // collection. Every other form gets a new BindingCollection built over the current
                // list.
                if (form.BaseForm.IsDefaultLayoutForm || mine.StockDataCollection == null)
                {
                    return mine.StockDataCollection;
                }

                // Each call here builds a new collection object, so two calls for the same form
                // return two different collections.
                return new BindingCollection<StockInfo>((IList<StockInfo>)mine.StockDataCollection);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Has the FormClosed handler signature. For a non-default form with an entry in
        /// dataSourceDic, it takes each grid's per-form collection out of that grid's CopyList and
        /// then drops the form's entry, so the map no longer holds the closed form's collections.
        /// </summary>
        private static void Form_FormClosed(object sender, FormClosedEventArgs e)
        {

            try
            {
                BaseLib.TelnoRio.Forms.FormLayoutContentBase form = sender as FormLayoutContentBase;
                if (form == null)
                {
                    return;
                }
                // Default-layout forms return early. This matches GetDataCollection, which hands
                // them the grid's own collection.
                if (form.BaseForm.IsDefaultLayoutForm)
                {
                    return;
                }
                if (!dataSourceDic.ContainsKey(form))
                {
                    return;
                }
                // Each grid in this form's entry has its per-form collection removed from its
                // CopyList before the form's entry is dropped.
                var dic = dataSourceDic[form];
                foreach (var items in dic)
                {
                    // dic[items.Key] is the same value as items.Value. Removing from CopyList does
                    // not change dic, so the enumeration stays valid.
                    items.Key.stockDataCollection.CopyList.Remove(dic[items.Key]);
                }
                // Once the key is gone, a second close event for the same form returns at the
                // ContainsKey check above.
                dataSourceDic.Remove(form);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
