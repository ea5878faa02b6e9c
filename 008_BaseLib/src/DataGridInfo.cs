/*
 * Builds and maintains the row list behind one market grid. Each DataGridInfo owns a
 * BindingCollection of StockInfo that one of its set... methods clears and refills: by filtering
 * the global market lists in GlobalValues by exchange, by reading a saved list from a config file,
 * or by resolving a plate's commodity numbers against a supplied list. Every loader writes a key
 * into exchangeNo, and the static AddStockInfo path later matches against that key to find a grid
 * in GlobalValues.hangqingInfoList or hangqingInfoListStockHK and insert a new contract in code
 * order. SetRequestMarketList turns the row range in oldBeginRow and oldEndRow into market
 * requests. All loaders catch and log exceptions, so a failure leaves whatever rows were added
 * before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.TelnoRio.Forms;

namespace BaseLib
{
    public partial class DataGridInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name; with no handler attached the call does
        /// nothing, so setters can call it unconditionally.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Separator inside plate names: a name such as "P~Q" is split at the first "~" into outer
        /// key "P" and inner key "Q" for the plate dictionaries. A name without "~", or one
        /// starting with it, is looked up whole with exchange_NOSUB as the inner key.
        /// </summary>
        public static string secondDeli = "~";

        public string modalName = "IxviVel";
        public string className = "DataGridInfo";
        /// <summary>
        /// Key of the list currently loaded, written by each loader. AddStockInfoStock and
        /// AddStockInfoFuturesOut find a grid by comparing against this value, so it must keep the
        /// exact form the loader wrote.
        /// </summary>
        public string exchangeNo = "";
        public int tabIndex = -1;
        /// <summary>
        /// Inclusive row range read by SetRequestMarketList. oldEndRow is 0 unless a constructor
        /// sets it, so an instance built without a range covers only row 0.
        /// </summary>
        public int oldBeginRow = 0;
        public int oldEndRow;
        /// <summary>
        /// -1 means no selected row; only the four-argument constructor sets another value.
        /// </summary>
        public int oldSelectedRow = -1;

        /// <summary>
        /// Every constructor creates an empty collection, so StockDataCollection is non-null until
        /// null is assigned through the setter.
        /// </summary>
        public DataGridInfo()
        {
            this.StockDataCollection = new BindingCollection<StockInfo>();
        }

        public DataGridInfo(int tabIndex)
        {
            this.tabIndex = tabIndex;
            this.StockDataCollection = new BindingCollection<StockInfo>();
        }

        public DataGridInfo(int tabIndex, int beginRow, int endRow)
        {
            this.tabIndex = tabIndex;
            oldBeginRow = beginRow;
            oldEndRow = endRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();
        }

        public DataGridInfo(int tabIndex, int beginRow, int endRow, int selectedRow)
        {
            this.tabIndex = tabIndex;
            oldBeginRow = beginRow;
            oldEndRow = endRow;
            oldSelectedRow = selectedRow;
            this.StockDataCollection = new BindingCollection<StockInfo>();
        }

        private BindingCollection<StockInfo> stockDataCollection = null;
        public BindingCollection<StockInfo> StockDataCollection
        {
            get
            {
                return stockDataCollection;
            }

            set
            {
                // Only a value that differs by != is stored and announced; assigning the current
                // collection again raises no PropertyChanged.
                if (stockDataCollection != value)
                {
                    stockDataCollection = value;
                    OnPropertyChanged("StockDataCollection");
                }
            }
        }

        #region 期货及贵金属的交易所数据，第一个是交易日志切换交易所
        /// <summary>
        /// Refills the grid for a futures exchange or a special group key. The key selects a filter
        /// over the global futures lists, the matches are sorted, and each kept contract gets
        /// display rights from its UseContract before being added. The key is stored first, so a
        /// key that matches nothing leaves the grid empty but labelled with it.
        /// </summary>
        public void setDataByExchangeNo(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                // Clearing first makes every call a replacement rather than an append; the count
                // check only skips Clear on a list that is already empty.
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                List<StockInfo> stockInfoList = null;
                // Options across all exchanges except KRX. The product type is accepted under
                // either the GlobalConstants or the StockInfo option constant.
                if (exchangeNo == "CME期权")
                {
                    stockInfoList = GlobalValues.AllMarketInfoListFutures.FindAll(p =>
                    {
                        return p.jiaoyisuo != "KRX" && (p.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || p.productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN);
                    });
                }
                else if (exchangeNo == GlobalConstants.KUAQI_NAME)
                {
                    stockInfoList = GlobalValues.AllMarketInfoListFutures.FindAll(p =>
                    {
                        return p.productType == GlobalConstants.TRADE_HEYUE_TYPE_KUAQI || p.productType == StockInfo.TRADE_HEYUE_TYPE_KUAQI;
                    });
                }
                else if (exchangeNo == StockInfo.futures_cme)
                {
                    stockInfoList = GlobalValues.AllMarketInfoListFutures.FindAll(p =>
                    {
                        // CME outrights only: rows with the StockInfo spread or option type are
                        // excluded.
                        return p.jiaoyisuo == "CME" && (p.productType != StockInfo.TRADE_HEYUE_TYPE_KUAQI && p.productType != StockInfo.TRADE_HEYUE_TYPE_QIQUAN);
                    });
                }
                else if (exchangeNo == StockInfo.futures_lme)
                {
                    stockInfoList = GlobalValues.AllMarketInfoListFutures.FindAll(p =>
                    {
                        // LME additionally drops entries flagged IsMain.
                        return p.jiaoyisuo == exchangeNo && p.productType != StockInfo.TRADE_HEYUE_TYPE_KUAQI && p.productType != StockInfo.TRADE_HEYUE_TYPE_QIQUAN && p.IsMain == false;
                    });
                }
                else if(exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    // The option list comes straight from GetOptionOptionalList with no further
                    // filtering here.
                    stockInfoList = GlobalFunctions.GetOptionOptionalList(); //期权自选 品种 加入过滤交易所
                }
                //主力合约交易所
                else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_MAIN)
                {
                    // For each IsMain entry that has a MainReferenceStockInfo, the referenced
                    // StockInfo is listed instead of the entry itself; entries without a reference
                    // are dropped.
                    var query = from x in GlobalValues.AllMarketInfoListFutures where x.IsMain && x.MainReferenceStockInfo != null select x.MainReferenceStockInfo;
                    stockInfoList = query.ToList();
                }
                else if (GlobalFunctions.isInnerFuturesContract(exchangeNo))
                {
                    // Inner exchanges are read from AllMarketInfoListFuturesInner rather than the
                    // outer futures list.
                    stockInfoList = GlobalValues.AllMarketInfoListFuturesInner.FindAll(p =>
                    {
                        return p.jiaoyisuo == exchangeNo && (p.productType != StockInfo.TRADE_HEYUE_TYPE_KUAQI && p.productType != StockInfo.TRADE_HEYUE_TYPE_QIQUAN);
                    });
                }
                else
                {
                    // Any other key is treated as a plain exchange: that exchange's rows minus the
                    // StockInfo spread and option types.
                    stockInfoList = GlobalValues.AllMarketInfoListFutures.FindAll(p =>
                    {
                        return p.jiaoyisuo == exchangeNo && (p.productType != StockInfo.TRADE_HEYUE_TYPE_KUAQI && p.productType != StockInfo.TRADE_HEYUE_TYPE_QIQUAN);
                    });
                }
                // Only the GetOptionOptionalList branch can yield null here, because FindAll and
                // ToList always return a list; the count check skips sorting when nothing matched.
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    IEnumerable<StockInfo> orderedStocks = null;

                    if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_MAIN)
                    {
                        // Main contracts are sorted in place with a custom comparer: first by
                        // FCommdityOrder, then exchange, then code.
                        stockInfoList.Sort(
                            delegate (StockInfo x, StockInfo y)
                            {
                                // Null or equal entries compare as equal, so the comparer never
                                // dereferences a null.
                                if(x==null || y==null || x.Equals(y))
                                {
                                    return 0;
                                }

                                // Entries with an FCommdityOrder come before entries without one.
                                // For example, x with "3" and y with none gives -1, so x goes
                                // first. When both have a value, their Int() values decide
                                // numerically, so "2" precedes "10". Ties, and the case where both
                                // are missing, fall through to exchange and then code.
                                if(!x.FCommdityOrder.IsNull() || !y.FCommdityOrder.IsNull())
                                {
                                    if(x.FCommdityOrder.IsNull())
                                    {
                                        return 1;
                                    }
                                    else if(y.FCommdityOrder.IsNull())
                                    {
                                        return -1;
                                    }
                                    var ret= x.FCommdityOrder.Int().CompareTo(y.FCommdityOrder.Int());
                                    if(ret!=0)
                                    {
                                        return ret;
                                    }       
                                }

                                var res = x.jiaoyisuo.CompareTo(y.jiaoyisuo);
                                if(res!=0)
                                {
                                    return res;
                                }
                              
                                return x.code.CompareTo(y.code);
                            });

                        // Sort has already ordered the list in place; the query only exposes it
                        // through the same variable the other branch fills.
                        orderedStocks = from items in stockInfoList select items;
                    }
                    else
                    {
                        // Every other key orders by FContractOrder as an integer, then by code.
                        orderedStocks = from items in stockInfoList
                              orderby items.FContractOrder.Int(), items.code
                              select items;
                    }
                                   
                    foreach (var info in orderedStocks)
                    {
                        // The KUAQI_NAME key and the TRADE_HEYUE_TYPE_QIQUAN key add every sorted
                        // entry. Other keys add only rows whose productType is one of the listed
                        // futures, option or HH constants.
                        if (exchangeNo == GlobalConstants.KUAQI_NAME)
                        {
                            UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                            info.setMarketDisplayRight(contractInfo);
                            this.StockDataCollection.Add(info);
                        }
                        else if (exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                            info.setMarketDisplayRight(contractInfo);
                            this.StockDataCollection.Add(info);
                        }
                        else if (info.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO || info.productType == StockInfo.TRADE_HEYUE_TYPE_QIHUO || info.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || info.productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN || info.productType == StockInfo.TRADE_HEYUE_TYPE_HH)
                        {
                            //有一次line跑出去了，如果展示全部交易所的，一定要屏蔽期权
                            if (exchangeNo != StockInfo.futures_krx && info.productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN)
                            {
                                // Rows with the StockInfo option type are skipped for every key
                                // other than futures_krx.
                                continue;
                            }
                            // Display rights come from the UseContract that matches this StockInfo
                            // and are set before the row is added.
                            UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                            info.setMarketDisplayRight(contractInfo);
                            this.StockDataCollection.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; rows added before it remain in the
                // collection.
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Refills from AllMarketInfoListStockHK. "Index" selects HKEX rows of index type, and
        /// StockSell_Code selects rows with FCanSell on any exchange. Any other key selects that
        /// exchange's rows except XG and ZS types, which setDataByExchangeNoStockWL and the "Index"
        /// key cover.
        /// </summary>
        public void setDataByExchangeNoStockHK(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                List<StockInfo> stockInfoList = null;
                if (exchangeNo == "Index")
                {
                    stockInfoList = GlobalValues.AllMarketInfoListStockHK.FindAll(p =>
                    {
                        return p.jiaoyisuo == "HKEX" && p.productType == StockInfo.TRADE_HEYUE_TYPE_ZS;
                    });
                }
                else if (exchangeNo == GlobalConstants.StockSell_Code)
                {
                    stockInfoList = GlobalValues.AllMarketInfoListStockHK.FindAll(p =>
                    {
                        return p.FCanSell;
                    });
                }
                else
                {
                    stockInfoList = GlobalValues.AllMarketInfoListStockHK.FindAll(p =>
                    {
                        return p.jiaoyisuo == exchangeNo && p.productType != StockInfo.TRADE_HEYUE_TYPE_XG && p.productType != StockInfo.TRADE_HEYUE_TYPE_ZS;
                    });
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    // Rows are ordered by code with the default string comparer. AddStockInfoStock
                    // uses the same comparison, through CompareTo, when it inserts new rows.
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        info.setMarketDisplayRightStockHK();
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Same flow as the StockHK loader but with no type filter: every row of
        /// AllMarketInfoListStockHK whose exchange equals the key is taken and given the CN display
        /// rights.
        /// </summary>
        public void setDataByExchangeNoStockCN(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                List<StockInfo> stockInfoList = null;
                stockInfoList = GlobalValues.AllMarketInfoListStockHK.FindAll(p =>
                {
                    return p.jiaoyisuo == exchangeNo;
                });
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        info.setMarketDisplayRightStockCN();
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Only CLSFUtility.exchange_SGE is recognised. Any other key leaves stockInfoList null, so
        /// the grid ends empty while exchangeNo still records the key.
        /// </summary>
        public void setDataByExchangeNoSpotGold(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                List<StockInfo> stockInfoList = null;
                if (exchangeNo == CLSFUtility.exchange_SGE)
                {
                    stockInfoList = GlobalValues.AllMarketInfoListSpotGold.FindAll(p =>
                    {
                        return p.jiaoyisuo == CLSFUtility.exchange_SGE;
                    });
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        info.setMarketDisplayRightSpot();
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The key is only stored; every row of AllMarketInfoListStockAM is loaded regardless of
        /// it.
        /// </summary>
        public void setDataByExchangeNoStockAM(string exchangeNo)
        {
            try
            {
                this.exchangeNo = exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                List<StockInfo> stockInfoList = null;
                // stockInfoList refers to the global list itself; the orderby below reads it
                // without changing it.
                stockInfoList = GlobalValues.AllMarketInfoListStockAM;
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        info.setMarketDisplayRightStockAM();
                        this.StockDataCollection.Add(info);

                    }
                    }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Stores the key with the StockHKWLNXZCode prefix, so key "X" becomes StockHKWLNXZCode +
        /// "_X", while the filter uses the bare key to pick that exchange's XG rows.
        /// AddStockInfoStock looks for "WLNXZ_" plus the exchange, so it finds this grid only when
        /// StockHKWLNXZCode is "WLNXZ".
        /// </summary>
        public void setDataByExchangeNoStockWL(string exchangeNo)
        {
            try
            {
                this.exchangeNo = GlobalValues.StockHKWLNXZCode + "_" + exchangeNo;
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                List<StockInfo> stockInfoList = null;

                stockInfoList = GlobalValues.AllMarketInfoListStockHK.FindAll(p =>
                {
                    return p.jiaoyisuo == exchangeNo && p.productType == StockInfo.TRADE_HEYUE_TYPE_XG;
                });

                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        info.setMarketDisplayRightStockHK();
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 自选、及自定义
        /// <summary>
        /// Loads a saved comma-separated list of stock codes into the grid, resolving each code
        /// through getStockInfoStockHK and applying StockHK display rights.
        /// </summary>
        public void setDataByFileStockHK(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                // exchangeNo is taken from the file name after the SelfDefineMarketListNameStart
                // marker, with ".cfg" removed. For example, "dir\" + marker + "Mine.cfg" gives
                // "Mine". The test is > 0, so a name that starts with the marker, or lacks it,
                // leaves exchangeNo as the previous load set it.
                int tempStartIndex = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (tempStartIndex > 0)
                {
                    this.exchangeNo = fileName.Substring(tempStartIndex + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }

                // GetConfigFileOrDefaultFile chooses the path. A missing file or null content
                // returns early, with the grid already cleared.
                string filePath = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (File.Exists(filePath) == false)
                {
                    return;
                }
                string[] fileStr = GlobalFunctions.getFileContent(filePath);
                if (fileStr == null)
                {
                    return;
                }
                for (int index = fileStr.Length-1; index >0; index--)
                {
                    string[] tempStr = fileStr[index].Split(',');
                    string placeId = tempStr[0].Trim();
                    // The code is the third comma field. A line with fewer than three fields
                    // throws, and the catch ends the load with only the rows added so far.
                    string code = tempStr[2].Trim();
                    if (string.IsNullOrEmpty(code))
                    {
                        // A blank code still adds an empty StockInfo, keeping a blank row at that
                        // point in the grid.
                        this.StockDataCollection.Add(new StockInfo());
                    }
                    else
                    {
                        // Codes that getStockInfoStockHK cannot resolve are dropped without a
                        // placeholder.
                        StockInfo info = GlobalFunctions.getStockInfoStockHK(code);
                        if (info != null)
                        {
                            info.setMarketDisplayRightStockHK();
                            this.StockDataCollection.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Loads a mixed list whose lines use '@' separators: place id, code, a third field and a
        /// numeric type. The type decides which global lookup resolves the code and which
        /// display-rights call is applied.
        /// </summary>
        public void setDataByFileSelfDefine(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                int tempStartIndex = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (tempStartIndex > 0)
                {
                    this.exchangeNo = fileName.Substring(tempStartIndex + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }

                string filePath = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (File.Exists(filePath) == false)
                {
                    return;
                }
                string[] fileStr = GlobalFunctions.getFileContent(filePath);
                if (fileStr == null)
                {
                    return;
                }
                for (int index = fileStr.Length-1; index > 0; index--)
                {
                    string[] tempStr = fileStr[index].Split('@');
                    // Lines with fewer than four fields are skipped silently; the comma-based
                    // loaders throw on short lines instead.
                    if (tempStr.Length >= 4)
                    {
                        string placeId = tempStr[0].Trim();
                        string code = tempStr[1].Trim();
                        string donHao = tempStr[2].Trim();
                        string commodityNumberType = tempStr[3].Trim();
                        if (string.IsNullOrEmpty(code))
                        {
                            this.StockDataCollection.Add(new StockInfo());
                        }
                        else
                        {
                            // Types 1, 2, 3, 8 and 17, plus the configured StockASX ID, go to the
                            // stock lookup. Type 4 goes to outer futures, 5 to inner futures and 6
                            // to spot. Any remaining type is tried against TradeType.Stock, and a
                            // type matching none of these is dropped.
                            if (commodityNumberType == "1" || 
                                commodityNumberType == "2" ||
                                commodityNumberType == "3" || 
                                commodityNumberType == "8" ||
                                commodityNumberType == "17" ||
                                commodityNumberType == TradeType.StockASX.GetTradeTypeConfig().ID.ToString())
                            {
                                StockInfo info = GlobalFunctions.getStockInfoStockHK(code);
                                if (info != null)
                                {
                                    info.setMarketDisplayRightStockHK();
                                    this.StockDataCollection.Add(info);
                                }
                            }
                            else if (commodityNumberType == "4")
                            {
                                StockInfo info = GlobalFunctions.getStockInfoFutures(code);
                                if (info != null)
                                {
                                    UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                                    info.setMarketDisplayRight(contractInfo);
                                    this.StockDataCollection.Add(info);
                                }
                            }
                            else if (commodityNumberType == "5")
                            {
                                StockInfo info = GlobalFunctions.getStockInfoFuturesInner(code);
                                if (info != null)
                                {
                                    UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                                    info.setMarketDisplayRight(contractInfo);
                                    this.StockDataCollection.Add(info);
                                }
                            }
                            else if (commodityNumberType == "6")//现货
                            {
                                // Spot rows are added without any display-rights call, unlike
                                // every other branch.
                                StockInfo info = GlobalFunctions.getStockInfoSpotGold(code);
                                if (info != null)
                                {
                                    this.StockDataCollection.Add(info);
                                }
                            }
                            else if(TradeType.Stock.Contains(commodityNumberType))
                            {
                                StockInfo info = GlobalFunctions.getStockInfoStockHK(code);
                                if (info != null)
                                {
                                    info.setMarketDisplayRightStockHK();
                                    this.StockDataCollection.Add(info);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Loads a list whose lines are each parsed by UseContract.MyReadString. exchangeNo is
        /// always set to STARTEGY_CODE instead of being derived from the file name.
        /// </summary>
        public void setDataByFileStrategy(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }
                this.exchangeNo = GlobalConstants.STARTEGY_CODE;

                string filePath = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (File.Exists(filePath) == false)
                {
                    return;
                }
                string[] fileStr = GlobalFunctions.getFileContent(filePath);
                if (fileStr == null)
                {
                    return;
                }
                for (int index = fileStr.Length-1; index > 0; index--)
                {
                    string tempStr = fileStr[index];
                    UseContract curContractInfo = new UseContract();
                    curContractInfo.MyReadString(tempStr);
                    string code = curContractInfo.code;
                    if (string.IsNullOrEmpty(code))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                    }
                    else
                    {
                        // The lookup uses both the code and FExchangeNo. The row is kept only when
                        // the parsed commodity type is commodityType_GOODS, and no display rights
                        // are set here.
                        StockInfo info = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(curContractInfo.code, curContractInfo.FExchangeNo);
                        if (info != null && curContractInfo.FCommodityType == CLSFUtility.commodityType_GOODS)
                        {
                            this.StockDataCollection.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 板块
        /// <summary>
        /// Builds the grid for a futures plate. The plate name picks a list of PlateCommodityInfo
        /// from plateDataDicFutures, and every contract in allDataList whose commodityNo matches an
        /// entry is collected, so one commodity can contribute many contracts.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                // index > 0 requires a non-empty outer key: "P~Q" reads [P][Q], while "P" reads
                // [P][exchange_NOSUB]. An unknown key throws KeyNotFoundException, which the catch
                // logs, leaving the grid empty.
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicFutures[key1][key2])
                    {
                        // FindAll keeps every contract of the commodity, so a commodity listed
                        // twice in the plate adds its contracts twice.
                        List<StockInfo> temp = allDataList.FindAll(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp.Count > 0)
                        {
                            stockInfoList.AddRange(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicFutures[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        List<StockInfo> temp = allDataList.FindAll(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp.Count > 0)
                        {
                            stockInfoList.AddRange(temp);
                        }
                    }
                }

                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    foreach (var info in from items in stockInfoList
                                            orderby items.code
                                            select items)
                    {
                        // exchangeNo was set to plateName above, so this branch runs only for a
                        // plate named KUAQI_NAME, which keeps all rows. Other plates keep only the
                        // futures, option and spread types listed below.
                        if (exchangeNo == GlobalConstants.KUAQI_NAME)
                        {
                            this.StockDataCollection.Add(info);
                        }
                        else if (info.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO ||
                                 info.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN ||
                                 info.productType == GlobalConstants.TRADE_HEYUE_TYPE_SPREAD ||
                                 info.productType == StockInfo.TRADE_HEYUE_TYPE_QIHUO ||
                                 info.productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN ||
                                 info.productType == StockInfo.TRADE_HEYUE_TYPE_KUAQI)
                        {
                            this.StockDataCollection.Add(info);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Stock counterpart of the futures plate loader, reading plateDataDicStockHK.
        /// FirstOrDefault takes at most one row per plate entry, and rows are sorted by code with
        /// no type filter and no display rights.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockHK[key1][key2])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockHK[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Same steps as the StockHK plate loader, but reading plateDataDicStockKRX.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockKRX[key1][key2])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockKRX[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Same steps as the StockHK plate loader, but reading plateDataDicStockSGXQ.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockSGXQ[key1][key2])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockSGXQ[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Same steps as the StockHK plate loader, but reading plateDataDicStockAM.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockAM[key1][key2])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in GlobalValues.plateDataDicStockAM[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// General form of the stock plate loaders, with the plate dictionary passed in. It behaves
        /// the same way, including logging the KeyNotFoundException thrown for an unknown plate.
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

                List<StockInfo> stockInfoList = new List<StockInfo>();
                int index = plateName.IndexOf(DataGridInfo.secondDeli);
                if (index > 0)
                {
                    string key1 = plateName.Substring(0, index);
                    string key2 = plateName.Substring(index + 1);
                    foreach (PlateCommodityInfo item in datasource[key1][key2])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }
                else
                {
                    foreach (PlateCommodityInfo item in datasource[plateName][CLSFUtility.exchange_NOSUB])
                    {
                        var temp = allDataList.FirstOrDefault(k => { return k.commodityNo == item.FComodityNo; });
                        if (temp != null)
                        {
                            stockInfoList.Add(temp);
                        }
                    }
                }

                if (stockInfoList != null && stockInfoList.Count > 0)
                {
                    var orderedStocks = from items in stockInfoList
                              orderby items.code
                              select items;

                    foreach (var info in orderedStocks)
                    {
                        this.StockDataCollection.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        /// <summary>
        /// Comma format where field 1 is the code and field 3 the type, so each line needs at least
        /// four fields or the load stops in the catch. Only types 4, 5 and 1, 2, 3, 17 are resolved
        /// here; other types, including 6 and 8, are dropped.
        /// </summary>
        public void setDataByFile(string fileName)
        {
            try
            {
                if (this.StockDataCollection.Count > 0)
                {
                    this.StockDataCollection.Clear();
                }

                int tempStartIndex = fileName.IndexOf(GlobalValues.SelfDefineMarketListNameStart);
                if (tempStartIndex > 0)
                {
                    this.exchangeNo = fileName.Substring(tempStartIndex + GlobalValues.SelfDefineMarketListNameStart.Length).Replace(".cfg", "");
                }

                string filePath = GlobalFunctions.GetConfigFileOrDefaultFile(fileName);
                if (File.Exists(filePath) == false)
                {
                    return;
                }
                string[] fileStr = GlobalFunctions.getFileContent(filePath);
                if (fileStr == null)
                {
                    return;
                }
                for (int index = fileStr.Length-1; index > 0; index--)
                {
                    string[] tempStr = fileStr[index].Split(',');
                    string placeId = tempStr[0].Trim();
                    string code = tempStr[1].Trim();
                    string commodityNumberType = tempStr[3].Trim();
                    if (string.IsNullOrEmpty(code))
                    {
                        this.StockDataCollection.Add(new StockInfo());
                    }
                    else
                    {
                        StockInfo info = null;
                        if (commodityNumberType == "4")
                        {
                            info = GlobalFunctions.getStockInfoFutures(code);
                            if (info != null)
                            {
                                UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                                info.setMarketDisplayRight(contractInfo);
                                this.StockDataCollection.Add(info);
                            }
                        }
                        else if (commodityNumberType == "5")
                        {
                            info = GlobalFunctions.getStockInfoFuturesInner(code);
                            if (info != null)
                            {
                                UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(info);
                                info.setMarketDisplayRight(contractInfo);
                                this.StockDataCollection.Add(info);
                            }
                        }
                        else if (commodityNumberType == "1" || commodityNumberType == "2" || commodityNumberType == "3" || commodityNumberType == "17")
                        {
                            info = GlobalFunctions.getStockInfoStockHK(code);
                            if (info != null)
                            {
                                info.setMarketDisplayRightStockHK();
                                this.StockDataCollection.Add(info);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #region 自选行情  刷新
        /// <summary>
        /// Static map from a form to the collections handed to it, keyed by the grid each came
        /// from. Form_FormClosed uses it to detach those collections from each grid's CopyList.
        /// Being static, entries persist until that handler removes the form.
        /// </summary>
        private static Dictionary<FormLayoutContentBase, Dictionary<DataGridInfo, BindingCollection<StockInfo>>> dataSourceDic = new Dictionary<FormLayoutContentBase, Dictionary<DataGridInfo, BindingCollection<StockInfo>>>();
        /// <summary>
        /// Close handler. For a form recorded in dataSourceDic that is not a default layout form,
        /// it removes each collection the form was given from the owning grid's CopyList, then
        /// drops the form's entry.
        /// </summary>
        private static void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FormLayoutContentBase form = sender as FormLayoutContentBase;
                if (form == null)
                {
                    return;
                }
                if (form.BaseForm.IsDefaultLayoutForm)//默认布局下，会在关闭tab的时候出错
                {
                    return;
                }
                if (!dataSourceDic.ContainsKey(form))
                {
                    return;
                }
                Dictionary<DataGridInfo, BindingCollection<StockInfo>> childDataSource = dataSourceDic[form];
                foreach (var item in childDataSource)
                {
                    // Goes through the backing field, so if the grid's collection was replaced
                    // after the hand-out, the current collection's CopyList is the one searched.
                    item.Key.stockDataCollection.CopyList.Remove(childDataSource[item.Key]);
                }
                dataSourceDic.Remove(form);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Queues the stocks in rows oldBeginRow through oldEndRow, inclusive, for market requests.
        /// They go to the shared LayoutHandler.RequestFloatMarketList when floatFlag is set,
        /// otherwise to the given form's handler list.
        /// </summary>
        public void SetRequestMarketList(FormLayoutBase baseForm, bool floatFlag)
        {
            try
            {
                // A null or empty collection returns before the loop, so nothing is queued.
                if (this.StockDataCollection == null || StockDataCollection.Count==0)
                {
                    return;
                }
                for (int index = oldBeginRow; index <= oldEndRow; index++)
                {
                    // Rows past the end are skipped rather than ending the loop. For example,
                    // range 0..5 over 3 rows queues rows 0, 1 and 2.
                    if (StockDataCollection.Count > index)
                    {
                        StockInfo stock = StockDataCollection[index];
                        // Null entries are skipped. Blank placeholder rows are StockInfo
                        // instances, not null, so they are queued.
                        if (stock != null)
                        {
                            if (floatFlag)
                            {
                                LayoutHandler.RequestFloatMarketList.Add(stock);
                            }
                            else
                            {

                                baseForm.handler.RequestMarketList.Add(stock);
                            }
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
        /// Returns the collection a form should bind to. Default layout forms, or a grid with no
        /// collection, get the grid's own instance; other forms get a new BindingCollection
        /// constructed from it. A null form yields null, as does an exception, after it is logged.
        /// </summary>
        public BindingCollection<StockInfo> GetDataCollection(FormLayoutContentBase form)
        {
            try
            {
                DataGridInfo dataGridInfo = this;
                if (dataGridInfo == null)
                {
                    return null;
                }
                if (form == null)
                {
                    return null;
                }
                // When the collection is null, that null is returned directly rather than passed
                // to the BindingCollection constructor.
                if (form.BaseForm.IsDefaultLayoutForm || dataGridInfo.StockDataCollection == null)
                {
                    return dataGridInfo.StockDataCollection;
                }
                else
                {
                    return new BindingCollection<StockInfo>(dataGridInfo.StockDataCollection);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        #endregion


        /// <summary>
        /// Picks the stock grid for a new row by product type: XG rows go to the "WLNXZ_" +
        /// exchange grid, ZS rows to "Index", and all others to the grid keyed by their exchange.
        /// If no grid has that key, the stock is not added anywhere.
        /// </summary>
        private static void AddStockInfoStock(StockInfo stock)
        {
            try
            {
                DataGridInfo dataInfo = null;
                if (stock.productType == CLSFUtility.securitiesType_XG)//股票
                {
                    dataInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => { return p.exchangeNo == "WLNXZ_" + stock.jiaoyisuo; });
                }
                else if (stock.productType == CLSFUtility.securitiesType_ZS)//指数
                {
                    dataInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => { return p.exchangeNo == "Index"; });
                }
                else
                {
                    dataInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(p => { return p.exchangeNo == stock.jiaoyisuo; });
                }

                if (dataInfo != null)
                {
                    // Inserts before the first row whose code compares greater, keeping code
                    // order. For example, with rows "A1", "A5" and new "A3", firstStock is "A5" at
                    // index 1, so "A3" goes to index 1. With no greater code the row is appended.
                    // An equal code lands after the existing one, since rows are not checked for
                    // duplicates.
                    StockInfo firstStock = dataInfo.StockDataCollection
                        .Where(items => { return items.code.CompareTo(stock.code) > 0; })
                        .FirstOrDefault();
                    if (firstStock == null)
                    {
                        dataInfo.StockDataCollection.Add(stock);
                    }
                    else
                    {
                        dataInfo.StockDataCollection.Insert(dataInfo.StockDataCollection.IndexOf(firstStock), stock);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Places a new outer-futures contract. Options under either constant are logged and
        /// rejected, spreads go to the KUAQI_NAME grid, and the rest go to the grid in
        /// hangqingInfoList keyed by their exchange.
        /// </summary>
        private static void AddStockInfoFuturesOut(StockInfo stock)
        {
            try
            {
                if(stock.productType==GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN || stock.productType == StockInfo.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    GlobalFunctions.LogException("期权合约 DataGridInfo AddStockInfoFuturesOut code=" + stock.code + " productType=" + stock.productType);
                    return;
                }

                DataGridInfo dataInfo = null;
                if (stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_KUAQI || stock.productType == StockInfo.TRADE_HEYUE_TYPE_KUAQI)
                {
                    dataInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => { return p.exchangeNo == GlobalConstants.KUAQI_NAME; });
                }                
                else
                {
                    dataInfo = GlobalValues.hangqingInfoList.FirstOrDefault(p => { return p.exchangeNo == stock.jiaoyisuo; });
                }

                if (dataInfo != null)
                {
                    // Placement here uses the code alone, while setDataByExchangeNo orders most
                    // keys by FContractOrder and then code, so the new row's position follows the
                    // code comparison only.
                    StockInfo firstStock = dataInfo.StockDataCollection
                        .Where(items => { return items.code.CompareTo(stock.code) > 0; })
                        .FirstOrDefault();
                    if (firstStock == null)
                    {
                        dataInfo.StockDataCollection.Add(stock);
                    }
                    else
                    {
                        dataInfo.StockDataCollection.Insert(dataInfo.StockDataCollection.IndexOf(firstStock), stock);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds a newly known contract to a grid that is already loaded. Null is ignored, stock
        /// trade types go to the stock grids, outer-futures types go to the futures grids, and any
        /// other type is only logged.
        /// </summary>
        public static void AddStockInfo(StockInfo stock)
        {
            if (stock == null)
            {
                return;
            }
            if (TradeType.Stock.Contains(stock.TradeType))
            {
                AddStockInfoStock(stock);
            }else if (TradeType.FuturesOut.Contains(stock.TradeType))
            {
                AddStockInfoFuturesOut(stock);
            }else
            {
                GlobalFunctions.LogException(string.Format("DataGridInfo AddStockInfo code={0} tradetype={1}", stock.code, stock.TradeType));
            }
        }
        
    }
}
