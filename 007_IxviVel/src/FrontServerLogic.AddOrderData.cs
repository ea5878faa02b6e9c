/*
 * Turns order-response messages into WeiTuoInfo order records, with one entry method for each
 * market family and a shared fill routine for futures. Every entry method builds a lookup key from
 * exchange code, GlobalConstants.ExchangeAndContract_SplitChar and system number, reuses the
 * record found under it or creates one, and fills it through a market-specific update method. It
 * then registers the record in the global dictionaries keyed by system number, local number and
 * order number. Only newly created records are appended to a display list, on the UI thread
 * through main.Invoke and under a lock on that list. Exceptions are logged and swallowed, so a bad
 * message never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using IxviVel.Model;
using IxviVel.Model.ATPServerProtocol;
using IxviVel.Forms.dialog;
using System.Drawing;
using IxviVel.Forms;
using MarketMessageConvert;
using IxviVel.Forms.Tools;

namespace IxviVel
{
	public partial class FrontServerLogic
	{
		/// <summary>
		/// Form used to marshal list appends onto its UI thread; if it is null when an order
		/// arrives, the Invoke call throws, the exception is logged, and the new record stays out
		/// of every list although it is already in the dictionaries.
		/// </summary>
		private FormMain main;

		#region 委托信息相关

		#region 插入委托数据库相关
		/// <summary>
		/// Handles futures responses. Records for exchanges where ExchangeCode.IsFuturesCNOut is
		/// true go to WeiTuoDataListIne. Others go to WeiTuoDataList, where strategy orders are put
		/// at the front and plain orders at the end.
		/// </summary>
		public void addOrderDataINE(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;
				// The key uses the raw exchange code from the response, while registration below
				// uses wtinfo.jiaoyisuo_code after the update, which
				// updateWeituoInfoByOrderResponseInfo replaces with the contract's FExchangeNo.
				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				// Mutates wtinfo in place; because lists and dictionaries hold this same object,
				// an existing order is refreshed everywhere without being re-added.
				updateWeituoInfoByOrderResponseInfo(wtinfo, tmpInfo);

				// ContainsKey before TryAdd means an entry already registered under a key is never
				// replaced; the first object stored keeps the slot.
				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				// Keyed by local number alone, without the exchange prefix, unlike the other two
				// dictionaries.
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}

				// An empty orderNo is skipped; the update routine sets orderNo to "" when the
				// response carries none or "0".
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				// Only new records are appended, so a second response for the same system number
				// never makes a duplicate row.
				if (isNew)
				{
					// Invoke is synchronous, so this thread waits until the UI thread has added
					// the record.
					main.Invoke(new Action(() =>
					{
						//如果是策略单
						if (!string.IsNullOrEmpty(wtinfo.strategyId))
						{
							// For these exchanges both strategy and plain orders are appended to
							// the same list, so the strategy check changes nothing here.
							if (ExchangeCode.IsFuturesCNOut(wtinfo.jiaoyisuo_code))
							{
								lock (GlobalValues.WeiTuoDataListIne)
								{
									GlobalValues.WeiTuoDataListIne.Add(wtinfo);
								}
							}
							else
							{
								lock (GlobalValues.WeiTuoDataList)
								{
									// Inserting at index 0 puts strategy orders ahead of every
									// earlier entry, while plain orders are appended at the end.
									GlobalValues.WeiTuoDataList.Insert(0, wtinfo);
								}
							}
						}
						else
						{
							if (ExchangeCode.IsFuturesCNOut(wtinfo.jiaoyisuo_code))
							{
								lock (GlobalValues.WeiTuoDataListIne)
								{
									GlobalValues.WeiTuoDataListIne.Add(wtinfo);
								}
							}
							else
							{
								lock (GlobalValues.WeiTuoDataList)
								{
									GlobalValues.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入                                        
								}
							}
						}
					}));
				}

			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same flow as addOrderDataINE, but every new record goes to WeiTuoDataListFuturesCN
		/// whether or not it has a strategyId, because both branches do the same append.
		/// </summary>
		public void addOrderDataInner(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;
				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}
				updateWeituoInfoByOrderResponseInfo(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}

				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}


				if (isNew)
				{

					main.Invoke(new Action(() =>
					{
						if (!string.IsNullOrEmpty(wtinfo.strategyId))
						{
							lock (GlobalValues.WeiTuoDataListFuturesCN)
							{
								GlobalValues.WeiTuoDataListFuturesCN.Add(wtinfo);
							}
						}
						else
						{
							lock (GlobalValues.WeiTuoDataListFuturesCN)
							{
								GlobalValues.WeiTuoDataListFuturesCN.Add(wtinfo);
							}
						}
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stock variant using the StockCN fill routine. New strategy orders are registered in the
		/// dictionaries but never added to WeiTuoDataListStockCN.
		/// </summary>
		public void addOrderDataStockCN(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;
				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoStockCN(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}

				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				if (isNew)
				{
					main.Invoke(new Action(() =>
					{

						if (string.IsNullOrEmpty(wtinfo.strategyId))
						{
							//股票添加对象锁
							lock (GlobalValues.WeiTuoDataListStockCN)
							{
								GlobalValues.WeiTuoDataListStockCN.Add(wtinfo);//历史委托也从此进入
							}
						}
					}));
				}

			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Spot variant. The response exchange code is cut at the first underscore before lookup,
		/// and the record is listed only when it has a system or order number.
		/// </summary>
		public void addOrderDataSpotGold(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;
				bool isNew = false;

				// Keeps the text before the first '_': "ABC_1" gives "ABC"; a code with no
				// underscore is used whole.
				string exchangeNo = tmpInfo.exchangeCode.Split('_')[0];

				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoSpotGold(wtinfo, tmpInfo);

				// Unlike the other variants, an empty system number is not registered, so records
				// lacking it are not stored under a key made of prefix and split char alone.
				if (!string.IsNullOrEmpty(wtinfo.systemNo) && !GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				// The same IsNullOrEmpty test appears twice; the effect is one check that orderNo
				// is present.
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				if (isNew)
				{
					// A new record with neither number is kept out of the spot list, and out of
					// the system-number and order-number dictionaries as well, though it is still
					// stored by local number.
					if (!string.IsNullOrEmpty(wtinfo.systemNo) || !string.IsNullOrEmpty(wtinfo.orderNo))
					{
						main.Invoke(new Action(() =>
						{
							if (string.IsNullOrEmpty(wtinfo.strategyId))
							{
								lock (GlobalValues.WeiTuoDataListSpot)
								{
									GlobalValues.WeiTuoDataListSpot.Add(wtinfo);
								}
							}
						}));
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stock variant with no strategy filter. HK contracts go to the StockHKEX list, and every
		/// other code goes to the CN stock list.
		/// </summary>
		public void addOrderDataStockHK(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;

				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoStockHK(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				if (isNew)
				{
					main.Invoke(new Action(() =>
					{
						if (GlobalFunctions.isStockHKContract(wtinfo.jiaoyisuo_code))
						{
							lock (TradeDataManager.StockHKEX.WeiTuoDataList)
							{
								TradeDataManager.StockHKEX.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
							}
						}
						else
						{
							lock (GlobalValues.WeiTuoDataListStockCN)
							{
								GlobalValues.WeiTuoDataListStockCN.Add(wtinfo);//历史委托也从此进入
							}
						}

					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stock variant whose lookup exchange comes from the contract found by code rather than
		/// from the response's exchange code.
		/// </summary>
		public void addOrderDataStockAM(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;

				// Stays "" when no contract is found, so the lookup key is the split char followed
				// by the system number.
				String exchangeNo = "";
				CommonClassLib.ContractStockHK cont = GlobalFunctions.getContractInfoStockAM(tmpInfo.code);
				if (cont != null)
				{
					exchangeNo = cont.FExchangeNo;
				}

				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}
				updateWeituoInfoByOrderResponseInfoStockAM(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				if (isNew)
				{
					main.Invoke(new Action(() =>
					{
						// Strategy orders are excluded. A code that matches none of the three
						// predicates is registered but appears in no list; the checks run in
						// order, so HK wins if several match.
						if (string.IsNullOrEmpty(wtinfo.strategyId))
						{
							if (GlobalFunctions.isStockHKContract(wtinfo.jiaoyisuo_code))
							{
								lock (TradeDataManager.StockHKEX.WeiTuoDataList)
								{
									TradeDataManager.StockHKEX.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
								}
							}
							else if (GlobalFunctions.isInnerStockContract(wtinfo.jiaoyisuo_code))
							{
								lock (GlobalValues.WeiTuoDataListStockCN)
								{
									GlobalValues.WeiTuoDataListStockCN.Add(wtinfo);//历史委托也从此进入
								}
							}
							else if (GlobalFunctions.isStockAMContract(wtinfo.jiaoyisuo_code))
							{
								lock (TradeDataManager.StockNASD.WeiTuoDataList)
								{
									TradeDataManager.StockNASD.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
								}
							}
						}
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// KRX variant: a new record is listed only when isStockKRXContract accepts its exchange
		/// code; otherwise it lives only in the dictionaries.
		/// </summary>
		public void addOrderDataStockKRX(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;

				bool isNew = false;
				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoStockKRX(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}


				if (isNew)
				{
					main.Invoke(new Action(() =>
					{
						if (GlobalFunctions.isStockKRXContract(wtinfo.jiaoyisuo_code))
						{
							lock (TradeDataManager.StockKRX.WeiTuoDataList)
							{
								TradeDataManager.StockKRX.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
							}
						}
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// SGX variant: a new record is listed only when isStockSGQContract accepts its exchange
		/// code.
		/// </summary>
		public void addOrderDataStockSGXQ(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;
				bool isNew = false;

				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoStockSGXQ(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}

				if (isNew)
				{
					main.Invoke(new Action(() =>
					{
						if (GlobalFunctions.isStockSGQContract(wtinfo.jiaoyisuo_code))
						{
							lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
							{
								TradeDataManager.StockSGXQ.WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
							}
						}
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Generic stock variant whose target list comes from TradeDataManager.Instance, indexed by
		/// the response's exchange code.
		/// </summary>
		public void addOrderDataStock(CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				WeiTuoInfo wtinfo = null;
				bool isNew = false;

				wtinfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);//通过系统单号获取该条委托
				if (null == wtinfo)
				{
					wtinfo = new WeiTuoInfo();
					isNew = true;
				}

				updateWeituoInfoByOrderResponseInfoStock(wtinfo, tmpInfo);

				if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo))
				{
					GlobalValues.weituoDataDicSystemNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.systemNo, wtinfo);
				}
				if (!GlobalValues.weituoDataDicLocal.ContainsKey(wtinfo.localNo))
				{
					GlobalValues.weituoDataDicLocal.TryAdd(wtinfo.localNo, wtinfo);
				}
				if (!string.IsNullOrEmpty(wtinfo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo))
				{
					GlobalValues.weituoDataDicOrderNo.TryAdd(wtinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + wtinfo.orderNo, wtinfo);
				}
				// Read outside the Invoke, so an exchange code missing from the config surfaces
				// here as a logged exception before anything is listed.
				TradeType tradeType = TradeConfigDataManager.StockInstance[tmpInfo.exchangeCode].TradeType;
				if (isNew)
				{
					main.Invoke(new Action(() =>
					{
						// True when every bit set in tradeType is also set in StockChuShou, so
						// tradeType equal to StockChuShou, or a subset of it, passes, and a
						// tradeType with any extra bit does not.
						if ((TradeType.StockChuShou & tradeType) == tradeType)
						{
							lock (TradeDataManager.Instance[tmpInfo.exchangeCode].WeiTuoDataList)
							{
								TradeDataManager.Instance[tmpInfo.exchangeCode].WeiTuoDataList.Add(wtinfo);//历史委托也从此进入
							}
						}
					}));
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Futures fill routine used by addOrderDataINE and addOrderDataInner. It copies and
		/// formats the response fields, derives status, colours and derived values, updates any
		/// matching YingSunSetInfo, then refreshes the pending-order data for the contract's
		/// market. It logs its own exceptions, so a failure midway leaves a partly filled record
		/// that the caller still registers.
		/// </summary>
		public void updateWeituoInfoByOrderResponseInfo(WeiTuoInfo info, CommonClassLib.OrderResponseInfo tmpInfo)
		{
			try
			{
				// The literal "0" counts as no order number, so such responses are never keyed in
				// weituoDataDicOrderNo.
				if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
				{
					info.orderNo = tmpInfo.orderNo.Trim();
				}
				else
				{
					info.orderNo = "";//修改不同sessionId的重复委托信息
				}


				info.origOrderNo = tmpInfo.origOrderNo;
				info.code = tmpInfo.code;

				info.jiaoyisuo_code = tmpInfo.exchangeCode;

				// Without a matching contract the message goes to addOrderDataNoContractFuture and
				// this method stops. Only orderNo, origOrderNo, code and jiaoyisuo_code are then
				// set, and the caller goes on registering and listing the record.
				CommonClassLib.UseContract uc = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);
				if (null == uc)
				{
					addOrderDataNoContractFuture(tmpInfo);
					return;
				}

                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                info.name = stockInfo.name;

                // Decimal places for prices come from the contract; the average filled price below
                // uses two more, so a contract with 2 places shows it with 4.
                int moneyDotLen = GlobalFunctions.getMoneyDotLength(uc);
                info.currencyName = stockInfo.currencyNo;
                info.currencyNo = uc.CommodityFCurrencyNo;
                info.jiaoyisuo_code = uc.FExchangeNo;

				info.buySale = getBuySaleByCode(tmpInfo.buySale);
				info.tradeNumber = tmpInfo.orderNumber;

				// For priceType "2" or "4" tradePrice is not written, so a new record keeps its
				// default and an existing one keeps its earlier value.
				if (tmpInfo.priceType != "2" && tmpInfo.priceType != "4")
				{
					info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, moneyDotLen);
				}

				info.okNumber = tmpInfo.filledNumber;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen + 2);
                
                //单号
                info.localNo = tmpInfo.localNo;
				// Every local number seen, including those of orders loaded from history, is
				// passed to updateMaxLocalNo.
				updateMaxLocalNo(info.localNo);
				info.systemNo = tmpInfo.systemNo;

				info.time = tmpInfo.orderTime;
				// Date and time joined by one space, for example "D" + " " + "T".
				info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;//显示提交时间 故换为下委托那一刻的时间
				info.date = tmpInfo.orderDate;

				info.fillType = tmpInfo.tradeType;
				info.userId = tmpInfo.userId;
				info.chedanUser = tmpInfo.cancelUserId;
				info.xiadanUser = tmpInfo.userId;
				info.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
				info.priceType = tmpInfo.priceType;
				info.orderType = getOrderTypeByCd(info.priceType);//从数据库取出的时候需要转换
				//策略单显示标示
				info.strategyId = null == tmpInfo.strategyId ? "" : tmpInfo.strategyId.Trim();
				info.accountNo = tmpInfo.accountNo;
				// Status must be set before the colour and yingsun steps below, which read
				// info.status.
				GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

				info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
				//买卖
				info.cellFontColor2 = getBuySaleFontColor(info.buySale);

				// Normalised to "0" before PaseInt so an order with no fills gets no red colour
				// and an empty count is not shown.
				if (string.IsNullOrEmpty(info.okNumber))
				{
					info.okNumber = "0";
				}
				//成交数量
				if (GlobalFunctions.PaseInt(info.okNumber) > 0)
				{
					info.cellFontColor4 = Brushes.Red;
				}

				//成交价格当为0时 显示示0 千万别设置为空
				if (string.IsNullOrEmpty(info.okAdvPrice))
				{
					info.okAdvPrice = GlobalFunctions.getFormatMoney("0", moneyDotLen);
				}

				info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);

				info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, moneyDotLen);
				// Same fallback for the trigger price: empty formatting output becomes a formatted
				// zero at the contract's precision.
				info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", moneyDotLen) : info.triggerPrice;
				info.validDate = getValidateByCode(tmpInfo.validDate);
				info.MaxShow = tmpInfo.MaxShow;
				info.MinQty = tmpInfo.MinQty;
				//手续费赋值
				info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

				// Runs after status is derived, so error handling can see and change the finished
				// record.
				updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

				// Risk orders whose local number starts with
				// GlobalConstants.YINGSUN_ORDER_LOCALNO_START are linked to a YingSunSetInfo by
				// that number minus its first two characters.
				if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
				{
					info.yingsunNo = info.localNo.Substring(2);

					// Only the first match is updated; if none exists, the yingsunNo is still
					// stored on the order.
					YingSunSetInfo ysInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);
					if (null != ysInfo)
					{
						if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
						{
							ysInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("5");
							ysInfo.filledQuantity = info.okNumber;
						}
						else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
						{
							ysInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("4");
							ysInfo.filledQuantity = info.okNumber;
						}
						else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
						{
							ysInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
							ysInfo.filledQuantity = info.okNumber;
							// Cancelled quantity is ordered minus filled: 10 ordered with 4 filled
							// gives "6".
							ysInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
						}
					}
				}

				// Pending-order data is refreshed by market. Inner futures use the "insert"
				// action, IsFuturesCNOut exchanges use the INE routine, and all others use "add".
				// The test runs on the contract's exchange number set above.
				if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
				{
					updateGuaDanDataInnerByWeituoInfo(info, "insert");
				}
				else if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
				{
					updateGuaDanDataINEByWeituoInfo(info);
				}
				else
				{
					updateGuaDanDataByWeituoInfo(info, "add");
				}
			}
			
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		#endregion

		#endregion
	}
}
