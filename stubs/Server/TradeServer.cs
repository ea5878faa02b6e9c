// Stand-in, not the maker's servers and no exchange: the trade front of stubs/Server. It checks logins against
// users.txt, keeps orders, fills, positions and funds in memory, and fills a limit order that crosses the market
// at the market's price, a working one at its own price once the stand-in's price series reaches it (a market order
// at the current price). Nothing else is matched.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// The trade front: logins, orders (ORDER, or OrdeStHK for stocks), their cancels and modifies, and the
    /// queries of orders, fills, funds and positions of the logged-in user. Each order is answered with its
    /// system number (SYSTEMNOGET), the order reply and a status push; each fill is pushed with the new
    /// status, the account and the position.
    /// </summary>
    public partial class TradeServer : Role
    {
        /// <summary>
        /// The codes of one side: futures use the plain codes, stocks (LOGINHK) the 8-character ones.
        /// </summary>
        private class Codes
        {
            public string SystemNo, Order, Status, Filled, Account, Hold, Cancel, Modify;
        }

        private static readonly Codes FuturesCodes = new Codes { SystemNo = CommandCode.SYSTEMNOGET, Order = CommandCode.ORDER, Status = CommandCode.ORDERSTATUS, Filled = CommandCode.FILLEDCAST, Account = CommandCode.ACCOUNTLAST, Hold = CommandCode.HOLDSTATUS, Cancel = CommandCode.CANCELCAST, Modify = CommandCode.MODIFY };
        private static readonly Codes StockCodes = new Codes { SystemNo = CommandCode.SystemNoStockHK, Order = CommandCode.OrderStockHK, Status = CommandCode.StatusStockHK, Filled = CommandCode.FilledStockHK, Account = CommandCode.AccountStockHK, Hold = CommandCode.HoldStockHK, Cancel = CommandCode.CancelStockHK, Modify = CommandCode.ModifyStockHK };

        private class Order
        {
            public string systemNo, orderNo, localNo, userId, date, time;
            public OrderInfo info;
            public int number, filled, status;
            public decimal price, filledPrice, fee;
            public bool cancelled, stock;
            public bool Working => !cancelled && filled < number;
        }

        private class Position
        {
            public string exchangeCode, code;
            public int buy, sale;
            public decimal buyPrice, salePrice;
        }

        /// <summary>
        /// The funds of one currency: each currency of currencies.txt is an account of its own (the user's
        /// account number followed by the currency), starting with the user's money at the currencies' rates.
        /// </summary>
        private class Funds
        {
            public string accountNo, currencyNo;
            public decimal start, money, fee, closeProfit, inMoney, outMoney;
            public int status;
        }

        private class Account
        {
            public User user;
            public readonly Dictionary<string, Funds> funds = new Dictionary<string, Funds>();
            public readonly Dictionary<string, Position> positions = new Dictionary<string, Position>();
            public readonly List<FilledResponseInfo> fills = new List<FilledResponseInfo>();
            public readonly List<SettleCover> covers = new List<SettleCover>();
            public readonly List<ClientCash> cash = new List<ClientCash>();
            public readonly List<MoneyApplyResponseInfo> applications = new List<MoneyApplyResponseInfo>();
            public readonly List<BankInfo> cards = new List<BankInfo>();
        }

        private readonly Data data;
        private readonly Market market;
        private readonly List<Order> orders = new List<Order>();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        /// <summary>The users logged in on each connection, by side ("0" futures, "1" stock): one client logs in both.</summary>
        private readonly Dictionary<Session, Dictionary<string, string>> logins = new Dictionary<Session, Dictionary<string, string>>();
        private int serial;

        /// <summary>The reference data, which the front answers as the AllServer does.</summary>
        public Reference Reference;

        public TradeServer(int port, Data data, Market market) : base(port)
        {
            this.data = data;
            this.market = market;
            market.Ticked += () =>
            {
                lock (sync)
                {
                    foreach (Order o in orders.Where(o => o.Working).ToList()) Match(o, true);
                    Trigger();
                }
            };
        }

        protected override void Handle(Session session, NetInfo request)
        {
            switch (request.code)
            {
                case CommandCode.LOGIN:
                case CommandCode.LOGINHK:
                    Login(session, request);
                    return;
            }
            NetInfo reference = Reference == null ? null : Reference.Answer(request);
            if (reference != null)
            {
                session.Send(reference);
                return;
            }
            if (!logins.ContainsKey(session))
            {
                session.Send(Error(request, ErrorCode.ERR_COMMON_0002, ErrorCode.ERR_COMMON_0002_MSG));
                return;
            }
            Account account = AccountFor(session, request);
            if (HandleAccount(session, account, request))
            {
                return;
            }
            switch (request.code)
            {
                case CommandCode.ORDER:
                case CommandCode.OrderStockHK:
                    PlaceOrder(session, account, request);
                    break;
                case CommandCode.CANCEL:
                case CommandCode.CancelStockHK:
                    CancelOrder(session, request);
                    break;
                case CommandCode.MODIFY:
                case CommandCode.ModifyStockHK:
                    ModifyOrder(session, request);
                    break;
                case CommandCode.ORDERSEARCH:
                case CommandCode.GetOrderListStock:
                    bool stockOrders = request.code == CommandCode.GetOrderListStock;
                    session.Send(Reply(request, Wire.List(orders.Where(o => o.userId == account.user.userId && o.stock == stockOrders).Select(OrderResponse))));
                    break;
                case CommandCode.FILLEDSEARCH:
                case CommandCode.GetFilledListStock:
                    bool stockFills = request.code == CommandCode.GetFilledListStock;
                    session.Send(Reply(request, Wire.List(account.fills.Where(f => data.IsStockExchange(f.exchangeCode) == stockFills))));
                    break;
                case CommandCode.ACCOUNTSEARCH:
                case CommandCode.GetAccountListStock:
                    session.Send(Reply(request, Wire.List(account.funds.Values.Select(f => FundsState(account, f)))));
                    break;
                case CommandCode.OPENDETAIL:
                    session.Send(Reply(request, Wire.List(Holds(account))));
                    break;
                case CommandCode.GetHoldListStock:
                    session.Send(Reply(request, Wire.List(account.positions.Values.Where(p => data.IsStockExchange(p.exchangeCode) && p.buy > 0).Select(p => StockHold(account, p, "")))));
                    break;
                default:
                    session.Send(Reply(request, ""));
                    break;
            }
        }

        /// <summary>
        /// The account a request is for: the logged-in user of this connection that the request names (as its
        /// accountNo or clientNo, as futures orders and queries do, or one of its funds accounts as accountNo, as
        /// stock orders do), else the last one logged in.
        /// </summary>
        private Account AccountFor(Session session, NetInfo request)
        {
            string user = logins[session].Values.FirstOrDefault(u => u == request.accountNo || u == request.clientNo || accounts[u].funds.Values.Any(f => f.accountNo == request.accountNo));
            return accounts[user ?? session.User];
        }

        /// <summary>
        /// LOGIN (futures) and LOGINHK (stock): the user and password of the LoginInfo must stand in users.txt,
        /// the user of the side asked for; an unknown user gets 10001, a wrong password 10002, as ErrorCode
        /// names them. The user's own currency holds the money of users.txt, the other currencies none.
        /// </summary>
        public void Login(Session session, NetInfo request)
        {
            lock (sync) LoginLocked(session, request);
        }

        private void LoginLocked(Session session, NetInfo request)
        {
            LoginInfo login = Wire.Read<LoginInfo>(request.infoT);
            // the user type asked for goes as clientNo: "0" (or none) futures, any other a stock market
            string userType = string.IsNullOrEmpty(request.clientNo) ? "0" : request.clientNo;
            User user = data.Users.FirstOrDefault(u => u.userId == login.userId && (u.userType == "0") == (userType == "0"));
            if (user == null)
            {
                session.Send(Error(request, ErrorCode.ERR_LOGIN_0001, ErrorCode.ERR_LOGIN_0001_MSG));
                return;
            }
            if (user.password != login.userPwd)
            {
                session.Send(Error(request, ErrorCode.ERR_LOGIN_0002, ErrorCode.ERR_LOGIN_0002_MSG));
                return;
            }
            session.User = user.userId;
            if (!logins.ContainsKey(session))
            {
                logins[session] = new Dictionary<string, string>();
            }
            logins[session][userType == "0" ? "0" : "1"] = user.userId;
            if (!accounts.ContainsKey(user.userId))
            {
                Account account = new Account { user = user };
                account.cards.AddRange(data.BankCards.Where(c => c.clientNo == user.userId));
                foreach (CurrencyInfo c in data.Currencies)
                {
                    decimal start = c.currencyNo == user.currencyNo ? user.money : 0;
                    account.funds[c.currencyNo] = new Funds { accountNo = user.accountNo + c.currencyNo, currencyNo = c.currencyNo, start = start, money = start };
                }
                accounts[user.userId] = account;
            }
            LoginResponseInfo response = new LoginResponseInfo
            {
                userId = user.userId,
                userName = user.userName,
                userType = userType,
                loginPwd = login.userPwd,
                accountNo = user.accountNo,
                isSimulation = "1",
                FCurrencyNo = user.currencyNo,
                FState = "0",
                isFirstLogin = user.isFirstLogin == "1" ? "1" : "0",
                isSubClient = "0",
                existMac = "1",
                hasSetQA = string.IsNullOrEmpty(user.question) ? "0" : "1",
                userMobile = user.userMobile,
                FMultiLogin = "1",
            };
            foreach (string right in (user.rights ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Wire.Set(response, right, "1");
            }
            NetInfo reply = Reply(request, Wire.Line(response));
            reply.clientNo = userType;
            reply.accountNo = user.userId;
            reply.errorMsg = Guid.NewGuid().ToString("N");
            session.Send(reply);
        }

        private void PlaceOrder(Session session, Account account, NetInfo request)
        {
            OrderInfo info = Wire.Read<OrderInfo>(request.infoT);
            bool stock = request.code == CommandCode.OrderStockHK;
            string[] refusal = Refusal(account, info, stock);
            if (refusal != null)
            {
                session.Send(Error(request, refusal[0], refusal[1]));
                return;
            }
            Order order = Open(account, info, request.localSystemCode, stock);
            NetInfo reply = Reply(request, Wire.Line(OrderResponse(order)));
            reply.systemCode = order.systemNo;
            reply.todayCanUse = order.userId;
            session.Send(reply);
            SendStatus(order);
            Match(order);
        }

        /// <summary>
        /// Why an order can't be taken (its error code and message), or null: an unknown series or no quantity,
        /// more than the account has available in all its currencies at their rates, or a stock sale beyond the
        /// holding.
        /// </summary>
        private string[] Refusal(Account account, OrderInfo info, bool stock)
        {
            decimal price = Dec(info.orderPrice);
            int number = CommonClassLib.CommonFunction.PaseInt(info.orderNumber);
            if (market.Last(info.exchangeCode, info.code) == null || number <= 0)
            {
                return new[] { ErrorCode.ERR_ORDER_0000, ErrorCode.ERR_ORDER_0000_MSG };
            }
            Funds funds = FundsOf(account, info.exchangeCode, info.code);
            decimal cost = number * (info.buySale == "1" || !stock ? Margin(info.exchangeCode, info.code, price, stock) : 0);
            if (funds == null || cost * Rate(funds.currencyNo) > account.funds.Values.Sum(f => Available(account, f) * Rate(f.currencyNo)))
            {
                return new[] { ErrorCode.ERR_ORDER_0001, ErrorCode.ERR_ORDER_0001_MSG };
            }
            if (stock && info.buySale != "1" && number > CanSell(account, info.exchangeCode, info.code))
            {
                return new[] { ErrorCode.ERR_ORDER_0021, ErrorCode.ERR_ORDER_0021_MSG };
            }
            return null;
        }

        /// <summary>
        /// A new working order of the account under the client's local number, announced with its system number.
        /// </summary>
        private Order Open(Account account, OrderInfo info, string localNo, bool stock)
        {
            DateTime now = DateTime.Now;
            Order order = new Order
            {
                systemNo = (++serial).ToString(),
                orderNo = (100000 + serial).ToString(),
                localNo = localNo,
                userId = account.user.userId,
                date = now.ToString("yyyy-MM-dd"),
                time = now.ToString("HH:mm:ss"),
                info = info,
                number = CommonClassLib.CommonFunction.PaseInt(info.orderNumber),
                price = Dec(info.orderPrice),
                stock = stock,
            };
            orders.Add(order);
            Send(order.userId, Push(stock ? StockCodes.SystemNo : FuturesCodes.SystemNo, order, Wire.Line(info)));
            return order;
        }

        private decimal Rate(string currencyNo)
        {
            return data.Currencies.Where(c => c.currencyNo == currencyNo).Select(c => c.rate).FirstOrDefault();
        }

        private void CancelOrder(Session session, NetInfo request)
        {
            CancelInfo cancel = Wire.Read<CancelInfo>(request.infoT);
            Order order = orders.FirstOrDefault(o => o.Working && o.info.exchangeCode == cancel.exchangeCode && (o.systemNo == cancel.systemNo || o.orderNo == cancel.orderNo));
            if (order == null)
            {
                session.Send(Error(request, ErrorCode.ERR_ORDER_0014, ErrorCode.ERR_ORDER_0014_MSG));
                return;
            }
            order.cancelled = true;
            DateTime now = DateTime.Now;
            CancelResponseInfo response = new CancelResponseInfo
            {
                userId = order.userId,
                accountNo = order.info.accountNo,
                systemNo = order.systemNo,
                orderNo = order.orderNo,
                cancelNo = order.orderNo,
                exchangeCode = order.info.exchangeCode,
                code = order.info.code,
                buySale = order.info.buySale,
                orderNumber = order.number.ToString(),
                orderPrice = Text(order.price),
                filledNumber = order.filled.ToString(),
                cancelNumber = (order.number - order.filled).ToString(),
                tradeType = order.info.tradeType,
                priceType = order.info.priceType,
                cancelDate = now.ToString("yyyy-MM-dd"),
                cancelTime = now.ToString("HH:mm:ss"),
                errorCode = ErrorCode.SUCCESS,
            };
            NetInfo cast = Push(order.stock ? StockCodes.Cancel : FuturesCodes.Cancel, order, Wire.Line(response));
            Send(order.userId, cast);
            SendStatus(order);
        }

        private void ModifyOrder(Session session, NetInfo request)
        {
            ModifyInfo modify = Wire.Read<ModifyInfo>(request.infoT);
            Order order = orders.FirstOrDefault(o => o.Working && o.info.exchangeCode == modify.exchangeCode && o.orderNo == modify.orderNo);
            int number = CommonClassLib.CommonFunction.PaseInt(modify.modifyNumber);
            if (order == null || number <= order.filled)
            {
                session.Send(Error(request, ErrorCode.ERR_ORDER_0016, ErrorCode.ERR_ORDER_0016_MSG));
                return;
            }
            order.number = number;
            if (!string.IsNullOrEmpty(modify.modifyPrice))
            {
                order.price = Dec(modify.modifyPrice);
            }
            NetInfo reply = Push(order.stock ? StockCodes.Modify : FuturesCodes.Modify, order, Wire.Line(OrderResponse(order)));
            Send(order.userId, reply);
            SendStatus(order);
            Match(order);
        }

        /// <summary>
        /// A working order against the current price of its series: a market order (price type "2") fills
        /// there, a limit order ("1"; for stocks also the special "5" and enhanced "7" limit orders) once that
        /// price is as good: there too as it comes in (it crosses the market), at its own price when it was
        /// resting (the tick reached it); other kinds only wait.
        /// </summary>
        private void Match(Order order, bool resting = false)
        {
            decimal? last = market.Last(order.info.exchangeCode, order.info.code);
            if (last == null || !order.Working)
            {
                return;
            }
            bool limit = order.info.priceType == "1" || order.stock && (order.info.priceType == "5" || order.info.priceType == "7");
            bool buy = order.info.buySale == "1";
            if (!limit && order.info.priceType != "2")
            {
                return;
            }
            if (limit && (buy ? last.Value > order.price : last.Value < order.price))
            {
                return;
            }
            Fill(order, limit && resting ? order.price : last.Value, order.number - order.filled);
        }

        private void Fill(Order order, decimal price, int number)
        {
            Account account = accounts[order.userId];
            UseContract futures = data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == order.info.exchangeCode && c.code == order.info.code);
            decimal fee = number * (futures != null ? futures.FFeeMoney : 0);
            order.filledPrice = (order.filledPrice * order.filled + price * number) / (order.filled + number);
            order.filled += number;
            order.fee += fee;
            Funds funds = FundsOf(account, order.info.exchangeCode, order.info.code);
            funds.fee += fee;
            funds.money -= fee;
            string filledNo = "F" + order.systemNo + "-" + (account.fills.Count + 1);
            Book(account, funds, order, price, number, filledNo);
            DateTime now = DateTime.Now;
            FilledResponseInfo fill = new FilledResponseInfo
            {
                userId = order.userId,
                accountNo = order.info.accountNo,
                filledNo = filledNo,
                orderNo = order.orderNo,
                systemNo = order.systemNo,
                localNo = order.localNo,
                exchangeCode = order.info.exchangeCode,
                code = order.info.code,
                buySale = order.info.buySale,
                filledNumber = number.ToString(),
                filledPrice = Text(price),
                filledDate = now.ToString("yyyy-MM-dd"),
                filledTime = now.ToString("HH:mm:ss"),
                commsion = Text(fee),
                errorCode = Text(price),
                filledType = "",
                orderType = order.info.tradeType,
                validDate = order.info.validDate,
                addReduce = order.info.addReduce,
            };
            account.fills.Add(fill);
            Codes codes = order.stock ? StockCodes : FuturesCodes;
            Send(order.userId, Push(codes.Filled, order, Wire.Line(fill)));
            SendStatus(order);
            Send(order.userId, Push(codes.Account, order, Wire.Line(AccountState(account, funds, order))));
            Position position = account.positions[order.info.exchangeCode + "_" + order.info.code];
            Send(order.userId, Push(codes.Hold, order, Wire.Line(order.stock ? (object)StockHold(account, position, order.orderNo) : HoldState(account, order))));
            Filled(order);
        }

        /// <summary>
        /// A fill moves the position: it closes the other side first, realising the profit into the money (and
        /// the day's closes), and opens the rest. A stock buy pays its price and a sale receives it.
        /// </summary>
        private void Book(Account account, Funds funds, Order order, decimal price, int number, string filledNo)
        {
            string key = order.info.exchangeCode + "_" + order.info.code;
            Position p;
            if (!account.positions.TryGetValue(key, out p))
            {
                account.positions[key] = p = new Position { exchangeCode = order.info.exchangeCode, code = order.info.code };
            }
            bool buy = order.info.buySale == "1";
            decimal size = Size(order.info.exchangeCode, order.info.code);
            if (order.stock)
            {
                funds.money += (buy ? -1 : 1) * price * number * size;
            }
            decimal openPrice = buy ? p.salePrice : p.buyPrice;
            int close = Move(p, buy, price, number);
            if (close > 0)
            {
                decimal profit = (buy ? openPrice - price : price - openPrice) * close * size;
                // a stock sale has already received its price into the money
                if (!order.stock) funds.money += profit;
                funds.closeProfit += profit;
                UseContract c = data.FuturesContracts.FirstOrDefault(u => u.FExchangeNo == p.exchangeCode && u.code == p.code) ?? new UseContract();
                account.covers.Add(new SettleCover
                {
                    FSerialID = account.covers.Count + 1,
                    FDate = DateTime.Today,
                    FOpenDate = DateTime.Today,
                    FCoverDate = DateTime.Now,
                    FClientNo = account.user.userId,
                    FCoverNo = filledNo,
                    FExchangeNo = p.exchangeCode,
                    FCommodityNo = c.FCommodityNo ?? p.code,
                    FContractNo = c.FContractNo,
                    FCoverDirect = order.info.buySale,
                    FCoverVol = close,
                    FOpenPrice = openPrice,
                    FCoverPrice = price,
                    FCoverProfit = profit,
                    FCurrencyNo = funds.currencyNo,
                    FCommodityNm = c.CommodityFName,
                    FContractNm = c.ContractFName,
                    FCommodityType = c.FCommodityType,
                });
            }
        }

        /// <summary>
        /// Moves a position by a fill: the other side closes first, the rest opens at the average price. Returns
        /// how many closed.
        /// </summary>
        private static int Move(Position p, bool buy, decimal price, int number)
        {
            int close = Math.Min(number, buy ? p.sale : p.buy);
            if (buy) p.sale -= close; else p.buy -= close;
            int open = number - close;
            if (open > 0 && buy)
            {
                p.buyPrice = (p.buyPrice * p.buy + price * open) / (p.buy + open);
                p.buy += open;
            }
            else if (open > 0)
            {
                p.salePrice = (p.salePrice * p.sale + price * open) / (p.sale + open);
                p.sale += open;
            }
            return close;
        }

        private decimal Size(string exchangeCode, string code)
        {
            UseContract futures = data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == exchangeCode && c.code == code);
            // FProductDot is what one tick (FUpperTick) is worth, so a whole point is worth their quotient
            decimal size = futures != null && futures.FUpperTick != 0 ? futures.FProductDot / futures.FUpperTick : 1;
            return size == 0 ? 1 : size;
        }

        /// <summary>
        /// What one lot holds of the funds: the contract's margin for futures, the price for stocks.
        /// </summary>
        private decimal Margin(string exchangeCode, string code, decimal price, bool stock)
        {
            if (stock)
            {
                return price * Size(exchangeCode, code);
            }
            UseContract futures = data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == exchangeCode && c.code == code);
            return futures != null ? futures.FFreezenMoney : 0;
        }

        private string CurrencyOf(string exchangeCode, string code)
        {
            UseContract futures = data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == exchangeCode && c.code == code);
            return futures != null ? futures.CommodityFCurrencyNo : data.StockContracts.Where(c => c.FExchangeNo == exchangeCode && c.FCommodityNo == code).Select(c => c.FCurrencyNo).FirstOrDefault();
        }

        private Funds FundsOf(Account account, string exchangeCode, string code)
        {
            Funds funds;
            return account.funds.TryGetValue(CurrencyOf(exchangeCode, code) ?? "", out funds) ? funds : null;
        }

        private IEnumerable<Position> PositionsIn(Account account, Funds funds)
        {
            return account.positions.Values.Where(p => CurrencyOf(p.exchangeCode, p.code) == funds.currencyNo);
        }

        private decimal UsedMargin(Account account, Funds funds)
        {
            return PositionsIn(account, funds).Where(p => !data.IsStockExchange(p.exchangeCode)).Sum(p => (p.buy + p.sale) * Margin(p.exchangeCode, p.code, 0, false));
        }

        /// <summary>
        /// What a stock sale may still take: the holding less the sales that are still working.
        /// </summary>
        private int CanSell(Account account, string exchangeCode, string code)
        {
            Position p;
            int held = account.positions.TryGetValue(exchangeCode + "_" + code, out p) ? p.buy : 0;
            return held - orders.Where(o => o.Working && o.userId == account.user.userId && o.info.exchangeCode == exchangeCode && o.info.code == code && o.info.buySale != "1").Sum(o => o.number - o.filled);
        }

        private decimal FloatingProfit(Account account, Funds funds)
        {
            decimal profit = 0;
            foreach (Position p in PositionsIn(account, funds))
            {
                decimal last = market.Last(p.exchangeCode, p.code) ?? 0;
                decimal size = Size(p.exchangeCode, p.code);
                profit += ((last - p.buyPrice) * p.buy + (p.salePrice - last) * p.sale) * size;
            }
            return profit;
        }

        /// <summary>
        /// What the stocks held in this currency cost: paid out of the money, still the user's.
        /// </summary>
        private decimal StockCost(Account account, Funds funds)
        {
            return PositionsIn(account, funds).Where(p => data.IsStockExchange(p.exchangeCode)).Sum(p => p.buyPrice * p.buy);
        }

        private decimal Available(Account account, Funds funds)
        {
            return funds.money - UsedMargin(account, funds);
        }

        private void SendStatus(Order order)
        {
            order.status++;
            OrderStatusInfo status = new OrderStatusInfo
            {
                accountNo = order.info.accountNo,
                exchangeNo = order.info.exchangeCode,
                contractNo = order.info.code,
                orderNo = order.orderNo,
                orderNumber = order.number,
                filledNumber = order.filled,
                filledAdvPrice = order.filledPrice,
                filledTotalFee = order.fee,
                isCanceled = order.cancelled ? "1" : "0",
                status = order.status,
            };
            Send(order.userId, Push(order.stock ? StockCodes.Status : FuturesCodes.Status, order, Wire.Line(status)));
        }

        private AccountInfo AccountState(Account account, Funds funds, Order order)
        {
            decimal margin = UsedMargin(account, funds), profit = FloatingProfit(account, funds);
            AccountInfo state = new AccountInfo
            {
                accountNo = funds.accountNo,
                currencyNo = funds.currencyNo,
                clientNo = account.user.userId,
                money = funds.money,
                available = funds.money - margin,
                canCashOut = funds.money - margin,
                deposit = margin,
                fee = funds.fee,
                todayTotal = funds.money + StockCost(account, funds) + profit,
                unexpiredProfit = profit,
                expiredProfit = funds.closeProfit,
                inMoney = funds.inMoney,
                outMoney = funds.outMoney,
                status = ++funds.status,
            };
            if (order != null)
            {
                state.exchangeNo = order.info.exchangeCode;
                state.contractNo = order.info.code;
                state.orderNo = order.orderNo;
            }
            return state;
        }

        private OrderStatusInfo HoldState(Account account, Order order)
        {
            Position p = account.positions[order.info.exchangeCode + "_" + order.info.code];
            Funds funds = FundsOf(account, p.exchangeCode, p.code);
            OrderStatusInfo hold = new OrderStatusInfo
            {
                accountNo = funds.accountNo,
                currencyNo = funds.currencyNo,
                exchangeNo = p.exchangeCode,
                contractNo = p.code,
                orderNo = order.orderNo,
                buyHoldNumber = p.buy,
                buyHoldOpenPrice = p.buyPrice,
                buyHoldPrice = p.buyPrice,
                saleHoldNumber = p.sale,
                saleHoldOpenPrice = p.salePrice,
                saleHoldPrice = p.salePrice,
                currPrice = market.Last(p.exchangeCode, p.code) ?? 0,
                holdMarginBuy = p.buy * Margin(p.exchangeCode, p.code, 0, false),
                holdMarginSale = p.sale * Margin(p.exchangeCode, p.code, 0, false),
            };
            hold.floatProfit = ((hold.currPrice - p.buyPrice) * p.buy + (p.salePrice - hold.currPrice) * p.sale) * Size(p.exchangeCode, p.code);
            return hold;
        }

        private AccountResponseInfo FundsState(Account account, Funds funds)
        {
            decimal margin = UsedMargin(account, funds), profit = FloatingProfit(account, funds);
            return new AccountResponseInfo
            {
                userId = account.user.userId,
                accountNo = funds.accountNo,
                currencyNo = funds.currencyNo,
                currencyRate = data.Currencies.Where(c => c.currencyNo == funds.currencyNo).Select(c => c.rate).FirstOrDefault(),
                oldCanUse = Text(funds.start),
                oldBalance = Text(funds.start),
                oldAmount = Text(funds.start),
                todayCanUse = Text(funds.money - margin),
                // what may be withdrawn or transferred out, which a stock account's funds are read by
                FCanCashOut = funds.money - margin,
                // the client reads todayBalance as 今权益 (todayTotal) and todayAmount as 今结存 (todayAccount), as the pushes give them
                todayBalance = Text(funds.money + StockCost(account, funds) + profit),
                todayAmount = Text(funds.money),
                margin = Text(margin),
                commission = Text(funds.fee),
                // the client shows this field as the day's closed profit (今日平盈) and works out the floating one
                floatingProfit = Text(funds.closeProfit),
                netProfit = Text(funds.closeProfit + profit),
                inMoney = Text(funds.inMoney),
                outMoney = Text(funds.outMoney),
                freezenMoney = "0",
            };
        }

        private IEnumerable<HoldDetailResponseInfo> Holds(Account account)
        {
            foreach (Position p in account.positions.Values.Where(p => !data.IsStockExchange(p.exchangeCode)))
            {
                foreach (var side in new[] { new { direct = "1", vol = p.buy, price = p.buyPrice }, new { direct = "2", vol = p.sale, price = p.salePrice } })
                {
                    if (side.vol <= 0) continue;
                    UseContract futures = data.FuturesContracts.FirstOrDefault(c => c.FExchangeNo == p.exchangeCode && c.code == p.code);
                    Funds funds = FundsOf(account, p.exchangeCode, p.code);
                    yield return new HoldDetailResponseInfo
                    {
                        FAccount = funds.accountNo,
                        FClientNo = account.user.userId,
                        FExchangeNo = p.exchangeCode,
                        FCommodityNo = futures != null ? futures.FCommodityNo : p.code,
                        FContractNo = futures != null ? futures.FContractNo : "",
                        FCode = p.code,
                        FCurrencyNo = funds.currencyNo,
                        FDirect = side.direct,
                        FHoldVol = side.vol,
                        FHoldPrice = side.price,
                        // the client reads this as the holding's average price (FHoldPrice as its open price)
                        FForciblyClosePrice = side.price,
                        FMatchDate = DateTime.Today.ToString("yyyy-MM-dd"),
                        holdMargin = side.vol * Margin(p.exchangeCode, p.code, side.price, false),
                    };
                }
            }
        }

        private HoldResponseInfoStock StockHold(Account account, Position p, string orderNo)
        {
            List<FilledResponseInfo> fills = account.fills.Where(f => f.exchangeCode == p.exchangeCode && f.code == p.code).ToList();
            Func<bool, IEnumerable<FilledResponseInfo>> side = buy => fills.Where(f => (f.buySale == "1") == buy);
            return new HoldResponseInfoStock
            {
                FClientNo = account.user.userId,
                FExchangeNo = p.exchangeCode,
                FCommodityNo = p.code,
                FDirect = "1",
                FHoldVol = p.buy,
                FCanTradeVol = CanSell(account, p.exchangeCode, p.code),
                FHoldPrice = p.buyPrice,
                FOpenPrice = p.buyPrice,
                FTotalBuyVol = side(true).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber)),
                FTotalSellVol = side(false).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber)),
                FTotalBuyMoney = side(true).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber) * Dec(f.filledPrice)),
                FTotalSellMoney = side(false).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber) * Dec(f.filledPrice)),
                FTodayBuyVol = side(true).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber)),
                FTodaySaleVol = side(false).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber)),
                FOpenDate = DateTime.Today.ToString("yyyy-MM-dd"),
                orderNo = orderNo,
            };
        }

        private OrderResponseInfo OrderResponse(Order order)
        {
            return new OrderResponseInfo
            {
                userId = order.userId,
                accountNo = order.info.accountNo,
                systemNo = order.systemNo,
                localNo = order.localNo,
                orderNo = order.orderNo,
                exchangeCode = order.info.exchangeCode,
                code = order.info.code,
                buySale = order.info.buySale,
                orderNumber = order.number.ToString(),
                orderPrice = Text(order.price),
                filledNumber = order.filled.ToString(),
                filledPrice = Text(order.filledPrice),
                tradeType = order.info.tradeType,
                priceType = order.info.priceType,
                orderDate = order.date,
                orderTime = order.time,
                orderState = order.cancelled ? "5" : order.filled >= order.number ? "4" : order.filled > 0 ? "3" : "2",
                FIsRiskOrder = order.info.FIsRiskOrder,
                triggerPrice = order.info.triggerPrice,
                validDate = order.info.validDate,
                addReduce = order.info.addReduce,
                strategyId = order.info.strategyId,
            };
        }

        private NetInfo Push(string code, Order order, string infoT)
        {
            return new NetInfo
            {
                code = code,
                localSystemCode = order.localNo,
                systemCode = order.systemNo,
                todayCanUse = order.userId,
                errorCode = ErrorCode.SUCCESS,
                accountNo = order.info.accountNo,
                exchangeCode = order.info.exchangeCode,
                clientNo = order.stock ? "1" : "0",
                infoT = infoT,
            };
        }

        private void Send(string userId, NetInfo info)
        {
            foreach (Session s in sessions.Where(s => !s.Closed && logins.ContainsKey(s) && logins[s].ContainsValue(userId)).ToList())
            {
                s.Send(info);
            }
        }

        private static decimal Dec(string text)
        {
            decimal d;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private static string Text(decimal d)
        {
            return d.ToString("0.######", CultureInfo.InvariantCulture);
        }
    }
}
