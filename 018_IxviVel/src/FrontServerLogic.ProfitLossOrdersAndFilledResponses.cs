/*
 * Handles incoming order and fill messages for the trading front end: it tracks pending orders,
 * updates profit/loss trigger settings, and turns fill responses into display rows, position
 * changes and user notices. Shared global lists are searched under `lock`, while changes to lists
 * shown on screen are marshalled to the UI thread through `main.Invoke`. A fill runs in a fixed
 * order: parse the response, drop duplicates by fill number, build a `ChengJiaoDetailInfo`, adjust
 * positions (the overseas handler only), update totals and the order lookup dictionary, add the
 * display row, then show optional notices. Positions are adjusted by closing existing hold-detail
 * records one match at a time before any remainder is added as a new holding row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using CommonClassLib.DBAccess;

using FenneLio;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// update yingsun info by weituo data
        /// </summary>
        /// <param name="weituo">weituo data</param>
        public void addYingSunOrderData(WeiTuoInfo weituo)
        {
            // Exceptions are logged and not rethrown, so a bad record never stops the caller's
            // message loop.
            try
            {
                // Duplicates are judged by `systemNo` in the full list only; an order already
                // present is ignored entirely and never reaches the filtered list either.
                if (GlobalValues.WeiTuoDataList_chaodan_all.FirstOrDefault(t => t.systemNo == weituo.systemNo) == null)
                {
                    // Newest orders go to index 0, so both lists stay ordered newest first.
                    GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
                    // The filtered list only gets the order when form 1030 is open and its
                    // selected instrument code matches the order's code; otherwise only the full
                    // list grows.
                    if (GlobalFunctions.FormIsExist(1030))
                    {
                        FormChaoDan childform = GlobalFunctions.getFormByFormKey(1030) as FormChaoDan;
                       
                        if (childform.stockInfo.code == weituo.code)
                        {
                            GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one while reading the open form, is logged here and the
                // insertion into the full list stays in effect.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// update yingsun info by weituo info
        /// </summary>
        /// <param name="weituo">weituo data</param>
        public void updateYingsunSetInfoByWeituoInf(WeiTuoInfo weituo)
        {
            // Errors anywhere in the status update are logged and swallowed, so a trigger can be
            // left partly updated.
            try
            {
                YingSunSetInfo yingsun = null;

                // Only the lookup runs under the lock; the entry found is then changed outside it.
                lock (GlobalValues.yingsunsetDataList)
                {
                    // A trigger setting is matched to the order through the order's `systemNo`
                    // stored as `sendSystemNo` when the trigger sent it.
                    yingsun = GlobalValues.yingsunsetDataList.FirstOrDefault(t => t.sendSystemNo == weituo.systemNo);
                }

                if (yingsun != null)
                {

                    // When the trigger has a `chaodanSystemNo`, the order is taken out of the
                    // filtered order list on the UI thread, because that list is bound to a form.
                    if (!GlobalFunctions.isNull(yingsun.chaodanSystemNo))
                    {
                        main.Invoke((Action)delegate()
                        {
                            GlobalValues.WeiTuoDataList_chaodan.Remove(weituo);
                        });
                    }

                    // Both cancelled states map to status code "3". The cancelled count is the
                    // ordered amount minus the filled amount, for example `tradeNumber` "10" and
                    // `okNumber` "4" give `canceledQuantity` "6".
                    if ((weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                       || (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                    {
                        yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                        yingsun.filledQuantity = weituo.okNumber;
                        yingsun.canceledQuantity = (GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber)).ToString();
                    }
                    else
                    {
                        // Status for orders that are still live: nothing filled gives code "8", a
                        // partial fill gives "4", and a full fill gives "5". The partial test
                        // compares the two quantity strings as text, not as numbers.
                        if (GlobalFunctions.PaseInt(weituo.okNumber) == 0)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("8");
                        }
                        else if (weituo.tradeNumber != weituo.okNumber)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("4");
                        }
                        else
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("5");
                        }
                        yingsun.filledQuantity = weituo.okNumber;
                    }

                    // Unless the status name equals the one for code "1", the trigger is removed
                    // from its list on the UI thread, but only while form 1018 is open.
                    if (yingsun.status != GlobalFunctions.getYingSunSetStatusNameByCode("1"))
                    {
                        if (GlobalFunctions.FormIsExist(1018))
                        {
                            main.Invoke((Action)delegate()
                            {
                                GlobalValues.yingsunsetDataList.Remove(yingsun);
                            });
                        }
                    }
                }
                else
                {
                    // No trigger matches this order, so the order is kept in
                    // `yingsunWeiTuoInfoList`, keyed by `indexNo`, holding the most advanced
                    // message seen for each index.
                    WeiTuoInfo tmp = null;

                    // add yingsun weituo data
                    lock (GlobalValues.yingsunWeiTuoInfoList)
                    {
                        tmp = GlobalValues.yingsunWeiTuoInfoList.FirstOrDefault(t => t.indexNo == weituo.indexNo);
                    }

                    bool tmpIsNull = false;
                    if (tmp != null)
                    {
                        // A newer message wins if it reports more filled, or the same fill count
                        // with a cancelled status, and replaces the stored entry.
                        if (GlobalFunctions.PaseInt(tmp.okNumber) < GlobalFunctions.PaseInt(weituo.okNumber))
                        {
                            lock (GlobalValues.yingsunWeiTuoInfoList)
                            {
                                // The entry is replaced in place at its current index, so the list
                                // keeps its order and holds one entry per `indexNo`.
                                GlobalValues.yingsunWeiTuoInfoList[GlobalValues.yingsunWeiTuoInfoList.IndexOf(tmp)] = weituo;
                            }
                            tmp = weituo;
                        }
                        else if (GlobalFunctions.PaseInt(tmp.okNumber) == GlobalFunctions.PaseInt(weituo.okNumber))
                        {
                            // With equal fill counts, only a cancel status replaces the stored
                            // message. An older status never overwrites a newer one with the same
                            // fill.
                            if ((weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                                || (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                            {
                                lock (GlobalValues.yingsunWeiTuoInfoList)
                                {
                                    GlobalValues.yingsunWeiTuoInfoList[GlobalValues.yingsunWeiTuoInfoList.IndexOf(tmp)] = weituo;
                                }
                                tmp = weituo;
                            }
                        }
                    }
                    else
                    {
                        tmpIsNull = true;
                    }

                    // The first message for an `indexNo` is appended.
                    if (tmpIsNull)
                    {
                        lock (GlobalValues.yingsunWeiTuoInfoList)
                        {
                            GlobalValues.yingsunWeiTuoInfoList.Add(weituo);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// handle filled data
        /// </summary>
        /// <param name="obj">filled response info</param>
        public void doReceivedResponseInfoFilled(NetInfo obj)
        {
            try
            {
                // `MyReadString` fills the response from the raw `infoT` payload; every later step
                // reads only these parsed fields.
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataList)
                {
                    // A fill number already in the display list means this fill was applied
                    // before. The method returns before touching positions or totals, so a fill
                    // sent twice is not counted twice.
                    if (GlobalValues.ChengJiaoDetailDataList.FirstOrDefault(t => t.filledNo == responseInfo.filledNo) != null)
                    {
                        // already processed
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo="
                            + responseInfo.filledNo
                            + ";localNo=" + obj.localSystemCode
                            + ";systemNo=" + obj.systemCode
                            );

                        return;
                    }
                }

                // this filled data is not displayed in fill win
                bool onlyAddFilledDataFlag = false;

                // Fill types "C" and "T" set a flag that gives the row a fixed trade-type label
                // and suppresses the popup notice. The sound notice still plays for them.
                if (responseInfo.filledType == "C")
                {
                    // quan,huo pingcang filled
                    onlyAddFilledDataFlag = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    // tiaoqi filled
                    onlyAddFilledDataFlag = true;
                }

                CommonClassLib.UseContract heyueInfo = GlobalFunctions.getContractInfoFutures(responseInfo.code);
                // Without contract data, prices are formatted with 0 decimals and the name,
                // currency, exchange and type fields stay unset.
                int priceDotLen = 0;
                if (heyueInfo != null)
                {
                    priceDotLen = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }

                // change to ChengJiaoDetailInfo type
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                if (heyueInfo != null)
                {
                    info.name = heyueInfo.ContractFName;
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = heyueInfo.CurrencyFName;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                }
                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                // The fill price uses the contract's price precision, while commission below uses
                // the global money precision `moneyDotLen`.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, priceDotLen);
				info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.localNo = obj.localSystemCode;
                // The order-type code is mapped to a display name, then overridden for flagged
                // fills.
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);

                if (onlyAddFilledDataFlag)
                {
                    info.tradeType = "调期单";
                }

                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // `tradePrice` is built from the response's `errorCode` field using the price
                // precision.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, priceDotLen);

                // A value that parses to zero is blanked so the column shows nothing instead of a
                // zero price. A string that fails to parse leaves `tmp` at 0 and is blanked too.
                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal tmp = new Decimal(0);
                    Decimal.TryParse(info.tradePrice, out tmp);

                    if (tmp == new Decimal(0))
                    {
                        info.tradePrice = "";
                    }
                }

                // for qiquan royalty caculate
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unitValue = GlobalFunctions.getRealUnitValue(heyueInfo);

                    // Option premium is the real price times the unit value times the lots, then
                    // negated for buys. For example, a real price of 2.5, a unit value of 100 and
                    // 3 lots give 750, which becomes -750 when buying.
                    decimal royaltyTmp = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unitValue
                        * GlobalFunctions.PaseInt(info.okNumber);

                    // buy,pay royalty
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royaltyTmp *= -1;
                    }

                    info.royalty = GlobalFunctions.getFormatMoney(royaltyTmp.ToString(), GlobalValues.moneyDotLen);
                }

                // update chicang and add pingcang data
                updateChicangByFilledData(info, responseInfo, heyueInfo);

                // update chengjiaoTotalInfo
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(info);

                // update dic
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    // The dictionary is keyed by exchange plus `orderNo`, but the order is found
                    // by exchange plus `systemNo`. The entry is added only when that order is
                    // found; `TryAdd` leaves any existing key untouched.
                    WeiTuoInfo tmpWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                    // add to dic(systemNo, weituoInfo)
                    if (tmpWeituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, tmpWeituoInfo);
                    }
                }

                // add to display data
                main.Invoke((Action)delegate()
                {
                    // The row is added on the UI thread after the position and total updates, so
                    // the duplicate check above only sees the fill once all of its effects are
                    // done.
                    GlobalValues.ChengJiaoDetailDataList.Add(info);
                });

                // Popup notices depend on the user setting `common_notice_filledwin_flag` being
                // exactly "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // filled windown remind 
                    if (onlyAddFilledDataFlag == false)
                    {
                        // The message joins order number, fill price, quantity, a localized unit
                        // label and the contract name.
                        string msg = "定单" + info.orderNo
                            + "以价格" + info.okAdvPrice
                                + "成交" + info.okNumber
                                        + GlobalFunctions.getTxtByKey("Common_UnitName_Futures") + info.name;

                        main.Invoke((Action)delegate()
                        {
                            FormNoticeWin noticeForm = new FormNoticeWin(msg);

                            noticeForm.StartPosition = FormStartPosition.Manual;

                            // The popup sits at the bottom-right of the first match form and is
                            // raised by (popup height + 6) for each entry in the array. For
                            // example, a form at (100,200) sized 800x600, a 300x100 popup and 2
                            // entries give X = 100+800-300 = 600 and Y = 200+600-100-5-212 = 483.
                            if (GlobalValues.MatchforminstanceArray != null && GlobalValues.MatchforminstanceArray.Length > 0)
                            {
                                int length = GlobalValues.MatchforminstanceArray.Length;
                                System.Drawing.Point formGetpoint = GlobalValues.MatchforminstanceArray[0].Location;
                                noticeForm.Location = new System.Drawing.Point(formGetpoint.X + GlobalValues.MatchforminstanceArray[0].Width - noticeForm.Width
                                , formGetpoint.Y + GlobalValues.MatchforminstanceArray[0].Height - noticeForm.Height - 5 - ((noticeForm.Height + 6) * length));
                            }
                            else
                            {
                                //当k线加载时，Matchforminstance没有实例化
                                int height = Screen.PrimaryScreen.WorkingArea.Height;
                                int width = Screen.PrimaryScreen.WorkingArea.Width;
                                // Without match forms, the popup goes to the bottom-right of the
                                // primary screen's working area, 5 pixels above its bottom edge.
                                noticeForm.Location = new System.Drawing.Point(width - noticeForm.Width, height - noticeForm.Height - 5);
                            }
                            noticeForm.Show();
                            
                        });
                    }
                }

                // The sound notice is controlled by its own setting and plays for every new fill,
                // flagged ones included.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // filled voice remind
                    main.Invoke((Action)delegate()
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// handle filled data
        /// </summary>
        /// <param name="obj">filled response info</param>
        public void doReceivedResponseInfoFilledInner(NetInfo obj)
        {
            // Domestic-futures variant of the handler above. It uses
            // `ChengJiaoDetailDataListFuturesCN` for both the duplicate check and display, records
            // the open/close flag, and updates totals through the `Inner` method. It makes no
            // position or close-out change.
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    // Duplicates are checked only against the domestic list, so the same fill
                    // number can exist once in each list.
                    if (GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(t => t.filledNo == responseInfo.filledNo) != null)
                    {
                        // already processed
                        GlobalFunctions.logOperation("国内期货成交数据已经处理过了：filledNo="
                            + responseInfo.filledNo
                            + ";localNo=" + obj.localSystemCode
                            + ";systemNo=" + obj.systemCode
                            );

                        return;
                    }
                }

                // this filled data is not displayed in fill win
                bool onlyAddFilledDataFlag = false;                


                if (responseInfo.filledType == "C")
                {
                    // quan,huo pingcang filled
                    onlyAddFilledDataFlag = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    // tiaoqi filled
                    onlyAddFilledDataFlag = true;
                }

                CommonClassLib.UseContract heyueInfo = GlobalFunctions.getContractInfoFutures(responseInfo.code);
                int priceDotLen = 0;
                if (heyueInfo != null)
                {
                    priceDotLen = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }

                // change to ChengJiaoDetailInfo type
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();
                info.accountNo = responseInfo.accountNo;
                info.buySale = getBuySaleByCode(responseInfo.buySale);
                info.code = responseInfo.code;
                info.jiaoyisuo_code = responseInfo.exchangeCode;
                // The `addReduce` code is stored as its display form; the overseas handler leaves
                // this field unset.
                info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);

                if (heyueInfo != null)
                {
                    info.name = heyueInfo.ContractFName;
                    info.currencyNo = heyueInfo.CommodityFCurrencyNo;
                    info.currencyName = heyueInfo.CurrencyFName;
                    info.tradeAddress = heyueInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(heyueInfo.FCommodityType);
                }

                info.filledNo = responseInfo.filledNo;
                info.okNumber = responseInfo.filledNumber;
                info.pingcangNumber = "0";
                info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, priceDotLen);
                info.orderNo = responseInfo.orderNo;
                info.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);
                info.systemNo = responseInfo.systemNo;
                info.time = responseInfo.filledTime;
                info.localNo = obj.localSystemCode;
                info.tradeType = getOrderTypeByCd(responseInfo.orderType);

                if (onlyAddFilledDataFlag)
                {
                    info.tradeType = "调期单";
                }

                info.deliveryDate = responseInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
                // As in the overseas handler, `tradePrice` comes from `errorCode` and is blanked
                // below when it parses to zero or fails to parse.
                info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, priceDotLen);

                if (!GlobalFunctions.isNull(info.tradePrice))
                {
                    Decimal tmp = new Decimal(0);
                    Decimal.TryParse(info.tradePrice, out tmp);

                    if (tmp == new Decimal(0))
                    {
                        info.tradePrice = "";
                    }
                }

                // for qiquan royalty caculate
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unitValue = GlobalFunctions.getRealUnitValue(heyueInfo);

                    // Same premium rule as the overseas handler: real price × unit value × lots,
                    // negated for buys.
                    decimal royaltyTmp = GlobalFunctions.getRealPrice(heyueInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unitValue
                        * GlobalFunctions.PaseInt(info.okNumber);

                    // buy,pay royalty
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        royaltyTmp *= -1;
                    }

                    info.royalty = GlobalFunctions.getFormatMoney(royaltyTmp.ToString(), GlobalValues.moneyDotLen);
                }

                // update chengjiaoTotalInfo
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);

                // update dic
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    WeiTuoInfo tmpWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                    // add to dic(systemNo, weituoInfo)
                    if (tmpWeituoInfo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, tmpWeituoInfo);
                    }
                }

                // add to display data
                main.Invoke((Action)delegate()
                {
                    // Added on the UI thread after the total and dictionary updates.
                    GlobalValues.ChengJiaoDetailDataListFuturesCN.Add(info);
                });

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // filled windown remind 
                    if (onlyAddFilledDataFlag == false)
                    {
                        string msg = "定单" + info.orderNo
                            + "以价格" + info.okAdvPrice
                                + "成交" + info.okNumber
                                        + GlobalFunctions.getTxtByKey("Common_UnitName_Futures") + info.name;

                        main.Invoke((Action)delegate()
                        {
                            FormNoticeWin noticeForm = new FormNoticeWin(msg);

                            noticeForm.StartPosition = FormStartPosition.Manual;
                            // Same stacking rule as the overseas popup: above the first match
                            // form, or at the screen corner when there is none.
                            if (GlobalValues.MatchforminstanceArray != null && GlobalValues.MatchforminstanceArray.Length > 0)
                            {
                                int length = GlobalValues.MatchforminstanceArray.Length;
                                System.Drawing.Point formGetpoint = GlobalValues.MatchforminstanceArray[0].Location;
                                noticeForm.Location = new System.Drawing.Point(formGetpoint.X + GlobalValues.MatchforminstanceArray[0].Width - noticeForm.Width
                                , formGetpoint.Y + GlobalValues.MatchforminstanceArray[0].Height - noticeForm.Height - 5 - ((noticeForm.Height + 6) * length)); 
                            }
                            else
                            {
                                //当k线加载时，Matchforminstance没有实例化
                                int height = Screen.PrimaryScreen.WorkingArea.Height;
                                int width = Screen.PrimaryScreen.WorkingArea.Width;
                                noticeForm.Location = new System.Drawing.Point(width - noticeForm.Width, height - noticeForm.Height - 5);
                            }
                            
                            noticeForm.Show();

                        });
                    }
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // filled voice remind
                    main.Invoke((Action)delegate()
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// update chicang and add pingcang data
        /// </summary>
        /// <param name="info"></param>
        /// <param name="responseInfo"></param>
        /// <param name="heyueInfo"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void updateChicangByFilledData(ChengJiaoDetailInfo info, CommonClassLib.FilledResponseInfo responseInfo, CommonClassLib.UseContract heyueInfo)
        {
            // `Synchronized` makes calls hold the instance lock for the whole call, so concurrent
            // fill handlers apply position changes one at a time.
            try
            {
                // These instances are placeholders that the `out` arguments below replace.
                CommonClassLib.HoldDetailResponseInfo newInfo = new CommonClassLib.HoldDetailResponseInfo();
                BaseLib.Bean.ChiCangDetailInfo newInfoDisplay = new BaseLib.Bean.ChiCangDetailInfo();

                // The position update runs only when a new hold-detail record was built from the
                // fill; a false result leaves positions unchanged.
                if (addNewChiCangDetailInfoByChengJiaoDetailInfo(info, responseInfo, heyueInfo, out newInfo, out newInfoDisplay))
                {
                    updateChicangByChicangDetailData(newInfoDisplay, newInfo, heyueInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// update chicang by chicang newdetail data
        /// </summary>
        /// <param name="newInfoDisplay"></param>
        /// <param name="newInfo"></param>
        /// <param name="heyueInfo"></param>
        
        private void updateChicangByChicangDetailData(
            BaseLib.Bean.ChiCangDetailInfo newInfoDisplay,
            CommonClassLib.HoldDetailResponseInfo newInfo,
            CommonClassLib.UseContract heyueInfo)
        {
            try
            {
                // The carry precision is passed on to the close-out and total calculations.
                int dotLength = GlobalFunctions.getMoneyDotLength_Carry(heyueInfo);

                // filled from detail record
                int pingcangNum = getPingcangNumByChicangDetailInfo(newInfoDisplay);

                // When the closable quantity covers the whole fill, the fill only closes existing
                // positions and no new holding row is added.
                if (pingcangNum >= GlobalFunctions.PaseInt(newInfoDisplay.okNumber))
                {
                    // new pingcang data
                    pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);
                }
                else
                {
                    // Partial close: the existing positions are closed first, then the record's
                    // volume and `okNumber` are cut by the closed amount, so only the rest opens a
                    // new position. For example, `okNumber` 5 with 2 closable leaves a new row of
                    // 3. The close call reads `newInfo.FHoldVol` before it is reduced here.
                    if (pingcangNum > 0)
                    {
                        // new pingcang data
                        pingcangByChicangDetailInfo(newInfo, newInfoDisplay, dotLength, heyueInfo);

                        // update newinfo for yingsun caculate
                        newInfo.FHoldVol -= pingcangNum;

                        // update okNumber
                        newInfoDisplay.okNumber = (GlobalFunctions.PaseInt(newInfoDisplay.okNumber) - pingcangNum).ToString();
                    }

                    // add chicang data
                    main.Invoke((Action)delegate()
                    {
                        // The remaining open quantity becomes a new holding row, added on the UI
                        // thread because the list is bound to a form.
                        GlobalValues.ChiCangDetailDataList.Add(newInfoDisplay);
                    });
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// pingcang by chicangbean
        /// </summary>
        /// <param name="holdDetailInfo"></param>
        /// <param name="holdDetailInfoDisplay"></param>
        /// <param name="dotLength"></param>
        /// <param name="heyueInfo"></param>
        private void pingcangByChicangDetailInfo(
            CommonClassLib.HoldDetailResponseInfo holdDetailInfo,
            ChiCangDetailInfo holdDetailInfoDisplay,
            int dotLength,
            CommonClassLib.UseContract heyueInfo)
        {
            try
            {
                // The quantity to close is taken from the new record's `FHoldVol`.
                int curPingcangNum = holdDetailInfo.FHoldVol;

                // get unProcessed holdDetailInfo from holdDetailList
                CommonClassLib.HoldDetailResponseInfo tmpInfo = null;

                //如果交易所为LME则特殊处理
                if (holdDetailInfo.FExchangeNo == "LME")
                {
                    // For exchange "LME", matching ignores the institution, so records from any
                    // institution with the same contract and match type can be closed.
                    lock (GlobalValues.holdDetailList)
                    {
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(t =>
                        t.FExchangeNo == holdDetailInfo.FExchangeNo
                        && t.FContractNo == holdDetailInfo.FContractNo
                        && t.FMatchType == holdDetailInfo.FMatchType);
                    }
                }
                else
                {
                    // Other exchanges also require the same institution.
                    lock (GlobalValues.holdDetailList)
                    {
                        tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(t =>
                        t.FExchangeNo == holdDetailInfo.FExchangeNo
                        && t.FContractNo == holdDetailInfo.FContractNo
                        && t.FMatchType == holdDetailInfo.FMatchType
                        && t.FInstitution == holdDetailInfo.FInstitution);
                    }
                }
                // Existing records are closed in list order until the quantity is used up or no
                // match is left. For example, closing 5 against records of 3 and 4 closes all of
                // the first (5→2 left), then 2 of the second, leaving it at 2.
                while ((tmpInfo != null)
                    && curPingcangNum > 0)
                {
                    // get chicang info
                    ChiCangDetailInfo chicangInfo = null;

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        // The display row is matched by combined exchange and contract code, side,
                        // open price equal to the record's `FOpenPrice`, account and holder.
                        chicangInfo = GlobalValues.ChiCangDetailDataList.FirstOrDefault(t =>
                        t.code == holdDetailInfo.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + holdDetailInfo.FContractNo
                        && t.buySale == getBuySaleByFMatchType(holdDetailInfo.FMatchType)
                        && GlobalFunctions.PaseDecimal(t.tradePrice) == tmpInfo.FOpenPrice
                        && t.zhangHao == GlobalFunctions.getZhanghaobyFInstitution(tmpInfo.FInstitution)
                        && t.holder == tmpInfo.FHolder);
                    }

                    ChiCangInfo preInfo = null;
                    ChiCangInfo postInfo = null;

                    int ori = 0;
                    bool isAll = false;

                    // A record no larger than what is left is closed whole (`isAll`); its own
                    // volume and the row are left for the reduce call to handle.
                    if (tmpInfo.FHoldVol <= curPingcangNum)
                    {
                        // all tmpInfo.FHoldVol pingcang
                        isAll = true;
                        ori = tmpInfo.FHoldVol;

                        // deduct curPingcangNum num
                        curPingcangNum -= tmpInfo.FHoldVol;
                    }
                    else
                    {

                        // only curPingcangNum need pingcang
                        ori = curPingcangNum;

                        // deduct tmp left holdNum
                        tmpInfo.FHoldVol -= curPingcangNum;

                        // On a partial close, the record keeps its reduced volume and the display
                        // row's `okNumber` is cut by the same amount, with the row locked while it
                        // changes.
                        lock (chicangInfo)
                        {
                            // deduct okNumber
                            chicangInfo.okNumber = (GlobalFunctions.PaseInt(chicangInfo.okNumber) - curPingcangNum).ToString();
                        }

                        // deduct curPingcangNum num
                        curPingcangNum = 0;
                    }

                    // update chicang info and add pingcang
                    // filled detail responseInfo process flag set 1
                    updateChicangTotalByDetail_reduce(preInfo, postInfo, tmpInfo, chicangInfo, ori, dotLength, heyueInfo, isAll);

                    // The next record is found with the same filter, so the loop only moves on if
                    // the reduce call took the fully closed record out of the matches; otherwise
                    // the same record is found again.
                    if (curPingcangNum > 0)
                    {
                        // get next tmpInfo
                        if (holdDetailInfo.FExchangeNo == "LME")
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(t =>
                                t.FExchangeNo == holdDetailInfo.FExchangeNo
                                && t.FContractNo == holdDetailInfo.FContractNo
                                && t.FMatchType == holdDetailInfo.FMatchType);
                            }
                        }
                        else
                        {
                            lock (GlobalValues.holdDetailList)
                            {
                                tmpInfo = GlobalValues.holdDetailList.FirstOrDefault(t =>
                                t.FExchangeNo == holdDetailInfo.FExchangeNo
                                && t.FContractNo == holdDetailInfo.FContractNo
                                && t.FMatchType == holdDetailInfo.FMatchType
                                && t.FInstitution == holdDetailInfo.FInstitution);
                            }
                        }
                        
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
