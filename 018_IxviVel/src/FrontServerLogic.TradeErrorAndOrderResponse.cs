/*
 * Applies trade-server replies to the client's order records. doTradeError turns a failed command
 * into a status and message on the matching WeituoInfo. doReceivedResponseInfoOrder applies an
 * accepted order reply, and creates the record when none exists. Both find records through global
 * dictionaries keyed by exchange code, split char and system number, or by local number, and then
 * write status, responseInfo, date and time. Form work mostly goes through main.Invoke or
 * BeginInvoke so it runs on the UI thread, while lookups and record writes run on the calling
 * thread, and exceptions raised on that thread are caught and logged.
 */
using BaseLib;
using BaseLib.bean;
using VelnoVik;
using CommonClassLib;
using CommonFunction;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelnoVik.search;
using IxviVel;

namespace IxviVel
{
    /// <summary>
    /// 服务器逻辑业务层
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Main form. Its Invoke and BeginInvoke move form work onto the UI thread, and it also
        /// exposes pwdWin and OpenOrderSearch. It must be set before either handler runs, because
        /// several branches dereference it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Within these handlers it is used only to pass MoneyApply replies to
        /// do_ReceiveTransferMoney.
        /// </summary>
        public FrontServerObj server;     
        /// <summary>
        /// 交易错误返回值
        /// </summary>
        /// <param name="obj"></param>
        public void doTradeError(NetInfo obj)
        {
            // The whole dispatch sits in one try, so a malformed reply or an unexpected form type
            // is logged instead of propagating to the caller.
            try
            {
                // The reply is logged before any lookup, so the failure is recorded even if a
                // later step throws.
                GlobalFunctions.logOperation("交易操作失败：" + obj.MyToString());

                WeituoInfo weituoObj = null;
                if(!GlobalFunctions.isNull(obj.systemCode))
                {
                    // The lookup key has the same shape used to fill weituoDataDicSystemNo:
                    // exchange code, then the split char, then the system code.
                    weituoObj = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                }
                // Falls back to the local number only when the system-number lookup found nothing.
                // A record known only by its local number can still be matched this way.
                if(weituoObj==null && !GlobalFunctions.isNull(obj.localSystemCode))
                {
                    weituoObj = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                }
                // Branches are tested in order, and these errorCode tests come first. A reply
                // carrying one of these server codes is handled here whatever its command code,
                // and every command-specific branch below is skipped.
                if (obj.errorCode == ErrorCode.ERR_SERVER_0001 || obj.errorCode == ErrorCode.ERR_SERVER_0002 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0003 || obj.errorCode == ErrorCode.ERR_SERVER_0005 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0006 || obj.errorCode == ErrorCode.ERR_SERVER_0007)
                {
                    // With no matched record, a server error of this group is only logged.
                    if(weituoObj!=null)
                    {
                        weituoObj.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        // A fixed server message is set and the reply's own errorMsg is not used.
                        weituoObj.responseInfo = ErrorCode.ERR_SERVER_0000_MSG;
                    }                                        
                }
                else if (obj.errorCode == ErrorCode.ERR_SERVER_0009 || obj.errorCode == ErrorCode.ERR_SERVER_0010 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0011 || obj.errorCode == ErrorCode.ERR_SERVER_0012 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0013 || obj.errorCode == ErrorCode.ERR_SERVER_0014 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0015 || obj.errorCode == ErrorCode.ERR_SERVER_0016 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0017 || obj.errorCode == ErrorCode.ERR_SERVER_0018 ||
                    obj.errorCode == ErrorCode.ERR_SERVER_0021)
                {
                    // Same outcome as the group above, with ERR_ORDER_0015_MSG as the message
                    // instead. This branch also ignores errorMsg.
                    if (weituoObj != null)
                    {
                        weituoObj.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        weituoObj.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                    }
                }else if(obj.code == CommandCode.SystemNoStockHK || obj.code == CommandCode.SYSTEMNOGET) 
                {
                    // Marks the record failed. The message then depends on the client type and
                    // GlobalValues.isTradeStockCN.
                    weituoObj.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    // For the FormTradeStockCN user type, isTradeStockCN chooses between a fixed
                    // order message and the server's errorMsg. Other clients always get the fixed
                    // message.
                    if (obj.clientNo == FormTradeStockCN.userType)
                    {
                        if (GlobalValues.isTradeStockCN)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        } else
                        {
                            weituoObj.responseInfo = obj.errorMsg;
                        }
                    }else
                    {
                        weituoObj.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }else if (obj.code == "NETERROR")//网络连接断开
                {
                    // Disconnection. On the UI thread, if the form under key 1023 is open, it is
                    // sent back to login through exitToLogin. No order record is changed.
                    main.Invoke(new Action(() =>
                    {
                        //交易系统退出,交易弹框退出
                        if (GlobalFunctions.FormIsExist(1023))
                        {
                            ((GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld)).exitToLogin();
                        }
                    }));

                }else if (obj.code == CommandCode.ORDERSEARCH)
                {
                    // Search failures go to their own handlers instead of touching an order
                    // record.
                    do_ErrorOrderSearchData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)
                {
                    do_ErrorFilledSearchData(obj);
                }
                else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003 ||
                    obj.code == CommandCode.ORDER004 || obj.code == CommandCode.OrderStockHK)
                {
                    // Submission failures. A matched record gets failure status, a message chosen
                    // by errorCode and a date and time. An unmatched reply is checked only for a
                    // condition-order local number.
                    if (weituoObj != null)
                    {
                        // When the failure reply still carries an order response body, its
                        // orderDate and orderTime are copied onto the record.
                        if (!String.IsNullOrEmpty(obj.infoT))
                        {
                            OrderResponseInfo info = new OrderResponseInfo();
                            info.MyReadString(obj.infoT);

                            weituoObj.time = info.orderTime;
                            weituoObj.date = info.orderDate;
                        }
                        // Status is set before the code chain. Only ERR_ORDER_0001 replaces it,
                        // with TRADE_STATUS_ZIJIN_LESS.
                        weituoObj.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                        {
                            // ERR_LOGIN_0004 also sets the global isUserFrozenFlag. It is the only
                            // code in this chain with an effect beyond the record itself.
                            weituoObj.responseInfo = ErrorCode.ERR_LOGIN_0004_MSG;
                            GlobalValues.isUserFrozenFlag = true;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
                        {
                            // Each code maps to the _MSG constant with the same number. A code not
                            // listed leaves responseInfo as it was, although a non-empty errorMsg
                            // below still replaces it.
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                        {
                            weituoObj.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0002)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0002_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0003)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0003_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0004)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0004_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0005)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0005_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0006)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0006_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0007)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0007_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0008)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0008_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0009)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0009_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0010)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0010_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0011)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0011_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0012)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0012_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0013)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0013_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0015)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0019)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0019_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0020)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0020_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0021)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0021_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0022)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0022_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0023)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0023_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0024)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0024_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0025)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0025_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0026)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0026_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0027)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0027_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0028)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0028_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0029)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0029_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0032)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0033)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0033_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0035)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0035_MSG;
                        }
                        // Fallback timestamp, used only when neither the reply body nor an earlier
                        // update supplied a date. Time is reset with the date so the two stay a
                        // pair.
                        if (String.IsNullOrEmpty(weituoObj.date))
                        {
                            weituoObj.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                            weituoObj.time = GlobalFunctions.getCurrentTime();
                        }
                        // Order matters here. A non-empty server errorMsg overrides whichever
                        // mapped message was chosen above, so a mapped text shows only when the
                        // server sent no text.
                        if (!String.IsNullOrEmpty(obj.errorMsg))
                        {
                            weituoObj.responseInfo = obj.errorMsg;
                        }
                        // Records whose localNo starts with the condition-order prefix refresh the
                        // condition view on the UI thread. Records with the YINGSUN prefix refresh
                        // their own view. Because the two tests are else-if, only the first
                        // matching prefix acts.
                        if (weituoObj.localNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                        { 
                            main.Invoke(new Action(() =>
                            {
                                updateGuaDanDataByWeituoInfoCondition(weituoObj);
                            }));
                        }
                        else if (weituoObj.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                        {
                            main.Invoke(new Action(() =>
                            {
                                updateGuaDanDataByWeituoInfoYing(weituoObj);
                            }));
                        }
                        //港股通提交委托失败时
                        if (obj.code == CommandCode.OrderStockHK)
                        {
                            // Runs for OrderStockHK replies in addition to any prefix-based
                            // refresh above. It is called directly on this thread, not through
                            // main.Invoke.
                            updateGuaDanDataByWeituoInfoStockHK(weituoObj);
                        }
                    }
                    else
                    {
                        //处理条件单提交失败时
                        if (obj.localSystemCode.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                        {
                            main.Invoke(new Action(() =>
                            {
                                // Each form is fetched by key again for every use. The null checks
                                // cover a form that is not open or is of another type, since the
                                // as cast yields null on a type mismatch.
                                if (((GlobalFunctions.getFormByFormKey(AllTypeClassKeyConstants.WINDOW_TRANSACTION_CONDITION_ADD) as FormConditionAdd)) != null)
                                {
                                    ((GlobalFunctions.getFormByFormKey(AllTypeClassKeyConstants.WINDOW_TRANSACTION_CONDITION_ADD) as FormConditionAdd)).TopMost = false;
                                    ((GlobalFunctions.getFormByFormKey(AllTypeClassKeyConstants.WINDOW_TRANSACTION_CONDITION_ADD) as FormConditionAdd)).Focus();
                                }
                                // Reloads the condition-set form through MyLoadData so the list
                                // reflects the failed submission.
                                if ((GlobalFunctions.getFormByFormKey(AllTypeClassKeyConstants.WINDOW_TRANSACTION_CONDITION_SET) as FormConditionSet) != null)
                                {
                                    (GlobalFunctions.getFormByFormKey(AllTypeClassKeyConstants.WINDOW_TRANSACTION_CONDITION_SET) as FormConditionSet).MyLoadData();
                                }
                            }));
                        } 
                    }
                }
                else if (obj.code == CommandCode.CANCEL || obj.code == CommandCode.CANCELCAST || obj.code == CommandCode.CancelStockHK)
                {
                    // Cancel failures. A record already in TRADE_STATUS_YICHEDAN or
                    // TRADE_STATUS_YICHEYUDAN is left unchanged and the method returns at once.
                    if (weituoObj != null)
                    {
                        if(weituoObj.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || weituoObj.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                        {
                            return;
                        }
                        // Status is not changed on a cancel failure. Only the message is set, and
                        // resetAutoCancelList gets the reply's system code and the record's
                        // contract code.
                        weituoObj.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                        resetAutoCancelList(obj.systemCode, weituoObj.code);
                    }
                }
                else if (obj.code == CommandCode.MODIFY || obj.code == CommandCode.ModifyStockHK)
                {
                    // Modify failures never change status. For the FormTradeStockCN user type with
                    // isTradeStockCN set, nothing is written. With it unset, the server errorMsg
                    // is shown. Other clients get ERR_ORDER_0016_MSG.
                    if (weituoObj != null)
                    {
                        if (obj.clientNo == FormTradeStockCN.userType)
                        {
                            if (GlobalValues.isTradeStockCN)
                            {
                            }
                            else
                            {
                                weituoObj.responseInfo = obj.errorMsg;
                            }
                        }else
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
                        }
                    }
                }
                else if (obj.code == CommandCode.MODIFYPW)
                {
                    // A password-change failure is passed with infoT to the password window,
                    // through that window's own Invoke. When no window is open, the reply is only
                    // logged.
                    if (main.pwdWin != null)
                    {
                        main.pwdWin.Invoke(new Action(() =>
                        {
                            (main.pwdWin as FormModifyPassword).fail(obj.infoT);
                        }));
                    }
                }else if (obj.code == CommandCode.SETYINGSUN)
                {
                    // SETYINGSUN failure notifies whichever of the forms under keys 1018 and 1043
                    // are open. setFail is called directly, not through Invoke.
                    if (GlobalFunctions.FormIsExist(1018))
                    {
                        ((GlobalFunctions.getFormByFormKey(1018) as FormYingSunSet)).setFail();
                    }
                    if (GlobalFunctions.FormIsExist(1043))
                    {
                        ((GlobalFunctions.getFormByFormKey(1043) as FormYingSunSimpleSet)).setFail();
                    }
                }
                else if (obj.code == CommandCode.ConditionSet)
                {
                    // ConditionSet failure notifies the form under key 1019 if it is open, again
                    // without Invoke.
                    if (GlobalFunctions.FormIsExist(1019))
                    {
                        ((GlobalFunctions.getFormByFormKey(1019) as FormConditionSet)).setFail();
                    }
                }
                else if(obj.code == CommandCode.MoneyApply)//转账申请返回
                {
                    // Transfer replies are handed to the server object as they are, error or not,
                    // so that object decides how to show them.
                    server.do_ReceiveTransferMoney(obj);
                }
                else if(obj.code == CommandCode.StatusStockHK)
                {
                    // StatusStockHK marks the record failed. Only the FormTradeStockCN user type
                    // with isTradeStockCN unset gets code-specific text, which is looked up by
                    // resource key through getTxtByKey.
                    weituoObj.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    if (obj.clientNo == FormTradeStockCN.userType)
                    {
                        if (GlobalValues.isTradeStockCN)
                        {
                            weituoObj.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }else
                        {
                            // Codes are compared as exact strings. For example, "20032" selects
                            // Msg_Content_100424, while an unlisted code such as "20014" reaches
                            // the final else and shows errorMsg.
                            if(obj.errorCode=="20032")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100424");
                            }else if(obj.errorCode == "20000")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100425");
                            }
                            else if (obj.errorCode == "20001")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100426");
                            }
                            else if (obj.errorCode == "20002")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100427");
                            }
                            else if (obj.errorCode == "20003")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100428");
                            }
                            else if (obj.errorCode == "20004")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100429");
                            }
                            else if (obj.errorCode == "20005")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100430");
                            }
                            else if (obj.errorCode == "20006")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100431");
                            }
                            else if (obj.errorCode == "20007")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100432");
                            }
                            else if (obj.errorCode == "20008")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100433");
                            }
                            else if (obj.errorCode == "20009")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100434");
                            }
                            else if (obj.errorCode == "20010")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100435");
                            }
                            else if (obj.errorCode == "20011")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100436");
                            }
                            else if (obj.errorCode == "20012")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100437");
                            }
                            else if (obj.errorCode == "20013")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100438");
                            }
                            else if (obj.errorCode == "20015")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100439");
                            }
                            else if (obj.errorCode == "20019")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100440");
                            }
                            else if (obj.errorCode == "20020")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100441");
                            }
                            else if (obj.errorCode == "20021")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100442");
                            }
                            else if (obj.errorCode == "20022")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100443");
                            }
                            else if (obj.errorCode == "20023")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100444");
                            }
                            else if (obj.errorCode == "20024")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100445");
                            }
                            else if (obj.errorCode == "20025")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100446");
                            }
                            else if (obj.errorCode == "20026")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100447");
                            }
                            else if (obj.errorCode == "20027")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100448");
                            }
                            else if (obj.errorCode == "20028")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100449");
                            }
                            else if (obj.errorCode == "20029")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100450");
                            }
                            else if (obj.errorCode == "20033")
                            {
                                weituoObj.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100451");
                            }
                            else
                            {
                                // Any code without its own text shows the server's errorMsg
                                // unchanged, which may be empty.
                                weituoObj.responseInfo = obj.errorMsg;
                            }
                        }
                    }else
                    {
                        // Clients other than the FormTradeStockCN user type always get the fixed
                        // order message, whatever the code.
                        weituoObj.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
            }catch(Exception ex)
            {
                // Logging is the only handling, so a record may be left partly updated if a step
                // above threw.
                GlobalFunctions.logException(ex);
            }
        }
       
        /// <summary>
        /// 查询返回异常的时候
        /// </summary>
        /// <param name="obj"></param>
        public void do_ErrorOrderSearchData(NetInfo obj)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 查询返回异常的时候
        /// </summary>
        /// <param name="obj"></param>
        public void do_ErrorFilledSearchData(NetInfo obj)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 当交易相关返回值 (委托的时候)
        /// </summary>
        public void doReceivedResponseInfoOrder(NetInfo obj)
        {
            // The reply body is parsed first. Every later step, including the new-record path,
            // reads from this parsed info.
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // Looks up by system number only, unlike doTradeError, which also falls back to
                // the local number. A miss leads to a new record being built from the reply.
                WeituoInfo weituoObj = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                UseContract contractObj = GlobalFunctions.getContractInfoFutures(info.code);
                int moneyLength = 0;
                // The money decimal length comes from the contract resolved by info.code. It is
                // passed on only when a new record is generated.
                moneyLength = GlobalFunctions.getMoneyDotLength(contractObj);
                //如果已经存在该委托,则更新相应字段
                if (weituoObj != null)
                {
                    // Only ORDER002 replies set isForcePingCang. Every other command clears it, so
                    // the flag follows the latest reply.
                    if (obj.code == CommandCode.ORDER002)
                    {
                        weituoObj.isForcePingCang = true;
                    }
                    else
                    {
                        weituoObj.isForcePingCang = false;
                    }
                    // The system number, trade type and timestamps come from this reply and
                    // overwrite values set at submission.
                    weituoObj.systemNo = obj.systemCode;
                    weituoObj.tradeType = getTradeTypeNameByCode(info.FIsRiskOrder);
                    //提交委托后返回时间为委托提交时间
                    weituoObj.date = info.orderDate;
                    weituoObj.time = info.orderTime;
                    // Both userId and xiadanUser take obj.todayCanUse as sent in the reply.
                    weituoObj.userId = obj.todayCanUse;
                    weituoObj.xiadanUser = obj.todayCanUse;
                    //将响应报文中的所有信息更新到对象内存中
                    if (!GlobalFunctions.isNull(info.orderNo))
                    {
                        weituoObj.orderNo = info.orderNo;
                    }
                    weituoObj.origOrderNo = info.origOrderNo;
                    // Moves the record to TRADE_STATUS_YIPAIDUI only when it is not in BUFEN,
                    // WANQUAN, YICHEDAN, YICHEYUDAN, ZHILING_FAIL or ZIJIN_LESS. An acceptance
                    // reply processed after any of those states therefore does not roll the record
                    // back.
                    if (weituoObj.status != GlobalConstants.TRADE_STATUS_BUFEN && weituoObj.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && weituoObj.status != GlobalConstants.TRADE_STATUS_YICHEDAN && weituoObj.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && weituoObj.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && weituoObj.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS
                        )
                    {
                        weituoObj.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        // The font color is derived from the new status, so the two change
                        // together.
                        weituoObj.cellFontColor = getStatusColor(weituoObj.status);
                        weituoObj.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }
                    //数据在responseInfo中返回,然后从RESPONSE中取值更新到服务器端的响应报文字段中
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.systemNo, weituoObj);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.orderNo, weituoObj);
                    }
                    //更新界面
                    //交易所不同，调用的控件显示也不同
                    if (GlobalFunctions.isInnerFuturesContract(weituoObj.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(weituoObj);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(weituoObj);
                    }
                    //excel下单返回字符串
                    if (weituoObj.excelOrderFlag)
                    {
                        // For records with excelOrderFlag set, fields are joined with "@" in a
                        // fixed order: the ORDER command code, localNo, systemNo, orderNo,
                        // exchange, contract, buy/sell code, quantity, price, date, time and
                        // status.
                        string jsonStr = "";
                        jsonStr += CommandCode.ORDER;
                        jsonStr = jsonStr + "@" + weituoObj.localNo;
                        jsonStr = jsonStr + "@" + weituoObj.systemNo;
                        jsonStr = jsonStr + "@" + weituoObj.orderNo;
                        jsonStr = jsonStr + "@" + weituoObj.jiaoyisuo_code;
                        jsonStr = jsonStr + "@" + weituoObj.code;
                        jsonStr = jsonStr + "@" + getBuySaleByName(weituoObj.buySale);
                        jsonStr = jsonStr + "@" + weituoObj.tradeNumber;
                        jsonStr = jsonStr + "@" + weituoObj.tradePrice;
                        jsonStr = jsonStr + "@" + weituoObj.date;
                        jsonStr = jsonStr + "@" + weituoObj.time;
                        jsonStr = jsonStr + "@" + weituoObj.status;
                    }
                }
                //如果不存在该委托,则新建委托记录
                else
                {
                    // A new record is generated from the reply and contract. The same ORDER002
                    // rule for isForcePingCang is applied after generation.
                    weituoObj = generateWeituoInfoByOrderResponseInfo(obj, info, contractObj, moneyLength);
                    if (obj.code == CommandCode.ORDER002)
                    {
                        weituoObj.isForcePingCang = true;
                    }
                    else
                    {
                        weituoObj.isForcePingCang = false;
                    }
                    //添加到列表中
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituoObj.localNo))
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(weituoObj.localNo, weituoObj);
                    }
                    //数据在responseInfo中返回,然后从RESPONSE中取值更新到服务器端的响应报文字段中
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.systemNo, weituoObj);
                    }
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(weituoObj.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituoObj.orderNo, weituoObj);
                    }
                    //更新界面
                    main.Invoke(new Action(() =>
                    {
                        updateGuaDanDataInnerByWeituoInfo(weituoObj);
                    }));
                    updateGuaDanDataByWeituoInfo(weituoObj);
                }
                //委托成功声音提示(为了“委托成功，“的提示语句能放在一起，所以和交易区别开来)
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);//提交委托声音
                    }));
                }

                if (weituoObj.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                }

                // Condition orders are matched on obj.localSystemCode, not on the record's
                // localNo. The matching condition gets the tjStatus for code "5".
                if (obj.localSystemCode.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    // FirstOrDefault takes the first condition with this number, so a later
                    // duplicate is not updated.
                    ConditionOrderInfo conditionObj = GlobalValues.conditionDataList.FirstOrDefault(p => p.conditionOrderNo == obj.localSystemCode);
                    if (conditionObj != null)
                    {
                        conditionObj.tjStatus = GlobalFunctions.getTJStatusByCode("5");
                        if (GlobalFunctions.FormIsExist(1019))
                        {
                            FormConditionSet form = (GlobalFunctions.getFormByFormKey(1019) as FormConditionSet);
                            // The condition form is refreshed only when its current condition
                            // number is set and equals the condition's tjSequence. Other
                            // conditions shown in that form are not redrawn here.
                            if (!GlobalFunctions.isNull(form.currentConditionNo) && form.currentConditionNo == conditionObj.tjSequence)
                            {
                                main.Invoke(new Action(() =>
                                {
                                    form.setConditionList();
                                }));
                            }
                        }
                    }
                }
                //如果订阅了，查流水界面就刷新
                main.BeginInvoke(new Action(()=>
                {
                    // This runs later on the UI thread through BeginInvoke, so the handler does
                    // not wait for it. The setting is read when the delegate runs, not when it is
                    // posted.
                    string reFlag = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig);
                    if (reFlag == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));               
            }
            catch (Exception ex)
            {
                // Logging is the only handling, so a record or dictionary may be left partly
                // updated if a step above threw.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
