// Stand-in, not the maker's servers: the account side of the trade front of stubs/Server (password change,
// money applications, transfers, bank cards, and the reports the message server answers from the front's books).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonClassLib;

namespace Server
{
    public partial class TradeServer
    {
        /// <summary>The fields of requestTransferMoney, in the order its MyToString writes them.</summary>
        private const string TransferFields = "transferType@outType@outUserId@outAccountNo@outCurrencyNo@outMoney@inType@inUserId@inAccountNo@inCurrencyNo@memo";

        /// <summary>
        /// The requests of the account side: true when the request was one of them and is answered.
        /// </summary>
        private bool HandleAccount(Session session, Account account, NetInfo request)
        {
            switch (request.code)
            {
                case CommandCode.MODIFYPW:
                    ModifyPassword(session, request);
                    return true;
                case CommandCode.MoneyApply:
                    MoneyApply(session, account, request);
                    return true;
                case CommandCode.GetMoneyApplyList:
                    session.Send(Reply(request, Wire.List(account.applications)));
                    return true;
                case CommandCode.TransferMoney:
                    TransferMoney(session, request);
                    return true;
                case CommandCode.GetBankInfoList:
                    session.Send(Reply(request, Wire.List(account.cards)));
                    return true;
                case CommandCode.SaveBankInfo:
                    SaveBankInfo(session, request);
                    return true;
                case CommandCode.SafeVerify:
                case CommandCode.SetVerifyQA:
                    Verify(session, request);
                    return true;
                case CommandCode.ReqVerifyCode:
                    session.Send(Error(request, ErrorCode.ERR_LOGIN_0010, ErrorCode.ERR_LOGIN_0010_MSG));
                    return true;
            }
            return HandleTrigger(session, account, request);
        }

        /// <summary>The account of a user logged in on this connection, null for anyone else.</summary>
        private Account LoggedIn(Session session, string userId)
        {
            return userId != null && logins[session].ContainsValue(userId) ? accounts[userId] : null;
        }

        /// <summary>
        /// MODIFYPW: the user (logged in here) and old password of the ModifyClientPWS must match, else the
        /// old-password error; the new password then logs in. The reply carries the request back, as the
        /// client reads the new password from it.
        /// </summary>
        private void ModifyPassword(Session session, NetInfo request)
        {
            ModifyClientPWS change = new ModifyClientPWS();
            change.MyReadString(request.infoT);
            Account account = LoggedIn(session, change.userCode);
            if (account == null || account.user.password != change.oldPws)
            {
                session.Send(Error(request, ErrorCode.ERR_MODIFY_001, ErrorCode.ERR_MODIFY_001_MSG));
                return;
            }
            if (string.IsNullOrEmpty(change.newPws))
            {
                session.Send(Error(request, ErrorCode.ERR_MODIFY_002, ErrorCode.ERR_MODIFY_002_MSG));
                return;
            }
            account.user.password = change.newPws;
            session.Send(Reply(request, change.MyToString()));
        }

        /// <summary>
        /// SafeVerify (the first login's security certificate) and SetVerifyQA (a new security question) of a
        /// user logged in here, with the user's password: SetVerifyQA keeps the question and answer, SafeVerify
        /// checks them (a wrong question 10005, a wrong answer 10006, ErrorCode's names). A texted code can't be
        /// sent from here (ReqVerifyCode fails as a failed send, 10010), so a code never matches (10007).
        /// </summary>
        private void Verify(Session session, NetInfo request)
        {
            VerifyInfo verify = new VerifyInfo();
            verify.MyReadString(request.infoT);
            Account account = LoggedIn(session, verify.UserId);
            if (account == null || account.user.password != verify.UserPwd)
            {
                session.Send(Error(request, ErrorCode.ERR_LOGIN_0009, ErrorCode.ERR_LOGIN_0009_MSG));
            }
            else if (request.code == CommandCode.SetVerifyQA)
            {
                account.user.question = verify.QA;
                account.user.answer = verify.answer;
                session.Send(Reply(request, ""));
            }
            else if (verify.type != "1")
            {
                session.Send(Error(request, ErrorCode.ERR_LOGIN_0007, ErrorCode.ERR_LOGIN_0007_MSG));
            }
            else if (verify.QA != account.user.question)
            {
                session.Send(Error(request, ErrorCode.ERR_LOGIN_0005, ErrorCode.ERR_LOGIN_0005_MSG));
            }
            else
            {
                session.Send(verify.answer == account.user.answer ? Reply(request, "") : Error(request, ErrorCode.ERR_LOGIN_0006, ErrorCode.ERR_LOGIN_0006_MSG));
            }
        }

        /// <summary>
        /// MoneyApply: a deposit ("I") or withdrawal ("O") application of a positive amount, a withdrawal no more
        /// than the currency's available money; it is kept as applied ("F") with its number and time.
        /// </summary>
        private void MoneyApply(Session session, Account account, NetInfo request)
        {
            MoneyApplyInfo apply = Wire.Read<MoneyApplyInfo>(request.infoT);
            account = LoggedIn(session, apply.clientNo) ?? account;
            Funds funds;
            if (apply.money <= 0 || !account.funds.TryGetValue(apply.currencyNo ?? "", out funds) || apply.type == "O" && apply.money > Available(account, funds))
            {
                session.Send(Error(request, ErrorCode.ERR_INOUT_0003, ErrorCode.ERR_INOUT_0003_MSG));
                return;
            }
            MoneyApplyResponseInfo applied = new MoneyApplyResponseInfo
            {
                clientNo = account.user.userId,
                type = apply.type,
                inMethod = apply.inMethod,
                moneyUsing = apply.moneyUsing,
                currencyNo = apply.currencyNo,
                money = apply.money,
                inBankName = apply.inBankName,
                inAccountNo = apply.inAccountNo,
                outBankName = apply.outBankName,
                outAccountNo = apply.outAccountNo,
                memo = apply.memo,
                sequenceNo = (++serial).ToString(),
                applyDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                applyStatus = "F",
                inUserName = apply.inUserName,
                outUserName = apply.outUserName,
                accountType = apply.accountType,
                toFuturesAccountNo = apply.toFuturesAccountNo,
            };
            account.applications.Add(applied);
            session.Send(Reply(request, Wire.Line(applied)));
        }

        /// <summary>
        /// TransferMoney: moves a positive amount, no more than is available there, from the named funds account
        /// of one user logged in here to the named one of another (or the same), at the currencies' rates; both
        /// funds are pushed and the day's cash keeps the two entries.
        /// </summary>
        private void TransferMoney(Session session, NetInfo request)
        {
            requestTransferMoney transfer = CommonClassLib.CommonFunction.ObjectListFromString<requestTransferMoney>(TransferFields, request.infoT).FirstOrDefault() ?? new requestTransferMoney();
            Account from = LoggedIn(session, transfer.outUserId), to = LoggedIn(session, transfer.inUserId);
            Funds source = from == null ? null : from.funds.Values.FirstOrDefault(f => f.accountNo == transfer.outAccountNo);
            Funds target = to == null ? null : to.funds.Values.FirstOrDefault(f => f.accountNo == transfer.inAccountNo);
            if (source == null || target == null || source == target || transfer.outMoney <= 0 || transfer.outMoney > Available(from, source))
            {
                session.Send(Error(request, ErrorCode.ERR_TransferMoney_0004, ErrorCode.ERR_TransferMoney_0004_MSG));
                return;
            }
            decimal received = Math.Round(transfer.outMoney * Rate(source.currencyNo) / Rate(target.currencyNo), 2);
            source.money -= transfer.outMoney;
            source.outMoney += transfer.outMoney;
            target.money += received;
            target.inMoney += received;
            from.cash.Add(new ClientCash { FSerialID = ++serial, FDate = DateTime.Now, FClientNo = from.user.userId, FType = 'O', FCurrencyNo = source.currencyNo, FMoney = transfer.outMoney, FRemark = transfer.memo });
            to.cash.Add(new ClientCash { FSerialID = ++serial, FDate = DateTime.Now, FClientNo = to.user.userId, FType = 'I', FCurrencyNo = target.currencyNo, FMoney = received, FRemark = transfer.memo });
            session.Send(Reply(request, request.infoT));
            PushFunds(from, source);
            PushFunds(to, target);
        }

        /// <summary>
        /// The funds of one currency pushed after a transfer, as a fill pushes them (a stock account's under a
        /// stock exchange of that currency, which the client routes them by).
        /// </summary>
        private void PushFunds(Account account, Funds funds)
        {
            bool stock = account.user.userType != "0";
            NetInfo push = new NetInfo
            {
                code = stock ? StockCodes.Account : FuturesCodes.Account,
                todayCanUse = account.user.userId,
                errorCode = ErrorCode.SUCCESS,
                accountNo = funds.accountNo,
                exchangeCode = stock ? data.StockContracts.Where(c => c.FCurrencyNo == funds.currencyNo).Select(c => c.FExchangeNo).FirstOrDefault() ?? data.StockExchanges[0].FExchangeNo : "",
                clientNo = stock ? "1" : "0",
                infoT = Wire.Line(AccountState(account, funds, null)),
            };
            Send(account.user.userId, push);
        }

        /// <summary>
        /// SaveBankInfo: a card (number and holder's name) of the user kept under a new id, which the reply carries.
        /// </summary>
        private void SaveBankInfo(Session session, NetInfo request)
        {
            BankInfo card = Wire.Read<BankInfo>(request.infoT);
            Account account = LoggedIn(session, card.clientNo);
            if (account == null || string.IsNullOrEmpty(card.cardNo) || string.IsNullOrEmpty(card.name))
            {
                session.Send(Error(request, ErrorCode.ERR_COMMON_0002, ErrorCode.ERR_COMMON_0002_MSG));
                return;
            }
            card.id = (++serial).ToString();
            account.cards.Add(card);
            session.Send(Reply(request, Wire.Line(card)));
        }

        /// <summary>
        /// The reports the client asks the message server for, from this front's books: ReportDaily (fills of the
        /// asked days, then the positions at the end of them), ReportSettleDaily (the day's statement, one reply a
        /// section) and SearchHistoryAccount (the equity of each day). Null for any other request.
        /// </summary>
        public IEnumerable<NetInfo> Report(NetInfo request)
        {
            lock (sync)
            {
                switch (request.code)
                {
                    case CommandCode.ReportDaily:
                        return ReportDaily(request);
                    case CommandCode.ReportSettleDaily:
                        return ReportSettleDaily(request);
                    case CommandCode.SearchHistoryAccount:
                        Account account;
                        DateTime from = Day(request.localSystemCode), to = Day(request.systemCode);
                        return new[] { Section(request, null, accounts.TryGetValue(request.clientNo ?? "", out account) ? Wire.List(Days(from, to).Select(d => Equity(account, d))) : "") };
                }
                return null;
            }
        }

        private IEnumerable<NetInfo> ReportDaily(NetInfo request)
        {
            SettleDailyReqInfo asked = new SettleDailyReqInfo();
            asked.MyReadString(request.infoT);
            Account account;
            if (!accounts.TryGetValue(asked.FClientNo ?? "", out account))
            {
                return new[] { Error(request, ErrorCode.ERR_COMMON_0002, ErrorCode.ERR_COMMON_0002_MSG) };
            }
            // by fill time ("1", minutes given) or by trade day ("0", whole days)
            bool byTime = asked.ReqType == "1";
            DateTime from = DateTime.Parse(asked.TradeDateBegin, CultureInfo.InvariantCulture), to = DateTime.Parse(asked.TradeDateEnd, CultureInfo.InvariantCulture);
            to = byTime ? to.AddMinutes(1) : to.Date.AddDays(1);
            List<FilledResponseInfo> fills = account.fills.ToList();
            Func<FilledResponseInfo, DateTime> time = f => DateTime.Parse(f.filledDate + " " + f.filledTime, CultureInfo.InvariantCulture);
            return new[]
            {
                Section(request, "Match", Wire.List(fills.Where(f => time(f) >= from && time(f) < to).Select(f => Match(account, f)))),
                Section(request, "Hold", Wire.List(HoldsAt(account, to.AddSeconds(-1)))),
            };
        }

        /// <summary>
        /// The statement of one day in its eight sections: the funds of each currency, the cash moved, the fills,
        /// deliveries (none here), positions at the day's end (also as the day's positions by lot), the closes,
        /// and the unexpired closes (kept for LME only, none here).
        /// </summary>
        private IEnumerable<NetInfo> ReportSettleDaily(NetInfo request)
        {
            Account account;
            accounts.TryGetValue(request.clientNo ?? "", out account);
            DateTime day = Day(request.localSystemCode);
            Func<DateTime, bool> onDay = d => d.Date == day;
            List<FilledResponseInfo> fills = account == null ? new List<FilledResponseInfo>() : account.fills.Where(f => onDay(Day(f.filledDate))).ToList();
            List<SettleTHold> holds = account == null ? new List<SettleTHold>() : HoldsAt(account, day.AddDays(1).AddSeconds(-1)).ToList();
            return new[]
            {
                Section(request, "SettleClientBaseInfo", account == null || day > DateTime.Today ? "" : Wire.List(account.funds.Values.Select(f => Statement(account, f, day)))),
                Section(request, "ClientCash", account == null ? "" : Wire.List(account.cash.Where(c => onDay(c.FDate)))),
                Section(request, "SettleMatch", Wire.List(fills.Select(f => Match(account, f)))),
                Section(request, "SettleDelivery", ""),
                Section(request, "SettleTHold", Wire.List(holds)),
                Section(request, "SettleTyHold", Wire.List(holds.Select(h => new SettleTyHold { FHoldNo = h.FHoldNo, FClientNo = h.FClientNo, FDate = h.FDate, FContractNo = h.FContractNo, FDirect = h.FDirect, FholdVol = h.FholdVol, FHoldPrice = h.FHoldPrice, FSettlePrice = h.FSettlePrice, FHoldProfit = h.FHoldProfit, FClientDeposit = h.FClientDeposit, FCommodityNo = h.FCommodityNo, FOpenDate = h.FOpenDate, FExchangeNo = h.FExchangeNo, FCurrencyNo = h.FCurrencyNo }))),
                Section(request, "SettleCover", account == null ? "" : Wire.List(account.covers.Where(c => onDay(c.FCoverDate)))),
                Section(request, "SettleUnExpiredCover", ""),
            };
        }

        private static NetInfo Section(NetInfo request, string name, string infoT)
        {
            NetInfo reply = Reply(request, infoT);
            if (name != null)
            {
                reply.todayCanUse = name;
            }
            return reply;
        }

        private static DateTime Day(string text)
        {
            DateTime d;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d.Date : DateTime.Today;
        }

        private static IEnumerable<DateTime> Days(DateTime from, DateTime to)
        {
            for (DateTime d = from; d <= to && d <= DateTime.Today; d = d.AddDays(1))
            {
                yield return d;
            }
        }

        private SettleMatch Match(Account account, FilledResponseInfo f)
        {
            UseContract c = data.FuturesContracts.FirstOrDefault(u => u.FExchangeNo == f.exchangeCode && u.code == f.code) ?? new UseContract();
            return new SettleMatch
            {
                FMatchNo = f.filledNo,
                FClientNo = account.user.userId,
                FDate = f.filledDate,
                FCommodityNo = c.FCommodityNo ?? f.code,
                FContractNo = c.FContractNo,
                FProductDot = c.FProductDot,
                FDirect = f.buySale,
                FMatchVol = CommonClassLib.CommonFunction.PaseInt(f.filledNumber),
                FClientFee = Dec(f.commsion),
                FMatchPrice = Dec(f.filledPrice),
                STime = f.filledTime,
                FExchangeNo = f.exchangeCode,
                FCurrencyNo = c.CommodityFCurrencyNo,
                FMatchDate = f.filledDate,
                FCommdityNm = c.CommodityFName,
                FContractNm = c.ContractFName,
                FDotNum = c.FDotNum,
                FCommodityType = c.FCommodityType,
                FSystemNo = f.systemNo,
            };
        }

        /// <summary>
        /// The positions at a moment, replayed from the account's fills up to it: one row a side, at its average
        /// price, valued at the current price.
        /// </summary>
        private IEnumerable<SettleTHold> HoldsAt(Account account, DateTime at)
        {
            Dictionary<string, Position> replay = new Dictionary<string, Position>();
            foreach (FilledResponseInfo f in account.fills.Where(f => DateTime.Parse(f.filledDate + " " + f.filledTime, CultureInfo.InvariantCulture) <= at))
            {
                Position p;
                if (!replay.TryGetValue(f.exchangeCode + "_" + f.code, out p))
                {
                    replay[f.exchangeCode + "_" + f.code] = p = new Position { exchangeCode = f.exchangeCode, code = f.code };
                }
                Move(p, f.buySale == "1", Dec(f.filledPrice), CommonClassLib.CommonFunction.PaseInt(f.filledNumber));
            }
            string date = at.ToString("yyyy-MM-dd");
            foreach (Position p in replay.Values)
            {
                UseContract c = data.FuturesContracts.FirstOrDefault(u => u.FExchangeNo == p.exchangeCode && u.code == p.code) ?? new UseContract();
                decimal last = market.Last(p.exchangeCode, p.code) ?? 0;
                foreach (var side in new[] { new { direct = "1", vol = p.buy, price = p.buyPrice, sign = 1 }, new { direct = "2", vol = p.sale, price = p.salePrice, sign = -1 } }.Where(s => s.vol > 0))
                {
                    yield return new SettleTHold
                    {
                        FHoldNo = p.code + side.direct,
                        FClientNo = account.user.userId,
                        FDate = at.Date,
                        FContractNo = c.FContractNo,
                        FDirect = side.direct,
                        FholdVol = side.vol,
                        FHoldPrice = side.price,
                        FSettlePrice = last,
                        FHoldProfit = side.sign * (last - side.price) * side.vol * Size(p.exchangeCode, p.code),
                        FClientDeposit = side.vol * Margin(p.exchangeCode, p.code, 0, false),
                        FCommodityNo = c.FCommodityNo ?? p.code,
                        FOpenDate = at.Date,
                        FExchangeNo = p.exchangeCode,
                        FCurrencyNo = c.CommodityFCurrencyNo,
                        FCommdityNm = c.CommodityFName,
                        FContractNm = c.ContractFName,
                        FCommodityType = c.FCommodityType,
                    };
                }
            }
        }

        /// <summary>
        /// The funds of one currency on a day: before today nothing had moved, so the starting money; today the
        /// books as they stand.
        /// </summary>
        private SettleClientBaseInfo Statement(Account account, Funds funds, DateTime day)
        {
            bool today = day == DateTime.Today;
            decimal margin = today ? UsedMargin(account, funds) : 0, profit = today ? FloatingProfit(account, funds) : 0, money = today ? funds.money : funds.start;
            return new SettleClientBaseInfo
            {
                FClientNo = account.user.userId,
                FName = account.user.userName,
                FAccount = funds.accountNo,
                FPostAddress = "",
                FyMoney = funds.start,
                FIn = today ? funds.inMoney : 0,
                FOut = today ? funds.outMoney : 0,
                FCoverProfit = today ? funds.closeProfit : 0,
                FClientDeposit = margin,
                FClientFee = today ? funds.fee : 0,
                FAvailable = money - margin,
                FExtractable = money - margin,
                FMoney = money,
                FExchangeRate = Rate(funds.currencyNo),
                FHoldProfit = profit,
                FundDate = day,
                CurrencyName = data.Currencies.Where(c => c.currencyNo == funds.currencyNo).Select(c => c.currencyName).FirstOrDefault(),
                FBalance = money + profit,
                FMatchVol = today ? account.fills.Where(f => CurrencyOf(f.exchangeCode, f.code) == funds.currencyNo).Sum(f => CommonClassLib.CommonFunction.PaseInt(f.filledNumber)) : 0,
                FHoldVol = today ? PositionsIn(account, funds).Sum(p => p.buy + p.sale) : 0,
                FCurrencyNo = funds.currencyNo,
            };
        }

        /// <summary>The whole account on a day in its base currency (the currencies at their rates), for the equity curve.</summary>
        private SettleClientBaseInfo Equity(Account account, DateTime day)
        {
            List<SettleClientBaseInfo> rows = account.funds.Values.Select(f => Statement(account, f, day)).ToList();
            return new SettleClientBaseInfo
            {
                FClientNo = account.user.userId,
                FName = account.user.userName,
                FPostAddress = "",
                FundDate = day,
                FCurrencyNo = data.Currencies.Where(c => c.isBase == 1).Select(c => c.currencyNo).FirstOrDefault(),
                FExchangeRate = 1,
                FyMoney = rows.Sum(r => r.FyMoney * r.FExchangeRate),
                FMoney = rows.Sum(r => r.FMoney * r.FExchangeRate),
                FBalance = rows.Sum(r => r.FBalance * r.FExchangeRate),
            };
        }
    }
}
