/*
 * Static facade between the UI and GroupTradeCore. It subscribes once to the core's per-member
 * order, deal, hold, asset and login events, keeps small logs (recent deals, operation and
 * member-insert records, exceptional group orders keyed by SystemNo, modified order numbers) and
 * re-raises the data as UI events keyed by login user. Query methods hand back new lists, so
 * callers can iterate while handlers keep writing. InsertGroupOrder splits an order across a
 * group's logged-in members by strategy, while direct leader and member orders carry group ID
 * "NAN". Leader login marks trading as started; leader logout marks it stopped and clears most
 * logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommonClassLib;
using CommonClassLib.Tools;
using GroupTradeLib.Models;


namespace GroupTradeLib.UIController
{
    /// <summary>
    /// 供分控UI调用的控制器.
    /// </summary>
    public static class TradeUIController
    {
        /// <summary>
        /// 交易是否在运行中.
        /// </summary>
        public static bool IsTradeRunning = false;

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action<string, OrderSimple> OnOrderArrived = (a, e) => { };

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action<string, DealSimple> OnDealArrived = (a, e) => { };

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action<string, HoldSimple> OnHoldArrived = (a, e) => { };

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action<string, AssetSimple> OnAssetArrived = (a, e) => { };

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action<string, bool, string> OnLoginStatusChanged = (a, e, g) => { };

        /// <summary>
        /// 可以被订阅的事件.
        /// 异常单已经存在的情况下被更新
        /// </summary>
        public static event Action<OrderSimple> OnExceptionalOrderImproved = (a) => { };

        /// <summary>
        /// 可以被订阅的事件.
        /// 之前是异常单的情况下变为正常的了
        /// </summary>
        public static event Action<OrderSimple> OnExceptionalOrderRemoved = (a) => { };

        /// <summary>
        /// 可以被订阅的事件.
        /// 有时候必须实时才显示
        /// </summary>
        public static event Action<OperationLogShow> OnOperationLogAdded = (a) => { };

        /// <summary>
        /// 可以被订阅的事件.
        /// 有时候必须实时才显示
        /// </summary>
        public static event Action<MemberInsertLogShow> OnMemberInsertLogAdded = (a) => { };

        /// <summary>
        /// 最大记录数
        /// </summary>
        static int Max_Log_Count = 50;

        /// <summary>
        /// 记录的成交
        /// </summary>
        static List<DealSimple> DealLogs = new List<DealSimple>(Max_Log_Count);

        /// <summary>
        /// 记录主账户操作
        /// </summary>
        static List<OperationLogShow> OperationLogs = new List<OperationLogShow>();

        /// <summary>
        /// 记录从账户自动插入的单子
        /// </summary>
        static List<MemberInsertLogShow> MemberInsertLogs = new List<MemberInsertLogShow>();

        /// <summary>
        /// 记录异常单
        /// </summary>
        static Dictionary<string, OrderSimple> ExceptionalLog = new Dictionary<string, OrderSimple>();

        /// <summary>
        /// 记录修改的Order Number
        /// </summary>        
        static List<string> ModifyOrderLst = new List<string>();

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action OnTradeStarted = () => { };

        /// <summary>
        /// 可以被订阅的事件
        /// </summary>
        public static event Action OnTradeStopped = () => { };

        static TradeUIController()
        {
            // Order, deal, hold, asset and login data reach the UI events through these
            // subscriptions, which are made once, when the class is first used.
            GroupTradeCore.OnMemberAssetDataChanged += new Action<TradeMember, AssetSimple>(GroupTradeCore_OnMemberAssetDataChanged);
            GroupTradeCore.OnMemberDealDataChanged += new Action<TradeMember, DealSimple>(GroupTradeCore_OnMemberDealDataChanged);
            GroupTradeCore.OnMemberHoldDataChanged += new Action<TradeMember, HoldSimple>(GroupTradeCore_OnMemberHoldDataChanged);
            GroupTradeCore.OnMemberLoginStatusChanged += new Action<TradeMember, string>(GroupTradeCore_OnMemberLoginStatusChanged);
            GroupTradeCore.OnMemberOrderDataChanged += new Action<TradeMember, OrderSimple>(GroupTradeCore_OnMemberOrderDataChanged);
            // A leader that already exists at first use counts as trading running, so a later
            // leader login does not raise OnTradeStarted.
            IsTradeRunning = GroupTradeCore.GetLeader() != null;
        }

        /// <summary>
        /// 从主账户提取出日志格式化的副本
        /// </summary>
        /// <returns></returns>
        public static List<MemberInsertLogShow> QueryMemberInsertLogs()
        {
            List<MemberInsertLogShow> ret;
            // Copying under the same lock that NotifyMemberInsert takes lets the caller enumerate
            // the result while new records are inserted at index 0; the list is newest first.
            lock (MemberInsertLogs)
            {
                ret = new List<MemberInsertLogShow>(MemberInsertLogs);
            }
            return ret;
        }

        /// <summary>
        /// 从主账户提取出格式化的副本
        /// </summary>
        /// <returns></returns>
        public static List<OperationLogShow> QueryOperationLogs()
        {
            List<OperationLogShow> ret;
            // The snapshot is taken under the lock NotifyOperationLog uses; it is newest first and
            // is empty after a leader logout clears the log.
            lock (OperationLogs)
            {
                ret = new List<OperationLogShow>(OperationLogs);
            }
            return ret;
        }

        /// <summary>
        /// 从日志中提取格式化的异常单
        /// </summary>
        /// <returns></returns>
        public static ExceptionalShow QueryExceptionalLog()
        {
            ExceptionalShow ret;
            // The order handler takes this lock to add, replace and remove entries, so the
            // snapshot holds one order per SystemNo at that moment.
            lock (ExceptionalLog)
            {
                ret = new ExceptionalShow()
                {
                    ExceptionalOrders = ExceptionalLog.Values.ToList(),
                };
            }
            return ret;
        }

        /// <summary>
        /// 从账户中提取出格式化的委托
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static List<OrderSimple> QueryOrders(string user)
        {
            // The list is new, so adding or removing items leaves the core collection alone, but
            // it holds the same OrderSimple objects as the core's dictionary values.
            return new List<OrderSimple>(GroupTradeCore.QueryMemberOrders(user).Values);
        }

        /// <summary>
        /// 从账户中提取出格式化的成交
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static List<DealSimple> QueryDeals(string user)
        {
            return new List<DealSimple>(GroupTradeCore.QueryMemberDeals(user).Values);
        }

        /// <summary>
        /// 从账户中提取出格式化的资金
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static List<AssetSimple> QueryAssets(string user)
        {
            return new List<AssetSimple>(GroupTradeCore.QueryMemberAssets(user).Values);
        }

        /// <summary>
        /// 查询一个用户的挂单数量
        /// </summary>
        /// <param name="user"></param>
        /// <param name="instrument"></param>
        /// <param name="buyQueuedVol"></param>
        /// <param name="sellQueuedVol"></param>
        /// <returns></returns>
        public static void GetQueuedOrderVolume(string user, string instrument, out int buyQueuedVol, out int sellQueuedVol)
        {
            // Both outputs start at 0, so a logged-out user or a parse failure inside the try
            // block yields 0 for any total not yet computed.
            buyQueuedVol = 0;
            sellQueuedVol = 0;
            if (!TradeMember.GetInstance(user).IsLogin)
            {
                return;
            }

            try
            {
                // Only orders with status text "2" (Queued) or "3" (PartTraded) count, and each
                // adds OrderVolume minus DealVolume, with an empty DealVolume read as 0; e.g.
                // OrderVolume "10" and DealVolume "4" add 6.
                var orderSimples = QueryOrders(user);
                // Direction text "1" counts toward the buy total and "2" toward the sell total;
                // any other direction text is ignored.
                buyQueuedVol = orderSimples.Where(o => o.Instrument == instrument && o.TradeDirection == "1" && (o.Status == OrderStatus.Queued.ToString("d") || o.Status == OrderStatus.PartTraded.ToString("d")))
                    .Sum(o => Int32.Parse(o.OrderVolume) - (String.IsNullOrEmpty(o.DealVolume) ? 0 : Int32.Parse(o.DealVolume)));
                // If parsing fails here after the buy sum succeeded, the exception is swallowed,
                // the buy total is kept and the sell total stays 0.
                sellQueuedVol = orderSimples.Where(o => o.Instrument == instrument && o.TradeDirection == "2" && (o.Status == OrderStatus.Queued.ToString("d") || o.Status == OrderStatus.PartTraded.ToString("d")))
                    .Sum(o => Int32.Parse(o.OrderVolume) - (String.IsNullOrEmpty(o.DealVolume) ? 0 : Int32.Parse(o.DealVolume)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获得某一个合约的持仓量
        /// 多仓和空仓的持仓量分开返回
        /// </summary>
        /// <param name="user"></param>
        /// <param name="instrument"></param>
        /// <param name="longVol"></param>
        /// <param name="shortVol"></param>
        /// <returns></returns>
        public static void GetHoldVolume(string user, string instrument, out int longVol, out int shortVol)
        {
            longVol = 0;
            shortVol = 0;
            // Both volumes stay 0 for a logged-out user or when no hold row matches the
            // instrument.
            if (!TradeMember.GetInstance(user).IsLogin)
            {
                return;
            }

            // Only the first hold row whose Instrument matches is read.
            HoldSimple ret = QueryHolds(user).FirstOrDefault(h => h.Instrument == instrument);
            if (ret == null)
            {
                return;
            }
            // Int32.Parse is not inside a try here, so empty or non-numeric volume text throws to
            // the caller.
            longVol = Int32.Parse(ret.LongVolume);
            shortVol = Int32.Parse(ret.ShortVolume);
        }

        /// <summary>
        /// 获得一个账户下某种货币对基础币种的换算比例.
        /// 如果是作用在美元账户上返回0.15也很正常（人民币兑美元）
        /// </summary>
        /// <param name="user"></param>
        /// <param name="currencyCode"></param>
        /// <returns></returns>
        public static decimal GetCurrencyRateToBase(string user, string currencyCode)
        {
            // A result of 0 means either that the user is not logged in or that no asset row is in
            // that currency; callers cannot tell these apart from a real zero rate.
            if (!TradeMember.GetInstance(user).IsLogin)
            {
                return 0.0m;
            }

            // Picks the first asset row whose Currency text equals currencyCode and returns its
            // CurrencyRate unchanged.
            AssetSimple tempAccount = QueryAssets(user).FirstOrDefault(a => a.Currency == currencyCode);
            if (tempAccount == null)
            {
                return 0.0m;
            }

            return tempAccount.CurrencyRate;
        }

        /// <summary>
        /// 设置可用资金
        /// </summary>
        /// <param name="user"></param>
        /// <param name="accountNo"></param>
        /// <param name="available"></param>
        public static void SetAvailable(string user, string accountNo, decimal available)
        {
            TradeMember member = TradeMember.GetInstance(user);
            // A call for a member that is not logged in is ignored without error.
            if (!member.IsLogin)
            {
                return;
            }

            GroupTradeCore.SetMemberAvailable(member, accountNo, available);
        }

        /// <summary>
        /// 统计用户的全部资产
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static Decimal CountAsset(string user)
        {
            // Sums each asset row's parsed Available times its CurrencyRate; e.g. rows with "1000"
            // at rate 1 and "500" at 0.15 give 1075. There is no login check, and decimal.Parse
            // throws on empty or non-numeric Available text.
            return QueryAssets(user).Sum(a => decimal.Parse(a.Available) * a.CurrencyRate);
        }

        /// <summary>
        /// 从所有的HoldData中提取出的适合ListView的HoldShow
        /// </summary>
        /// <returns></returns>
        public static List<HoldSimple> QueryHolds(string user)
        {
            // Uses the same new-list copy as the other Query methods; GetHoldVolume reads holds
            // through here.
            return new List<HoldSimple>(GroupTradeCore.QueryMemberHolds(user).Values);
        }

        /// <summary>
        /// 账户登录.
        /// 如果账户已经处于登录状态则不要再登陆了，而是直接推送登录成功事件
        /// 登录状态改变事件会被推送
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="passwrod"></param>
        /// <param name="isSavePassword"></param>
        public static void MemberLogin(string memberID, string passwrod, string userName, bool isSavePassword = true)
        {
            //note 至于为什么要这个接口（而不是直接调用Core方法）
            //同步操作的效果，无论是否跟服务器的登录交互都需要有反馈
            TradeMember member = TradeMember.GetInstance(memberID);
            // Credentials are stored on the member before either branch runs, so the core login
            // request and GetSavedPassword both see them.
            member.LoginPassword = passwrod;
            member.UserName = userName;

            // The save flag is updated even when the member is already logged in.
            GroupUIController.UpdateIsSaveThePassword(member.LoginUser, isSavePassword);

            // An already logged-in member gets a success event on a thread-pool thread, so the
            // caller receives feedback asynchronously, just as after a real login.
            if (member.IsLogin)
            {
                ThreadPool.QueueUserWorkItem(o =>
                    {
                        OnLoginStatusChanged(memberID, true, string.Empty);
                    });
            }
            else
            {
                // The outcome arrives later through the core login event;
                // GroupTradeCore_OnMemberLoginStatusChanged handles it and raises
                // OnLoginStatusChanged.
                GroupTradeCore.ReqMemberLogin(member);
            }
        }

        /// <summary>
        /// 账户登出
        /// 无论如何，登出状态改变事件都会被推送
        /// </summary>
        /// <param name="memberID"></param>
        public static void MemberLogout(string memberID)
        {
            TradeMember member = TradeMember.GetInstance(memberID);
            // A member that is not logged in returns here without a request and without any
            // OnLoginStatusChanged event.
            if (!member.IsLogin)
            {
                return;
            }
            GroupTradeCore.ReqMemberLogout(member);
        }

        /// <summary>
        /// 登录了某个分组账户（不考虑这个分组的从账户列表，仅仅进行登录操作）
        /// 登录状态改变事件会被推送
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="groupID"></param>
        /// <returns>如果分组账户没有配置在数据库中（例如新插入的）则返回FALSE</returns>
        public static bool GroupMemberLogin(string memberID, string groupID)
        {
            // The member is looked up within the group; one with no stored password returns false
            // with no login attempt and no event.
            TradeMember member = GroupTradeCore.GetMemberInGroup(memberID, groupID);
            if (string.IsNullOrEmpty(member.LoginPassword))
            {
                return false;
            }

            // Takes the same two paths as MemberLogin: an immediate success event on the thread
            // pool, or a core login request whose outcome comes back through the login handler.
            if (member.IsLogin)
            {
                ThreadPool.QueueUserWorkItem(o =>
                    {
                        OnLoginStatusChanged(memberID, true, string.Empty);
                    });
            }
            else
            {
                GroupTradeCore.ReqMemberLogin(member);
            }            

            return true;
        }

        /// <summary>
        /// 让一个分组进行下单.
        /// 分组中的从账户逐个下单（会根据策略分成不同的量）
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="instrument"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="price"></param>
        /// <param name="volume"></param>
        public static void InsertGroupOrder(string groupID, string instrument, string stockCurrency, string stockExchange, string tradeDirection, decimal price, string priceType, int volume)
        {
            // Every strategy uses only members that are logged in. Each member order carries
            // groupID, so its updates can enter the exceptional-order log, and each one sent is
            // recorded through NotifyMemberInsert.
            TradeGroup group = GroupTradeCore.GetGroup(groupID);
            if (group.StrategyType == TradeStrategy.FollowPercent)
            {
                // Under FollowPercent, each member gets its strategy value times volume,
                // truncated; e.g. value 0.3 and volume 10 give 3, while 0.05 gives 0 and is
                // skipped. The operation log records the sum actually sent.
                int memberVolumeSum = 0;
                group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
                {
                    int cvol = (int)(m.GetStrategyValue(group.ID) * volume);
                    if (cvol >= 1)
                    {
                        GroupTradeCore.MemberOrder(m, instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, cvol, groupID);
                        NotifyMemberInsert(m.LoginUser, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, cvol);
                        memberVolumeSum += cvol;
                    }
                });
                NotifyOperationLog(group.Name, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, memberVolumeSum, groupID);
            }
            if (group.StrategyType == TradeStrategy.SeparatePercent)
            {
                // Under SeparatePercent, volume is split in proportion to each member's strategy
                // value over the sum of all values; when that sum is 0 the method returns before
                // any order or log.
                int leftVol = volume;
                TradeMember[] partedMembers = group.Members.Where(m => m.IsLogin).ToArray();
                decimal strategySum = partedMembers.Sum(m => m.GetStrategyValue(group.ID));
                if (strategySum == 0.0m)
                {
                    return;
                }
                decimal sumOfDot = 0.0m;
                
                int hasDone = 0;
                for (int i = 0; i < partedMembers.Length; i++)
                {
                    TradeMember m = partedMembers[i];
                    // Each share is truncated to whole lots. The Tail of every share accumulates
                    // in sumOfDot, and each time the total reaches 1 the current member gets one
                    // extra lot and 1 is taken off.
                    decimal tquot = m.GetStrategyValue(group.ID) / strategySum * leftVol;
                    sumOfDot += NumberEx.Tail(tquot);
                    int cvol = (int)tquot;
                    if (sumOfDot >= 1.0m)
                    {
                        cvol = cvol + 1;
                        sumOfDot = sumOfDot - 1m;
                    }

                    // The last member gets leftVol minus the lots sent so far, so lots skipped or
                    // truncated earlier go to it. E.g. volume 10 over three equal values gives
                    // 3.33 each; the first two get 3 plus any carry, and the last gets whatever
                    // remains.
                    if (i == partedMembers.Length - 1)
                    {
                        //最后一个盈余也要发过去
                        cvol = leftVol - hasDone;
                    }

                    if (cvol >= 1)
                    {
                        GroupTradeCore.MemberOrder(m, instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, cvol, groupID);
                        NotifyMemberInsert(m.LoginUser, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, cvol);
                        hasDone += cvol;
                    }
                }
                // This logs the requested volume, not the sum sent.
                NotifyOperationLog(group.Name, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, volume, groupID);
            }
            // Under SeparateFixed, each member gets its fixed strategy value, capped at what
            // remains, in repeated passes until nothing is left. E.g. volume 7 with fixed values 3
            // and 2: pass one sends 3 and 2, pass two sends 2 to the first member, and the loop
            // ends.
            if (group.StrategyType == TradeStrategy.SeparateFixed)
            {
                //认为1手是最小下单单位（并没有使用OrderVolume）
                int volumeAmt = volume;
                while (volumeAmt >= 1)
                {
                    int passStartAmt = volumeAmt;
                    // The member list is read again on every pass, so members who log in or out
                    // between passes are picked up.
                    group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
                    {
                        if (volumeAmt >= 1)
                        {
                            int cvol;
                            if ((cvol = (int)m.GetStrategyValue(group.ID)) > volumeAmt) cvol = volumeAmt;
                            if (cvol >= 1)
                            {
                                GroupTradeCore.MemberOrder(m, instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, cvol, groupID);
                                NotifyMemberInsert(m.LoginUser, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, cvol);
                            }
                            volumeAmt -= cvol;
                        }
                    }); 
                    // A pass that sends nothing, e.g. when every fixed value is below 1, returns
                    // without an operation log instead of looping again.
                    if (volumeAmt == passStartAmt)
                    {
                        //一个单都没有分出去（外面判断合法性的时候太复杂，出了这种情况就推出）
                        return;
                    }
                    //等待足够的资金到账
                    Thread.Sleep(200);
                }
                // Reached only once the whole volume has been handed out; it records the requested
                // volume.
                NotifyOperationLog(group.Name, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, volume, groupID);
            }
            if (group.StrategyType == TradeStrategy.AssetPercent)
            {
                // AssetPercent uses the same truncated value-times-volume arithmetic as
                // FollowPercent and logs the sum sent.
                int memberVolumeSum = 0;
                group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
                {
                    int cvol = (int)(m.GetStrategyValue(group.ID) * volume);
                    if (cvol >= 1)
                    {
                        GroupTradeCore.MemberOrder(m, instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, cvol, groupID);
                        NotifyMemberInsert(m.LoginUser, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, cvol);
                        memberVolumeSum += cvol;
                    }
                });
                NotifyOperationLog(group.Name, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, memberVolumeSum, groupID);
            }
        }

        /// <summary>
        /// 主账户直接下单
        /// </summary>
        /// <param name="instrument"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="price"></param>
        /// <param name="volume"></param>
        public static bool InsertLeaderOrder(string instrument, string stockCurrency, string stockExchange, string tradeDirection, decimal price, string priceType, int volume)
        {
            TradeMember leader = GroupTradeCore.GetLeader();
            // Group ID "NAN" makes IsExceptionalOrder return false, so the leader's own orders
            // never enter the exceptional log.
            bool ret = GroupTradeCore.MemberOrder(leader, instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, volume, "NAN");
            // The operation is logged with an empty group ID and the requested volume, whether
            // MemberOrder returned true or false.
            NotifyOperationLog(leader.LoginUser, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, volume);
            return ret;
        }

        /// <summary>
        /// 从账户直接下单
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="groupID"></param>
        /// <param name="instrument"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="price"></param>
        /// <param name="volume"></param>
        public static void InsertMemberOrder(string memberID, string groupID, string instrument, string stockCurrency, string stockExchange, string tradeDirection, decimal price, string priceType, int volume)
        {
            // The order is also tagged "NAN", which keeps direct member orders out of the
            // exceptional log; MemberOrder's result is dropped.
            GroupTradeCore.MemberOrder(GroupTradeCore.GetMemberInGroup(memberID, groupID), instrument, stockCurrency, stockExchange, tradeDirection, price, priceType, volume, "NAN");
            NotifyOperationLog(memberID, instrument, DateTime.Now.ToString("HH:mm:ss"), tradeDirection, volume);
        }

        /// <summary>
        /// 检查资金账号是否有足够的资金来操作某种货币
        /// 这只是个简单检测，具体由券商检测
        /// 这主要用在InsertOrder之前，或者将账户插入到分组中之前
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="stockCurrency"></param>
        /// <returns></returns>
        public static bool HasAssetAccount(string memberID, string stockCurrency)
        {
            TradeMember member = TradeMember.GetInstance(memberID);
            if (!member.IsLogin)
            {
                return false;
            }
            // This only tests whether the logged-in member has an asset row in that currency; the
            // amount available is not compared.
            return GroupTradeCore.QueryMemberAssets(member.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency) != null;
        }

        /// <summary>
        /// 修改委托
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="orderNo"></param>
        /// <param name="price"></param>
        /// <param name="volume"></param>
        public static void ModifyOrder(string memberID, string orderNo, string instrument, decimal price, int volume)
        {
            // Recording orderNo keeps later updates of this order out of the exceptional log;
            // within this class the list is cleared only when the leader logs out.
            GroupTradeCore.ModifyMemberOrder(TradeMember.GetInstance(memberID), orderNo, price, volume);

            if (!ModifyOrderLst.Contains(orderNo))
            {
                ModifyOrderLst.Add(orderNo);
            }

            // The operation log puts "4" in its TradeDirection field for a modification, while
            // CancelOrder uses "3".
            NotifyOperationLog(memberID, instrument, DateTime.Now.ToString("HH:mm:ss"), "4", volume);
        }

        /// <summary>
        /// 撤销委托
        /// </summary>
        /// <param name="memberID"></param>
        /// <param name="item"></param>
        public static void CancelOrder(string memberID, string orderNo, string instrument, int volume)
        {            
            // The cancel is logged with the volume the caller passes, as given.
            GroupTradeCore.CancelOrder(TradeMember.GetInstance(memberID), orderNo);

            NotifyOperationLog(memberID, instrument, DateTime.Now.ToString("HH:mm:ss"), "3", volume);
        }

        /// <summary>
        /// 获得一个保存过的密码
        /// </summary>
        /// <param name="userId">一定不是null</param>
        /// <returns>如果这个用户从来没有保存过密码返回空字符串</returns>
        public static string GetSavedPassword(string userId)
        {
            string pwd = string.Empty;
            // Returns the password of the first member with this login that has IsSavePassword
            // set; in every other case the result is an empty string.
            TradeMember TradeMember = GroupTradeCore.GetAllMembers().FirstOrDefault(g => g.LoginUser == userId && g.IsSavePassword);
            if (TradeMember != null)
            {
                pwd = TradeMember.LoginPassword;
            }
            return pwd;
        }

        /// <summary>
        /// 推送操作日志
        /// </summary>
        /// <param name="member"></param>
        /// <param name="instrument"></param>
        /// <param name="time"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="volume"></param>
        private static void NotifyOperationLog(string name, string instrument, string time, string tradeDirection, int volume, string groupID = "")
        {
            OperationLogShow ret = new OperationLogShow()
            {
                OperatorName = name,
                Instrument = instrument,
                Time = time,
                TradeDirection = tradeDirection,
                Volume = volume,
                GroupID = groupID,
            };

            lock (OperationLogs)
            {
                // Records go in at index 0, so QueryOperationLogs returns newest first.
                OperationLogs.Insert(0, ret);
            }

            // The event is raised after the lock is released, on the calling thread.
            OnOperationLogAdded(ret);
        }

        /// <summary>
        /// 推送成员的插入信息
        /// </summary>
        /// <param name="user"></param>
        /// <param name="instrument"></param>
        /// <param name="time"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="volume"></param>
        private static void NotifyMemberInsert(string user, string instrument, string time, string tradeDirection, int volume)
        {
            MemberInsertLogShow insertLog = new MemberInsertLogShow()
            {
                AccountName = user,
                Instrument = instrument,
                Time = time,
                TradeDirection = tradeDirection,
                Volume = volume,
            };

            lock (MemberInsertLogs)
            {
                // Records use the same newest-first insertion as NotifyOperationLog;
                // InsertGroupOrder calls this once for each member order it sends.
                MemberInsertLogs.Insert(0, insertLog);
            }
            OnMemberInsertLogAdded(insertLog);
        }

        /// <summary>
        /// 判断订单状态是否是排队状态
        /// </summary>
        /// <param name="statusStr"></param>
        /// <returns></returns>
        public static bool IsQueuedOrder(string statusStr)
        {
            //排队中
            if (statusStr == ((int)OrderStatus.Queued).ToString())
            {
                return true; 
            }
            //部分成交
            if (statusStr == ((int)OrderStatus.PartTraded).ToString())
            {
                return true; 
            }
            
            // Any other text, including null or empty, is not queued; only "2" and "3" count.
            return false;
        }

        #region 控制类自身的Handler.

        /// <summary>
        /// 从核心处理器获得的回推消息
        /// </summary>
        /// <param name="member"></param>
        /// <param name="errorMsg"></param>
        private static void GroupTradeCore_OnMemberLoginStatusChanged(TradeMember member, string errorMsg)
        {
            //认为主账户登录成功代表交易开始了
            if (!IsTradeRunning && GroupTradeCore.GetLeader() == member && member.IsLogin) 
            {
                // Reached when the leader logs in while trading is not running; OnTradeStarted
                // fires before IsTradeRunning is set, so subscribers still read false.
                OnTradeStarted();
                IsTradeRunning = true;
            }
            if (IsTradeRunning && GroupTradeCore.GetLeader() == member && !member.IsLogin)
            {
                // On leader logout while running, OnTradeStopped fires first, then the deal,
                // operation, exceptional and modified-order logs are cleared, each under its own
                // lock; member-insert logs are kept.
                OnTradeStopped();
                lock (DealLogs)
                {
                    DealLogs.Clear();
                }
                lock (OperationLogs)
                {
                    OperationLogs.Clear();
                }
                lock (ExceptionalLog)
                {
                    ExceptionalLog.Clear();
                }
                lock (ModifyOrderLst)
                {
                    ModifyOrderLst.Clear();
                }
                IsTradeRunning = false;
            }
            // Every login status change, for the leader or any member, is forwarded with the
            // member's login user and the error text.
            OnLoginStatusChanged(member.LoginUser, member.IsLogin, errorMsg);
            
        }

        /// <summary>
        /// 从核心处理器获得的回推消息
        /// </summary>
        /// <param name="member"></param>
        /// <param name="order"></param>
        private static void GroupTradeCore_OnMemberOrderDataChanged(TradeMember member, OrderSimple order)
        {
            //SystemNo为空的时候（下单的时候）不处理
            if (string.IsNullOrEmpty(order.SystemNo))
                return;

            //异常单推送
            lock (ExceptionalLog)
            {
                // A group order that is still open or failed and was never modified is stored or
                // replaced under its SystemNo; any other order removes an existing entry. E.g. a
                // group order first seen with status "2" is added, and its later "4" update
                // removes it.
                if (IsExceptionalOrder(order) && !ModifyOrderLst.Contains(order.OrderNo))
                {
                    if (!ExceptionalLog.ContainsKey(order.SystemNo))
                    {
                        ExceptionalLog.Add(order.SystemNo, order);
                    }
                    else
                    {
                        ExceptionalLog[order.SystemNo] = order;
                    }
                    // Raised for both new and updated entries while the ExceptionalLog lock is
                    // held, so subscribers run inside that lock.
                    OnExceptionalOrderImproved(order);
                }
                else
                {
                    if (ExceptionalLog.ContainsKey(order.SystemNo))
                    {
                        ExceptionalLog.Remove(order.SystemNo);
                        OnExceptionalOrderRemoved(order);
                    }
                }
            }

            // Orders that pass the SystemNo check are forwarded whatever their exceptional state;
            // those without a SystemNo never reach OnOrderArrived.
            OnOrderArrived(member.LoginUser, order);
        }

        /// <summary>
        /// 是否是异常单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static bool IsExceptionalOrder(OrderSimple order)
        {
            if (order.GroupID == "NAN")
            {
                // Direct leader and member orders carry "NAN" and are never exceptional.
                return false;
            }

            if (String.IsNullOrEmpty(order.GroupID) || String.IsNullOrEmpty(order.LoginUser))
            {
                // Orders missing a group ID or a login user are not exceptional either.
                return false;
            }  

            //这几个状态不算异常
            if (order.Status == ((int)OrderStatus.AllTraded).ToString())
            {
                return false;
            }

            if (order.Status == ((int)OrderStatus.AllCancelled).ToString())
            {
                return false;
            }

            if (order.Status == ((int)OrderStatus.PartCancelled).ToString())
            {
                return false;
            }
            // Any status left here, e.g. "2" queued, "3" partly traded or "7" failed, marks the
            // order exceptional.
            return true;
        }

        /// <summary>
        /// 判断账户在Core中是否登录
        /// </summary>
        /// <param name="loginUser"></param>
        /// <returns></returns>
        public static bool IsMemberLogin(string loginUser)
        {
            return TradeMember.GetInstance(loginUser).IsLogin;
        }

        /// <summary>
        /// 从核心处理器获得的回推消息
        /// </summary>
        /// <param name="member"></param>
        /// <param name="hold"></param>
        private static void GroupTradeCore_OnMemberHoldDataChanged(TradeMember member, HoldSimple hold)
        {
            // The hold is passed straight through with the member's login user; no hold state is
            // kept here.
            OnHoldArrived(member.LoginUser, hold);
        }

        /// <summary>
        /// 从核心处理器获得的回推消息
        /// </summary>
        /// <param name="member"></param>
        /// <param name="deal"></param>
        private static void GroupTradeCore_OnMemberDealDataChanged(TradeMember member, DealSimple deal)
        {
            lock (DealLogs)
            {
                // The newest deal goes to index 0. When the count passes 50 the tail is cut, so
                // the 51st deal drops the oldest entry.
                DealLogs.Insert(0, deal);
                if (DealLogs.Count > Max_Log_Count)
                {
                    DealLogs.RemoveRange(Max_Log_Count, DealLogs.Count - Max_Log_Count);
                }
            }
            // Raised after the lock is released, on the thread that delivered the core event.
            OnDealArrived(member.LoginUser, deal);
        }

        /// <summary>
        /// 从核心处理器获得的回推消息
        /// </summary>
        /// <param name="member"></param>
        /// <param name="asset"></param>
        private static void GroupTradeCore_OnMemberAssetDataChanged(TradeMember member, AssetSimple asset)
        {
            // The asset is passed straight through; callers read assets back through QueryAssets.
            OnAssetArrived(member.LoginUser, asset);
        }

        #endregion
    }
}
