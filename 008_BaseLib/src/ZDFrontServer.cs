/*
 * Abstract base for front server connections. It builds and sends protocol messages and turns
 * account-binding replies into events. Each instance registers itself in ZDServers as the live or
 * simulation trade connection when constructed. Outgoing requests go through SendMsg to the
 * overridable SendData. The static GetFrontServer overloads pick an account's front server from
 * AccountManager, either by command code or by user type, and Send uses that choice to dispatch a
 * message. The binding requests share one command code and differ only in associationCode;
 * DoCommandCode_ClientAssociation matches the reply's localSystemCode against those same codes to
 * choose which event to raise.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using CommonClassLib;
using BaseLib;
using BaseLib.TelnoRio.Communication;
using ClientConnectionBase = BaseLib.TelnoRio.Communication.ClientConnectionBase;

namespace BaseLib
{
    /// <summary>
    /// 前置服务
    /// </summary>
    public abstract class ZDFrontServer : ClientConnectionBase
    {
        /// <summary>
        /// True for the simulation front server. It is fixed at construction and also decides the
        /// ServerType passed to the base class.
        /// </summary>
        public bool IsSimulation { get; private set; }

        public ZDFrontServer(string ip, int port,bool isSimulation)
            : base(ip, port.ToString(), isSimulation ? ServerType.FrontServerSimulation : ServerType.FrontServer, false, true)
        {
            // Registration overwrites a static slot, so ZDServers exposes the most recently
            // constructed live or simulation instance.
            if (isSimulation)
            {
                ZDServers.ZDTradeSimulation = this;
            }
            else
            { 
                ZDServers.ZDTrade = this; 
            }
            IsSimulation = isSimulation;
        }

        #region 账户绑定

        /// <summary>
        /// These three events are raised by DoCommandCode_ClientAssociation for the reply codes
        /// "R", "C" and "1" in that order. Each is invoked inside its try, so an exception from the
        /// invocation is logged, not thrown.
        /// </summary>
        public event EventHandler<ZDTradeEventArgs<List<MatchClientInfo>>> OnResponseAccountBindingList;

        public event EventHandler<ZDTradeEventArgs<ClientAssociationInfo>> OnResponsePasswordVerification;

        public event EventHandler<ZDTradeEventArgs<ClientAssociationInfo>> OnResponseAccountBinding;

        /// <summary>
        /// 请求所有市建行账户列表
        /// </summary>
        /// <param name="info"></param>
        public void RequestAccountBindingList(ClientAssociationInfo info)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ClientAssociation;
                // Changes the caller's info object. The code must be set before MyToString
                // serializes it, or the old code would be sent.
                info.associationCode = "R";
                obj.infoT = info.MyToString();
                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 银期账户密码验证
        /// </summary>
        /// <param name="info"></param>
        public void PasswordVerification(ClientAssociationInfo info)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ClientAssociation;
                // The same message as the list request, but with associationCode "C". The reply is
                // raised through OnResponsePasswordVerification.
                info.associationCode = "C";
                obj.infoT = info.MyToString();
                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 账户绑定
        /// </summary>
        /// <param name="info"></param>
        public void AccountBinding(ClientAssociationInfo info)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ClientAssociation;
                // Code "1" requests binding. Replies get fixed messages for the three known
                // binding error codes.
                info.associationCode = "1";
                obj.infoT = info.MyToString();
                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 账户绑定修改(暂定不用、账户绑定可以修改）
        /// </summary>
        /// <param name="info"></param>
        public void UpdateAccountBinding(ClientAssociationInfo info)
        {

        }

        /// <summary>
        /// 账户解绑
        /// </summary>
        /// <param name="info"></param>
        public void CancelAccountBinding(ClientAssociationInfo info)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.ClientAssociation;
                // Code "0" requests unbinding. DoCommandCode_ClientAssociation has no branch for
                // "0", so a reply carrying it raises no event.
                info.associationCode = "0";
                obj.infoT = info.MyToString();
                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 公共方法和属性

        /// <summary>
        /// Each concrete front server implements this; onlyWorking defaults to true.
        /// </summary>
        public abstract void requestOrder(Boolean onlyWorking = true);

        protected void DoCommandCode_ClientAssociation(NetInfo obj)
        {
            try
            {
                // Dispatches on the reply's localSystemCode. Each branch copies the error code,
                // parses infoT only when args.Success is true, and raises one event. Example: a
                // successful "R" reply fills Value with MatchClientInfo objects, read from infoT
                // using the field layout from MatchClientInfo.MyPropToString.
                if (obj.localSystemCode == "R")
                {
                    ZDTradeEventArgs<List<MatchClientInfo>> args = new ZDTradeEventArgs<List<MatchClientInfo>>();
                    args.Errorcode = obj.errorCode;
                    args.Message = obj.errorMsg;
                    if (args.Success)
                    {
                        args.Value = CommonClassLib.CommonFunction.ObjectListFromString<MatchClientInfo>(MatchClientInfo.MyPropToString(), obj.infoT);
                    }

                    OnResponseAccountBindingList(this, args);
                }
                else if (obj.localSystemCode == "C")
                {
                    ZDTradeEventArgs<ClientAssociationInfo> args = new ZDTradeEventArgs<ClientAssociationInfo>();
                    args.Errorcode = obj.errorCode;
                    args.Message = obj.errorMsg;
                    if (args.Success)
                    {
                        args.Value = new ClientAssociationInfo();
                        args.Value.MyReadString(obj.infoT);
                    }

                    // For "C", the server's message is kept unless the code is ERR_ClientBind_001,
                    // whose fixed text replaces it.
                    if (args.Errorcode == ErrorCode.ERR_ClientBind_001)//找不到客户关系
                    {
                        args.Message = ErrorCode.ERR_ClientBind_001_MSG;
                    }

                    OnResponsePasswordVerification(this, args);
                }
                else if (obj.localSystemCode == "1")
                {
                    // For "1", errorMsg is never copied. Message is set only for
                    // ERR_ClientBind_001 to 003, so other failures carry no message set here.
                    ZDTradeEventArgs<ClientAssociationInfo> args = new ZDTradeEventArgs<ClientAssociationInfo>();
                    args.Errorcode = obj.errorCode;
                    if (args.Success)
                    {
                        args.Value = new ClientAssociationInfo();
                        args.Value.MyReadString(obj.infoT);
                    }
                    else if (args.Errorcode == ErrorCode.ERR_ClientBind_001)
                    {
                        args.Message = ErrorCode.ERR_ClientBind_001_MSG;
                    }
                    else if (args.Errorcode == ErrorCode.ERR_ClientBind_002)
                    {
                        args.Message = ErrorCode.ERR_ClientBind_002_MSG;
                    }
                    else if (args.Errorcode == ErrorCode.ERR_ClientBind_003)
                    {
                        args.Message = ErrorCode.ERR_ClientBind_003_MSG;
                    }

                    OnResponseAccountBinding(this, args);
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 客户端退出消息
        /// </summary>
        /// <param name="userType"></param>
        /// <param name="userID"></param>
        public void AccountExit(LoginUserType userType, String userID)
        {
            try
            {
                NetInfo obj = new NetInfo();
                // Logout notice: the user ID goes in clientNo and the user type value goes in
                // todayCanUse.
                obj.code = CommandCode.UNLOGIN;
                obj.clientNo = userID;
                obj.todayCanUse = userType.GetValue();

                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求出入金列表
        /// </summary>
        public void ReqMoneyApplyList(LoginUserType userType, String userID)
        {
            try
            {
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.GetMoneyApplyList;
                // Unlike AccountExit, the user ID goes in accountNo and the user type value in
                // clientNo. The request is logged before it is sent.
                obj.accountNo = userID;
                obj.clientNo = userType.GetValue();

                GlobalFunctions.logSended("请求出入金数据列表：" + obj.MyToString());

                this.SendMsg(obj);
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #region 静态方法
        /// <summary>
        /// 将基类转换为实现类，由于发送报文时类的类型一定是具体的类型，所以在收到报文时可以转换成实现类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static T ToInstance<T>(ClientNetInfo t) where T : ZDFrontServer
        {
            try
            {
                // Calls the more specific ClientNetInfo overload, which routes by user type. The
                // as cast gives null when the server is not a T, and a null server stays null.
                return GetFrontServer(t) as T;
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            return default(T);
        }

        /// <summary>
        /// 根据发送报文得到对应前置服务器
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static ZDFrontServer GetFrontServer(NetInfo obj)
        {
            try
            {
                #region 上兑
                // Routes by command code. The first group, plus the money and bank codes further
                // down, goes to AccountManager.Futures. The HK stock group goes to StockHK, and
                // LOGINM and ModifyPW go to TELNORIO.
                if (obj.code == CommandCode.LOGIN ||
                obj.code == CommandCode.GETEXCHANGE ||
                obj.code == CommandCode.GETTCONTRACT ||
                obj.code == CommandCode.GETSTRATEGY ||
                obj.code == CommandCode.GETSTRATEGYDETAIL ||
                obj.code == CommandCode.GetPlateList ||
                obj.code == CommandCode.ACCOUNTSEARCH ||
                obj.code == CommandCode.OPENDETAIL ||
                obj.code == CommandCode.GETYINGSUNLIST ||
                obj.code == CommandCode.GetConditionList ||
                obj.code == CommandCode.FILLEDSEARCH ||
                obj.code == CommandCode.ORDERSEARCH ||
                obj.code == CommandCode.SYSTEMNOGET ||
                obj.code == CommandCode.ORDER ||
                obj.code == CommandCode.ORDER002 ||
                obj.code == CommandCode.ORDER003 ||
                obj.code == CommandCode.ORDER004 ||
                obj.code == CommandCode.FILLEDCAST ||
                obj.code == CommandCode.MODIFY ||
                obj.code == CommandCode.CANCELCAST ||
                obj.code == CommandCode.CANCEL ||
                obj.code == CommandCode.ACCOUNTLAST ||
                obj.code == CommandCode.ORDERSTATUS ||
                obj.code.Equals(CommandCode.HOLDSTATUS) ||
                obj.code.Equals(CommandCode.SETYINGSUN) ||
                obj.code.Equals(CommandCode.DELYINGSUN) ||
                obj.code.Equals(CommandCode.ConditionSet) ||
                obj.code.Equals(CommandCode.ConditionDel) ||
                obj.code == CommandCode.UpdateContractFuture ||
                obj.code == CommandCode.GetUserCommondityFeeList ||
                obj.code == CommandCode.GetCommondityInfoList ||
                obj.code == CommandCode.GetMarketFutureList ||
                obj.code == CommandCode.AskMarketFuture ||
                obj.code == CommandCode.OverTeminal ||
                obj.code == CommandCode.ChangeFillMail)
                {
                    return AccountManager.Futures.FrontServer;
                }
                #endregion

                #region 港股
                else if (obj.code == CommandCode.LOGINHK ||
                    obj.code == CommandCode.GetExchangeStock ||
                    obj.code == CommandCode.GetContractStock ||
                    obj.code == CommandCode.GetContractStockUpperTick ||
                    obj.code == CommandCode.GetPlateListStockHK ||
                    obj.code == CommandCode.GetAccountListStock ||
                    obj.code == CommandCode.GetHoldListStock ||
                    obj.code == CommandCode.GetFilledListStock ||
                    obj.code == CommandCode.GetOrderListStock ||
                    obj.code == CommandCode.SystemNoStockHK ||
                    obj.code == CommandCode.OrderStockHK ||
                    obj.code == CommandCode.FilledStockHK ||
                    obj.code == CommandCode.ModifyStockHK ||
                    obj.code == CommandCode.CancelStockHK ||
                    obj.code == CommandCode.AccountStockHK ||
                    obj.code == CommandCode.StatusStockHK ||
                    obj.code == CommandCode.HoldStockHK || 
                    obj.code == CommandCode.UpdateContractStock ||                     
                    obj.code == CommandCode.GetMarketStockList||
                    obj.code == CommandCode.AskMarketStock||
                    obj.code==CommandCode.ReqNoSelfFillList||
                    obj.code == CommandCode.ReqStockMarketInfo)
                {
                    return AccountManager.StockHK.FrontServer;
                }
                #endregion

                #region 市建行
                else if (obj.code == CommandCode.LOGINM ||
                 obj.code == CommandCode.ModifyPW)
                {
                    return AccountManager.TELNORIO.FrontServer;
                }
                #endregion

                #region 银期
                else if (obj.code == CommandCode.GetMoneyApplyList ||
                 obj.code == CommandCode.GetBankInfoList ||
                 obj.code == CommandCode.TransferMoney)
                {
                    return AccountManager.Futures.FrontServer;
                }
                #endregion
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

            // Reached when no group matched or an exception was logged. The user sees an error box
            // and the caller gets null.
            ZDExtensionMethods.ShowMessageBox("前置服务器信息错误");

            return null;
        }

        public static ZDFrontServer GetFrontServer(ClientNetInfo obj)
        {
            try
            {
                // TELNORIO, FuturesOut and Stock user types map to those accounts' front servers.
                // Any other user type shows the error box and returns null.
                if (obj.UserType.Equals(ZDUserType.TELNORIO))
                {
                    return AccountManager.TELNORIO.FrontServer;
                }
                else if (obj.UserType.Equals(ZDUserType.FuturesOut))
                {
                    return AccountManager.Futures.FrontServer;
                }
                else if (obj.UserType.Equals(ZDUserType.Stock))
                {
                    return AccountManager.StockHK.FrontServer;
                }
            }
            catch(Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            ZDExtensionMethods.ShowMessageBox("前置服务器信息错误");
            return null;
        }
        #region 发送

        public static void Send(ClientNetInfo obj)
        {
            try
            { 
                // When no server is found, the SendMsg call throws and the exception is logged
                // here after the error box, so nothing is sent.
                var server=GetFrontServer(obj);
                server.SendMsg(obj);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// The base implementation does nothing; only overrides can send anything. The three flags
        /// are passed to them unchanged.
        /// </summary>
        public virtual void SendData(NetInfo obj, Boolean needLogic = true, Boolean needNotice = true, Boolean serverSwitchCheck = true)
        {
        }

        public void SendMsg(NetInfo obj)
        {
            // Always sends with needLogic and needNotice true and serverSwitchCheck false. Every
            // request method in this class goes through here.
            SendData(obj, true, true, false);
        }
        #endregion
    }
}
