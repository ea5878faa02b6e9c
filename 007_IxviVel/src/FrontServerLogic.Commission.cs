/*
 * Loads, requests and stores commission fee tables for two account kinds, futures-out and stock,
 * through the shared CommissionInfoDic held in ContractDataManager. Each request method first
 * reads the cached rows from a local ini file and loads them into the default or personal
 * dictionary. It then puts the file's first tuple item into todayCanUse and sends a fee-list
 * command. The matching receive method parses the reply's infoT text into fee rows, loads them
 * into the same dictionary and writes them back to the same ini file. A null or empty user id (or
 * reply clientNo) selects the shared default table and default.ini; otherwise the personal table
 * and a file named after the lowercased id are used.
 */
using BaseLib;
using BaseLib.DataManager.Contract;
using BaseLib.DataManager.Contract.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 请求 期现货手续费
        /// </summary>
        public void RequesCommissionFuturesOut(string userId)
        {
            // Any exception is only logged, so the caller gets no sign that the request failed.
            try
            {
                ClientNetInfo nInfo = new ClientNetInfo(ZDUserType.FuturesOut);

                nInfo.code = CommandCode.GetFeeList;
                nInfo.compress = "2";

                // With no user the default table is sent to every server through allServerObj;
                // with a user the personal table is sent only through that account's front server.
                if (userId.IsNull())
                {
                    var tuple = CommissionInfoBase.GetAdditionalInfoList<CommissionInfoBaseFuturesOut>(GlobalValues.InitDataConfigPath + "futuresout\\commission\\default.ini");
                    // Unlike the personal branch, the default dictionary is not cleared before it
                    // is loaded.
                    ContractDataManager.FuturesOut.CommissionInfoDic.SetDic(tuple.Item2, ContractDataManager.FuturesOut.CommissionInfoDic.DefaultAdditionalInfoDic);
                    nInfo.todayCanUse = tuple.Item1;

                    this.main.allServerObj.sendData(nInfo);
                }
                else
                {
                    // The id is lowercased but not trimmed here, and the receive method builds the
                    // same name, so both sides read and write one file.
                    var tuple = CommissionInfoBase.GetAdditionalInfoList<CommissionInfoBaseFuturesOut>(GlobalValues.InitDataConfigPath + "futuresout\\commission\\" + userId.ToLower() + ".ini");
                    AdditionalInfoManager<CommissionInfoBase> CommissionInfoDic = ContractDataManager.FuturesOut.CommissionInfoDic;
                    // Clearing first drops rows left over from the previously requested user
                    // before this user's cached rows are loaded.
                    CommissionInfoDic.PersonalAdditionalInfoDic.Clear();
                    CommissionInfoDic.SetDic(tuple.Item2, CommissionInfoDic.PersonalAdditionalInfoDic);
                    nInfo.todayCanUse = tuple.Item1;

                    // Setting clientNo makes the reply carry the user id, which
                    // ReceiveCommissionFuturesOut uses to choose the personal table and file.
                    nInfo.clientNo = userId;

                    BaseLib.AccountManager.Futures.FrontServer.SendMsg(nInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 接受 期现货手续费
        /// </summary>
        public void ReceiveCommissionFuturesOut(NetInfo obj)
        {
            try
            {
                // The reply text is split into ClientFeeInfo objects using the property layout
                // from MyPropToString.
                List<ClientFeeInfo> clientFeeInfoList = CommonFunction.CommonFunction.ObjectListFromString<ClientFeeInfo>(ClientFeeInfo.MyPropToString(), obj.infoT);

                var commissionInfoDic = ContractDataManager.FuturesOut.CommissionInfoDic;
                if (obj.clientNo.IsNull())
                {
                    commissionInfoDic.SetDic(
                        clientFeeInfoList.Select(x => CommissionInfoBase.Create(x)).ToList(),
                        commissionInfoDic.DefaultAdditionalInfoDic);
                    // All values of the default dictionary are saved, not just the received rows,
                    // so the next request with no user reads back the whole table.
                    CommissionInfoBase.SaveAdditionalInfoList(GlobalValues.InitDataConfigPath + "futuresout\\commission\\default.ini",
                                        commissionInfoDic.DefaultAdditionalInfoDic.Values.ToList());
                }
                else
                {
                    commissionInfoDic.SetDic(
                        clientFeeInfoList.Select(x => CommissionInfoBase.Create(x)).ToList(),
                        commissionInfoDic.PersonalAdditionalInfoDic);
                    // The file name is built from the lowercased clientNo, matching the path read
                    // in RequesCommissionFuturesOut.
                    CommissionInfoBase.SaveAdditionalInfoList(GlobalValues.InitDataConfigPath + "futuresout\\commission\\" + obj.clientNo.ToLower() + ".ini",
                                        commissionInfoDic.PersonalAdditionalInfoDic.Values.ToList());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求 股票手续费
        /// </summary>
        public void RequesCommissionStock(string userId)
        {
            try
            {
                ClientNetInfo nInfo = new ClientNetInfo(ZDUserType.Stock);

                nInfo.code = CommandCode.GetFeeStockList;
                nInfo.compress = "2";

                // The branch logic mirrors the futures-out request, but the stock fee command and
                // stock files are used.
                if (userId.IsNull())
                {
                    var tuple = CommissionInfoBase.GetAdditionalInfoList<CommissionInfoBaseStock>(GlobalValues.InitDataConfigPath + "stock\\commission\\default.ini");
                    ContractDataManager.Stock.CommissionInfoDic.SetDic(tuple.Item2, ContractDataManager.Stock.CommissionInfoDic.DefaultAdditionalInfoDic);
                    nInfo.todayCanUse = tuple.Item1;

                    this.main.allServerObj.sendData(nInfo);
                }
                else
                {
                    // The stock path trims the id before lowercasing, so " Abc " and "abc" map to
                    // the same file.
                    var tuple = CommissionInfoBase.GetAdditionalInfoList<CommissionInfoBaseStock>(GlobalValues.InitDataConfigPath + "stock\\commission\\" + userId.Trim().ToLower() + ".ini");
                    AdditionalInfoManager<CommissionInfoBase> CommissionInfoDic = ContractDataManager.Stock.CommissionInfoDic;
                    CommissionInfoDic.PersonalAdditionalInfoDic.Clear();
                    CommissionInfoDic.SetDic(tuple.Item2, CommissionInfoDic.PersonalAdditionalInfoDic);
                    nInfo.todayCanUse = tuple.Item1;

                    nInfo.clientNo = userId;
                    // Personal stock requests go out through the StockHK front server.
                    BaseLib.AccountManager.StockHK.FrontServer.SendMsg(nInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 接受 股票手续费
        /// </summary>
        public void ReceiveCommissionStock(NetInfo obj)
        {
            try
            {
                var list = CommonFunction.CommonFunction.ObjectListFromString<StockClientFeeInfo>(StockClientFeeInfo.MyPropToString(), obj.infoT);
                // Only the first row for each (exchangeNo, type) pair is kept; for rows (X,1),
                // (X,1), (X,2) the result holds two rows, the first (X,1) and (X,2).
                list = list.GroupBy(x => new { x.exchangeNo, x.type }).Select(x => x.FirstOrDefault()).ToList();
                var commissionInfoDic = ContractDataManager.Stock.CommissionInfoDic;
                if (obj.clientNo.IsNull())
                {
                    commissionInfoDic.SetDic(
                        list.Select(x => CommissionInfoBase.Create(x)).ToList(),
                        commissionInfoDic.DefaultAdditionalInfoDic);
                    CommissionInfoBase.SaveAdditionalInfoList(GlobalValues.InitDataConfigPath + "stock\\commission\\default.ini",
                                        commissionInfoDic.DefaultAdditionalInfoDic.Values.ToList());
                }
                else
                {
                    commissionInfoDic.SetDic(
                        list.Select(x => CommissionInfoBase.Create(x)).ToList(),
                        commissionInfoDic.PersonalAdditionalInfoDic);
                    // Trim and lowercase match the path built in RequesCommissionStock, so the
                    // saved file is the one read on the next request.
                    CommissionInfoBase.SaveAdditionalInfoList(GlobalValues.InitDataConfigPath + "stock\\commission\\" + obj.clientNo.Trim().ToLower() + ".ini",
                                        commissionInfoDic.PersonalAdditionalInfoDic.Values.ToList());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
