/*
 * Manages market-maker strategies kept in shared static collections. It adds, deletes and reloads
 * them from per-user XML files, rebuilds the display and order lists, and clears state on exit or
 * logout. Each public method catches and logs its own exceptions. Most of them end by calling
 * RequestMarket, so the main form re-sends its market data request after the strategy set changes.
 * The loaded user id is remembered: LoadStrategyList skips rereading for the same user, and LogOut
 * resets it so the next login reloads from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using System.IO;

namespace ValneNia
{
    public class MakerHandleClient
    {
        /// <summary>
        /// Id of the user whose strategies are currently loaded; it is null after LogOut, which
        /// makes the next LoadStrategyList reload instead of returning early.
        /// </summary>
        private string userId;
        /// <summary>
        /// 主窗体
        /// </summary>
        public FormMakerMain main
        {
            get;
            set;
        }
        /// <summary>
        /// 删除策略事件
        /// </summary>
        public event Action<object, MakerSetEventArgs> OnDeleteMakerCallBack;

        /// <summary>
        /// 策略列表获取事件
        /// </summary>
        public event Action<object, MakerSetEventArgs> OnReceivedMakerList;


        /// <summary>
        /// 设置策略事件
        /// </summary>
        public event Action<object, MakerSetEventArgs> OnSetMakerCallBack;

        #region 策略相关
        /// <summary>
        /// 增加策略
        /// </summary>
        public void AddStrategy(MakerSet maker)
        {
            try
            {
                
                // doSetStrategyLocal replaces any strategy with the same Code, rebuilds its
                // contract and stock info and saves it; false means it caught and logged an
                // exception.
                var b = this.doSetStrategyLocal(maker);
                if (b)
                {
                    var stockInfoResult = CommonFunction.GetStockInfo(maker);
                    // A negative index means the stock is not yet in the optional list, so a new
                    // entry is created and the whole list is saved; an existing entry is left
                    // alone, which avoids duplicates.
                    if (CommonFunction.GetMarketOptionalIndex(CommonValues.MakerMarketOptionalDataList, stockInfoResult) < 0)
                    {
                        MarketOptional marketOptional = CommonFunction.CreateMarketOptional(stockInfoResult);
                        if (marketOptional != null)
                        {
                            CommonValues.MakerMarketOptionalDataList.Add(marketOptional);
                            CommonFunction.SaveMarketOptional(CommonValues.StrategySelfDefine_FileName, CommonValues.MakerMarketOptionalDataList);
                        }
                    }
                }
                // Subscribers are notified even when saving failed, with Success carrying the
                // result of the local save; IsAdd and Message keep their default values.
                if (this.OnSetMakerCallBack != null)
                {
                    var args = new MakerSetEventArgs { Strategy = maker, Success = b };
                    this.OnSetMakerCallBack(this, args);
                }
                // Re-sending the market subscription lets the new or replaced strategy's
                // instruments receive quotes.
                this.RequestMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除策略
        /// </summary>
        /// <param name="strategyStock"></param>
        public void DeleteStrategy(StockInfo strategyStock)
        {
            try
            {
                if (strategyStock == null)
                {
                    return;
                }
                // The strategy is reached through the stock info's MarketMaker, and both
                // dictionaries are keyed by its Code.
                var strategy = strategyStock.MarketMaker;
                if (strategy != null)
                {
                    //删除实体策略
                    if (CommonValues.MakerContractListDic.ContainsKey(strategy.Code))
                    {
                        UseContract tempContract = null;
                        CommonValues.MakerContractListDic.TryRemove(strategy.Code, out tempContract);
                    }
                    if (CommonValues.MakerStockInfoListDic.ContainsKey(strategy.Code))
                    {
                        StockInfo temp = null;
                        CommonValues.MakerStockInfoListDic.TryRemove(strategy.Code, out temp);
                        //.去除显示列表
                        if (temp != null)
                        {
                            // Removal from the shared display list is done under a lock on that
                            // list.
                            lock (GlobalValues.MakerStockInfoDispalyList)
                            {
                                GlobalValues.MakerStockInfoDispalyList.Remove(temp);
                            }
                        }

                    }
                    //.删除策略列表
                    CommonValues.MakerSetList.Remove(strategy);
                }
                //删除期货与现货中key
                if (strategy != null)
                {
                    // The stock info is also detached from the maker lists of the strategy's
                    // future and stock markets, so neither still holds it.
                    strategy.marketFuture.marketMakerList.Remove(strategyStock);
                    strategy.marketStock.marketMakerList.Remove(strategyStock);
                }
                //.删除本地文件
                string filePath = CommonValues.SelfDefineMakerPath + strategy.KeyId + ".xml";
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                RequestMarket();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新载入策略列表
        /// </summary>
        public void LoadStrategyList()
        {
            try
            {
                // Both the futures and the Hong Kong stock accounts must be logged in. Returning
                // here still runs the finally block, so orders and market data are refreshed
                // anyway.
                if (AccountManager.Futures.LoginState != AccountState.Login || AccountManager.StockHK.LoginState != AccountState.Login)
                {
                    //只有登录成功才可以载入策略
                    return;
                }
                // This runs before the user check, so it happens on every call, even when the
                // strategies are not reread.
                CommonFunction.LoadMakerFilledFutureStock();
                var userId = CommonFunction.GetUserId();
                // The ids are compared trimmed and case-insensitively, e.g. " Abc" matches "abc";
                // if that user is already loaded, the cached collections are kept.
                if (!this.userId.IsNull() && this.userId.Trim().ToLower() == userId.Trim().ToLower())
                {
                    return;
                }
                this.userId = userId;
                // All four collections are cleared before reading, so a previous user's strategies
                // cannot mix with the new ones.
                CommonValues.MakerSetList.Clear();
                CommonValues.MakerContractListDic.Clear();
                CommonValues.MakerStockInfoListDic.Clear();
                GlobalValues.MakerStockInfoDispalyList.Clear();
                if (!Directory.Exists(CommonValues.SelfDefineMakerPath))
                {
                    return;
                }
                // Only files whose names start with the user id are read; a file that
                // LoadMakerData returns null for is skipped.
                var filelist = Directory.GetFiles(CommonValues.SelfDefineMakerPath, userId + "*");
                foreach (var filePath in filelist)
                {
                    //获取策略数据
                    var makerset = CommonFunction.LoadMakerData(filePath);
                    if (makerset == null)
                    {
                        continue;
                    }
                    CommonValues.MakerSetList.Add(makerset);
                    CommonFunction.generateContractAndStockInfoByStrategyInfo(makerset);

                }
                // Once all strategies are registered, the display list is arranged by the optional
                // list.
                SetDisplayMarkerList();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            finally
            {
                this.LoadWeituoDetail();
                this.RequestMarket();
            }
        }
        /// <summary>
        /// 设置显示行情
        /// </summary>
        public void SetDisplayMarkerList()
        {
            try
            {
                // With no saved optional-list file, each displayed item becomes an entry and the
                // file is created; after that, the in-memory optional list drives the display
                // order.
                if (!File.Exists(CommonValues.StrategySelfDefine_FileName))
                {
                    foreach (var item in GlobalValues.MakerStockInfoDispalyList)
                    {
                        var marketOptional = CommonFunction.CreateMarketOptional(item);
                        CommonValues.MakerMarketOptionalDataList.Add(marketOptional);
                    }
                    CommonFunction.SaveMarketOptional(CommonValues.StrategySelfDefine_FileName, CommonValues.MakerMarketOptionalDataList);
                }

                foreach (var item in CommonValues.MakerMarketOptionalDataList)
                {
                    var stockinfo = CommonFunction.GetStockInfo(item);
                    if (stockinfo != null)
                    {
                        // Removing and then adding moves each found item to the end, so the
                        // display follows the optional list's order without duplicates. For
                        // example, display [A,B] with list [B,A] becomes [B,A]; items not in the
                        // list stay in front.
                        GlobalValues.MakerStockInfoDispalyList.Remove(stockinfo);
                        GlobalValues.MakerStockInfoDispalyList.Add(stockinfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public void LoginExit()
        {
            try
            {
                ///当前正在运行的策略停掉
                GlobalValues.WeiTuoDataListMarketMaker.Clear();
                foreach (var item in GlobalValues.MakerStockInfoDispalyList)
                {
                    if (item.MarketMaker != null && item.MarketMaker.IsRunning)
                    {
                        this.main.trigger.StopOneMarketSet(item);
                    }
                }
                // Filled future/stock records are saved before the in-memory list is cleared.
                CommonFunction.SaveMakerFilledFutureStock(false);
                GlobalValues.listFilledFutureStock.Clear();
                RequestMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 注销登录
        /// </summary>
        public void LogOut()
        {
            try
            {
                // Each displayed strategy's future and stock markets have their maker lists
                // emptied before the shared collections are cleared.
                foreach (var item in GlobalValues.MakerStockInfoDispalyList)
                {
                    if (item.MarketMaker != null)
                    {
                        if (item.MarketMaker.marketFuture != null)
                            item.MarketMaker.marketFuture.marketMakerList.Clear();
                        if (item.MarketMaker.marketStock != null)
                            item.MarketMaker.marketStock.marketMakerList.Clear();
                    }
                }
                CommonValues.MakerSetList.Clear();
                CommonValues.MakerContractListDic.Clear();
                CommonValues.MakerStockInfoListDic.Clear();
                GlobalValues.MakerStockInfoDispalyList.Clear();
                GlobalValues.WeiTuoDataListMarketMaker.Clear();
                GlobalValues.MarketMakerRunLogList.Clear();
                CommonValues.MakerMarketOptionalDataList.Clear();
                // Resetting the user id makes the next LoadStrategyList reload from disk, even for
                // the same user.
                this.userId = null;
                RequestMarket();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 载入委托信息
        /// </summary>
        public void LoadWeituoDetail()
        {
            try
            {
                if (AccountManager.Futures.LoginState != AccountState.Login || AccountManager.StockHK.LoginState != AccountState.Login)
                {
                    //只有登录成功才可以载入委托
                    return;
                }
                // Called off the UI thread, the method re-invokes itself on the form's thread and
                // returns, so the grid binding is only changed there.
                if (main.InvokeRequired)
                {
                    main.Invoke(new Action(() =>
                    {
                        LoadWeituoDetail();
                    }));
                    return;
                }
                //先取消绑定再重新初始化
                main.dgv_OrderListDetail.DataSource = null;
                GlobalValues.WeiTuoDataListMarketMaker.Clear();
                var userId = CommonFunction.GetUserId();
                // An order is kept only if its localNo starts with the market-maker prefix and its
                // strategyId matches the KeyId of a loaded strategy. The same filter is applied to
                // the general list and to the four exchange lists.
                List<WeiTuoInfo> makerOrders = GlobalValues.WeiTuoDataList.Where(x => x.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && CommonValues.MakerSetList.FirstOrDefault(y => y.KeyId == x.strategyId) != null).ToList();
                makerOrders.AddRange(TradeDataManager.StockHKEX.WeiTuoDataList.Where(x => x.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && CommonValues.MakerSetList.FirstOrDefault(y => y.KeyId == x.strategyId) != null).ToList());
                makerOrders.AddRange(TradeDataManager.StockNASD.WeiTuoDataList.Where(x => x.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && CommonValues.MakerSetList.FirstOrDefault(y => y.KeyId == x.strategyId) != null).ToList());
                makerOrders.AddRange(TradeDataManager.StockKRX.WeiTuoDataList.Where(x => x.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && CommonValues.MakerSetList.FirstOrDefault(y => y.KeyId == x.strategyId) != null).ToList());
                makerOrders.AddRange(TradeDataManager.StockSGXQ.WeiTuoDataList.Where(x => x.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && CommonValues.MakerSetList.FirstOrDefault(y => y.KeyId == x.strategyId) != null).ToList());
                // Orders are added with the greatest localNo first, compared as strings.
                foreach (var item in makerOrders.OrderByDescending(x => x.localNo).ToList())
                {
                    GlobalValues.WeiTuoDataListMarketMaker.Add(item);
                }
                main.dgv_OrderListDetail.DataSource = GlobalValues.WeiTuoDataListMarketMaker;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 把数据设置到本地缓存
        /// </summary>
        private bool doSetStrategyLocal(MakerSet maker)
        {
            try
            {
                // Strategies with the same Code are removed only when stock info for the new one
                // already exists, so an edit replaces the old entry instead of duplicating it.
                if (CommonFunction.GetStockInfo(maker) != null)
                {
                    //删除再保存
                    var removeList = CommonValues.MakerSetList.Where(x => x.Code == maker.Code).ToList();
                    foreach (var item in removeList)
                    {
                        CommonValues.MakerSetList.Remove(item);
                    }
                }
                CommonValues.MakerSetList.Add(maker);
                CommonFunction.generateContractAndStockInfoByStrategyInfo(maker);
                // An exception in generating or saving returns false, which AddStrategy reports as
                // Success.
                CommonFunction.SaveMakerData(CommonValues.SelfDefineMakerPath, maker);
                return true;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion


        /// <summary>
        /// Most strategy changes end here, asking the main form to resend its real-time market data
        /// request; failures are only logged.
        /// </summary>
        public void RequestMarket()
        {
            try
            {
                main.sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

    /// <summary>
    /// 策略设置回调事件参数
    /// </summary>
    public class MakerSetEventArgs : EventArgs
    {
        /// <summary>
        /// 策略
        /// </summary>
        public BaseLib.Bean.MakerSet Strategy
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是增加
        /// </summary>
        public bool IsAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 策略设置是否成功
        /// </summary>
        public bool Success
        {
            get;
            set;
        }
        /// <summary>
        /// 策略设置消息
        /// </summary>
        public string Message
        {
            get;
            set;
        }
    }
}
