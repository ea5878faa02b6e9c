/*
 * Keeps one in-process hub for a leader trading account and its follower accounts. It splits one
 * order across a group's logged-in members according to the group's strategy, and it sends login,
 * modify and cancel requests through each member's TradeClient. Each connection's callbacks update
 * per-login-user dictionaries of orders, holds, deals and assets, then raise the public change
 * events. RegisterLeaderConnection must run first, and the leader's successful login sets Leader,
 * which the buffer getters require. A follower counts as logged in only after a callback chain of
 * connect, login, then asset, hold, order and deal queries; ReleaseCore unhooks everything and
 * clears all state.
 */
using CommonClassLib;
using CommonClassLib.Log;
using CommonClassLib.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace GroupTradeLib
{

	/// <summary>
	/// All state is static, so the process has exactly one core, and every connection shares the
	/// same handlers and buffers.
	/// </summary>
	public static class GroupTradeCore
	{
		/// <summary>
		/// Login user of the leader, set when the leader's login succeeds. RegisterData compares it
		/// with the XML's BelongTo, GroupsToXml writes it back, and ReleaseCore resets it to empty.
		/// </summary>
		private static string Owner { get; set; }
		/// <summary>
		/// Wraps the connection passed to RegisterLeaderConnection. Its IP and Port are reused for
		/// every member connection, so members cannot be connected before registration.
		/// </summary>
		private static TradeClient leaderClient;
		/// <summary>
		/// Null until the leader's login succeeds and again after ReleaseCore. While it is null,
		/// every Get*Buffer call throws, so callbacks that arrive in those windows fail.
		/// </summary>
		private static TradeMember Leader;
		/// <summary>
		/// Each event starts with an empty delegate, so it can be raised without a null check. The
		/// string is the failure or disconnect message, or empty when the login chain completed.
		/// </summary>
		public static event Action<TradeMember, String> OnMemberLoginStatusChanged = delegate { };
		public static event Action<TradeMember, Models.OrderSimple> OnMemberOrderDataChanged = delegate { };
		public static event Action<TradeMember, Models.HoldSimple> OnMemberHoldDataChanged = delegate { };
		public static event Action<TradeMember, Models.DealSimple> OnMemberDealDataChanged = delegate { };
		public static event Action<TradeMember, Models.AssetSimple> OnMemberAssetDataChanged = delegate { };

		#region 跟单、报单

		/// <summary>
		/// Only the branch that matches the group's StrategyType does anything. Every order it
		/// sends gets a fresh local number from GetLolanraTorOrder, and that number encodes the
		/// group and member.
		/// </summary>
		public static void GroupOrder(TradeGroup group, string instrument, string stockCurrency, string stockExchange, string tradeDirection, decimal price, string priceType, int volume)
		{
			// In this branch the leader sends the full volume and each logged-in member sends
			// round(value × volume). Math.Round on decimal rounds midpoints to even, so a value of
			// 0.5 with volume 5 gives 2.5, which rounds to 2.
			if (group.StrategyType == TradeStrategy.FollowPercent)
			{
				TradeMember leader = GetLeader();
				String localNo = GetLolanraTorOrder(group.ID, leader.LoginUser);
				// QueryMemberAssets returns an empty dictionary for a user with no asset query
				// yet. If the leader has no account in the currency, a rejected order is published
				// and no member orders are sent.
				Models.AssetSimple asset = QueryMemberAssets(leader.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
				if (asset == null)
				{
					NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, leader, localNo, volume.ToString());
					return;
				}
				leader.Connection.InsertOrder(asset.AccountNo, stockExchange, localNo, instrument, volume.ToString(), price.ToString(), priceType, tradeDirection);
				// Inside this ForEach lambda, return skips only the current member, so one member
				// with no matching account does not stop the others.
				group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
				{
					Int32 volumeM = (int)Math.Round(m.GetStrategyValue(group.ID) * volume);
					localNo = GetLolanraTorOrder(group.ID, m.LoginUser);
					// A member whose rounded volume is below 1 gets no order, even though a local
					// number was already generated for it.
					if (volumeM >= 1)
					{
						Models.AssetSimple asset2 = QueryMemberAssets(m.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
						if (asset2 == null)
						{
							NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, m, localNo, volumeM.ToString());
							return;
						}
						m.Connection.InsertOrder(asset2.AccountNo, stockExchange, localNo, instrument, volumeM.ToString(), price.ToString(), priceType, tradeDirection);
					}
				});
			}
			// This branch does not place a leader order. It splits the volume among logged-in
			// members in proportion to their values, so values 1 and 3 give one member a quarter
			// and the other three quarters.
			if (group.StrategyType == TradeStrategy.SeparatePercent)
			{
				TradeMember[] logined = group.Members.Where(m => m.IsLogin).ToArray();
				Decimal volumeRate = logined.Sum(m => m.GetStrategyValue(group.ID));
				// A zero sum (no logged-in members, or all values zero) returns without sending
				// anything; it also avoids dividing by zero below.
				if (volumeRate == 0.0m)
				{
					return;
				}
				// Running total of the truncated fractions. Each time it reaches 1, the current
				// member gets one extra unit, so remainders are spread over the members instead of
				// being lost.
				Decimal tailRest = 0.0m;

				Int32 volumeCopy = 0;
				for (int i = 0; i < logined.Length; i++)
				{
					TradeMember m = logined[i];
					Decimal original = m.GetStrategyValue(group.ID) / volumeRate * volume;
					tailRest += NumberEx.Tail(original);
					// The cast truncates toward zero, so 2.5 becomes 2.
					Int32 volumeM = (Int32)original;
					if (tailRest >= 1m)
					{
						volumeM++;
						tailRest -= 1m;
					}
					// The last member takes whatever the others did not. With values 1 and 3 and
					// volume 10, the shares are 2.5 and 7.5; if the first member's carry stays
					// below 1, it gets 2 and the last gets 10 − 2 = 8.
					if (i == logined.Length - 1)
					{
						volumeM = volume - volumeCopy;
					}
					if (volumeM >= 1)
					{
						// The volume is counted before the currency check. A member rejected for
						// having no matching account still uses up its share, and that share is
						// not passed to the last member.
						volumeCopy += volumeM;
						String localNo = GetLolanraTorOrder(group.ID, m.LoginUser);
						Models.AssetSimple asset2 = QueryMemberAssets(m.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
						if (asset2 == null)
						{
							NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, m, localNo, volumeM.ToString());
							continue;
						}
						m.Connection.InsertOrder(asset2.AccountNo, stockExchange, localNo, instrument, volumeM.ToString(), price.ToString(), priceType, tradeDirection);
					}
				}
			}
			// Round-robin split: on each pass, every logged-in member takes up to its fixed value,
			// until the volume is used up. With volume 25 and values 10 and 10, pass one sends 10
			// and 10, and pass two sends the remaining 5 to the first member.
			if (group.StrategyType == TradeStrategy.SeparateFixed)
			{
				Int32 volumeAmt = volume;
				while (volumeAmt >= 1)
				{
					Int32 volumeBefore = volumeAmt;
					group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
					{
						if (volumeAmt >= 1)
						{
							// The value is truncated, so 2.9 sends at most 2 per pass and 0.5
							// sends nothing.
							Int32 volumePerEach = (Int32)m.GetStrategyValue(group.ID);
							Int32 volumeSend = volumePerEach;
							String localNo = GetLolanraTorOrder(group.ID, m.LoginUser);
							if (volumePerEach > volumeAmt)
							{
								volumeSend = volumeAmt;
							}
							if (volumeSend >= 1)
							{
								Models.AssetSimple asset2 = QueryMemberAssets(m.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
								if (asset2 == null)
								{
									NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, m, localNo, volumeSend.ToString());
									// Returning here skips the subtraction below, so that member's
									// share stays in the remaining volume and is offered again on
									// the next pass.
									return;
								}
								m.Connection.InsertOrder(asset2.AccountNo, stockExchange, localNo, instrument, volumeSend.ToString(), price.ToString(), priceType, tradeDirection);
							}
							volumeAmt = volumeAmt - volumeSend;
						}
					});
					// A pass that sends nothing ends the loop. This covers no logged-in members,
					// all values below 1, and every member missing the currency; without it the
					// while loop would never end.
					if (volumeAmt == volumeBefore)
					{
						return;
					}
					// Blocks the calling thread for 200 ms between passes, so a large volume
					// spread over small values can hold the caller for several seconds.
					Thread.Sleep(200);
				}
			}
			// The order logic here is the same as FollowPercent. GroupsToXml saves this strategy's
			// values as 0.0, so after a reload every member rounds to 0 and is skipped until its
			// value is set again.
			if (group.StrategyType == TradeStrategy.AssetPercent)
			{
				TradeMember leader = GetLeader();
				string localNo = GetLolanraTorOrder(group.ID, leader.LoginUser);
				Models.AssetSimple asset = QueryMemberAssets(leader.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
				if (asset == null)
				{
					NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, leader, localNo, volume.ToString());
					return;
				}
				leader.Connection.InsertOrder(asset.AccountNo, stockExchange, localNo, instrument, volume.ToString(), price.ToString(), priceType, tradeDirection);
				group.Members.Where(m => m.IsLogin).ToList().ForEach(m =>
				{
					Int32 volumeM = (int)Math.Round(m.GetStrategyValue(group.ID) * volume);
					localNo = GetLolanraTorOrder(group.ID, m.LoginUser);
					if (volumeM >= 1)
					{
						Models.AssetSimple asset2 = QueryMemberAssets(m.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
						if (asset2 == null)
						{
							NoticeErrorOrder(group.ID, instrument, tradeDirection, price, priceType, m, localNo, volumeM.ToString());
							return;
						}
						m.Connection.InsertOrder(asset2.AccountNo, stockExchange, localNo, instrument, volumeM.ToString(), price.ToString(), priceType, tradeDirection);
					}
				});
			}
		}
		/// <summary>
		/// Publishes a local rejection for an order that was never sent. The local number doubles
		/// as the SystemNo, so the entry is keyed like a normal order and shows up in the member's
		/// order buffer.
		/// </summary>
		private static void NoticeErrorOrder(String groupID, String instrument, String tradeDirection, Decimal price, String priceType, TradeMember m, String localNo, String orderVolume)
		{
			Models.OrderSimple order = new Models.OrderSimple()
			{
				GroupID = groupID,
				DealVolume = "0",
				ErrorCode = "20006",
				Reason = "",
				Instrument = instrument,
				LocalNo = localNo,
				LoginUser = m.LoginUser,
				OrderNo = String.Empty,
				Price = price.ToString(),
				PriceType = priceType,
				OrderVolume = orderVolume,
				Status = Models.OrderSimple.Rejected.ToString(),
				SystemNo = localNo,
				TradeDirection = tradeDirection,
				OrderTime = DateTime.Now,
			};
			// The buffer write and the event run on a pool thread, so GroupOrder and MemberOrder
			// return before subscribers see the rejection. Add throws if that key is already
			// buffered.
			ThreadPool.QueueUserWorkItem((o) =>
			{
				var buffer = GetOrderBuffer(m.LoginUser);
				lock (buffer)
				{
					buffer.Add(order.SystemNo, order);
				}
				OnMemberOrderDataChanged(m, order);
			});
		}
		/// <summary>
		/// Returns false when the member is not logged in, or when it has no account in the
		/// currency, in which case a rejection is also published. True only means the request was
		/// handed to the connection. The default group ID "NAN" is written into the local number.
		/// </summary>
		public static Boolean MemberOrder(TradeMember member, String instrument, String stockCurrency, String stockExchange, String tradeDirection, Decimal price, String priceType, Int32 volume, string groupID = "NAN")
		{
			if (member.IsLogin)
			{
				string localNo = GetLolanraTorOrder(groupID, member.LoginUser);
				Models.AssetSimple asset2 = QueryMemberAssets(member.LoginUser).Values.FirstOrDefault(a => a.Currency == stockCurrency);
				if (asset2 == null)
				{
					NoticeErrorOrder(groupID, instrument, tradeDirection, price, priceType, member, localNo, volume.ToString());
					return false;
				}
				member.Connection.InsertOrder(asset2.AccountNo, stockExchange, localNo, instrument, volume.ToString(), price.ToString(), priceType, tradeDirection);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Finds the buffered order by exchange order number. First throws if no response has set
		/// that OrderNo yet. The old price, volume and deal volume are sent together with the new
		/// price and volume, all while the buffer lock is held.
		/// </summary>
		public static void ModifyMemberOrder(TradeMember member, String orderNo, Decimal price, Int32 volume)
		{
			Dictionary<string, Models.OrderSimple> orderBuffer = GetOrderBuffer(member.LoginUser);
			lock (orderBuffer)
			{
				Models.OrderSimple order = orderBuffer.Values.First(o => o.OrderNo == orderNo);
				if (member.IsLogin)
				{
					member.Connection.ModifyOrder(order.AccountNo, order.ExchangeCode, order.LocalNo, order.Instrument, order.OrderNo, order.SystemNo, order.TradeDirection, order.Price, order.OrderVolume, order.DealVolume, price.ToString(), volume.ToString());
				}
			}
		}
		/// <summary>
		/// Looks the order up the same way as ModifyMemberOrder and throws if the order number is
		/// unknown. The request carries both the system and local numbers together with the
		/// buffered order.
		/// </summary>
		public static void CancelOrder(TradeMember member, String orderNo)
		{
			Dictionary<string, Models.OrderSimple> orderBuffer = GetOrderBuffer(member.LoginUser);
			lock (orderBuffer)
			{
				Models.OrderSimple order = orderBuffer.Values.First(o => o.OrderNo == orderNo);
				if (member.IsLogin)
				{
					member.Connection.CancelOrder(order.SystemNo, order.OrderNo, order.LocalNo, order.ExchangeCode, order.AccountNo, order);
				}
			}
		}
		#endregion
		#region 管理成员登陆

		/// <summary>
		/// An existing but disconnected connection is reconnected, and its OnConnected handler
		/// sends the login. A connected member that is not logged in gets a direct login. A member
		/// with no connection gets a new one through InitAndConnectMember.
		/// </summary>
		public static void ReqMemberLogin(TradeMember m)
		{
			if (m.Connection != null && !m.Connection.IsConnect)
			{
				m.Connection.Connect();
			}
			if (m.Connection != null && m.Connection.IsConnect && !m.IsLogin)
			{
				m.Connection.Login(m.LoginUser, m.LoginPassword);
				// A later reconnect takes the password from LoginPassword in
				// Connection_OnConnected. After this clearing, a member without a saved password
				// reconnects with an empty password.
				if (!m.IsSavePassword)
				{
					m.LoginPassword = "";
				}
			}
			if (m.Connection == null)
			{
				InitAndConnectMember(m);
			}
		}
		/// <summary>
		/// IsLogin is cleared even when no logout request could be sent, so GroupOrder skips the
		/// member at once.
		/// </summary>
		public static void ReqMemberLogout(TradeMember m)
		{
			if (m.Connection != null && m.Connection.IsConnect && m.IsLogin)
			{
				m.Connection.Logout(m.LoginUser);
			}
			m.IsLogin = false;
		}
		/// <summary>
		/// The member's connection goes to the same server address as the leader, so leaderClient
		/// must already be registered. The handlers subscribed here are the same ones ReleaseCore
		/// later removes.
		/// </summary>
		private static void InitAndConnectMember(TradeMember m)
		{
			m.Connection = new TradeClient(m, leaderClient.IP, leaderClient.Port, false);
			m.Connection.OnConnected += Connection_OnConnected;
			m.Connection.OnNetBroken += Connection_OnNetBroken;
			m.Connection.OnLoginResultArrived += Connection_OnLoginResultArrived;
			m.Connection.OnOrderAssetArrived += Connection_OnOrderAssetArrived;
			m.Connection.OnOrderCancelResponseArrived += Connection_OnOrderCancelResponseArrived;
			m.Connection.OnOrderDealArrived += Connection_OnOrderDealArrived;
			m.Connection.OnOrderHoldArrived += Connection_OnOrderHoldArrived;
			m.Connection.OnOrderResponseArrived += Connection_OnOrderResponseArrived;
			m.Connection.OnOrderModifyResponseArrived += Connection_OnOrderModifyResponseArrived;
			m.Connection.OnOrderStatusArrived += Connection_OnOrderStatusArrived;
			m.Connection.OnOrderSystemNoArrived += Connection_OnOrderSystemNoArrived;
			m.Connection.OnQueryAssetArrived += Connection_OnQueryAssetArrived;
			m.Connection.OnQueryDealArrived += Connection_OnQueryDealArrived;
			m.Connection.OnQueryHoldArrived += Connection_OnQueryHoldArrived;
			m.Connection.OnQueryOrderArrived += Connection_OnQueryOrderArrived;
			m.Connection.Connect();
		}
		/// <summary>
		/// The indexer throws if the account is not buffered yet. The asset query stores "0.0" as
		/// Available, so this method is the only one in the file that changes it. The event fires
		/// only on a real change: stored "0.0" with 0 passed in raises nothing.
		/// </summary>
		public static void SetMemberAvailable(TradeMember m, String accountNo, Decimal available)
		{
			Models.AssetSimple simpleAsset = GetAssetBuffer(m.LoginUser)[accountNo];
			Boolean differ = Decimal.Parse(simpleAsset.Available) != available;
			simpleAsset.Available = available.ToString();
			if (differ)
			{
				OnMemberAssetDataChanged(m, simpleAsset);
			}
		}
		private static void Connection_OnConnected(Object sender, EventArgs e)
		{
			TradeClient connection = sender as TradeClient;
			// Owner is the member that was passed to the TradeClient constructor in
			// InitAndConnectMember; every handler below finds its member this way.
			TradeMember member = connection.Owner;
			//成功后需要立刻发送登录
			member.Connection.Login(member.LoginUser, member.LoginPassword);
			if (!member.IsSavePassword)
			{
				member.LoginPassword = "";
			}
		}
		private static void Connection_OnNetBroken(Object sender, EventArgs e)
		{
			TradeClient conn = sender as TradeClient;
			TradeMember member = conn.Owner;
			// Marks the member as logged out and reports a network-disconnect message.
			member.IsLogin = false;
			OnMemberLoginStatusChanged(member, "网络连接断开。");
		}
		private static void Connection_OnLoginResultArrived(TradeClient sender, Boolean result, String message)
		{
			TradeMember member = sender.Owner;
			// Success does not set IsLogin yet. It starts the query chain, and IsLogin becomes
			// true only when the deal query arrives.
			if (result)
			{
				member.UserName = sender.UserName;
				sender.QueryAsset();
			}
			else
			{
				OnMemberLoginStatusChanged(member, message);
			}

		}
		/// <summary>
		/// Rebuilds each account entry from the query, replacing any earlier entry. Available is
		/// reset to "0.0" and is left for SetMemberAvailable to fill.
		/// </summary>
		private static void Connection_OnQueryAssetArrived(TradeClient sender, List<AccountResponseInfo> obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.AssetSimple> buffer = GetAssetBuffer(member.LoginUser);
			obj.ForEach(raw =>
			{
				String key = raw.accountNo;
				Models.AssetSimple newVal = new Models.AssetSimple
				{
					AccountNo = raw.accountNo,
					LoginUser = member.LoginUser,
					Available = "0.0",
					YAvailable = raw.oldCanUse,
					Deposit = raw.margin,
					Forzen = raw.freezenMoney,
					Currency = raw.currencyNo,
					CurrencyRate = raw.currencyRate,
					credit = raw.credit.ToString(),
					todaySettle = raw.todayAmount,
					unexpiredProfit = raw.unexpiredProfit.ToString(),
					unsettleProfit = raw.unaccountProfit.ToString()
				};
				if (!buffer.ContainsKey(key))
				{
					buffer.Add(key, newVal);
				}
				else
				{
					buffer[key] = newVal;
				}
			});
			// Only followers continue the chain; the leader's asset query ends here.
			if (!member.IsLeader)
			{
				sender.QueryHold();
			}
		}
		/// <summary>
		/// Collapses hold detail rows into one entry per commodity and contract, with a
		/// volume-weighted average price per side. Two long rows, 10 at 100 and 30 at 104, give
		/// 4120 / 40 = 103.
		/// </summary>
		private static void Connection_OnQueryHoldArrived(TradeClient sender, List<HoldDetailResponseInfo> obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.HoldSimple> buffer = GetHoldBuffer(member.LoginUser);
			// The key is commodity number followed directly by contract number, with no separator.
			obj.GroupBy(hd => hd.FCommodityNo + hd.FContractNo).ToList().ForEach(hg =>
			{
				String key = hg.Key;
				Decimal LPrice = hg.Where(h => h.FDirect == "1").Sum(h => h.FHoldPrice * h.FHoldVol);
				Int32 LCnt = hg.Where(h => h.FDirect == "1").Sum(h => h.FHoldVol);
				Decimal SPrice = hg.Where(h => h.FDirect == "2").Sum(h => h.FHoldPrice * h.FHoldVol);
				Int32 SCnt = hg.Where(h => h.FDirect == "2").Sum(h => h.FHoldVol);
				Models.HoldSimple newVal = new Models.HoldSimple
				{
					Instrument = hg.Key,
					LoginUser = member.LoginUser,
					LongAvgPrice = LCnt == 0 ? "0" : (LPrice / LCnt).ToString(),
					LongVolume = LCnt.ToString(),
					ShortAvgPrice = SCnt == 0 ? "0" : (SPrice / SCnt).ToString(),
					ShortVolume = SCnt.ToString()
				};
				if (!buffer.ContainsKey(key))
				{
					buffer.Add(key, newVal);
				}
				else
				{
					buffer[key] = newVal;
				}
			});
			if (!member.IsLeader)
			{
				sender.QueryOrder();
			}
		}
		/// <summary>
		/// Replaces buffered orders with the server snapshot, keyed by system number. The group ID
		/// and the timestamp part of the local number are parsed back out of the raw local number.
		/// </summary>
		private static void Connection_OnQueryOrderArrived(TradeClient sender, List<OrderResponseInfo> obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			obj.ForEach(raw =>
			{
				String key = raw.systemNo;
				Models.OrderSimple val = new Models.OrderSimple
				{
					Instrument = raw.code,
					AccountNo = raw.accountNo,
					ExchangeCode = raw.exchangeCode,
					LocalNo = GetLocalNoFromStr(raw.localNo),
					OrderNo = raw.orderNo,
					SystemNo = raw.systemNo,
					OrderVolume = raw.orderNumber,
					DealVolume = raw.filledNumber == null ? "0" : raw.filledNumber,
					Price = raw.orderPrice,
					LoginUser = member.LoginUser,
					PriceType = raw.tradeType,
					TradeDirection = raw.buySale,
					Status = raw.orderState,
					OrderTime = !String.IsNullOrWhiteSpace(raw.orderTime) ? DateTime.Parse(raw.orderTime) : DateTime.MinValue,
					GroupID = GetGroupIDFromLocalNoStr(raw.localNo)
				};
				lock (buffer)
				{
					if (!buffer.ContainsKey(key))
					{
						buffer.Add(key, val);
					}
					else
					{
						buffer[key] = val;
					}
				}

			});
			if (!member.IsLeader)
			{
				sender.QueryDeal();
			}
		}
		/// <summary>
		/// Last step of a follower's login chain: it loads the deal snapshot by deal number, and
		/// only then marks the member logged in.
		/// </summary>
		private static void Connection_OnQueryDealArrived(TradeClient sender, List<FilledResponseInfo> obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.DealSimple> buffer = GetDealBuffer(member.LoginUser);
			obj.ForEach(raw =>
			{
				String key = raw.filledNo;
				Models.DealSimple val = new Models.DealSimple
				{
					DealNo = raw.filledNo,
					Instrument = raw.code,
					LoginUser = member.LoginUser,
					TradeDirection = raw.buySale,
					Price = raw.filledPrice,
					Volume = raw.filledNumber,
					Time = raw.filledTime,
				};
				if (!buffer.ContainsKey(key))
				{
					buffer.Add(key, val);
				}
				else
				{
					buffer[key] = val;
				}
			});
			member.IsLogin = true;
			// The empty message tells listeners that the login finished successfully, as opposed
			// to a failure or disconnect message.
			OnMemberLoginStatusChanged(member, String.Empty);
		}
		/// <summary>
		/// First report of a sent order under its system number. If a response already created the
		/// entry, that entry is kept and published again, so its later status is not overwritten
		/// with AsSysteming.
		/// </summary>
		private static void Connection_OnOrderSystemNoArrived(TradeClient sender, OrderInfo obj, String systemNo, String localNo)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			String key = systemNo;
			Models.OrderSimple newVal = new Models.OrderSimple
			{
				Instrument = obj.code,
				SystemNo = systemNo,
				LocalNo = GetLocalNoFromStr(localNo),
				OrderVolume = obj.orderNumber,
				Price = obj.orderPrice,
				PriceType = obj.tradeType,
				Status = Models.OrderSimple.AsSysteming.ToString(),
				TradeDirection = obj.buySale,
				LoginUser = member.LoginUser,
				AccountNo = obj.accountNo,
				ExchangeCode = obj.exchangeCode,
				GroupID = GetGroupIDFromLocalNoStr(localNo),
				OrderTime = DateTime.Now,
			};
			lock (buffer)
			{
				if (!buffer.ContainsKey(key))
				{
					buffer.Add(key, newVal);
				}
				else
				{
					newVal = buffer[key];
				}
			}
			OnMemberOrderDataChanged(member, newVal);
		}
		/// <summary>
		/// The response may arrive before the system-number callback. In that case the entry is
		/// created here from the response, and a later system-number callback keeps it.
		/// </summary>
		private static void Connection_OnOrderResponseArrived(TradeClient sender, Boolean isSuccess, String errorMsg, OrderResponseInfo obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			String key = obj.systemNo;
			Models.OrderSimple order;//只关心有些时候会反序的这两项内容
			lock (buffer)
			{
				if (!buffer.ContainsKey(key))
				{

					order = new Models.OrderSimple
					{
						Instrument = obj.code,
						SystemNo = obj.systemNo,
						LocalNo = GetLocalNoFromStr(obj.localNo),
						OrderVolume = obj.orderNumber,
						Price = obj.orderPrice,
						PriceType = obj.tradeType,
						AccountNo = obj.accountNo,
						ExchangeCode = obj.exchangeCode,
						Status = obj.orderState,
						GroupID = GetGroupIDFromLocalNoStr(obj.localNo),
						OrderNo = obj.orderNo,
						TradeDirection = obj.buySale,
						LoginUser = member.LoginUser
					};
					buffer.Add(key, order);
				}
				else
				{
					order = buffer[key];
				}
			}
			if (isSuccess)
			{
				order.OrderNo = obj.orderNo;
				order.OrderTime = !String.IsNullOrWhiteSpace(obj.orderTime) ? DateTime.Parse(obj.orderTime) : DateTime.MinValue;
				order.Status = Models.OrderSimple.Submitted.ToString();
			}
			else
			{
				order.ErrorCode = obj.errorCode;
				order.Status = Models.OrderSimple.Rejected.ToString();
				// The reason has the form "code:message", for example "E1:no funds".
				order.Reason = String.Format("{0}:{1}", obj.errorCode, errorMsg);
			}

			OnMemberOrderDataChanged(member, order);
		}
		/// <summary>
		/// Handled like an order response. On success it also takes the new price and volume from
		/// the response, because these are what the modify changed.
		/// </summary>
		private static void Connection_OnOrderModifyResponseArrived(TradeClient sender, Boolean isSuccess, String errorMsg, OrderResponseInfo obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			String key = obj.systemNo;
			Models.OrderSimple order = null;//只关心有些时候会反序的这两项内容
			if (!buffer.ContainsKey(key))
			{

				order = new Models.OrderSimple
				{
					Instrument = obj.code,
					SystemNo = obj.systemNo,
					LocalNo = GetLocalNoFromStr(obj.localNo),
					OrderVolume = obj.orderNumber,
					Price = obj.orderPrice,
					PriceType = obj.tradeType,
					AccountNo = obj.accountNo,
					ExchangeCode = obj.exchangeCode,
					Status = obj.orderState,
					GroupID = GetGroupIDFromLocalNoStr(obj.localNo),
					OrderNo = obj.orderNo,
					TradeDirection = obj.buySale,
					LoginUser = member.LoginUser
				};
				buffer.Add(key, order);
			}
			else
			{
				order = buffer[key];
			}
			if (isSuccess)
			{
				order.OrderNo = obj.orderNo;
				order.OrderTime = !String.IsNullOrWhiteSpace(obj.orderTime) ? DateTime.Parse(obj.orderTime) : DateTime.MinValue;
				order.Price = obj.orderPrice;
				order.OrderVolume = obj.orderNumber;
				order.Status = Models.OrderSimple.Submitted.ToString();
			}
			else
			{
				order.ErrorCode = obj.errorCode;
				order.Status = Models.OrderSimple.Rejected.ToString();
				order.Reason = String.Format("{0}:{1}", obj.errorCode, errorMsg);
			}

			OnMemberOrderDataChanged(member, order);
		}
		/// <summary>
		/// Handles a cancel result. When the response arrives first, the entry is created from it,
		/// leaving DealVolume unset.
		/// </summary>
		private static void Connection_OnOrderCancelResponseArrived(TradeClient sender, Boolean isSuccess, String errorMsg, CancelResponseInfo obj, String localNo)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			String key = obj.systemNo;
			Models.OrderSimple order;//只关心有些时候会反序的这两项内容
			lock (buffer)
			{
				if (!buffer.ContainsKey(key))
				{
					order = new Models.OrderSimple
					{
						Instrument = obj.code,
						SystemNo = obj.systemNo,
						LocalNo = GetLocalNoFromStr(localNo),
						OrderVolume = obj.orderNumber,
						AccountNo = obj.accountNo,
						ExchangeCode = obj.exchangeCode,
						Price = obj.orderPrice,
						PriceType = obj.tradeType,
						GroupID = GetGroupIDFromLocalNoStr(localNo),
						OrderNo = obj.orderNo,
						TradeDirection = obj.buySale,
						LoginUser = member.LoginUser
					};
					buffer.Add(order.SystemNo, order);
				}
				else
				{
					order = buffer[key];
				}
			}
			if (isSuccess)
			{
				// Convert.ToDecimal treats a null string as 0. An order of 10 with 4 dealt and 6
				// cancelled becomes Cancelled; with only 3 cancelled it becomes PartCancelled.
				if (Convert.ToDecimal(order.DealVolume) + Convert.ToDecimal(obj.cancelNumber) == Convert.ToDecimal(order.OrderVolume))
				{
					order.Status = Models.OrderSimple.Cancelled.ToString();
				}
				else
				{
					order.Status = Models.OrderSimple.PartCancelled.ToString();
				}
			}
			else
			{
				order.ErrorCode = order.ErrorCode;
				order.Status = Models.OrderSimple.Rejected.ToString();
				order.Reason = errorMsg;
			}
			OnMemberOrderDataChanged(member, order);
		}
		/// <summary>
		/// Applies a fill-status push to the buffered order, or creates the entry if it is unknown.
		/// </summary>
		private static void Connection_OnOrderStatusArrived(TradeClient sender, OrderStatusInfo obj, String systemNo, String localNo)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.OrderSimple> buffer = GetOrderBuffer(member.LoginUser);
			String key = systemNo;
			Models.OrderSimple val;
			lock (buffer)
			{
				if (buffer.ContainsKey(key))
				{
					val = buffer[key];
					// Filled, PartCancelled and Cancelled are final here. A late status push
					// returns without changing the order or raising the event.
					if (val.Status == Models.OrderSimple.Filled.ToString() || val.Status == Models.OrderSimple.PartCancelled.ToString() || val.Status == Models.OrderSimple.Cancelled.ToString())
					{
						return;
					}
					val.DealVolume = obj.filledNumber.ToString();
					// For an order of 10: 4 filled gives PartialFilled, 10 filled gives Filled,
					// and 0 filled gives Submitted.
					val.Status = obj.filledNumber > 0 ? (obj.orderNumber == obj.filledNumber ? Models.OrderSimple.Filled.ToString() : Models.OrderSimple.PartialFilled.ToString()) : Models.OrderSimple.Submitted.ToString();
				}
				else
				{
					val = new Models.OrderSimple
					{
						Instrument = obj.contractNo,
						AccountNo = obj.accountNo,
						ExchangeCode = obj.exchangeNo,
						LocalNo = GetLocalNoFromStr(localNo),
						SystemNo = systemNo,
						DealVolume = obj.filledNumber.ToString(),
						GroupID = GetGroupIDFromLocalNoStr(localNo),
						LoginUser = member.LoginUser,
						OrderNo = obj.orderNo,
						OrderVolume = obj.orderNumber.ToString(),
						Status = obj.status.ToString()
					};
					buffer.Add(key, val);
				}
			}

			OnMemberOrderDataChanged(member, val);
		}
		/// <summary>
		/// Overwrites both sides of the hold for the contract with the pushed volumes and open
		/// prices. The key is contractNo alone, while the hold query uses commodity plus contract.
		/// </summary>
		private static void Connection_OnOrderHoldArrived(TradeClient sender, OrderStatusInfo obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.HoldSimple> buffer = GetHoldBuffer(member.LoginUser);
			var key = obj.contractNo;

			Models.HoldSimple val;
			if (buffer.ContainsKey(key))
			{
				val = buffer[key];
				val.LongVolume = obj.buyHoldNumber.ToString();
				val.LongAvgPrice = obj.buyHoldOpenPrice.ToString();
				val.ShortVolume = obj.saleHoldNumber.ToString();
				val.ShortAvgPrice = obj.saleHoldOpenPrice.ToString();
			}
			else
			{
				val = new Models.HoldSimple();
				val.Instrument = obj.contractNo;
				val.LoginUser = member.LoginUser;
				val.LongVolume = obj.buyHoldNumber.ToString();
				val.LongAvgPrice = obj.buyHoldOpenPrice.ToString();
				val.ShortVolume = obj.saleHoldNumber.ToString();
				val.ShortAvgPrice = obj.saleHoldOpenPrice.ToString();
				buffer.Add(key, val);
			}

			OnMemberHoldDataChanged(member, val);
		}
		/// <summary>
		/// Inserts or replaces a deal by deal number, then raises the deal event.
		/// </summary>
		private static void Connection_OnOrderDealArrived(TradeClient sender, FilledResponseInfo obj)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.DealSimple> buffer = GetDealBuffer(member.LoginUser);
			String key = obj.filledNo;
			Models.DealSimple val = new Models.DealSimple
			{
				DealNo = obj.filledNo,
				Instrument = obj.code,
				LoginUser = member.LoginUser,
				Price = obj.filledPrice,
				Volume = obj.filledNumber,
				TradeDirection = obj.buySale,
				Time = obj.filledTime
			};
			if (buffer.ContainsKey(key))
			{
				buffer[key] = val;
			}
			else
			{
				buffer.Add(key, val);
			}

			OnMemberDealDataChanged(member, val);
		}
		/// <summary>
		/// Updates an existing account's balances in place but leaves Available and Currency
		/// unchanged. A new account also records its currency, so GroupOrder can then find it by
		/// currency.
		/// </summary>
		private static void Connection_OnOrderAssetArrived(TradeClient sender, AccountInfo obj, String systemNo, String localNo)
		{
			TradeMember member = sender.Owner;
			Dictionary<String, Models.AssetSimple> buffer = GetAssetBuffer(member.LoginUser);
			String key = obj.accountNo;
			Models.AssetSimple val;
			if (buffer.ContainsKey(key))
			{
				val = buffer[key];
				val.YAvailable = obj.yAvailable.ToString();
				val.Forzen = obj.frozenDeposit.ToString();
				val.Deposit = obj.deposit.ToString();
				val.todaySettle = obj.money.ToString();
				val.unexpiredProfit = obj.unexpiredProfit.ToString();
				val.unsettleProfit = obj.unaccountProfit.ToString();
				val.credit = obj.credit.ToString();
			}
			else
			{
				val = new Models.AssetSimple();
				val.Currency = obj.currencyNo;
				val.AccountNo = obj.accountNo;
				val.YAvailable = obj.yAvailable.ToString();
				val.Forzen = obj.frozenDeposit.ToString();
				val.Deposit = obj.deposit.ToString();
				val.todaySettle = obj.money.ToString();
				val.unexpiredProfit = obj.unexpiredProfit.ToString();
				val.unsettleProfit = obj.unaccountProfit.ToString();
				val.credit = obj.credit.ToString();
				buffer.Add(key, val);
			}

			OnMemberAssetDataChanged(member, val);
		}
		/// <summary>
		/// Builds "T:group_member_HHmmssfff", for example "T:G1_u1_093015123". The three helpers
		/// below split this on '_', so they recover the parts only when the group ID and login user
		/// contain no '_'.
		/// </summary>
		private static String GetLolanraTorOrder(string groupID, string memberID)
		{
			return String.Format("T:{0}_{1}_{2}", groupID, memberID, DateTime.Now.ToString("HHmmssfff"));
		}
		/// <summary>
		/// Returns the member part when the string has the "T:" prefix and more than two parts;
		/// otherwise returns an empty string.
		/// </summary>
		private static String GetLoginUserFromLocalNoStr(string localNoStr)
		{
			if (localNoStr.StartsWith("T:"))
			{
				String[] parts = localNoStr.TrimStart("T:".ToCharArray()).Split('_');
				if (parts.Length > 2) return parts[1];
			}
			return String.Empty;
		}
		/// <summary>
		/// Returns the group part in the same way, so orders not built by GetLolanraTorOrder get an
		/// empty GroupID.
		/// </summary>
		private static String GetGroupIDFromLocalNoStr(string localNoStr)
		{
			if (localNoStr.StartsWith("T:"))
			{
				String[] parts = localNoStr.TrimStart("T:".ToCharArray()).Split('_');
				if (parts.Length > 2) return parts[0];
			}
			return String.Empty;
		}
		/// <summary>
		/// Returns the timestamp part, for example "093015123" from "T:G1_u1_093015123". A string
		/// without the prefix is returned unchanged.
		/// </summary>
		private static String GetLocalNoFromStr(string localNoStr)
		{
			if (localNoStr.StartsWith("T:"))
			{
				String[] parts = localNoStr.TrimStart("T:".ToCharArray()).Split('_');
				if (parts.Length > 2) return parts[2];
			}
			return localNoStr;
		}
		#endregion
		#region 管理数据
		/// <summary>
		/// Each of these four outer dictionaries maps a login user to that member's own dictionary:
		/// orders by system number, deals by deal number, holds by instrument key, and assets by
		/// account number.
		/// </summary>
		static Dictionary<String, Dictionary<String, Models.OrderSimple>> MemberOrders = new Dictionary<String, Dictionary<String, Models.OrderSimple>>();
		static Dictionary<String, Dictionary<String, Models.DealSimple>> MemberDeals = new Dictionary<String, Dictionary<String, Models.DealSimple>>();
		static Dictionary<String, Dictionary<String, Models.HoldSimple>> MemberHolds = new Dictionary<String, Dictionary<String, Models.HoldSimple>>();
		static Dictionary<String, Dictionary<String, Models.AssetSimple>> MemberAssets = new Dictionary<String, Dictionary<String, Models.AssetSimple>>();
		/// <summary>
		/// Groups by ID, and registered members by login user. ReleaseCore locks both, together
		/// with the four buffers above, in a fixed order.
		/// </summary>
		static Dictionary<String, TradeGroup> AllGroups = new Dictionary<String, TradeGroup>();
		static Dictionary<String, TradeMember> AllMembers = new Dictionary<String, TradeMember>();
		/// <summary>
		/// Creates the member's dictionary on first use, under the outer lock. Throwing while
		/// Leader is null stops late callbacks from re-creating buffers that ReleaseCore just
		/// cleared. The other three getters follow the same pattern.
		/// </summary>
		private static Dictionary<String, Models.OrderSimple> GetOrderBuffer(string memberKey)
		{
			lock (MemberOrders)
			{
				if (Leader == null)
				{
					throw new Exception("core has been released.");
				}
				if (!MemberOrders.ContainsKey(memberKey))
				{
					MemberOrders.Add(memberKey, new Dictionary<string, Models.OrderSimple>());
				}
				return MemberOrders[memberKey];
			}
		}
		private static Dictionary<String, Models.DealSimple> GetDealBuffer(string memberKey)
		{
			lock (MemberDeals)
			{
				if (Leader == null)
				{
					throw new Exception("core has been released.");
				}
				if (!MemberDeals.ContainsKey(memberKey))
				{
					MemberDeals.Add(memberKey, new Dictionary<string, Models.DealSimple>());
				}
				return MemberDeals[memberKey];
			}
		}
		private static Dictionary<String, Models.AssetSimple> GetAssetBuffer(string memberKey)
		{
			lock (MemberAssets)
			{
				if (Leader == null)
				{
					throw new Exception("core has been released.");
				}
				if (!MemberAssets.ContainsKey(memberKey))
				{
					MemberAssets.Add(memberKey, new Dictionary<string, Models.AssetSimple>());
				}
				return MemberAssets[memberKey];
			}
		}
		private static Dictionary<String, Models.HoldSimple> GetHoldBuffer(string memberKey)
		{
			lock (MemberHolds)
			{
				if (Leader == null)
				{
					throw new Exception("core has been released.");
				}
				if (!MemberHolds.ContainsKey(memberKey))
				{
					MemberHolds.Add(memberKey, new Dictionary<string, Models.HoldSimple>());
				}
				return MemberHolds[memberKey];
			}
		}
		/// <summary>
		/// Flattens every member's deals into one new list. The inner dictionaries are read while
		/// the callbacks may still be writing to them.
		/// </summary>
		public static List<Models.DealSimple> QueryRecentDeals()
		{
			List<Models.DealSimple> list = new List<Models.DealSimple>();
			lock (MemberDeals)
			{
				MemberDeals.Values.ToList().ForEach(ml =>
				{
					list.AddRange(ml.Values);
				});
			}
			return list;
		}
		/// <summary>
		/// Returns the live buffer, not a copy, so callers enumerate the same dictionary the
		/// callbacks write to. An unknown user gets a new empty dictionary that is not stored.
		/// These query methods do not check Leader, so they keep working after a release.
		/// </summary>
		public static Dictionary<String, Models.OrderSimple> QueryMemberOrders(String userName)
		{
			lock (MemberOrders)
			{
				if (MemberOrders.ContainsKey(userName))
					return MemberOrders[userName];
				return new Dictionary<string, Models.OrderSimple>();
			}
		}
		public static Dictionary<String, Models.DealSimple> QueryMemberDeals(String userName)
		{
			lock (MemberDeals)
			{
				if (MemberDeals.ContainsKey(userName))
					return MemberDeals[userName];
				return new Dictionary<string, Models.DealSimple>();
			}
		}
		public static Dictionary<String, Models.HoldSimple> QueryMemberHolds(String userName)
		{
			lock (MemberHolds)
			{
				if (MemberHolds.ContainsKey(userName))
					return MemberHolds[userName];
				return new Dictionary<string, Models.HoldSimple>();
			}
		}
		public static Dictionary<String, Models.AssetSimple> QueryMemberAssets(String userName)
		{
			lock (MemberAssets)
			{
				if (MemberAssets.ContainsKey(userName))
					return MemberAssets[userName];
				return new Dictionary<string, Models.AssetSimple>();
			}
		}
		#endregion
		#region 管理核心生命周期
		/// <summary>
		/// Wraps the leader's existing connection. Unlike member connections, it gets
		/// leader-specific connect, broken and login handlers, plus the shared data handlers.
		/// </summary>
		public static void RegisterLeaderConnection(ClientConnectionBase leaderConnection)
		{
			leaderClient = new TradeClient(leaderConnection);
			leaderClient.OnConnected += Leader_OnConnected;
			leaderClient.OnNetBroken += Leader_OnNetBroken;
			leaderClient.OnLoginResultArrived += Leader_OnLoginResultArrived;
			leaderClient.OnQueryAssetArrived += Connection_OnQueryAssetArrived;
			leaderClient.OnQueryDealArrived += Connection_OnQueryDealArrived;
			leaderClient.OnQueryHoldArrived += Connection_OnQueryHoldArrived;
			leaderClient.OnQueryOrderArrived += Connection_OnQueryOrderArrived;
			leaderClient.OnOrderAssetArrived += Connection_OnOrderAssetArrived;
			leaderClient.OnOrderCancelResponseArrived += Connection_OnOrderCancelResponseArrived;
			leaderClient.OnOrderDealArrived += Connection_OnOrderDealArrived;
			leaderClient.OnOrderHoldArrived += Connection_OnOrderHoldArrived;
			leaderClient.OnOrderResponseArrived += Connection_OnOrderResponseArrived;
			leaderClient.OnOrderModifyResponseArrived += Connection_OnOrderModifyResponseArrived;
			leaderClient.OnOrderStatusArrived += Connection_OnOrderStatusArrived;
			leaderClient.OnOrderSystemNoArrived += Connection_OnOrderSystemNoArrived;
		}
		/// <summary>
		/// Takes every lock in the order groups, members, orders, holds, deals, assets; any code
		/// that needs several of them should use the same order. It reports the leader logged out,
		/// unhooks and disposes each member connection and then the leader connection, and clears
		/// every dictionary.
		/// </summary>
		public static void ReleaseCore()
		{
			lock (AllGroups)
			{
				lock (AllMembers)
				{
					lock (MemberOrders)
					{
						lock (MemberHolds)
						{
							lock (MemberDeals)
							{
								lock (MemberAssets)
								{
									if (Leader != null)
									{
										Leader.IsLogin = false;
										OnMemberLoginStatusChanged(Leader, "");
									}
									AllGroups.Clear();
									AllMembers.Values.ToList().ForEach(m =>
									{
										if (m.Connection == null) return;
										m.Connection.OnConnected -= Connection_OnConnected;
										m.Connection.OnNetBroken -= Connection_OnNetBroken;
										m.Connection.OnLoginResultArrived -= Connection_OnLoginResultArrived;
										m.Connection.OnOrderAssetArrived -= Connection_OnOrderAssetArrived;
										m.Connection.OnOrderCancelResponseArrived -= Connection_OnOrderCancelResponseArrived;
										m.Connection.OnOrderDealArrived -= Connection_OnOrderDealArrived;
										m.Connection.OnOrderHoldArrived -= Connection_OnOrderHoldArrived;
										m.Connection.OnOrderResponseArrived -= Connection_OnOrderResponseArrived;
										m.Connection.OnOrderModifyResponseArrived -= Connection_OnOrderModifyResponseArrived;
										m.Connection.OnOrderStatusArrived -= Connection_OnOrderStatusArrived;
										m.Connection.OnOrderSystemNoArrived -= Connection_OnOrderSystemNoArrived;
										m.Connection.OnQueryAssetArrived -= Connection_OnQueryAssetArrived;
										m.Connection.OnQueryDealArrived -= Connection_OnQueryDealArrived;
										m.Connection.OnQueryHoldArrived -= Connection_OnQueryHoldArrived;
										m.Connection.OnQueryOrderArrived -= Connection_OnQueryOrderArrived;
										m.Connection.Dispose();
									});
									AllMembers.Clear();
									TradeMember.ClearAll();
									MemberOrders.Clear();
									MemberHolds.Clear();
									MemberDeals.Clear();
									MemberAssets.Clear();
									if (leaderClient != null)
									{
										leaderClient.OnConnected -= Leader_OnConnected;
										leaderClient.OnNetBroken -= Leader_OnNetBroken;
										leaderClient.OnLoginResultArrived -= Leader_OnLoginResultArrived;
										leaderClient.OnQueryAssetArrived -= Connection_OnQueryAssetArrived;
										leaderClient.OnQueryDealArrived -= Connection_OnQueryDealArrived;
										leaderClient.OnQueryHoldArrived -= Connection_OnQueryHoldArrived;
										leaderClient.OnQueryOrderArrived -= Connection_OnQueryOrderArrived;
										leaderClient.OnOrderAssetArrived -= Connection_OnOrderAssetArrived;
										leaderClient.OnOrderCancelResponseArrived -= Connection_OnOrderCancelResponseArrived;
										leaderClient.OnOrderDealArrived -= Connection_OnOrderDealArrived;
										leaderClient.OnOrderHoldArrived -= Connection_OnOrderHoldArrived;
										leaderClient.OnOrderResponseArrived -= Connection_OnOrderResponseArrived;
										leaderClient.OnOrderModifyResponseArrived -= Connection_OnOrderModifyResponseArrived;
										leaderClient.OnOrderStatusArrived -= Connection_OnOrderStatusArrived;
										leaderClient.OnOrderSystemNoArrived -= Connection_OnOrderSystemNoArrived;
										leaderClient.Dispose();
									}
									leaderClient = null;
									Leader = null;
									Owner = string.Empty;
								}
							}
						}
					}
				}
			}
		}
		private static void Leader_OnConnected(Object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Losing the leader's connection releases the whole core, including all follower
		/// connections.
		/// </summary>
		private static void Leader_OnNetBroken(Object sender, EventArgs e)
		{
			ReleaseCore();
		}
		/// <summary>
		/// A failed leader login is ignored here. On success it binds the leader member to
		/// leaderClient; SetOwner makes the shared handlers find that member through sender.Owner.
		/// </summary>
		private static void Leader_OnLoginResultArrived(TradeClient sender, Boolean result, String message)
		{
			if (result)
			{
				Owner = sender.LoginUser;
				Leader = TradeMember.GetInstance(sender.LoginUser);
				Leader.IsLeader = true;
				Leader.ServerIP = leaderClient.IP;
				Leader.ServerPort = leaderClient.Port;
				Leader.Connection = leaderClient;
				Leader.Connection.SetOwner(Leader);
				Leader.UserName = leaderClient.UserName;
			}
		}
		/// <summary>
		/// Loads members and groups from the format GroupsToXml writes. It must run after the
		/// leader logs in, because BelongTo must equal Owner. Add throws on a repeated login user
		/// or group ID, for example when data is loaded twice without a ReleaseCore in between.
		/// </summary>
		public static void RegisterData(XmlDocument groupsXml)
		{
			if (groupsXml.HasChildNodes == false)
			{
				return;
			}
			XmlNode rootNode = groupsXml.FirstChild;
			if (rootNode.SelectSingleNode("BelongTo").InnerText != Owner)
			{
				throw new ArgumentException(String.Format("xml not belong to [{0}].", Owner));
			}
			lock (AllMembers)
			{
				foreach (XmlNode rawM in rootNode.SelectSingleNode("AllMembers").ChildNodes)
				{
					// A saved entry such as "u1:pw:" splits into "u1", "pw" and an empty string,
					// so a password containing ':' is cut short.
					String[] pair = rawM.InnerText.Split(':');
					TradeMember m = TradeMember.GetInstance(pair[0]);
					m.LoginPassword = pair[1];
					m.UserName = "";
					AllMembers.Add(m.LoginUser, m);
				}
			}
			lock (AllGroups)
			{
				foreach (XmlNode rawG in rootNode.SelectSingleNode("AllGroups").ChildNodes)
				{
					TradeGroup group = new TradeGroup();
					group.ID = rawG.SelectNodes("ID")[0].InnerText;
					group.Name = rawG.SelectNodes("Name")[0].InnerText;
					// The strategy is stored as its integer value, the same form that GroupsToXml
					// writes.
					group.StrategyType = (TradeStrategy)Int32.Parse(rawG.SelectNodes("StrategyType")[0].InnerText);
					group.Members = new List<TradeMember>();
					foreach (XmlNode rawF in rawG.SelectNodes("Follower"))
					{
						TradeMember follower = TradeMember.GetInstance(rawF.SelectNodes("LoginUser")[0].InnerText);
						follower.LoginPassword = rawF.SelectNodes("LoginPassword")[0].InnerText;
						follower.SetStrategyValue(group.ID, Decimal.Parse(rawF.SelectNodes("StrategyValue")[0].InnerText));
						group.Members.Add(follower);
					}
					AllGroups.Add(group.ID, group);
				}
			}
		}
		/// <summary>
		/// Writes the state that RegisterData reads back, escaping text values. Passwords are
		/// written only for members with IsSavePassword, so a reload leaves the other members with
		/// empty passwords.
		/// </summary>
		public static String GroupsToXml()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<GroupTrade>");
			sb.Append("<BelongTo>" + SecurityElement.Escape(GroupTradeCore.Owner) + "</BelongTo>");
			sb.Append("<AllMembers>");
			lock (AllMembers)
			{
				foreach (TradeMember m in AllMembers.Values)
				{
					sb.Append("<Member>");
					sb.Append(SecurityElement.Escape(String.Format("{0}:{1}:{2}", m.LoginUser, m.IsSavePassword ? m.LoginPassword : "", "")));
					sb.Append("</Member>");
				}
			}
			sb.Append("</AllMembers>");
			sb.Append("<AllGroups>");
			lock (AllGroups)
			{
				foreach (TradeGroup g in AllGroups.Values)
				{
					sb.Append("<Group>");
					sb.Append("<ID>" + SecurityElement.Escape(g.ID) + "</ID>");
					sb.Append("<Name>" + SecurityElement.Escape(g.Name) + "</Name>");
					sb.Append("<StrategyType>" + ((Int32)g.StrategyType).ToString() + "</StrategyType>");
					foreach (TradeMember m in g.Members)
					{
						sb.Append("<Follower>");
						sb.Append("<LoginUser>" + SecurityElement.Escape(m.LoginUser) + "</LoginUser>");
						sb.Append("<LoginPassword>" + SecurityElement.Escape(m.IsSavePassword ? m.LoginPassword : "") + "</LoginPassword>");
						if (g.StrategyType == TradeStrategy.AssetPercent)
						{
							sb.Append("<StrategyValue>0.0</StrategyValue>");
						}
						else
						{
							sb.Append("<StrategyValue>" + m.GetStrategyValue(g.ID).ToString() + "</StrategyValue>");
						}
						sb.Append("</Follower>");
					}
					sb.Append("</Group>");
				}
			}
			sb.Append("</AllGroups>");
			sb.Append("</GroupTrade>");
			return sb.ToString();
		}
		#endregion
		#region 管理组合和成员
		/// <summary>
		/// The list is a snapshot, but it holds the same group objects, so changes to a group are
		/// shared.
		/// </summary>
		public static List<TradeGroup> GetAllGroups()
		{
			lock (AllGroups)
			{
				return AllGroups.Values.ToList();
			}
		}
		public static List<TradeGroup> GetSpecificGroups(TradeStrategy strategy)
		{
			lock (AllGroups)
			{
				return AllGroups.Values.Where(g => g.StrategyType == strategy).ToList();
			}
		}
		/// <summary>
		/// Returns null for an unknown ID instead of throwing, unlike most getters here.
		/// </summary>
		public static TradeGroup GetGroup(string groupID)
		{
			lock (AllGroups)
			{
				if (!AllGroups.ContainsKey(groupID))
				{
					return null;
				}
				return AllGroups[groupID];
			}
		}
		/// <summary>
		/// Add throws if a group with the same ID already exists.
		/// </summary>
		public static void AddNewGroup(TradeGroup group)
		{
			lock (AllGroups)
			{
				AllGroups.Add(group.ID, group);
			}
			LogManagement.Log("tractor_core", Level.Info, "add a group.", group);
		}
		public static void RemoveExistedGroup(string groupID)
		{
			lock (AllGroups)
			{
				AllGroups.Remove(groupID);
			}
			LogManagement.Log("tractor_core", Level.Info, "remove a group. id:{0}", groupID);
		}
		/// <summary>
		/// Resets every member's value to 0.1 when the strategy changes. Otherwise a SeparateFixed
		/// value of 5 would, under FollowPercent, send 5 × volume per member.
		/// </summary>
		public static void UpdateStrategy(String groupID, TradeStrategy type)
		{
			lock (AllGroups)
			{
				TradeGroup group = AllGroups[groupID];
				group.StrategyType = type;
				foreach (TradeMember m in group.Members)
				{
					m.SetStrategyValue(group.ID, 0.1m);
				}
				LogManagement.Log("tractor_core", Level.Info, "update a group strategy.", group);
			}
		}
		public static void UpdateGroupName(String groupID, string groupName)
		{
			lock (AllGroups)
			{
				TradeGroup group = AllGroups[groupID];
				group.Name = groupName;
				LogManagement.Log("tractor_core", Level.Info, "update a group name.", group);
			}
		}
		public static Boolean IsMemberInAll(string loginUser)
		{
			lock (AllMembers)
			{
				return AllMembers.ContainsKey(loginUser);
			}
		}
		/// <summary>
		/// The indexers and First in these lookups throw for an unknown group or member instead of
		/// returning null.
		/// </summary>
		public static Boolean IsMemberInGroup(string loginUser, string groupID)
		{
			lock (AllGroups)
			{
				return AllGroups[groupID].Members.Any(m => m.LoginUser == loginUser);
			}
		}
		public static TradeMember GetMemberInAll(string loginUser)
		{
			lock (AllMembers)
			{
				return AllMembers[loginUser];
			}
		}
		public static TradeMember GetMemberInGroup(string loginUser, string groupID)
		{
			lock (AllGroups)
			{
				return AllGroups[groupID].Members.First(m => m.LoginUser == loginUser);
			}
		}
		public static TradeMember GetLeader()
		{
			return Leader;
		}
		public static List<TradeMember> GetAllMembers()
		{
			lock (AllMembers)
			{
				return AllMembers.Values.ToList();
			}
		}
		public static List<TradeMember> GetGroupMembers(TradeGroup group)
		{
			lock (AllGroups)
			{
				return AllGroups[group.ID].Members.ToList();
			}
		}
		public static void AddNewMemberToAll(TradeMember member)
		{
			lock (AllMembers)
			{
				AllMembers.Add(member.LoginUser, member);
			}
			LogManagement.Log("tractor_core", Level.Info, "add a member in all.", member);
		}
		/// <summary>
		/// Removes the member only from the registered list. Group member lists and any open
		/// connection are left unchanged.
		/// </summary>
		public static void RemoveExistedMember(String loingUser)
		{
			lock (AllMembers)
			{
				AllMembers.Remove(loingUser);
			}
			LogManagement.Log("tractor_core", Level.Info, "remove a member in all. memberID:{0}", loingUser);
		}
		/// <summary>
		/// Gives the member a default value of 0.1 for the group. Nothing checks for duplicates, so
		/// a second call for the same pair adds the member to the list again.
		/// </summary>
		public static void UniteMember(String loginUser, String groupID)
		{
			TradeMember member;
			lock (AllMembers)
			{
				member = AllMembers[loginUser];
				member.SetStrategyValue(groupID, 0.1m);
			}
			lock (AllGroups)
			{
				AllGroups[groupID].Members.Add(member);
			}
			LogManagement.Log("tractor_core", Level.Info, "unite a member to group. memberID:{0} groupID:{1}", loginUser, groupID);
		}
		/// <summary>
		/// Drops the member's value for the group, then removes the member; First throws if the
		/// member is not in the group.
		/// </summary>
		public static void ExileMember(String loginUser, String groupID)
		{
			lock (AllGroups)
			{
				TradeGroup group = AllGroups[groupID];
				TradeMember member = group.Members.First(m => m.LoginUser == loginUser);
				member.RemoveStrategyValue(groupID);
				group.Members.Remove(member);
			}
			LogManagement.Log("tractor_core", Level.Info, "exile a member from group. memberID:{0} groupID:{1}", loginUser, groupID);
		}
		/// <summary>
		/// Changes only this group's value; other groups keep the member's own values.
		/// </summary>
		public static void UpdateMemberStrategyValue(String loginUser, String groupID, Decimal value)
		{
			lock (AllGroups)
			{
				TradeGroup group = AllGroups[groupID];
				TradeMember member = group.Members.First(m => m.LoginUser == loginUser);
				member.SetStrategyValue(groupID, value);
			}
			LogManagement.Log("tractor_core", Level.Info, "update a member in group. memberID:{0} groupID:{1} value:{2}", loginUser, groupID, value.ToString());
		}
		#endregion
	}

}
