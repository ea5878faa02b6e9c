/*
 * Applies server messages about commodities, login rights and remembered login users to the
 * client's shared state. Commodity messages carry serialized rows in infoT, which are parsed into
 * lists. The product list is then rebuilt or patched on the UI thread through main.Invoke, and
 * main.SendInfoToFrom is called afterwards. Login responses are mapped flag by flag into
 * GlobalValues and the TradeConfigDataManager entries. Remembered users are kept both in
 * LoginedUserConfig, which is reloaded from LoginedUserFile before each edit, and in
 * LoginedUserList, each under its own lock. Fee updates only patch products that
 * do_ReceiveCommodityInfoLst has already built, so they have no effect on an empty list.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BaseLib;
using CommonClassLib;
using CommonFunction;
using System.Timers;
using VelnoVik;
using FenneLio;
using System.Xml.Serialization;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        #region=============处理消息=======================

        #region 商品
        /// <summary>
        /// Patches fee fields on products already in ProductInfoLst. Products with no matching fee
        /// row keep their current values, and fee rows with no matching product are ignored. The
        /// *Default fields are never touched here, so they keep the values loaded with the
        /// commodity list.
        /// </summary>
        private void do_ReceiveCommodityFeeLst(NetInfo obj)
        {
            try
            {
                List<CommodityInfo> commodityFeeList = CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommodityInfo.MyPropToString(), obj.infoT);

                // Invoke runs the loop synchronously on the UI thread, so ProductInfoLst is only
                // changed from that thread in this handler.
                main.Invoke(new Action(() =>
                {
                    foreach (ProductInfo info in GlobalValues.ProductInfoLst)
                    {
                        // Rows are matched on the exchange and commodity pair. If a pair appears
                        // twice, the first row wins.
                        CommodityInfo commodityFee = commodityFeeList.Where(x => x.FExchangeNo == info.ExchangeNo && x.FCommodityNo == info.CommodityNo).FirstOrDefault();
                        if (commodityFee != null)
                        {
                            info.DotProfit = commodityFee.FDotProfit;
                            info.DipositMoney = commodityFee.FDipositMoney;
                            info.DipositMoneyKeep = commodityFee.FDipositMoneyKeep;
                            info.Leverage = commodityFee.FLeverage;
                        }
                    }
                    // Called once after every product has been patched, even when no row matched.
                    main.SendInfoToFrom(2027, 1145, true);
                }));

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Replaces the whole product list with the rows from this message. A null parse result
        /// leaves the current list and sends no notification.
        /// </summary>
        private void do_ReceiveCommodityInfoLst(NetInfo obj)
        {
            try
            {
                List<CommodityInfo> commodityInfoList = CommonFunction.CommonFunction.ObjectListFromString<CommodityInfo>(CommodityInfo.MyPropToString(), obj.infoT);
                if (commodityInfoList != null)
                {
                    main.Invoke(new Action(() =>
                    {
                        // The list is cleared first, so it holds only products from this message.
                        // Earlier products are never merged with the new ones.
                        GlobalValues.ProductInfoLst.Clear();
                        // Rows with a higher FRecommend come first, whatever their exchange. Ties
                        // sort by exchange number ascending, then by commodity number ascending.
                        // For example, a recommended row from exchange B comes before an
                        // unrecommended row from exchange A.
                        foreach (CommodityInfo cm in commodityInfoList.OrderByDescending(h => h.FRecommend).ThenBy(i => i.FExchangeNo).ThenBy(k => k.FCommodityNo))
                        {                           
                            ProductInfo info = new ProductInfo();
                            info.ExchangeNo = cm.FExchangeNo;
                            info.CommodityNo = cm.FCommodityNo;
                            info.Recommend = cm.FRecommend;
                            decimal _size;
                            // TryParse sets _size to 0 on failure, so an empty or non-numeric
                            // FSize gives a ContractSize of 0 rather than an exception.
                            decimal.TryParse(cm.FSize, out _size);
                            info.ContractSize = _size;
                            info.DipositMoney = cm.FDipositMoney;
                            info.DipositMoneyKeep = cm.FDipositMoneyKeep;
                            info.CommodityType = cm.FFuturesType;
                            // A null or empty futures type falls back to "1".
                            if (string.IsNullOrEmpty(info.CommodityType))
                            {
                                info.CommodityType = "1";
                            }
                            info.DotProfit = cm.FDotProfit;
                            info.Leverage = cm.FLeverage;
                            info.FilledTotal = cm.FFilledTotal;
                            // The *Default copies freeze the values from this message. Later fee
                            // messages overwrite only the live fields, so the defaults stay as
                            // first loaded.
                            info.DotProfitDefault = cm.FDotProfit;
                            info.DipositMoneyDefault = cm.FDipositMoney;
                            info.DipositMoneyKeepDefault = cm.FDipositMoneyKeep;
                            info.LeverageDefault = cm.FLeverage;
                            // A product is added only when a futures contract with the same
                            // exchange and commodity exists in ContractListFutures. Rows without
                            // one are dropped, so that list must already be filled when this
                            // message arrives.
                            UseContract contract = GlobalValues.ContractListFutures.Where(x => x.FExchangeNo == cm.FExchangeNo && x.FCommodityNo == cm.FCommodityNo).FirstOrDefault();
                            if (contract != null)
                            {
                                info.Currency = contract.CommodityFCurrencyNo;
                                // The name is taken from the Chinese field only for "zh-CN" and
                                // from the English field for any other language. If the chosen
                                // name is empty, the commodity number is shown instead.
                                if (GlobalValues.currentLanguage == "zh-CN")
                                {
                                    info.CommodityName = contract.CommodityFName;
                                }
                                else
                                {
                                    info.CommodityName = contract.CommodityFNameEN;
                                }
                                if (string.IsNullOrEmpty(info.CommodityName))
                                {
                                    info.CommodityName = contract.FCommodityNo;
                                }
                                info.UpperTick = contract.FUpperTick;
                                info.ProductDot = contract.FProductDot;
                                GlobalValues.ProductInfoLst.Add(info);
                            }
                        }
                        // Sent once after the rebuild, even when every row was dropped and the
                        // list is empty.
                        main.SendInfoToFrom(2027, 2026, true);
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion 商品
        #region == 问题 ==

        /// <summary>
        /// Sends a bare request with only the command code set. Any send failure is logged, not
        /// rethrown.
        /// </summary>
        public void requestQuestion()
        {
            try
            {
                NetInfo nNetInfo = new NetInfo();
                nNetInfo.code = CommandCode.GetVerifyQuestionList;
                sendData(nNetInfo, true, true);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion 问题

        #region 登录相关
        /// <summary>
        /// Maps the futures login response into global rights. Most flags are true only for the
        /// exact string "1"; null, empty or any other value gives false.
        /// </summary>
        private void SetUserRightFutures(LoginResponseInfo info)
        {
            try
            {
                GlobalValues.canUseStrategyFlag = info.FStrategy == "1";
                GlobalValues.canTradeInnerFlag = info.FInner == "1";
                GlobalValues.canUseChaoDanFlag = info.FChaoDan == "1";
                GlobalValues.canUseYingSunFlag = info.FYingSun == "1";

                GlobalValues.canTradeOptionFlag = info.FOption == "1";
                GlobalValues.canSellOptionFlag = info.FSelAll == "1";

                GlobalValues.canUseCMEMarketFlag = info.FCMEMarket == "1";
                GlobalValues.canUseCMECBTMarketFlag = info.FCMECBTMarket == "1";
                GlobalValues.canUseCMECOMEXMarketFlag = info.FCMECOMEXMarket == "1";
                GlobalValues.canUseCMENYMEXMarketFlag = info.FCMENYMEXMarket == "1";

                // The three ICE flags are also forced true when DefaultMarketRightIce is set,
                // whatever the response says.
                GlobalValues.canUseICEUSMarketFlag = info.ICEUSMarket == "1" || GlobalValues.DefaultMarketRightIce;
                GlobalValues.canUseICEECMarketFlag = info.ICEECMarket == "1" || GlobalValues.DefaultMarketRightIce;
                // Any value other than "0", including null or empty, marks the user as
                // professional.
                GlobalValues.IsProfessionalCMEMarket = info.FISProfessional != "0";
                GlobalValues.canUseICEEFMarketFlag = info.ICEEFMarket == "1" || GlobalValues.DefaultMarketRightIce;

                GlobalValues.EurexMarketRight = info.EurexMarket;
                // The raw value is kept in EurexMarketRight. Access is denied for "0", "4" or "",
                // and granted for anything else, including null, since null equals none of the
                // three.
                if (info.EurexMarket == "0" || info.EurexMarket == "4" || info.EurexMarket == "")
                {
                    GlobalValues.canUseXEurexMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseXEurexMarketFlag = true;
                }
                GlobalValues.noticeModifyPasswordFlag = info.frontendPort == "1";
                // HKEX rights depend on FHKEXMarket. "0" gives no access and no prompt. "3" also
                // denies access but turns the prompt on. Any other value, e.g. "1", gives access
                // without a prompt.
                GlobalValues.CanUseHKEXMarketFlag = info.FHKEXMarket != "0";
                GlobalValues.MultiLoginFutures = info.FMultiLogin == "Y";
                GlobalValues.CanUseHKEXMarketPrompt = false;
                if (info.FHKEXMarket == "3")
                {
                    GlobalValues.CanUseHKEXMarketFlag = false;
                    GlobalValues.CanUseHKEXMarketPrompt = true;
                }
                if (info.FISOverSea == "1")
                {
                    GlobalValues.ISOverSeaFlag = true;
                }
                else
                {
                    GlobalValues.ISOverSeaFlag = false;
                }


                GlobalValues.UserIdCardNo = info.FIDNumber;
                GlobalValues.FHKEXMarketFee = info.FHKEXMarketFee;

                GlobalValues.HKEXFuturesRightType = info.FHKEXMarket;
                GlobalValues.INECashRatio = info.ratioINE;

                // The HKEX futures config is marked over its terminal limit for any value other
                // than "0" or "", null included. When over the limit, CanUseHKEXMarketFlag and
                // MarketDisplayRight are switched off, while MarketRight keeps the earlier value.
                // Example: FHKEXMarket "1" and HKEXIsOverMaxTerminal "1" give MarketRight true,
                // MarketDisplayRight false and CanUseHKEXMarketFlag false.
                TradeConfigData cfg2 = TradeConfigDataManager.FuturesInstance["HKEX"];
                cfg2.IsOverMaxTerminal = info.HKEXIsOverMaxTerminal != "0" && info.HKEXIsOverMaxTerminal != "";
                cfg2.OverMaxTerminalMoney = info.HKEXOverMoney.Decimal();
                cfg2.MarketRight = GlobalValues.CanUseHKEXMarketFlag;
                cfg2.MarketDisplayRight = cfg2.MarketRight;
                if (cfg2.IsOverMaxTerminal)
                {
                    GlobalValues.CanUseHKEXMarketFlag = false;
                    cfg2.MarketDisplayRight = GlobalValues.CanUseHKEXMarketFlag;
                }

                // FNYFlag is read by character position: index 0 sets the NY-INE trade right and
                // index 1 sets DL-DCE. For example, "10" gives INE true and DCE false. A
                // one-character value leaves DL-DCE unchanged.
                if (info.FNYFlag != null && !info.FNYFlag.IsNull())
                {
                    char[] _array = info.FNYFlag.ToCharArray();
                    if (_array.Length > 0)
                    {
                        TradeConfigDataManager.FuturesCNOutInstance["NY-INE"].TradeRight = _array[0] == '1';
                    }
                    if (_array.Length > 1)
                    {
                        TradeConfigDataManager.FuturesCNOutInstance["DL-DCE"].TradeRight = _array[1] == '1';
                    }
                }

                // The default CN-out entry can trade if either INE or DCE can. This runs even when
                // FNYFlag was absent, so it then uses whatever rights those entries already held.
                TradeConfigDataManager.FuturesCNOutInstance["ZD_FuturesCNOut_DEFAULT"].TradeRight = TradeConfigDataManager.FuturesCNOutInstance["NY-INE"].TradeRight ||
                    TradeConfigDataManager.FuturesCNOutInstance["DL-DCE"].TradeRight;

                // isSubClient is converted to an integer and cast straight to AccountType.
                AccountManager.Futures.AccountType = (BaseLib.AccountType)info.isSubClient.Int();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Maps the stock login response into global rights. The response's futures-named market
        /// fields are read for stock markets here: FCMEMarket for HK, FCMECOMEXMarket for the US,
        /// FCMENYMEXMarket for KRX and FCMECBTMarket for SGXQ.
        /// </summary>
        private void SetUserRightStockHK(LoginResponseInfo info)
        {
            try
            {
                // HK stock access is denied for "0", "4" or "" and granted for anything else,
                // including null. The value "3" is handled further down.
                if (info.FCMEMarket == "0" || info.FCMEMarket == "4" || info.FCMEMarket == "")
                {
                    GlobalValues.canUseStockHKMarketFlag = false;
                }
                else
                {
                    GlobalValues.canUseStockHKMarketFlag = true;
                }
                GlobalValues.canUseStockAMMarketFlag = info.FCMECOMEXMarket == "1";
                GlobalValues.canTradeStockAM = info.FCanTradeStockAM == "1";
                GlobalValues.canTradeStockHK = info.FCanTradeStockHK == "1";
                GlobalValues.noticeModifyPasswordFlag = info.frontendPort == "1";
                // An empty userType keeps the previous userTypeStockHK instead of clearing it.
                if (!string.IsNullOrEmpty(info.userType))
                {
                    GlobalValues.userTypeStockHK = info.userType;
                }
                // For these KRX flags any value other than "0", including empty or null, counts as
                // allowed. The KRX TradeRight entry set further down requires exactly "1".
                GlobalValues.canTradeStockKRX = info.FCanTradeStockKRX != "0";
                GlobalValues.canUseStockKRXMarketFlag = info.FCMENYMEXMarket != "0";

                GlobalValues.MultiLoginStock = info.FMultiLogin == "Y";
                GlobalValues.SellStockHK = info.FSellStockHK == "1";
                GlobalValues.SellStockAM = info.FSellStockAM == "1";
                // The SGXQ trade flag follows the same rule: anything but "0". The market flag
                // also excludes "", and "2" is handled next.
                GlobalValues.canTradeStockSGQ = info.FCanTradeStockSGXQ != "0";
                GlobalValues.canUseStockSGQMarketFlag = (info.FCMECBTMarket != "0" && info.FCMECBTMarket != "");

                // "3" overrides the earlier grant: HK stock access is off and the prompt is on.
                // Every other value clears the prompt.
                if (info.FCMEMarket == "3")
                {
                    GlobalValues.canUseStockHKMarketFlag = false;
                    GlobalValues.CanUseStockHKMarketPrompt = true;
                }
                else
                {
                    GlobalValues.CanUseStockHKMarketPrompt = false;
                }

                // "2" overrides the SGXQ market grant in the same way and turns its prompt on.
                if (info.FCMECBTMarket == "2")
                {
                    GlobalValues.canUseStockSGQMarketFlag = false;
                    GlobalValues.CanUseStockSGXQMarketPrompt = true;
                }
                else
                {
                    GlobalValues.CanUseStockSGXQMarketPrompt = false;
                }

                GlobalValues.UserIDCardTypeStock = info.FIDNumber;
                // The HK stock right type is reset to empty on every stock login.
                GlobalValues.StockHKRightType = "";

                // Per-exchange trade rights in the stock config require exactly "1" in the
                // matching response field.
                TradeConfigDataManager.StockInstance["HKEX"].TradeRight = info.FCanTradeStockHK == "1";
                TradeConfigDataManager.StockInstance["NASD"].TradeRight = info.FCanTradeStockAM == "1";
                TradeConfigDataManager.StockInstance["KRX"].TradeRight = info.FCanTradeStockKRX == "1";
                TradeConfigDataManager.StockInstance["SGXQ"].TradeRight = info.FCanTradeStockSGXQ == "1";
                TradeConfigDataManager.StockInstance["ASX"].TradeRight = info.FCanTradeStockAU == "1";

                // These two exchanges are always enabled, whatever the response says.
                TradeConfigDataManager.StockInstance["XSSC"].TradeRight = true;
                TradeConfigDataManager.StockInstance["XSEC"].TradeRight = true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The config is reloaded from the file before the edit and saved right after. This keeps
        /// entries written to the file elsewhere. The in-memory login entry, if one exists, is then
        /// given the new password.
        /// </summary>
        public void updateUserPwd(string userType, string userId, string pwd)
        {
            try
            {
                lock (GlobalValues.LoginedUserConfig)
                {
                    GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                    GlobalFunctions.updateDictionaryValue(userType, userId, pwd, GlobalValues.LoginedUserConfig, true);
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                }
                lock (GlobalValues.LoginedUserList)
                {
                    LoginInfo info = GlobalValues.LoginedUserList.FirstOrDefault(p => p.userType == userType && p.userId == userId);
                    if (info != null)
                    {
                        info.userPwd = pwd;
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Removes matching users from both the config dictionary and LoginedUserList, then saves
        /// the file. Only users present in LoginedUserList are removed from the config, so a user
        /// stored only in the file stays there.
        /// </summary>
        public void delLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                lock (GlobalValues.LoginedUserConfig)
                {
                    GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                    // The loop runs backwards so that removing an entry does not shift the indexes
                    // still to be visited.
                    for (int i = GlobalValues.LoginedUserList.Count - 1; i >= 0; i--)
                    {
                        LoginInfo info = GlobalValues.LoginedUserList[i];
                        if (info.userId == userId && info.userType == userType)
                        {
                            if (GlobalValues.LoginedUserConfig.ContainsKey(info.userType))
                            {
                                if (GlobalValues.LoginedUserConfig[info.userType].ContainsKey(info.userId))
                                {
                                    GlobalValues.LoginedUserConfig[info.userType].Remove(info.userId);
                                }
                            }
                            GlobalValues.LoginedUserList.Remove(info);
                        }
                    }
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Records a user in the reloaded config dictionary. Unlike updateUserPwd, it does not
        /// write the file. It adds to LoginedUserList only when no entry with the same id and type
        /// exists, so an existing entry keeps its old password object.
        /// </summary>
        private void addLoginUser(string userType, string userId, string pwd)
        {
            try
            {
                lock (GlobalValues.LoginedUserConfig)
                {
                    GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                    GlobalFunctions.updateDictionaryValue(userType, userId, pwd, GlobalValues.LoginedUserConfig, true);
                }
                LoginInfo info = new LoginInfo();
                info.userId = userId;
                info.userPwd = pwd;
                info.userType = userType;
                lock (GlobalValues.LoginedUserList)
                {
                    if (GlobalValues.LoginedUserList.FirstOrDefault(p => p.userId == userId && p.userType == userType) == null)
                    {
                        GlobalValues.LoginedUserList.Add(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Remembers the user, then picks the account by type. "" or "0" means futures, plus inner
        /// CN futures when InnerTradeFlag is set. The Spot description means spot. Any other type
        /// goes to HK/US stock when CanUseStockHKAMFlag is set, otherwise to CN stock only for "2".
        /// Because of this order, type "2" becomes HK stock whenever that flag is on. Unmatched
        /// types are remembered but set no account.
        /// </summary>
        private void SetUserInfo(string userType, string userId, string pwd)
        {
            try
            {
                addLoginUser(userType, userId, pwd);
                if (userType == "" || userType == "0")
                {
                    AccountManager.Futures.UserId = userId;
                    AccountManager.Futures.LoginState = AccountState.LoadingData;
                    GlobalValues.CurrentUserFutures = userId;
                    GlobalValues.CurrentUserPwdFutures = pwd;

                    if (GlobalValues.InnerTradeFlag)
                    {
                        AccountManager.FuturesCN.UserId = userId;
                        AccountManager.FuturesCN.LoginState = AccountState.LoadingData;
                        GlobalValues.CurrentUserFuturesInner = userId;
                        GlobalValues.CurrentUserPwdFuturesInner = pwd;
                    }
                }
                else if (userType == EnumExtension.GetDescription(TradeType.Spot, true))
                {
                    AccountManager.Spot.UserId = userId;
                    AccountManager.Spot.LoginState = AccountState.LoadingData;
                    GlobalValues.CurrentUserSpot = userId;
                    GlobalValues.CurrentUserPwdSpot = pwd;
                }
                else if (GlobalValues.CanUseStockHKAMFlag)
                {
                    AccountManager.StockHK.UserId = userId;
                    AccountManager.StockHK.LoginState = AccountState.LoadingData;
                    GlobalValues.CurrentUserStockHK = userId;
                    // HK and US stock share one login, so the same id and password are stored for
                    // both.
                    GlobalValues.CurrentUserPwdStockHK = pwd;
                    GlobalValues.CurrentUserStockAM = userId;
                    GlobalValues.CurrentUserPwdStockAM = pwd;
                }
                else if (GlobalFunctions.isOnlyStockCN() && userType == "2")
                {
                    AccountManager.StockCN.UserId = userId;
                    AccountManager.StockCN.LoginState = AccountState.LoadingData;
                    GlobalValues.CurrentUserStockCN = userId;
                    GlobalValues.CurrentUserPwdStockCN = pwd;
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The warning is shown only when the reply parses into at least one row and errorMsg is
        /// exactly "1". Otherwise the message is ignored.
        /// </summary>
        private void do_ReceiveLoginMultData(NetInfo obj)
        {
            try
            {
                List<LoginInfo> reply = CommonFunction.CommonFunction.ObjectListFromString<LoginInfo>(LoginInfo.MyPropToString(), obj.infoT);
                if (reply != null && reply.Count > 0 && obj.errorMsg == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100514"));
                    }));
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// An empty clientNo or the futures type logs out futures, and the HK stock type logs out
        /// stock. Any other clientNo logs out nothing, but the message is still shown, owned by
        /// main, after the logout.
        /// </summary>
        private void do_ReceiveLoginRidData(NetInfo obj)
        {
            try
            {
                main.Invoke(new Action(() =>
                {
                    if (obj.clientNo == "" || obj.clientNo == FormTradeFutures.userType)
                    {
                        main.exitLogin(FormTradeFutures.userType);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        main.exitLogin(FormTradeStockHK.userType);
                    }
                    MessageBox.Show(main, GlobalFunctions.getTxtByKey("Msg_Content_100555"));
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion 登录相关
        #endregion=============处理消息=======================
    }


}
