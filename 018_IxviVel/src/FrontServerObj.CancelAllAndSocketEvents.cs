/*
 * Bulk order cancellation for several markets, plus this connection's send and error callbacks and
 * a relay for a modify request. Cancel-all and cancel-by-code methods walk shared global lists
 * from last index to first. Pending-order lists are resolved to their WeiTuoInfo through a key
 * made of exchange code, ExchangeAndContract_SplitChar and order number. Some WeiTuo lists are
 * instead filtered by status before each per-order cancel call. Exceptions are logged and end the
 * current loop.
 */
using System;
using BaseLib;
using CommonClassLib;
using BaseLib.Const;
using BaseLib.Bean;
using CommonClassLib.Bean;
using HPSocketCS;
using SolleBex;
using BaseLib.Inter;

namespace IxviVel
{
    public partial class FrontServerObj : CommonClassLib.ClientConnectionBase
    {
        /// <summary>
        /// Resolves each entry in GuaDanDataList to its WeiTuoInfo and cancels it with
        /// doCancelOrderFutures, with no status filter.
        /// </summary>
        public void doCancelOrderFuturesAll()
        {
            try
            {

                // Walking from the end means that if the cancel call removes the current entry,
                // entries still to be visited keep their indexes.
                for (int k = GlobalValues.GuaDanDataList.Count - 1; k >= 0; k--)
                {
                    GuaDanInfo ni = GlobalValues.GuaDanDataList[k];
                    // The lookup key is the entry's exchange code, then the split character, then
                    // its order number, so an order number shared by two exchanges still resolves
                    // to the right order.
                    WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(ni.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + ni.orderNo);
                    doCancelOrderFutures(od);
                }
            }
            catch (System.Exception ex)
            {
                // A single exception ends the loop, so entries at lower indexes than the failing
                // one are not attempted.
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockHKAll()
        {
            try
            {

                // This walks the WeiTuo list directly instead of a pending list, so status must be
                // checked here.
                for (int k = GlobalValues.WeiTuoDataListStockHK.Count - 1; k >= 0; k--)
                {
                    WeiTuoInfo od = GlobalValues.WeiTuoDataListStockHK[k];

                    // Orders in any status other than these three constants are left alone.
                    if (od.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || od.status == GlobalConstants.TRADE_STATUS_BUFEN || od.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                    {
                        doCancelOrderStockHK(od);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the futures cancel, but over GuaDanDataListStockCN with an exclusion for
        /// some SZ order types.
        /// </summary>
        public void doCancelOrderStockCNAll()
        {
            try
            {
                for (int k = GlobalValues.GuaDanDataListStockCN.Count - 1; k >= 0; k--)
                {
                    GuaDanInfo ni = GlobalValues.GuaDanDataListStockCN[k];
                    // An entry is skipped only when the exchange code equals "SZ" and the order
                    // type is one of the two SZ constants; those order types on another exchange
                    // are still cancelled.
                    if (ni.jiaoyisuo_code == "SZ" && (ni.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ || ni.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ))
                        continue;
                    else
                    {
                        WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(ni.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + ni.orderNo);
                        doCancelOrderStockCN(od);
                    }
                }

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderFuturesCNAll()
        {
            try
            {

                for (int k = GlobalValues.GuaDanDataListFuturesCN.Count - 1; k >= 0; k--)
                {
                    GuaDanInfo ni = GlobalValues.GuaDanDataListFuturesCN[k];
                    WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(ni.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + ni.orderNo);
                    doCancelOrderFuturesCN(od);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockAMAll()
        {
            try
            {

                // Like the HK method, this filters the AM WeiTuo list by status instead of
                // resolving pending entries.
                for (int k = GlobalValues.WeiTuoDataListStockAM.Count - 1; k >= 0; k--)
                {
                    WeiTuoInfo od = GlobalValues.WeiTuoDataListStockAM[k];

                    if (od.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || od.status == GlobalConstants.TRADE_STATUS_BUFEN || od.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                    {
                        doCancelOrderStockAM(od);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        /// <summary>
        /// Matches entries by exact, case-sensitive string equality on code, so each pending HK
        /// order for that code is cancelled.
        /// </summary>
        public void doCancelOrderStockHKbyCode(string code)
        {
            try
            {

                for (int k = GlobalValues.GuaDanDataListStockHK.Count - 1; k >= 0; k--)
                {
                    GuaDanInfo gd = GlobalValues.GuaDanDataListStockHK[k];
                    if (code == gd.code)
                    {
                        WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(gd.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + gd.orderNo);
                        // Each matched order is passed to doCancelOrderStockHK, since it
                        // comes from the GuaDanDataListStockHK list.
                        doCancelOrderStockHK(od);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void doCancelOrderStockAMbyCode(string code)
        {
            try
            {
                // Reset on every iteration so an exchange found for one match never carries over
                // into the next key.
                String jys = "";
                for (int k = GlobalValues.GuaDanDataListStockAM.Count - 1; k >= 0; k--)
                {
                    jys = "";
                    GuaDanInfo gd = GlobalValues.GuaDanDataListStockAM[k];
                    if (code == gd.code)
                    {
                        // The exchange comes from getStockInfoStockHK, not from the entry's own
                        // jiaoyisuo_code; when that lookup returns null, the key begins with an
                        // empty exchange part and starts with the split character.
                        StockInfo sif = GlobalFunctions.getStockInfoStockHK(code);
                        if (sif != null)
                        {
                            jys = sif.jiaoyisuo;
                        }                           

                        WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(jys + GlobalConstants.ExchangeAndContract_SplitChar + gd.orderNo);
                        doCancelOrderStockAM(od);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same code-matching pattern as the HK version, over GuaDanDataListStockCN, with the key
        /// taken from each entry's own exchange code.
        /// </summary>
        public void doCancelOrderStockCNbyCode(string code)
        {
            try
            {

                for (int k = GlobalValues.GuaDanDataListStockCN.Count - 1; k >= 0; k--)
                {
                    GuaDanInfo gd = GlobalValues.GuaDanDataListStockCN[k];
                    if (code == gd.code)
                    {
                        WeiTuoInfo od = GlobalFunctions.getWeituoInfoByOrderNo(gd.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + gd.orderNo);
                        doCancelOrderStockCN(od);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Every send is acknowledged with Ok and the data is not inspected.
        /// </summary>
        public override HandleResult OnSend(TcpClient sender, IntPtr pData, int length)
        {
            try
            {
                return HandleResult.Ok;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return HandleResult.Error;
            }
        }

        /// <summary>
        /// Logs the server address, error code and the sender's message, then runs
        /// ServerDisconnected before returning Ok.
        /// </summary>
        public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            try
            {
                GlobalFunctions.logOperation("前置服务器连接出错：ip=" + serverIp + ";port=" + serverPort + ";errorcode=" + errorCode + ";message=" + sender.ErrorMessage);

                ServerDisconnected();
                return HandleResult.Ok;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Error is returned only if logging or the disconnect handling itself throws.
                return HandleResult.Error;
            }
        }

        /// <summary>
        /// Parses infoT into a ModifyClientPWS, writes it back to infoT with MyToString, and sends
        /// the same NetInfo with both flags set to true.
        /// </summary>
        public void doModifyOWD(NetInfo netInfo)
        {
            try
            {
                ModifyClientPWS pwsInfo = new ModifyClientPWS();
                pwsInfo.MyReadString(netInfo.infoT);
                // Replacing infoT in place means the payload sent is whatever MyToString produces,
                // not the text received.
                netInfo.infoT = pwsInfo.MyToString();
                this.sendData(netInfo, true, true);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
