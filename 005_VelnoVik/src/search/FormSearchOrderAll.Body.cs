/*
 * Builds and sends trade requests for this query window: closing orders, single-order cancels, and
 * reordering of holding lists to a saved order. Order fills a NetInfo with account and client
 * numbers chosen by market type. It puts the order into that NetInfo as a string and raises
 * InfoHandler with a close-position command. CancelSingleWeituoInfo lets the stock pick the cancel
 * command. The three SortHoldList wrappers pass each grid's code property to one generic in-place
 * sort. Errors in Order and the sort are logged, not raised.
 */
using System;
using System.ComponentModel;
using System.IO;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik.search
{
    /// <summary>
    /// Members of FormSearchOrderAll that its pieces call and none holds, written as the other query
    /// windows do the same jobs (FormSearchHold's Order and saved row order, the query tabs' single
    /// cancel).
    /// </summary>
    public partial class FormSearchOrderAll
    {
        /// <summary>
        /// Sends a closing order for a holding to the program (Pingcang_Send_OrderInfo), built as
        /// FormSearchHold builds it.
        /// </summary>
        public void Order(StockInfo stockInfo, string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                NetInfo ni = new NetInfo();
                ni.accountNo = accountNo;
                // For mainland stocks when isTradeStockCN is false, the account becomes the
                // current mainland user and clientNo takes userType itself rather than a looked-up
                // user id.
                if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN && !GlobalValues.isTradeStockCN)
                {
                    ni.accountNo = GlobalValues.CurrentUserStockCN;
                    ni.clientNo = userType;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    ni.clientNo = GlobalValues.InnerTradeFlag ? GlobalValues.CurrentUserFutures : GlobalValues.CurrentUserFuturesInner;
                }
                else if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    ni.clientNo = FormTradeSpotGoldOld.userType;
                }
                else
                {
                    ni.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                ni.exchangeCode = stockInfo.jiaoyisuo;
                ni.code = orderCommand;
                // userType is carried a second time in todayCanUse, besides choosing the client
                // above.
                ni.todayCanUse = userType;
                ni.localSystemCode = localNo;

                OrderInfo order = new OrderInfo();
                // Only StockAM orders leave exchangeCode unset on the order, while ni still
                // carries the exchange.
                if (stockInfo.MarketType != GlobalConstants.MarketType_StockAM)
                {
                    order.exchangeCode = stockInfo.jiaoyisuo;
                }
                order.code = stockInfo.code;
                order.buySale = buySale;
                order.orderNumber = orderVol;
                order.orderPrice = orderPrice;
                order.priceType = priceType;
                order.FIsRiskOrder = "C";
                order.accountNo = ni.accountNo;
                order.validDate = "1";
                order.addReduce = kaiping;
                order.userId = stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag
                    ? ni.clientNo : GlobalFunctions.GetUserIdByUserType(userType);
                // The order is turned into a string here, so any order field set after this line
                // would not be sent.
                ni.infoT = order.MyToString();

                InfoData data = new InfoData();
                data.Info = ni;
                data.InfoType = InfoType.Pingcang_Send_OrderInfo;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>Asks the program to cancel one order, by the market of its stock.</summary>
        private void CancelSingleWeituoInfo(WeiTuoInfo info, StockInfo stock)
        {
            // Both are required because the stock decides which cancel command is raised.
            if (info == null || stock == null)
            {
                return;
            }
            InfoData data = new InfoData();
            data.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stock);
            data.Info = info;
            InfoHandler(this, new InfoEvent(data));
        }

        private void SortHoldList_Stock(BindingList<HoldInfoDispStockHK> holds, string path)
        {
            // Stock holdings match saved lines by FCommodityNo, the two futures lists by code.
            SortHoldList(holds, path, x => x.FCommodityNo);
        }

        private void SortHoldList_Futures(BindingList<ChiCangInfo> holds, string path)
        {
            SortHoldList(holds, path, x => x.code);
        }

        private void SortHoldList_FuturesINE(BindingList<HoldInfoInner> holds, string path)
        {
            SortHoldList(holds, path, x => x.code);
        }

        /// <summary>
        /// Puts the holdings in the order the user gave them (the codes SaveHoldList wrote, one a
        /// line): listed codes first, in file order; the others after them as they were.
        /// </summary>
        private static void SortHoldList<T>(BindingList<T> holds, string path, Func<T, string> code)
        {
            try
            {
                if (holds == null || string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return;
                }
                // next counts rows already placed; rows before it are never moved again.
                int next = 0;
                foreach (string listed in GlobalFunctions.getFileContent(path))
                {
                    // Only the first match at or after next moves. A saved code with no matching
                    // row, or a duplicate already placed, moves nothing.
                    for (int j = next; j < holds.Count; j++)
                    {
                        if (code(holds[j]) != listed)
                        {
                            continue;
                        }
                        // The match swaps with the row at next, so an unplaced row can change
                        // position. E.g. [A,B,C] with lines C,A: C swaps with A giving [C,B,A],
                        // then A swaps with B giving [C,A,B].
                        T row = holds[j];
                        holds[j] = holds[next];
                        holds[next++] = row;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
