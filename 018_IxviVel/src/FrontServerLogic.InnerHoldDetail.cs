/*
 * Folds position detail records into per-contract hold rows in GlobalValues.ChiCangDataCNList and
 * keeps a summary row, whose code is 合计, holding the summed lot counts of every other row.
 * addHoldDetailDataInnerByHoldDetailResponseInfo either builds a row from one detail or blends the
 * detail into an existing row by volume-weighted averages, then calls updateInnerHoldTotalInfo to
 * rebuild, create or drop the summary row. A second path serves ChiCangDataList and
 * chicangTotalList: updateHoldTotalByHoldDetailInfo matches a detail to its total row and passes
 * the work to updateChicangTotalByDetail_add, while addChicangTotalData inserts display and total
 * rows under locks on those lists. Every method catches and logs its own exceptions and never
 * rethrows, so a row can be left partly updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using CommonClassLib;
using SystemLogin;
using VelnoVik.order;
using VelnoVik.query;
using VelnoVik.search;
using FenneLio.shejiao;
using System.Xml.Linq;
using BaseLib.Bean;
using VelnoVik.Lvhuanyaner;
using VelnoVik.order.orderstrategyed;



namespace IxviVel
{
    public partial class FrontServerLogic
    {
     
        /// <summary>
        /// Takes one detail record and merges it into the matching row, or creates that row. num
        /// becomes the row's dotLen and only takes effect when a row is created. heyueTmpInfo may
        /// be null: the currency then comes from the detail itself, and name and codeType stay
        /// unset.
        /// </summary>
        public void addHoldDetailDataInnerByHoldDetailResponseInfo(CommonClassLib.HoldDetailResponseInfo tmpInfo, CommonClassLib.UseContract heyueTmpInfo, int num)
        {
            try
            {
                  System.Action act = null;
                  HoldInfoInner tmptotal = null;
                  // With isInnerHoldTwoRecordFlag set, rows are keyed by FCode alone, so details
                  // from different accounts fold into one row that keeps the accountNo of the
                  // first detail seen. Otherwise each account gets its own row.
                  if (GlobalValues.isInnerHoldTwoRecordFlag)
                  {
                      tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == tmpInfo.FCode);
                  }
                  else
                  {
                      tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p =>  p.code == tmpInfo.FCode&&p.accountNo==tmpInfo.FAccount);
                  }
                  // New row: every value is copied from this single detail, so its averages are
                  // simply the detail's own prices and its margin is the detail's margin.
                  if (tmptotal == null)
                  {
                      tmptotal = new HoldInfoInner();
                      tmptotal.code = tmpInfo.FCode;
                      tmptotal.accountNo = tmpInfo.FAccount;
                      if (heyueTmpInfo != null)
                      {
                          tmptotal.name = heyueTmpInfo.ContractFName;
                          tmptotal.currencyName = heyueTmpInfo.CurrencyFName;
                          tmptotal.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                          tmptotal.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);//合约类型
                         
                      }
                      else {
                          tmptotal.currencyName = tmpInfo.FCurrencyName;
                          tmptotal.currencyNo = tmpInfo.FCurrencyNo;
                      }
                      tmptotal.jiaoyisuo_code = tmpInfo.FExchangeNo;//交易所编码
                      tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);//持仓类型
                      // Only SHFE rows keep the hold type sent with the detail. Every other
                      // exchange is forced to the today type, so its volume never reaches the
                      // earlier-day fields. Without contract info the detail's own exchange decides.
                      if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                      {
                          tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                      }
                      // The direction code is mapped to a name and then to a hold direction. If it
                      // is neither buy nor sale, no volume, price or margin fields are filled, but
                      // the row is still added to the list.
                      tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));//买卖方向
                      tmptotal.dotLen = num;//小数点位数
                      tmptotal.holdProfit = 0;
                      // A new row puts the full volume in totalHoldBuyNumber and pingcangBuyNumber
                      // whatever its hold type. The hold type only decides whether
                      // todayHoldBuyNumber or the earlier-day fields are seeded as well.
                      if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                      {


                          tmptotal.totalHoldBuyNumber = tmpInfo.FHoldVol;
                          
                          // The unrounded forcible-close price becomes the seed that later details
                          // blend into. Only the display string is rounded, to dotLen places.
                          tmptotal.totalHoldBuyAdvPriceAct = tmpInfo.FForciblyClosePrice;
                          tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                          tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;
                          tmptotal.openPriceBuyAct = tmpInfo.FHoldPrice;
                          tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                          if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                          {
                              tmptotal.todayHoldBuyNumber = tmptotal.totalHoldBuyNumber;
                          }
                          else {
                              tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumber;
                              tmptotal.openPriceBuyActYestoday = tmpInfo.FHoldPrice;
                              tmptotal.totalHoldBuyAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                              tmptotal.useMarginBuyYestoday = tmpInfo.holdMargin;
                          }
                          // Margin is rounded with GlobalValues.moneyDotLen, not with the price
                          // precision dotLen, and is kept as a string that the update branch
                          // parses back before adding to it.
                          tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                      }
                      else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                      {
                          // Mirror of the buy branch for the sale side, using the sale fields.
                          tmptotal.totalHoldSaleNumber = tmpInfo.FHoldVol;
                          tmptotal.totalHoldSaleAdvPriceAct = tmpInfo.FForciblyClosePrice;
                          tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                          tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                          tmptotal.openPriceSaleAct = tmpInfo.FHoldPrice;
                          tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                          if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                          {
                              tmptotal.todayHoldSaleNumber = tmptotal.totalHoldSaleNumber;
                          }
                          else {
                              tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumber;
                              tmptotal.openPriceSaleActYestoday = tmpInfo.FHoldPrice;
                              tmptotal.totalHoldSaleAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                              tmptotal.useMarginSaleYestoday = tmpInfo.holdMargin;
                          }
                          tmptotal.useMarginSale = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                      }
                      // Only the list add is handed to main.Invoke. The row is completely filled
                      // before this point, so it enters the list with all of its values set.
                      main.Invoke(act = new System.Action(() =>
                              {
                                  GlobalValues.ChiCangDataCNList.Add(tmptotal);
                              }

                                ));


                      
                  }
                  else {
                      //更新合计记录中的值
                      tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                      // The SHFE override runs again for every merged detail. It decides whether
                      // this lot goes to the today fields or to the earlier-day fields of the
                      // existing row.
                      if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                      {
                          tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                      }
                      // The row's buySale is overwritten with this detail's direction, so the
                      // branch below follows the latest detail, not the direction the row was
                      // created with.
                      tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                      if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                      {
                          if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                          {
                              // Example: 2 lots averaging 100 plus a detail of 3 lots at 110 gives
                              // (100*2 + 110*3) / 5 = 106. Both averages must be computed before
                              // totalHoldBuyNumber grows, because they weight by the old count.
                              tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                              tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                              tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;
                              // Only the today branch raises todayHoldBuyNumber. Earlier-day lots
                              // never touch it.
                              tmptotal.todayHoldBuyNumber += tmpInfo.FHoldVol;
                          }
                          else {
                              // An earlier-day lot updates the earlier-day averages and count, and
                              // also the all-days ones below. Within this method,
                              // totalHoldBuyNumber therefore covers today plus earlier lots, while
                              // totalHoldBuyNumberYestoday covers only the earlier ones.
                              tmptotal.totalHoldBuyAdvPriceActYestoday = (tmptotal.totalHoldBuyAdvPriceActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                              tmptotal.openPriceBuyActYestoday = (tmptotal.openPriceBuyActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                              // useMarginBuyYestoday is a number summed directly, unlike
                              // useMarginBuy, which goes through a string round trip below.
                              tmptotal.useMarginBuyYestoday += tmpInfo.holdMargin;
                              tmptotal.totalHoldBuyNumberYestoday += tmpInfo.FHoldVol;
                              // Blends this lot into the running average, weighted by
                              // totalHoldBuyNumber before this lot is added.
                              tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                              tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                              tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;
                          }
                          // The stored margin string is parsed, this detail's margin is added and
                          // the sum is re-rounded. Example: "12.35" plus 4.10 stores "16.45" when
                          // moneyDotLen is 2.
                          tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginBuy) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                          // Display strings are re-rounded from the Act fields, which keep full
                          // precision. Later blends therefore start from unrounded averages, and
                          // rounding does not build up across details.
                          tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                          tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                          // The closable count is reset to the whole buy holding on every detail,
                          // overwriting whatever value it held before.
                          tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;//平仓能力
                      }
                      else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                      {
                          // Sale side, same rules as the buy side: weighted averages use the old
                          // totalHoldSaleNumber, and the today count grows only for today lots.
                          if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                          {
                              tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                              tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                              tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                              tmptotal.todayHoldSaleNumber += tmpInfo.FHoldVol;
                          }
                          else {
                              // Same ordering as the buy side. The earlier-day sale average and
                              // its count are updated first, this lot is blended into the running
                              // sale average, and only then is totalHoldSaleNumber increased.
                              tmptotal.totalHoldSaleAdvPriceActYestoday = (tmptotal.totalHoldSaleAdvPriceActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                              tmptotal.openPriceSaleActYestoday = (tmptotal.openPriceSaleActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                              tmptotal.useMarginSaleYestoday += tmpInfo.holdMargin;
                              tmptotal.totalHoldSaleNumberYestoday += tmpInfo.FHoldVol;
                              tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                              tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                              tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                          }
                          // As on the buy side, the display strings are derived again from the
                          // unrounded averages after each blend.
                          tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                          tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                          // The sale margin string is parsed, increased by this detail's margin
                          // and re-rounded to moneyDotLen.
                          tmptotal.useMarginSale = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginSale) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                          tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;//平仓能力
                      }
                     
                  }

                  // The summary row is recomputed after every detail, whether the detail created a
                  // row or updated one.
                  updateInnerHoldTotalInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the 合计 summary row from the six lot counters of every other row. Prices,
        /// averages and margins are not summed. Example: rows with totalHoldBuyNumber 3 and 5 give
        /// a summary of 8.
        /// </summary>
        public void updateInnerHoldTotalInfo()
        {
            try
            {
                var total = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == "合计");
                if (total != null)
                {
                    // A count above 1 means at least one data row exists besides the summary.
                    // Otherwise only the summary is left, and it is removed so the list ends
                    // empty.
                    if (GlobalValues.ChiCangDataCNList.Count > 1)
                    {
                        int totalHoldBuyNumber1 = 0;
                        int totalHoldSaleNumber1 = 0;
                        int todayHoldBuyNumber1 = 0;
                        int todayHoldSaleNumber1 = 0;
                        int pingcangBuyNumber1 = 0;
                        int pingcangSaleNumber1 = 0;

                        for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                        {
                            // The summary row is skipped so that its own old counts are not added
                            // into the new sum.
                            if (GlobalValues.ChiCangDataCNList[i].code != "合计")
                            {
                                totalHoldBuyNumber1 += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                totalHoldSaleNumber1 += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                todayHoldBuyNumber1 += GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                todayHoldSaleNumber1 += GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                pingcangBuyNumber1 += GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                pingcangSaleNumber1 += GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                            }
                        }
                        // An existing summary row is updated in place on the calling thread. Only
                        // adding or removing it goes through main.Invoke.
                        total.totalHoldBuyNumber = totalHoldBuyNumber1;
                        total.totalHoldSaleNumber = totalHoldSaleNumber1;
                        total.todayHoldBuyNumber = todayHoldBuyNumber1;
                        total.todayHoldSaleNumber = todayHoldSaleNumber1;
                        total.pingcangBuyNumber = pingcangBuyNumber1;
                        total.pingcangSaleNumber = pingcangSaleNumber1;
                    }
                    else
                    {
                        main.Invoke(new System.Action(() =>
                        {
                            GlobalValues.ChiCangDataCNList.Remove(total);
                        }
                              ));

                    }
                }
                else
                {
                    // No summary row exists yet, so any row present gets one. It is appended with
                    // Add and lands after the current rows; rows created later are appended after
                    // it.
                    if (GlobalValues.ChiCangDataCNList.Count > 0)
                    {
                        total = new HoldInfoInner();
                        // This code value is the only marker of the summary row. Every lookup and
                        // skip in this method compares against it.
                        total.code = "合计";
                        int totalHoldBuyNumber1 = 0;
                        int totalHoldSaleNumber1 = 0;
                        int todayHoldBuyNumber1 = 0;
                        int todayHoldSaleNumber1 = 0;
                        int pingcangBuyNumber1 = 0;
                        int pingcangSaleNumber1 = 0;


                        for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                        {
                            if (GlobalValues.ChiCangDataCNList[i].code != "合计")
                            {
                                totalHoldBuyNumber1 += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                totalHoldSaleNumber1 += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                todayHoldBuyNumber1 += GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                todayHoldSaleNumber1 += GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                pingcangBuyNumber1 += GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                pingcangSaleNumber1 += GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                            }
                        }
                        total.totalHoldBuyNumber = totalHoldBuyNumber1;
                        total.totalHoldSaleNumber = totalHoldSaleNumber1;
                        total.todayHoldBuyNumber = todayHoldBuyNumber1;
                        total.todayHoldSaleNumber = todayHoldSaleNumber1;
                        total.pingcangBuyNumber = pingcangBuyNumber1;
                        total.pingcangSaleNumber = pingcangSaleNumber1;

                        main.Invoke(new System.Action(() =>
                        {
                            GlobalValues.ChiCangDataCNList.Add(total);
                        }
                              ));


                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        /// <summary>
        /// Inserts displayInfo at the front of ChiCangDataCNList. hasHoldinfo is false when tested,
        /// so the insert happens on every call, on the calling thread, with no main.Invoke and no
        /// lock.
        /// </summary>
        private void addChicangTotalDataInner(HoldInfoInner displayInfo)
        {
            try
            {
                bool hasHoldinfo = false;//用于分配更新条目还是增加新条目   
                if (!hasHoldinfo)
                {
                    GlobalValues.ChiCangDataCNList.Insert(0, displayInfo);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       
        

        /// <summary>
        /// 处理持仓明细数据，更新持仓合计
        /// </summary>
        private void updateHoldTotalByHoldDetailInfo(ChiCangDetailInfo detailInfo, CommonClassLib.HoldDetailResponseInfo tmpInfo, CommonClassLib.UseContract heyueTmpInfo, int num)
        {
            // Both rows are matched on the same four keys: account, exchange code, contract code
            // and hold type. Buy or sell direction is not part of the key.
            ChiCangInfo chicangTotal = null;
            ChiCangInfo chicangInfo = null;

            try
            {
                chicangTotal = GlobalValues.chicangTotalList.FirstOrDefault(p => p.accountNo == detailInfo.accountNo && p.jiaoyisuo_code == detailInfo.jiaoyisuo_code && p.code == detailInfo.code && p.holdType == detailInfo.holdType);
                chicangInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.accountNo == detailInfo.accountNo && p.jiaoyisuo_code == detailInfo.jiaoyisuo_code && p.code == detailInfo.code && p.holdType == detailInfo.holdType);
                System.Action act = null;
                bool addHold = false;

                // addHold comes from the lookup before updateChicangTotalByDetail_add runs, so it
                // tells whether a total row existed on entry.
                if (chicangTotal == null)
                {
                    addHold = true;
                }

                // These instances are replaced through the out parameters, since C# requires the
                // callee to assign every out argument.
                ChiCangInfo newTotalInfo = new ChiCangInfo();
                ChiCangInfo newTotalInfoDisplay = new ChiCangInfo();

                // The detail's okNumber string is parsed with PaseInt and passed as the lot count
                // for this update.
                updateChicangTotalByDetail_add(chicangTotal, chicangInfo, tmpInfo ,detailInfo, GlobalFunctions.PaseInt(detailInfo.okNumber), num, heyueTmpInfo, out newTotalInfo, out newTotalInfoDisplay);

                // Only when no total row existed is the returned display row passed to
                // md_addOrUpateChicangData, through main.Invoke. Otherwise nothing more happens
                // here.
                if (addHold)
                {
                    main.Invoke(act = new System.Action(() =>
                        {
                            md_addOrUpateChicangData(newTotalInfoDisplay.code, newTotalInfoDisplay.buySale, newTotalInfoDisplay.holdType, newTotalInfoDisplay.accountNo, newTotalInfoDisplay.jiaoyisuo_code, newTotalInfoDisplay);
                        }
                          ));


                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Places displayInfo in ChiCangDataList just before the first row with the same code,
        /// which keeps one contract's rows together, or at index 0 if the code is new. chicangInfo
        /// is appended to chicangTotalList in both cases. Example: codes [A, B, B] plus a new B
        /// give [A, Bnew, B, B].
        /// </summary>
        private void addChicangTotalData(ChiCangInfo displayInfo,ChiCangInfo chicangInfo)
        {
            try
            {
                bool hasHoldinfo = false;//用于分配更新条目还是增加新条目   
                for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                {
                    if (GlobalValues.ChiCangDataList[i].code == displayInfo.code)
                    {
                        // Each list is locked on its own object, one after the other, and only
                        // around the mutation. The search loop above reads ChiCangDataList without
                        // a lock.
                        lock (GlobalValues.ChiCangDataList)
                        {
                            GlobalValues.ChiCangDataList.Insert(i, displayInfo);
                        }

                        lock (GlobalValues.chicangTotalList)
                        {
                            GlobalValues.chicangTotalList.Add(chicangInfo);
                        }
                        // The loop stops at the first code match, so a contract's row goes in at
                        // most once per call.
                        hasHoldinfo = true;
                        break;
                    }
                }
                if (!hasHoldinfo)
                {
                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Insert(0, displayInfo);
                    }
                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Add(chicangInfo);
                    }
                }
                // Form 1007 is rebound as FormSearchHold through main.Invoke, and only when that
                // form currently exists, so it picks up the inserted rows.
                if (GlobalFunctions.FormIsExist(1007))
                {
                    main.Invoke(new System.Action(
                        () =>
                        {
                            (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).BindHoldHist_Futures();
                        }
                        ));


                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


    }
}
