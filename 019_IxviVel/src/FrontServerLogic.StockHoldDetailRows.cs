/*
 * Builds position-detail display rows from stock and spot hold responses and inserts them into
 * shared per-market lists for display. Each of the three builders copies and formats the response
 * fields into a HoldInfoDispStockHK and skips rows whose total buy and total sell volumes are both
 * zero. For the rest, it calls a matching insert method through main.Invoke while holding a lock
 * on the target list. All the insert methods follow one placement rule, set by
 * GlobalValues.ChiCangDetailOrderFlag: either keep rows with the same commodity code together, or
 * append at the end. The futures variant applies every change to three parallel lists at once.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Net.Sockets;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// 前置机 服务器间 逻辑 函数
    /// </summary>
    public partial class FrontServerLogic
    {
        #region 交易添加函数

        #region //持仓明细数据

        /// <summary>
        /// 根据持仓详细返回信息组装前台显示数据(股票)
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStock(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int dotLen)
        {
            // Any exception from the lookups or the formatting is logged in the catch and
            // swallowed, so a bad response drops only its own row and the caller is not told.
            try
            {
                // Without the contract, no row is built and the commodity code is logged; the
                // currency fields further down are read from this contract.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                //港股
                StockInfo tmpStockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                // A new display row is made for each response, and it is this same object that
                // ends up in the target list.
                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();

                // Identity fields are copied as they are; FCommodityNo later becomes the grouping
                // key used by addChiCangDetailDataStock.
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmpStockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);

                //新增给前端返回的 买/卖
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);

                // Money fields are formatted to dotLen decimal places, which the caller supplies for
                // each contract.
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                // Volumes are stored as plain ToString text, and the buy and sell totals are
                // parsed back with PaseInt for the net volume and the zero filter below.
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                // Of the three builders, only this one sets the currency name and code on the row.
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName; // 币种名称
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;  // 币种代码


                // The open date is split on spaces so that a "yyyy/MM/dd HH:mm:ss" style value can
                // be cut down to its date part.
                string[] dates = detailInfo.FOpenDate.Split(' ');
                // The date is rewritten only when there are exactly two parts; for example
                // "yyyy/MM/dd HH:mm:ss" becomes "yyyy-MM-dd". A value with no space, or with more
                // than one, is kept unchanged.
                if (dates.Length == 2)
                {
                    detailInfo.FOpenDate = dates[0].Replace("/", "-");
                }


                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                // The T1 to T3 figures are copied as text; FHkexT3 is set only in this builder.
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();

                // The net held volume is worked out here instead of being read from the response,
                // for example total buy 500 minus total sell 200 gives "300".
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();

                // A fully closed position shows a hold price of "0" in place of the formatted
                // average; for example, buy 300 and sell 300 give net 0, so the price is reset.
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)
                {
                    detailInfo.FHoldPrice = "0";
                }
                // The unsettled and settled volumes are filled only by this builder.
                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();

                //持仓明细数据
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // Rows where both totals parse to zero are never shown; the others are added
                    // through main.Invoke rather than from the calling thread.
                    main.Invoke(new Action(() =>
                    {
                        // This locks the list of the TradeDataManager entry for the response's
                        // exchange. addChiCangDetailDataStock looks up the same entry again from
                        // detailInfo.FExchangeNo, which was copied from tmpInfo, and locks it
                        // again; C# locks are re-entrant for the same thread, so the nested lock
                        // does not block.
                        lock (TradeDataManager.Instance[tmpInfo.FExchangeNo].ChiCangDataList)
                        {
                            //持仓详细展示
                            addChiCangDetailDataStock(detailInfo, tmpInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns normally, so no row is added for
                // this response.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 股票持仓详情数据 编辑
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        /// <param name="dotLen"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockCN(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int dotLen)
        {
            // Errors are handled as in the builder above: logged, swallowed, and no row added.
            try
            {
                // A missing contract here returns silently, without the log entry that the HK
                // builder writes.
                if (heyueTmpInfo == null)
                {
                    return;
                }

                //港股
                StockInfo tmpStockInfo = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                // The CN rows use the same display type as the HK rows, so the same insert logic
                // can handle them.
                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();

                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmpStockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);

                //新增给前端返回的 买/卖
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);

                // Formatting here works the same way as in the HK builder, using the caller's dotLen
                // decimal places.
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);

                // The same date trimming is applied: a two-part value keeps its first part, with
                // "/" changed to "-".
                string[] dates = detailInfo.FOpenDate.Split(' ');
                if (dates.Length == 2)
                {
                    detailInfo.FOpenDate = dates[0].Replace("/", "-");
                }


                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                // Only T1 and T2 are copied; T3, the currency fields and the settled/unsettled
                // volumes keep whatever defaults HoldInfoDispStockHK gives them.
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();

                // The net volume comes straight from the response, and unlike the HK builder, the
                // hold price is not reset to "0" when it is zero.
                detailInfo.FHoldVol = tmpInfo.FHoldVol.ToString();


                //持仓明细数据
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // The same filter applies (at least one nonzero total), but the row goes to
                    // GlobalValues.ChiCangDetailDataListStockCN.
                    main.Invoke(new Action(() =>
                    {
                        // addChiCangDetailDataStockCN locks this same list object again inside;
                        // because the lock is re-entrant, this does not deadlock.
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            //持仓详细展示
                            addChiCangDetailDataStockCN(detailInfo, tmpInfo);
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
        /// 股票持仓详情数据 增加
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStockCN(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            // Insertion failures, such as an exception thrown by the list, are logged, and the row
            // is then missing from the list.
            try
            {
                // With grouping on, a new row goes straight after the last row that has the same
                // commodity code. When grouping is off, or when there is no match, the row is
                // appended at the end.
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    // -1 means that no existing row has this commodity code.
                    int insertLine = -1;
                    // The loop has no break, so the last matching index is kept. With codes [A, A,
                    // B] and a new A, insertLine ends as 1 and the row goes in at index 2, giving
                    // [A, A, A, B].
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
                    {
                        // C# string == compares the characters ordinally and case-sensitively, so
                        // "ab" and "AB" count as different groups.
                        if (GlobalValues.ChiCangDetailDataListStockCN[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    // When there is no match, the first row for a new code goes to the end of the
                    // list.
                    if (insertLine == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListStockCN)
                        {
                            // Inserting right after the last row with the same code keeps rows of
                            // one code next to each other.
                            GlobalValues.ChiCangDetailDataListStockCN.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With grouping off, rows stay in the order they arrive.
                    lock (GlobalValues.ChiCangDetailDataListStockCN)
                    {
                        GlobalValues.ChiCangDetailDataListStockCN.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not passed on to the builder.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 根据持仓详细返回信息组装前台显示数据(现货白银)
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoSpotGold(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int dotLen)
        {
            // Errors are handled as in the other builders: logged and swallowed.
            try
            {
                if (heyueTmpInfo == null)
                {
                    // A missing contract here returns silently as well; the contract is checked
                    // but none of its fields are read in this builder.
                    return;
                }

                // The name comes from the spot lookup instead of the HK stock lookup; everything
                // after this matches the CN builder.
                StockInfo tmpStockInfo = GlobalFunctions.getStockInfoSpotGold(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();

                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmpStockInfo.name;
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);

                //新增给前端返回的 买/卖
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);

                // Money fields use the caller's dotLen, as in the other two builders.
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), dotLen);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), dotLen);
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), dotLen);
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString();
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate);
                // This is the same two-part date trim as above.
                string[] dates = detailInfo.FOpenDate.Split(' ');
                if (dates.Length == 2)
                {
                    detailInfo.FOpenDate = dates[0].Replace("/", "-");
                }
                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), dotLen);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();

                // The net volume is copied from the response, and the price is not reset for a
                // zero position.
                detailInfo.FHoldVol = tmpInfo.FHoldVol.ToString();

                //持仓明细数据
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // The nonzero filter is the same; rows go to
                    // GlobalValues.ChiCangDetailDataListSpot.
                    main.Invoke(new Action(() =>
                    {
                        // The inner insert locks this list again, which is allowed on the same
                        // thread.
                        lock (GlobalValues.ChiCangDetailDataListSpot)
                        {
                            //持仓详细展示
                            addChiCangDetailDataSpotGold(detailInfo, tmpInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the row is dropped.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 现货白银添加明细持仓
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataSpotGold(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                // The placement rule matches addChiCangDetailDataStockCN, applied to the spot
                // list.
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataListSpot.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataListSpot[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    // No row has this code yet, so the new row is appended.
                    if (insertLine == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataListSpot)
                        {
                            GlobalValues.ChiCangDetailDataListSpot.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataListSpot)
                        {
                            // The row goes right after the last row with the same code.
                            GlobalValues.ChiCangDetailDataListSpot.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (GlobalValues.ChiCangDetailDataListSpot)
                    {
                        GlobalValues.ChiCangDetailDataListSpot.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not passed on.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 股票持仓详情数据 增加
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStockHK(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // This variant always uses the fixed TradeDataManager.StockHKEX entry and does
                    // not look up the list by the row's exchange code.
                    for (int i = 0; i < TradeDataManager.StockHKEX.ChiCangDataList.Count; i++)
                    {
                        if (TradeDataManager.StockHKEX.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            // The row goes right after the last StockHKEX row with the same code.
                            TradeDataManager.StockHKEX.ChiCangDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (TradeDataManager.StockHKEX.ChiCangDataList)
                    {
                        TradeDataManager.StockHKEX.ChiCangDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 股票持仓详情数据 增加
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStockAM(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // This variant always uses the fixed TradeDataManager.StockNASD entry.
                    for (int i = 0; i < TradeDataManager.StockNASD.ChiCangDataList.Count; i++)
                    {
                        if (TradeDataManager.StockNASD.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            TradeDataManager.StockNASD.ChiCangDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            // The row goes right after the last StockNASD row with the same code.
                            TradeDataManager.StockNASD.ChiCangDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (TradeDataManager.StockNASD.ChiCangDataList)
                    {
                        TradeDataManager.StockNASD.ChiCangDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 股票持仓详情数据 增加
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStockKRX(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // This variant always uses the fixed TradeDataManager.StockKRX entry.
                    for (int i = 0; i < TradeDataManager.StockKRX.ChiCangDataList.Count; i++)
                    {
                        if (TradeDataManager.StockKRX.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            TradeDataManager.StockKRX.ChiCangDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            // The row goes right after the last StockKRX row with the same code.
                            TradeDataManager.StockKRX.ChiCangDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (TradeDataManager.StockKRX.ChiCangDataList)
                    {
                        TradeDataManager.StockKRX.ChiCangDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 股票持仓详情数据 增加
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStockSGXQ(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // This variant always uses the fixed TradeDataManager.StockSGXQ entry.
                    for (int i = 0; i < TradeDataManager.StockSGXQ.ChiCangDataList.Count; i++)
                    {
                        if (TradeDataManager.StockSGXQ.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            TradeDataManager.StockSGXQ.ChiCangDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            // The row goes right after the last StockSGXQ row with the same code.
                            TradeDataManager.StockSGXQ.ChiCangDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                    {
                        TradeDataManager.StockSGXQ.ChiCangDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓详细  股票
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailDataStock(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, HoldResponseInfoStock holdInfo)
        {
            try
            {
                // The target list is picked by the row's exchange code. The HK builder locks the
                // entry for the same code before calling here, so both locks are on one object.
                TradeDataInfo tInfo = TradeDataManager.Instance[chicangDetailInfo.FExchangeNo];
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // The search for the last row with the same code works as in the other insert
                    // methods, but runs on the list of the chosen exchange.
                    for (int i = 0; i < tInfo.ChiCangDataList.Count; i++)
                    {
                        if (tInfo.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (tInfo.ChiCangDataList)
                        {
                            tInfo.ChiCangDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (tInfo.ChiCangDataList)
                        {
                            // The row goes right after the last row in that exchange's list with
                            // the same code.
                            tInfo.ChiCangDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    lock (tInfo.ChiCangDataList)
                    {
                        tInfo.ChiCangDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not passed on.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 持仓详细   返回
        /// </summary>
        /// <param name="chicangDetailInfo"></param>
        /// <param name="holdInfo"></param>
        public void addChiCangDetailData(ChiCangDetailInfo chicangDetailInfo, HoldDetailResponseInfo holdInfo)
        {
            try
            {
                // Futures rows are grouped by their code field and are stored in three lists, not
                // one.
                if (GlobalValues.ChiCangDetailOrderFlag)
                {
                    int insertLine = -1;
                    // The insert position is computed from GlobalValues.ChiCangDetailDataList
                    // alone and then used for all three lists.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataList[i].code == chicangDetailInfo.code)
                        {
                            insertLine = i;
                        }
                    }
                    if (insertLine == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            // The new row is appended to the display list, the futures hold-detail
                            // list, and the raw response list, one after another, each under its
                            // own lock.
                            GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                        }
                        lock (TradeDataManager.Futures.HoldDetailList)
                        {
                            TradeDataManager.Futures.HoldDetailList.Add(chicangDetailInfo);
                        }
                        lock (GlobalValues.holdDetailList)
                        {
                            GlobalValues.holdDetailList.Add(holdInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            // The same index is used in every list, which keeps the three lists
                            // aligned position by position as long as they were aligned before.
                            GlobalValues.ChiCangDetailDataList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                        lock (TradeDataManager.Futures.HoldDetailList)
                        {
                            TradeDataManager.Futures.HoldDetailList.Insert((insertLine + 1), chicangDetailInfo);
                        }
                        lock (GlobalValues.holdDetailList)
                        {
                            GlobalValues.holdDetailList.Insert((insertLine + 1), holdInfo);
                        }
                    }
                }
                else
                {
                    // With grouping off, all three lists receive an append, which keeps them
                    // aligned.
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                    }
                    lock (TradeDataManager.Futures.HoldDetailList)
                    {
                        TradeDataManager.Futures.HoldDetailList.Add(chicangDetailInfo);
                    }
                    lock (GlobalValues.holdDetailList)
                    {
                        GlobalValues.holdDetailList.Add(holdInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // If one of the steps throws, the lists updated before it keep the new row, and
                // the exception is only logged.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #endregion
    }
}
