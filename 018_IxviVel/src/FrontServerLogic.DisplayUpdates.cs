/*
 * Keeps the trading client's shared display lists in GlobalValues in step with server pushes.
 * These cover hold details and aggregates, fills, pending orders, margin and account funds, for
 * futures and for the HK, AM and CN stock lists. Most methods find an existing row with a parallel
 * LINQ lookup, then lock the target list only for the add, insert or remove.
 * AddDisplayHoldDataInfoDisp is the type switch for hold and funds records and decides which lists
 * and totals each record reaches. The stock funds methods recompute cost and floating totals from
 * their detail lists, so those lists should be filled before they run. Notices are non-modal forms
 * owned by the main window and stacked at its bottom-right.
 */
using BaseLib;
using BaseLib.bean;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Shows a non-modal notice in the main window's bottom-right corner. It returns at once,
        /// and every call opens another notice.
        /// </summary>
        public void addZijinZheMsgIfNecessary(string msg)
        {
            // A new form is made on every call, and this method keeps no reference to it.
            FormMsg newMsg = new FormMsg();

            // Init runs before positioning, so the Width and Height read below are the notice's
            // size after Init.
            newMsg.Init(msg, false, false, false);

            // Owning the notice by the main window keeps it above that window, and hiding it from
            // the taskbar keeps it out of the task list.
            newMsg.Owner = this.main;
            // Windows Forms only honours Left and Top set in code when the start position is
            // Manual.
            newMsg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;    //设置从上到下
            newMsg.ShowInTaskbar = false;
            // Pins the notice to the bottom-right of the main window with a 20-pixel margin. With
            // main X 100, width 1200 and notice width 300, Left is 100 + 8 + 1200 − 300 − 20 =
            // 988. A negative main X counts as 0 and drops the 8-pixel offset.
            newMsg.Left = (this.main.Location.X < 0 ? 0 : (this.main.Location.X + 8)) + this.main.Width - newMsg.Width - 20;
            // Bottom edge works the same way. With main Y 50, height 800 and notice height 150,
            // Top is 50 + 800 − 150 − 20 = 680. A negative Y counts as 0.
            newMsg.Top = (this.main.Location.Y < 0 ? 0 : this.main.Location.Y) + this.main.Height - newMsg.Height - 20;

            // Show, not ShowDialog, so the caller returns at once while the notice stays open.
            newMsg.Show();
        }

        /// <summary>
        /// Adds the display row first, then the raw response to holdDetailList. Each list is locked
        /// separately, so the pair is not updated as one step.
        /// </summary>
        public void AddHoldInfoFuturesCNDisp(BaseLib.Bean.ChiCangDetailInfo newInfoDisplay, CommonClassLib.HoldDetailResponseInfo newInfo)
        {
            // The list object itself is the lock. Every method here that changes
            // ChiCangDetailDataList locks that same object.
            lock (GlobalValues.ChiCangDetailDataList)
            {
                GlobalValues.ChiCangDetailDataList.Add(newInfoDisplay);
            }
             
            // Then stores the raw response in holdDetailList under that list's own lock. Between
            // the two steps the display row exists without its raw entry.
            addChiCangDetailData(newInfoDisplay, newInfo);
        }


        /// <summary>
        /// Undoes AddHoldInfoFuturesCNDisp for one fill. The display row is found by fill number,
        /// and the raw response is removed by List.Remove, which matches by Equals. Unless that
        /// type overrides Equals, holdDetailInfo must be the very instance that was stored.
        /// </summary>
        public void RemoveHoldInfoFuturesCNDisp(CommonClassLib.HoldDetailResponseInfo holdDetailInfo)
        {
            // Detail rows are matched by fill number against the response's FMatchNo. The first
            // match is the one removed.
            BaseLib.Bean.ChiCangDetailInfo detailInfoDisplay = GlobalValues.ChiCangDetailDataList.AsParallel().FirstOrDefault(p =>
                    p.filledNo == holdDetailInfo.FMatchNo);

            // With no matching row, neither list changes.
            if(detailInfoDisplay != null)
            {

                lock (GlobalValues.ChiCangDetailDataList)
                {
                    GlobalValues.ChiCangDetailDataList.Remove(detailInfoDisplay);
                }
                  
                    // The raw response is only removed from holdDetailList when a matching display
                    // row was found.
                    lock (GlobalValues.holdDetailList)
                    {
                        // If holdDetailInfo equals no entry, only the display row goes and
                        // holdDetailList keeps its entry.
                        GlobalValues.holdDetailList.Remove(holdDetailInfo);
                    }
              
            }
        }


        /// <summary>
        /// Every call inserts a new fill row; there is no duplicate check on number or time.
        /// </summary>
        public void WiteFilledInfoFuturesCnDisp(CommonClassLib.FilledResponseInfo responseInfo)
        {

            // Five fields are copied from the response. The row's other fields keep their
            // defaults.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = responseInfo.filledNo;
            info.exchange = responseInfo.exchange;
            // getBuySaleByCode turns the server's direction code into the display buy/sell value.
            // Every fill row in this file uses the same mapping.
            info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.direct);
            info.code = responseInfo.FCode;
            info.time = responseInfo.filledTime;

            // Unlike the stock fill methods, a repeated push of the same fill here adds a second
            // row.
            lock (GlobalValues.ChengJiaoDetailDataList)
            {
                // Newest fill goes to the top.
                GlobalValues.ChengJiaoDetailDataList.Insert(0, info);
            }
                
        }


        /// <summary>
        /// Futures notice. Placement and behaviour match the other notice methods.
        /// </summary>
        public void MessageBoxWarningFuturesCnDisp(string msg)
        {
            // Built exactly like the notice in addZijinZheMsgIfNecessary: owned by the main
            // window, kept off the taskbar, and placed after Init has sized it.
            FormMsg newMsg = new FormMsg();

            newMsg.Init(msg, false, false, false);

            newMsg.Owner = this.main;
            newMsg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;    //设置从上到下
            newMsg.ShowInTaskbar = false;
            // Same bottom-right placement as the other notices: main X (or 0 when negative,
            // without the 8-pixel offset) + main width − notice width − 20.
            newMsg.Left = (this.main.Location.X < 0 ? 0 : (this.main.Location.X + 8)) + this.main.Width - newMsg.Width - 20;
            // Top is main Y, or 0 when negative, plus main height minus notice height minus 20.
            newMsg.Top = (this.main.Location.Y < 0 ? 0 : this.main.Location.Y) + this.main.Height - newMsg.Height - 20;

            // Returns at once. Repeated warnings open as separate forms at the same spot, each
            // over the last.
            newMsg.Show();
        }




        //成交数据管理
        public void WiteFilledInfoStockHKDisp(CommonClassLib.FilledResponseInfo responseInfo)
        {
            // A fill already listed with the same number and time is skipped, so a repeated push
            // does not add a second row.
            if (GlobalValues.ChengJiaoDetailDataListStockHK.AsParallel().FirstOrDefault(p =>
                p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
            {
                // Returns before building anything, so a duplicate leaves the list and its order
                // unchanged.
                return;
            }

            // Fill number and time together form the key. The same number with a different time
            // counts as a new fill and gets its own row.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = responseInfo.filledNo;
            info.exchange = responseInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.direct);
            info.code = responseInfo.FCode;
            info.time = responseInfo.filledTime;

            // Rows added by AddGuaDanDataInfoStockHKDisp share this list, so they also count for
            // the duplicate check above.
            lock (GlobalValues.ChengJiaoDetailDataListStockHK)
            {
                // Index 0 keeps the newest fill at the top of the list.
                GlobalValues.ChengJiaoDetailDataListStockHK.Insert(0, info);
            }

        }


        public void MessageBoxWarningStockHKDisp(string msg)
        {
            // Same notice as the futures warning, at the same bottom-right spot of the main
            // window.
            FormMsg newMsg = new FormMsg();

            newMsg.Init(msg, false, false, false);

            newMsg.Owner = this.main;
            newMsg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;    //设置从上到下
            newMsg.ShowInTaskbar = false;
            // Same bottom-right placement as the other notices.
            newMsg.Left = (this.main.Location.X < 0 ? 0 : (this.main.Location.X + 8)) + this.main.Width - newMsg.Width - 20;
            newMsg.Top = (this.main.Location.Y < 0 ? 0 : this.main.Location.Y) + this.main.Height - newMsg.Height - 20;

            newMsg.Show();
        }



        //成交数据管理
        public void WiteFilledInfoStockAMDisp(CommonClassLib.FilledResponseInfo responseInfo)
        {
            // A fill with the same number and time already in the list is skipped.
            if (GlobalValues.ChengJiaoDetailDataListStockAM.AsParallel().FirstOrDefault(p =>
                p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
            {
                // A fill already in the AM list with this number and time returns here.
                return;
            }

            // The row copies number, exchange, direction, code and time from the response.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = responseInfo.filledNo;
            info.exchange = responseInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.direct);
            info.code = responseInfo.FCode;
            info.time = responseInfo.filledTime;

            lock (GlobalValues.ChengJiaoDetailDataListStockAM)
            {
                // Index 0 keeps the newest fill at the top, as in the other fill lists.
                GlobalValues.ChengJiaoDetailDataListStockAM.Insert(0, info);
            }

        }


        public void MessageBoxWarningStockAMDisp(string msg)
        {
            // Same non-modal notice as the other warnings, owned by the main window.
            FormMsg newMsg = new FormMsg();

            newMsg.Init(msg, false, false, false);

            newMsg.Owner = this.main;
            newMsg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;    //设置从上到下
            newMsg.ShowInTaskbar = false;
            // Same bottom-right placement as the other notices.
            newMsg.Left = (this.main.Location.X < 0 ? 0 : (this.main.Location.X + 8)) + this.main.Width - newMsg.Width - 20;
            newMsg.Top = (this.main.Location.Y < 0 ? 0 : this.main.Location.Y) + this.main.Height - newMsg.Height - 20;

            newMsg.Show();
        }

        //成交数据管理
        public void WiteFilledInfoStockCNDisp(CommonClassLib.FilledResponseInfo responseInfo)
        {
            // A fill with the same number and time already in the list is skipped.
            if (GlobalValues.ChengJiaoDetailDataListStockCN.AsParallel().FirstOrDefault(p =>
                p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
            {
                // A fill already in the CN list with this number and time returns here.
                return;
            }

            // Built with the same five fields as the HK and AM fill rows.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = responseInfo.filledNo;
            info.exchange = responseInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.direct);
            info.code = responseInfo.FCode;
            info.time = responseInfo.filledTime;

            lock (GlobalValues.ChengJiaoDetailDataListStockCN)
            {
                // Newest fill first. AddGuaDanDataInfoStockCNDisp inserts into this same list.
                GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, info);
            }

        }


        public void MessageBoxWarningStockCNDisp(string msg)
        {
            // Same non-modal notice as the other warnings, placed by the same formula.
            FormMsg newMsg = new FormMsg();

            newMsg.Init(msg, false, false, false);

            newMsg.Owner = this.main;
            newMsg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;    //设置从上到下
            newMsg.ShowInTaskbar = false;
            // Same bottom-right placement as the other notices.
            newMsg.Left = (this.main.Location.X < 0 ? 0 : (this.main.Location.X + 8)) + this.main.Width - newMsg.Width - 20;
            newMsg.Top = (this.main.Location.Y < 0 ? 0 : this.main.Location.Y) + this.main.Height - newMsg.Height - 20;

            newMsg.Show();
        }





        //挂单数据管理
        public void AddGuadanInfoOrModifyCancelStatusCNDisp(BaseLib.Bean.WeiTuoInfo info)
        {
            // Acts as a toggle on the pending list. An order already there is removed, and an
            // unknown order is added with only its number set.
            BaseLib.Bean.GuaDanInfo guadanInfo = GlobalValues.GuaDanDataListStockCN.AsParallel().FirstOrDefault(p => p.orderNo == info.orderNo);
            // Orders are matched by orderNo alone. Whatever the reported status, a listed order is
            // removed and an unlisted one is added. Three reports for the same order therefore add
            // it, remove it, then add it again.
            if (guadanInfo != null)
            {
                //燃尽的订单或者已撤单的都清除
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    // Only the row found by the lookup is removed. A second row with the same
                    // orderNo, if one exists, stays.
                    GlobalValues.GuaDanDataListStockCN.Remove(guadanInfo);
                }
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                }
            }
            else
            {
                // New pending entries carry only the order number; no other fields are set here.
                BaseLib.Bean.GuaDanInfo newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                // The new pending row has only orderNo set. Code, price and quantity keep their
                // defaults.
                newGuadanInfo.orderNo = info.orderNo;
                // The helper takes the list's lock for the add.
                addGuaDanInfoStockCN(newGuadanInfo);
            }
        }

        /// <summary>
        /// Appends under the CN pending list's lock without a duplicate check. Callers look up
        /// orderNo first.
        /// </summary>
        private void addGuaDanInfoStockCN(BaseLib.Bean.GuaDanInfo newGuadanInfo)
        {
            lock (GlobalValues.GuaDanDataListStockCN)
            {
                GlobalValues.GuaDanDataListStockCN.Add(newGuadanInfo);
            }
        }



        /// <summary>
        /// Ensures the order is in the pending list, then always inserts a fill row at the top.
        /// Fills are not deduplicated here.
        /// </summary>
        public void AddGuaDanDataInfoStockCNDisp(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
                // Unlike the toggle method, an order already listed is left in place. This path
                // only ever adds to the pending list.
                BaseLib.Bean.GuaDanInfo newGuadanInfo = GlobalValues.GuaDanDataListStockCN.AsParallel().FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                if (newGuadanInfo == null)
                {
                    newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                    newGuadanInfo.orderNo = weituoInfo.orderNo;
                    // Added only when missing, so a repeat of this call for the same order keeps
                    // one pending row.
                    addGuaDanInfoStockCN(newGuadanInfo);
                }

                // Fill fields come from the order record itself: its filledNo, exchange,
                // direction, code and filledTime.
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = weituoInfo.filledNo;
                info.exchange = weituoInfo.exchange;
                info.buySale = GlobalFunctions.getBuySaleByCode(weituoInfo.direct);
                info.code = weituoInfo.code;
                info.time = weituoInfo.filledTime;

                // Same CN fill list that WiteFilledInfoStockCNDisp checks. A row added here makes
                // a later push with the same number and time be skipped there.
                lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                {
                    GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, info);
                }
        }


        public void AddGuaDanInfoOrModifyCancelStatusHKDisp(BaseLib.Bean.WeiTuoInfo info)
        {
            // Toggle: a listed order is removed, and an unknown one is added with just its number.
            BaseLib.Bean.GuaDanInfo guadanInfo = GlobalValues.GuaDanDataListStockHK.AsParallel().FirstOrDefault(p => p.orderNo == info.orderNo);
            // Same toggle as the CN version on the HK pending list: a listed orderNo is removed,
            // and an unknown one is added with only its number.
            if (guadanInfo != null)
            {
                //燃尽的订单或者已撤单的都清除
                lock (GlobalValues.GuaDanDataListStockHK)
                {
                    GlobalValues.GuaDanDataListStockHK.Remove(guadanInfo);
                }
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                }
            }
            else
            {
                BaseLib.Bean.GuaDanInfo newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = info.orderNo;
                // The helper locks the HK pending list for the add.
                addGuaDanInfoStockHK(newGuadanInfo);
            }
        }

        /// <summary>
        /// Appends under the HK pending list's lock. Callers look up orderNo first, so the helper
        /// itself does no duplicate check.
        /// </summary>
        private void addGuaDanInfoStockHK(BaseLib.Bean.GuaDanInfo newGuadanInfo)
        {
            lock (GlobalValues.GuaDanDataListStockHK)
            {
                GlobalValues.GuaDanDataListStockHK.Add(newGuadanInfo);
            }
        }

        /// <summary>
        /// Ensures the order is pending, then always inserts a fill row at the top of the Hong Kong
        /// fill list.
        /// </summary>
        public void AddGuaDanDataInfoStockHKDisp(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
            // A listed order is left alone. Only a missing one is added, with just its number.
            BaseLib.Bean.GuaDanInfo newGuadanInfo = GlobalValues.GuaDanDataListStockHK.AsParallel().FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
            if (newGuadanInfo == null)
            {
                newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = weituoInfo.orderNo;
                addGuaDanInfoStockHK(newGuadanInfo);
            }

            // The fill row is built from the order's filled fields, as in the CN version.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = weituoInfo.filledNo;
            info.exchange = weituoInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(weituoInfo.direct);
            info.code = weituoInfo.code;
            info.time = weituoInfo.filledTime;

            // A later WiteFilledInfoStockHKDisp push with the same number and time finds this row
            // and is skipped.
            lock (GlobalValues.ChengJiaoDetailDataListStockHK)
            {
                GlobalValues.ChengJiaoDetailDataListStockHK.Insert(0, info);
            }
        }



        public void AddGuaDanInfoOrModifyCancelStatusAMDisp(BaseLib.Bean.WeiTuoInfo info)
        {
            // Toggle: a listed order is removed, and an unknown one is added with just its number.
            BaseLib.Bean.GuaDanInfo guadanInfo = GlobalValues.GuaDanDataListStockAM.AsParallel().FirstOrDefault(p => p.orderNo == info.orderNo);
            // Same toggle on the AM pending list, keyed by orderNo only.
            if (guadanInfo != null)
            {
                //燃尽的订单或者已撤单的都清除
                lock (GlobalValues.GuaDanDataListStockAM)
                {
                    GlobalValues.GuaDanDataListStockAM.Remove(guadanInfo);
                }
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                }
            }
            else
            {
                BaseLib.Bean.GuaDanInfo newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = info.orderNo;
                // The helper locks the AM pending list for the add.
                addGuaDanInfoStockAM(newGuadanInfo);
            }
        }

        /// <summary>
        /// Appends under the AM pending list's lock with no duplicate check.
        /// </summary>
        private void addGuaDanInfoStockAM(BaseLib.Bean.GuaDanInfo newGuadanInfo)
        {
            lock (GlobalValues.GuaDanDataListStockAM)
            {
                GlobalValues.GuaDanDataListStockAM.Add(newGuadanInfo);
            }
        }

        /// <summary>
        /// Ensures the order is pending, then always inserts a fill row at the top of the AM fill
        /// list.
        /// </summary>
        public void AddGuaDanDataInfoStockAMDisp(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
            // Adds the order to the AM pending list only when it is missing.
            BaseLib.Bean.GuaDanInfo newGuadanInfo = GlobalValues.GuaDanDataListStockAM.AsParallel().FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
            if (newGuadanInfo == null)
            {
                newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = weituoInfo.orderNo;
                addGuaDanInfoStockAM(newGuadanInfo);
            }

            // Fill fields come from the order record.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = weituoInfo.filledNo;
            info.exchange = weituoInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(weituoInfo.direct);
            info.code = weituoInfo.code;
            info.time = weituoInfo.filledTime;

            // A later WiteFilledInfoStockAMDisp push with the same number and time is skipped
            // because of this row.
            lock (GlobalValues.ChengJiaoDetailDataListStockAM)
            {
                GlobalValues.ChengJiaoDetailDataListStockAM.Insert(0, info);
            }
        }


        public void AddGuaDanInfoOrModifyCancelStatusDisp(BaseLib.Bean.WeiTuoInfo info)
        {
            // Toggle on the general futures pending list: a listed order is removed, and an
            // unknown one is added.
            BaseLib.Bean.GuaDanInfo guadanInfo = GlobalValues.GuaDanDataList.AsParallel().FirstOrDefault(p => p.orderNo == info.orderNo);
            // A listed orderNo is removed from GuaDanDataList, and an unknown one is added with
            // only its number.
            if (guadanInfo != null)
            {
                //燃尽的订单或者已撤单的都清除
                lock (GlobalValues.GuaDanDataList)
                {
                    GlobalValues.GuaDanDataList.Remove(guadanInfo);
                }
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                }
            }
            else
            {
                BaseLib.Bean.GuaDanInfo newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = info.orderNo;
                // Goes through the futures helper, which locks GuaDanDataList.
                addGuaDanInfoFutures(newGuadanInfo);
            }
        }

        /// <summary>
        /// Appends under GuaDanDataList's lock. Both the toggle and AddGuaDanDataInfoDisp call it
        /// only after finding no match.
        /// </summary>
        private void addGuaDanInfoFutures(BaseLib.Bean.GuaDanInfo newGuadanInfo)
        {
            lock (GlobalValues.GuaDanDataList)
            {
                GlobalValues.GuaDanDataList.Add(newGuadanInfo);
            }
        }

        /// <summary>
        /// Only adds the order to the pending list if it is missing; unlike the stock variants, no
        /// fill row is written.
        /// </summary>
        public void AddGuaDanDataInfoDisp(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
            // A repeat call for the same orderNo finds the row and adds nothing.
            BaseLib.Bean.GuaDanInfo newGuadanInfo = GlobalValues.GuaDanDataList.AsParallel().FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
            if (newGuadanInfo == null)
            {
                newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = weituoInfo.orderNo;
                addGuaDanInfoFutures(newGuadanInfo);
            }
        }





        public void AddGuaDanInfoOrModifyCancelStatusFuturesCNDisp(BaseLib.Bean.WeiTuoInfo info)
        {
            // Toggle on the mainland futures pending list: a listed order is removed, and an
            // unknown one is added.
            BaseLib.Bean.GuaDanInfo guadanInfo = GlobalValues.GuaDanDataListFuturesCN.AsParallel().FirstOrDefault(p => p.orderNo == info.orderNo);
            // Same toggle on the mainland futures pending list, keyed by orderNo.
            if (guadanInfo != null)
            {
                //燃尽的订单或者已撤单的都清除
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    GlobalValues.GuaDanDataListFuturesCN.Remove(guadanInfo);
                }
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                }
            }
            else
            {
                BaseLib.Bean.GuaDanInfo newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = info.orderNo;
                // The helper takes the FuturesCN pending list's lock.
                addGuaDanInfoFuturesCN(newGuadanInfo);
            }
        }

        /// <summary>
        /// Appends under the FuturesCN pending list's lock with no duplicate check.
        /// </summary>
        private void addGuaDanInfoFuturesCN(BaseLib.Bean.GuaDanInfo newGuadanInfo)
        {
            lock (GlobalValues.GuaDanDataListFuturesCN)
            {
                GlobalValues.GuaDanDataListFuturesCN.Add(newGuadanInfo);
            }
        }

        /// <summary>
        /// Ensures the order is pending, then always inserts a fill row at the top of the mainland
        /// futures fill list.
        /// </summary>
        public void AddGuaDanDataInfoFuturesCNDisp(BaseLib.Bean.WeiTuoInfo weituoInfo)
        {
            // Adds the order to the FuturesCN pending list only when it is missing.
            BaseLib.Bean.GuaDanInfo newGuadanInfo = GlobalValues.GuaDanDataListFuturesCN.AsParallel().FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
            if (newGuadanInfo == null)
            {
                newGuadanInfo = new BaseLib.Bean.GuaDanInfo();
                newGuadanInfo.orderNo = weituoInfo.orderNo;
                addGuaDanInfoFuturesCN(newGuadanInfo);
            }

            // The fill row copies the order's filledNo, exchange, direction, code and filledTime.
            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.filledNo = weituoInfo.filledNo;
            info.exchange = weituoInfo.exchange;
            info.buySale = GlobalFunctions.getBuySaleByCode(weituoInfo.direct);
            info.code = weituoInfo.code;
            info.time = weituoInfo.filledTime;

            // Newest fill first. No duplicate check is made on this list here.
            lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
            {
                GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);
            }
        }



        /// <summary>
        /// Routes one display record by type: hold detail, hold aggregate, buy freeze, margin,
        /// holding floating result, closed result, account funds, and, for any other type, balance.
        /// The holdInfo payload is cast to the class that branch expects.
        /// </summary>
        public Boolean AddDisplayHoldDataInfoDisp(BaseLib.Bean.DisplayInfo displayInfo, int type)
        {
            // Types are tested in this order, and the first match wins. Any type matching none of
            // the named constants is handled as a balance record by the final branch.
            if (type == GlobalConstants.DISP_INFO_TYPE_DETAIL)
            {
                //持仓明细
                CommonClassLib.HoldDetailResponseInfo tmpInfo = displayInfo.holdInfo as CommonClassLib.HoldDetailResponseInfo;
                // Only these six codes produce a detail row. A hold detail for any other code is
                // ignored and the method still returns true.
                if (tmpInfo.FCode == "XAUUSD")
                {
                    //现货黄金
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // The detail row's fill number is FMatchNo. RemoveHoldInfoFuturesCNDisp later
                    // finds rows by this same value.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    // The quantity shown is FCurAvailable, the currently available amount.
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    // When isNull reports no delivery date, deliveryDate keeps its default.
                    // Otherwise it is stored as a formatted string.
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    // autoCodeName is set to the literal this branch matched, the same value as
                    // code.
                    detailInfo.autoCodeName = "XAUUSD";

                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // Pairs this detail with an opposite-direction one of the same code whose
                        // delivery dates are equal after nvl. The search runs before this detail
                        // joins holdDetailList, so it finds only earlier ones, and the first is
                        // used. With this side at 30 and the other at −12, ClosePLValue is 18.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    // The display row goes in first, then the raw response through
                    // addChiCangDetailData, each under its own lock.
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }
                        

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
                else if (tmpInfo.FCode == "FSLA999")
                {
                    //虚拟币
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // Same steps as the XAUUSD branch: copy the fields, pair with an
                    // opposite-direction detail in allocation mode "1", then add both rows.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    detailInfo.autoCodeName = "FSLA999";

                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // The pairing search for FSLA999 uses the same code, direction and
                        // delivery-date test.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
                else if (tmpInfo.FCode == "FSLA996")
                {
                    //虚拟币
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // Same detail-row steps for FSLA996.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    detailInfo.autoCodeName = "FSLA996";



                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // Opposite-direction pairing for FSLA996. The first earlier match supplies
                        // the second unrealizedPl.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
                else if(tmpInfo.FCode == "FSLA998")
                {
                    //白银
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // Same detail-row steps for FSLA998.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    detailInfo.autoCodeName = "FSLA998";

                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // The pairing search for FSLA998 follows the same rules as the other
                        // codes.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
                else if (tmpInfo.FCode == "FSLA997")
                {
                    //白银
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // Same detail-row steps for FSLA997.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    detailInfo.autoCodeName = "FSLA997";

                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // The pairing search for FSLA997 uses code, opposite direction and
                        // delivery date.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
                else if(tmpInfo.FCode == "XAGUSD")
                {
                    //白银
                    BaseLib.Bean.ChiCangDetailInfo detailInfo = new BaseLib.Bean.ChiCangDetailInfo();
                    // Same detail-row steps for XAGUSD, the last of the six accepted codes.
                    detailInfo.filledNo = tmpInfo.FMatchNo;
                    detailInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect);
                    detailInfo.code = tmpInfo.FCode;
                    detailInfo.price = tmpInfo.FPrice;
                    detailInfo.quantity = tmpInfo.FCurAvailable;
                    if (!GlobalFunctions.isNull(tmpInfo.deliveryDate))
                        detailInfo.deliveryDate = GlobalFunctions.getFormatDateTimeString(tmpInfo.deliveryDate);
                    detailInfo.value = tmpInfo.FCurValue;
                    detailInfo.floatingLoss = tmpInfo.unrealizedPl;
                    detailInfo.autoCodeName = "XAGUSD";

                    //修改投资持仓收益
                    if (ConfigUtil.AllocationMode == "1")
                    {
                        // The pairing search for XAGUSD follows the same rules as the other codes.
                        CommonClassLib.HoldDetailResponseInfo holdDetailInfo = GlobalValues.holdDetailList.AsParallel().FirstOrDefault(p =>
                            p.FCode == tmpInfo.FCode && p.FDirect != tmpInfo.FDirect &&
                            GlobalFunctions.nvl(p.deliveryDate) == GlobalFunctions.nvl(tmpInfo.deliveryDate));
                        if (holdDetailInfo != null)
                        {
                            //平仓盈利
                            detailInfo.ClosePLValue = tmpInfo.unrealizedPl + holdDetailInfo.unrealizedPl;
                        }
                    }

                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(detailInfo);
                    }

                    addChiCangDetailData(detailInfo, tmpInfo);
                }
            }
            else if (type == GlobalConstants.DISP_INFO_TYPE_TOTAL)
            {
                //持仓统计
                CommonClassLib.HoldDetailResponseInfo tmpInfo = displayInfo.holdInfo as CommonClassLib.HoldDetailResponseInfo;
                // As in the detail branch, only these six codes are aggregated. Other codes leave
                // ChiCangDataCNList untouched.
                if (tmpInfo.FCode == "XAUUSD")
                {

                    // Aggregates are keyed by code plus the hold direction derived from FDirect. A
                    // long and a short in the same code are two separate rows.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    // The lookup runs before any lock. The instance found is then removed, updated
                    // and re-added, so the list keeps the same object for that code and side.
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            // The existing aggregate is taken out and re-added below, so an
                            // updated row always moves to the end of the list.
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                            
                        // exchange, purchasePrice and marketValue keep the values from the first
                        // report. Only value, quantity, standQuantity and floatingLoss follow
                        // later reports.
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        // Value, quantity, cover quantity and floatingLoss are all replaced with
                        // the latest report for the same code and side.
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;   
                    }
                    else
                    {
                        // A new aggregate takes the report's price as purchasePrice and starts
                        // with marketValue 0.
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        // The side is stored as the hold direction derived from the buy/sell
                        // label, the same value the lookup above compares against.
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                   
                    // Added at the end whether it is new or updated, so the list order follows the
                    // most recent report per code and side.
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal);
                    }
                    if(addPrceOrNot)
                    {
                        // The inner total hook is only called for an aggregate that already
                        // existed, never for one created by this report.
                        addChicangTotalDataInner(tmptotal);
                    }

                }
                else if (tmpInfo.FCode == "FSLA999")
                {
                    // Same aggregate update as the XAUUSD branch, keyed by FSLA999 and the hold
                    // direction.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }
                    else
                    {
                        // A new FSLA999 aggregate is built just like the XAUUSD one.
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal);
                    }

                    if (addPrceOrNot)
                    {
                        addChicangTotalDataInner(tmptotal);
                    }
                }
                else if (tmpInfo.FCode == "FSLA996")
                {
                    // Same aggregate update, keyed by FSLA996 and the hold direction.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }
                    else
                    {
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal); ;
                    }

                    if (addPrceOrNot)
                    {
                        addChicangTotalDataInner(tmptotal);
                    }
                }
                else if (tmpInfo.FCode == "FSLA998")
                {

                    // Same aggregate update, keyed by FSLA998 and the hold direction.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }
                    else
                    {
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal);
                    }

                    if (addPrceOrNot)
                    {
                        addChicangTotalDataInner(tmptotal);
                    }
                }
                else if (tmpInfo.FCode == "FSLA997")
                {

                    // Same aggregate update, keyed by FSLA997 and the hold direction.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }
                    else
                    {
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal);
                    }

                    if (addPrceOrNot)
                    {
                        addChicangTotalDataInner(tmptotal);
                    }
                }
                else if(tmpInfo.FCode == "XAGUSD")
                {

                    // Same aggregate update, keyed by XAGUSD and the hold direction.
                    BaseLib.Bean.HoldInfoInner tmptotal = GlobalValues.ChiCangDataCNList.AsParallel().FirstOrDefault(p => p.code == tmpInfo.FCode
                         && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                    bool addPrceOrNot = false;
                    if (tmptotal != null)
                    {
                        //更新
                        addPrceOrNot = true;
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Remove(tmptotal);
                        }
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }
                    else
                    {
                        tmptotal = new BaseLib.Bean.HoldInfoInner();
                        tmptotal.code = tmpInfo.FCode;
                        tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                        tmptotal.exchange = tmpInfo.FProduct;
                        tmptotal.value = tmpInfo.FCurValue;
                        tmptotal.purchasePrice = tmpInfo.FPrice;
                        tmptotal.quantity = tmpInfo.FCurAvailable;
                        tmptotal.standQuantity = tmpInfo.FCurCanCoverMarginQty;
                        tmptotal.marketValue = 0;
                        tmptotal.floatingLoss = tmpInfo.unrealizedPl;
                    }

                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        GlobalValues.ChiCangDataCNList.Add(tmptotal);
                    }

                    if (addPrceOrNot)
                    {
                        addChicangTotalDataInner(tmptotal);
                    }
                }
            }
            else if (type == GlobalConstants.DISP_INFO_TYPE_BUYCODE)
            {
                //买入冻结
                CommonClassLib.HoldDetailResponseInfo tmpInfo = displayInfo.holdInfo as CommonClassLib.HoldDetailResponseInfo;
                // Freezes are kept per code in futuresBuyInfo.dataList, and the scan is linear. A
                // code that is not in the list changes nothing.
                for (int i = 0; i < GlobalValues.futuresBuyInfo.dataList.Count; i++)
                {
                    if (GlobalValues.futuresBuyInfo.dataList[i].code == tmpInfo.FCode)
                    {
                        //计算每个代码的军资金额

                        if (tmpInfo.FDirect == "1")
                        {
                            // Direction "1" reduces the buy-side freeze. With buyFreezeJunZi 10
                            // and FQty 3, it becomes 7.
                            GlobalValues.futuresBuyInfo.dataList[i].buyFreezeJunZi -= tmpInfo.FQty;
                        }
                        else
                        {
                            // Any direction other than "1" reduces the sell-side freeze by the
                            // same quantity.
                            GlobalValues.futuresBuyInfo.dataList[i].sellFreezeJunZi -= tmpInfo.FQty;
                        }
                        // Only the first entry with a matching code is adjusted.
                        break;
                    }
                }
            }
            else if (type == GlobalConstants.DISP_INFO_TYPE_BOND)
            {
                //保证金
                CommonClassLib.HoldDetailResponseInfo tmpInfo = displayInfo.holdInfo as CommonClassLib.HoldDetailResponseInfo;
                // The lookup is by exchange and code in the concerned-goods config. That entry
                // supplies the bei and xinyongbao used below.
                GoodsInfo goodsSingle = ConfigUtil.getSingleGoodsConcernedInfo(tmpInfo.exchange, tmpInfo.FCode);
                // Codes with no concerned-goods entry for this exchange add nothing to either
                // margin total.
                if (goodsSingle != null)
                {
                    // Both totals are only added to here, so each margin record counts once per
                    // call. The ready amount adds FMatchPrice × FQty / bei × xinyongbao, converted
                    // to decimal first. With price 2000, quantity 3, bei 100 and xinyongbao 0.1,
                    // that adds 6.
                    GlobalValues.FuturesBondInfo.ownBondFunds += tmpInfo.cashMargin;

                    //算准备金额
                    GlobalValues.FuturesBondInfo.readyonBondFunds += (Convert.ToDecimal(tmpInfo.FMatchPrice) * tmpInfo.FQty / goodsSingle.bei) * goodsSingle.xinyongbao;
                }
            }
            else if (type == GlobalConstants.DISP_INFO_TYPE_HOLDFLOATING)
            {
                //投资持仓浮动盈亏
                //持仓统计
                CommonClassLib.ChicangList chicangList = displayInfo.holdInfo as CommonClassLib.ChicangList;
                // The sum starts at zero, so an empty list sets HoldFloatingPl to 0.
                decimal holdLossPl = 0.0M;
                // Rows with floatingLoss 40, −15, and 10 on a blank code give a total of 25.
                foreach(ChicangListInfo info in chicangList.dataList)
                {
                    // Rows with a blank code are left out of the sum.
                    if(!string.IsNullOrWhiteSpace(info.code))
                    {
                        holdLossPl += info.floatingLoss;
                    }
                }
                // The holding floating total is replaced on each call, not accumulated, so it
                // always reflects just the latest list.
                GlobalValues.HoldFloatingPl = holdLossPl;

            }
            else if (type == GlobalConstants.DISP_INFO_TYPE_CLOSEFLOATING)
            {
                //投资平仓盈亏
                //平仓数据单独用于投资统计
                //平仓数据
                CommonClassLib.HoldCloseDataResponseInfo newInfo = displayInfo.holdInfo as CommonClassLib.HoldCloseDataResponseInfo;
                //平仓
                if (ConfigUtil.FilledServiceType == "1")
                {
                    //逐笔对冲
                    if (newInfo.FPL != -999999.0M)
                    {
                        // The record is stored only when FilledServiceType is "1" and FPL is not
                        // the value tested above. In any other service mode it is dropped, and the
                        // total below covers only records kept earlier.
                        lock (GlobalValues.closedDetailDataList)
                        {
                            GlobalValues.closedDetailDataList.Add(newInfo);
                        }
                            
                    }
                }

                // The closed total is recomputed over the whole closed list on every call, in any
                // service mode, so it equals the sum of FPL for all kept records.
                decimal closeLossPl = 0.0M;
                // Three kept records with FPL 50, −20 and 5 give InvestFloatingPl 35.
                foreach (CommonClassLib.HoldCloseDataResponseInfo info in GlobalValues.closedDetailDataList)
                {
                    closeLossPl += info.FPL;
                }
                GlobalValues.InvestFloatingPl = closeLossPl;

            } 
            else if (type == GlobalConstants.DISP_INFO_TYPE_ACCOUNTFUNDS)
            {
                //资金信息

                
                CommonClassLib.HoldDetailResponseInfo tmpInfo = displayInfo.holdInfo as CommonClassLib.HoldDetailResponseInfo;

                // Each funds record overwrites these fields; nothing is summed across records.
                GlobalValues.FuturesAccountInfo.depositGoods = tmpInfo.cashDeposit;
                // The delay margin and floating result are taken straight from the record.
                GlobalValues.FuturesAccountInfo.detainFunds = tmpInfo.marginDelay;
                GlobalValues.FuturesAccountInfo.floatLoss = tmpInfo.unrealizedPl;
                // Marks when account funds were last refreshed from a funds record.
                GlobalValues.accountLastUpdateTime = DateTime.Now;
                // The per-code value goes into investValueAccount, keyed by FCode, through
                // updateFCurValue.
                GlobalValues.FuturesAccountInfo.investValueAccount.updateFCurValue(tmpInfo.FCode, tmpInfo.FCurValue);
                // Margin occupied and available funds also overwrite their previous values.
                GlobalValues.FuturesAccountInfo.marginOccupied = tmpInfo.cashMargin;
                GlobalValues.FuturesAccountInfo.availableFunds = tmpInfo.availableFunds;


            }
            else
            {
                //账户资金
                CommonClassLib.Balance newInfo = displayInfo.holdInfo as CommonClassLib.Balance;
                // AccountFunds is a staging object only. Its values are copied into
                // FuturesAccountInfo below, and it is not kept.
                CommonClassLib.AccountFunds accountFunds = new CommonClassLib.AccountFunds();
                // FFund holds the margin figure FMarginCurrencyDef.
                accountFunds.FFund = newInfo.FMarginCurrencyDef;
                // Financing margin is margin minus the withdrawal quota. For 10000 and 2500, it is
                // 7500.
                accountFunds.FFinancingMargin = newInfo.FMarginCurrencyDef - newInfo.FWithdrawQuotaCurrencyDef;
                accountFunds.FMarketValue = newInfo.FMarketValueCurrencyDef;
                accountFunds.FWithdrawQuota = newInfo.FWithdrawQuotaCurrencyDef;
                // FIfExpire is false only when FIfCanCash is exactly "1"; any other value sets it
                // true.
                accountFunds.FIfExpire = newInfo.FIfCanCash.Equals("1") ? false : true;



                // marketvalue and maintain come from the staged copy. The fields after them read
                // the balance record directly.
                GlobalValues.FuturesAccountInfo.marketvalue = accountFunds.FMarketValue;
                GlobalValues.FuturesAccountInfo.maintain = accountFunds.FFund;
                // The account number comes from this logic object, not from the record.
                GlobalValues.FuturesAccountInfo.accountNum = this.accountNum;
                // realizedPl takes FBalance.
                GlobalValues.FuturesAccountInfo.realizedPl = newInfo.FBalance;
                GlobalValues.FuturesAccountInfo.overNight = newInfo.FOverNight;
                // fundsUseRate receives FMarginCurrencyDef as it is.
                GlobalValues.FuturesAccountInfo.fundsUseRate = newInfo.FMarginCurrencyDef;
                GlobalValues.FuturesAccountInfo.withdrawValue = newInfo.FWithdrawQuotaCurrencyDef;
                GlobalValues.FuturesAccountInfo.tempAdd = newInfo.FTempAdd;
                GlobalValues.FuturesAccountInfo.fetch = newInfo.FFetch;
                GlobalValues.FuturesAccountInfo.tempLack = newInfo.FTempLack;
                GlobalValues.FuturesAccountInfo.withdrawOne = accountFunds.FIfExpire;
            }
            
            
            // Always returns true, whatever the type or code.
            return true;
        }




        /// <summary>
        /// Only the raw response is stored; the display row argument is not used here.
        /// </summary>
        private void addChiCangDetailData(BaseLib.Bean.ChiCangDetailInfo newInfoDisplay, CommonClassLib.HoldDetailResponseInfo newInfo)
        {
            // Appends with no duplicate check, so every hold detail report adds one more raw
            // entry. RemoveHoldInfoFuturesCNDisp takes entries out again.
            lock (GlobalValues.holdDetailList)
            {
                GlobalValues.holdDetailList.Add(newInfo);
            }
        }


        public void addChicangTotalDataInner(BaseLib.Bean.HoldInfoInner tmptotal)
        {

        }


        public void AddDetailOrUpdataInvestTotalChiCang(BaseLib.Bean.ChiCangDetailInfo detailInfo)
        {
            if (detailInfo == null)
            {
                return;
            }

            try
            {
               
            }
            catch (Exception ex)
            {
                BaseLib.LogWriter.write(GlobalValues.ACTIONLOGTYPE_EXPTION, BaseLib.LogWriter.LERROR, "添加明细出错--" + ex.Message);
            }
        
        }

        public void RemoveDetailInvestTotalChiCang(BaseLib.Bean.ChiCangDetailInfo detailInfo)
        {
            if (detailInfo == null)
            {
                return;
            }

            try
            {
            }
            catch (Exception ex)
            {
                BaseLib.LogWriter.write(GlobalValues.ACTIONLOGTYPE_EXPTION, BaseLib.LogWriter.LERROR, "移除明细出错--" + ex.Message);
            }
        }


        /// <summary>
        /// Turns one detail row into an aggregate keyed by code and buy/sell, and adds it to
        /// ChicangTotalDataListCN when that key is new.
        /// </summary>
        public void AddChicangTotalData(BaseLib.Bean.ChiCangDetailInfo detailInfo)
        {
            if (detailInfo == null)
            {
                // A null detail returns without logging.
                return;
            }

            try
            {
                // newTotalInfo is what the add and update helpers receive. The stored row comes
                // from a separate conversion below.
                BaseLib.ChiCangInfo newTotalInfo = detailInfo.toBaseChiCangInfo();


                // Aggregate rows are keyed by code and buy/sell. A new key adds a row, and an
                // existing key goes to the update path.
                BaseLib.ChiCangInfo newTotalInfoDisplay = GlobalValues.ChicangTotalDataListCN.AsParallel().FirstOrDefault(p => p.code == detailInfo.code
                    && p.buySale == detailInfo.buySale);
                if (newTotalInfoDisplay == null)
                {
                    // This conversion becomes the row kept in ChicangTotalDataListCN.
                    newTotalInfoDisplay = detailInfo.toBaseChiCangInfo();
                    // The add is locked, but the lookup above ran before the lock.
                    lock (GlobalValues.ChicangTotalDataListCN)
                    {
                        GlobalValues.ChicangTotalDataListCN.Add(newTotalInfoDisplay);
                    }
                    addChicangTotalData(newTotalInfoDisplay, newTotalInfo);
                }
                else
                {
                    // For an existing key nothing is added to the list. Only the update helper
                    // runs.
                    updateChicangTotalData(newTotalInfoDisplay, newTotalInfo);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and swallowed, and the caller is not
                // told.
                BaseLib.LogWriter.write(GlobalValues.ACTIONLOGTYPE_EXPTION, BaseLib.LogWriter.LERROR, "添加明细出错--" + ex.Message);
            }
        }





        private void addChicangTotalData(BaseLib.ChiCangInfo newTotalInfoDisplay, BaseLib.ChiCangInfo newTotalInfo)
        {
        }

        /// <summary>
        /// 更新持仓统计数据
        /// </summary>
        /// <param name="newTotalInfo"></param>
        private void updateChicangTotalData(BaseLib.ChiCangInfo newTotalInfoDisplay, BaseLib.ChiCangInfo newTotalInfo)
        {
        }



        /// <summary>
        /// Only the display row is added. tmpInfo is not stored here, and holdInfoStockHKList is
        /// left unchanged.
        /// </summary>
        public void AddHoldInfoStockHKDisp(BaseLib.Bean.HoldInfoDispStockHK detailInfo, CommonClassLib.HoldResponseInfoStock tmpInfo)
        {
            lock (GlobalValues.ChiCangDetailDataListStockHK)
            {
                GlobalValues.ChiCangDetailDataListStockHK.Add(detailInfo);
            }

        }


        /// <summary>
        /// Hong Kong detail rows are matched by code only, so the first row with that code is
        /// removed. The raw response is removed from its list only when a row was found.
        /// </summary>
        public void RemoveHoldInfoStockHKDisp(CommonClassLib.HoldResponseInfoStock newInfo)
        {
            BaseLib.Bean.HoldInfoDispStockHK detailInfoDisplay = GlobalValues.ChiCangDetailDataListStockHK.AsParallel().FirstOrDefault(p =>
                            p.code == newInfo.code);

            if (detailInfoDisplay != null)
            {
                lock (GlobalValues.ChiCangDetailDataListStockHK)
                {
                    GlobalValues.ChiCangDetailDataListStockHK.Remove(detailInfoDisplay);
                }
                // List.Remove matches by Equals. If newInfo equals no entry, only the display row
                // is removed.
                GlobalValues.holdInfoStockHKList.Remove(newInfo);
            }
        }





        public void WiteFilledInfoStockHKDisp()
        {
            
        }


        /// <summary>
        /// tmpInfo is handed to the AM helper with the display row, unlike the HK and CN methods,
        /// which drop it.
        /// </summary>
        public void AddHoldInfoStockAMDisp(BaseLib.Bean.HoldInfoDispStockHK detailInfo, CommonClassLib.HoldResponseInfoStock tmpInfo)
        {
            lock (GlobalValues.ChiCangDetailDataListStockAM)
            {
                // The AM detail list is locked here around the helper call.
                addChiCangDetailDataStockAM(detailInfo, tmpInfo);
            }
        }

     
        /// <summary>
        /// Only the display row is added. The raw tmpInfo is not stored by this method.
        /// </summary>
        public void AddHoldInfoStockCNDisp(BaseLib.Bean.HoldInfoDispStockHK detailInfo, CommonClassLib.HoldResponseInfoStock tmpInfo)
        {
            lock (GlobalValues.ChiCangDetailDataListStockCN)
            {
                GlobalValues.ChiCangDetailDataListStockCN.Add(detailInfo);
            }
        }


        /// <summary>
        /// Mainland detail rows are matched by code only, and the raw response is removed only when
        /// a row was found.
        /// </summary>
        public void RemoveHoldInfoStockCNDisp(CommonClassLib.HoldResponseInfoStock newInfo)
        {
            BaseLib.Bean.HoldInfoDispStockHK detailInfoDisplay = GlobalValues.ChiCangDetailDataListStockCN.AsParallel().FirstOrDefault(p =>
                           p.code == newInfo.code);

            // With no row for that code, neither list changes.
            if (detailInfoDisplay != null)
            {
                lock (GlobalValues.ChiCangDetailDataListStockCN)
                {
                    GlobalValues.ChiCangDetailDataListStockCN.Remove(detailInfoDisplay);
                }
                // holdInfoStockCNList drops newInfo only if an entry equals it.
                GlobalValues.holdInfoStockCNList.Remove(newInfo);
            }
        }





        public void WiteFilledInfoStockCNDisp()
        {
           
        }

        //股票沪深账户数据
        //账户资金
        public void AddAccountFundsStockCNDisp(CommonClassLib.AccountResponseStock newInfo)
        {
            // funCN is a staging copy of the response. Only its fields reach stockCNFundInfo, and
            // it is not kept.
            CommonClassLib.AccountFundsStockCN funCN = new CommonClassLib.AccountFundsStockCN();
            funCN.FFund = newInfo.FCash;
            funCN.FFrozen = newInfo.FCashFrozen;
            funCN.FMarketValue = newInfo.FMarketValue;
            funCN.FWithdrawQuota = newInfo.FDrawableAmt;
            // FIfExpire is false only for FCanCash "1".
            funCN.FIfExpire = newInfo.FCanCash.Equals("1") ? false : true;
            funCN.FBalance = newInfo.FBalance;

            //资金
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FFund = funCN.FFund;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FFrozen = funCN.FFrozen;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FWithdrawQuota = funCN.FWithdrawQuota;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FBalance = funCN.FBalance;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FMarketValue = funCN.FMarketValue;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FIfExpire = funCN.FIfExpire;
            // FMoneyMode must parse as an integer that is a valid index into MONEY_MODE_NAMES;
            // otherwise the conversion or the lookup throws and the remaining fields are not set.
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.moneyMode = GlobalConstants.MONEY_MODE_NAMES[Convert.ToInt32(newInfo.FMoneyMode)];
            // The account number comes from this logic object.
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.accountNum = this.accountNum;



            //证券持仓市值
            decimal FStandMarketValueAll = 0.0M;
            // Totals start at zero, so an empty CN detail list gives FPurchasingPrice 0 and
            // FFloatingLoss 0. The entry price below divides by each row's quantity, so every row
            // needs a nonzero quantity.
            decimal FStockCost = 0.0M;
            decimal FFloatingLoss = 0.0M;
            decimal FPurchasingPrice = 0.0M;
            decimal tmpPrice = 0.0M;

            //遍历
            for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
            {
                // Per-row entry price is rebuilt from the current price minus the floating result:
                // (quantity × price − floatingLoss) / quantity. For quantity 100, price 12.50 and
                // floatingLoss 50, that is (1250 − 50) / 100 = 12.00, and the row's cost below
                // becomes 12.00 × 100 = 1200.
                tmpPrice = GlobalFunctions.formatPriceByCompute(
                    (GlobalValues.ChiCangDetailDataListStockCN[i].quantity
                    * GlobalValues.ChiCangDetailDataListStockCN[i].price
                - GlobalValues.ChiCangDetailDataListStockCN[i].floatingLoss)
                / GlobalValues.ChiCangDetailDataListStockCN[i].quantity);
                // A row whose rebuilt entry price rounds to zero adds nothing to the cost,
                // floating or market-value totals.
                if (tmpPrice == 0)
                {
                    continue;
                }
                // Row cost is the rounded entry price times quantity, rounded again by
                // formatPrice.
                FPurchasingPrice = GlobalFunctions.formatPrice(tmpPrice * GlobalValues.ChiCangDetailDataListStockCN[i].quantity);
                FStockCost += FPurchasingPrice;
                // Floating results of kept rows are summed as reported, with no rounding.
                FFloatingLoss += GlobalValues.ChiCangDetailDataListStockCN[i].floatingLoss;
                FStandMarketValueAll += GlobalFunctions.formatPrice(GlobalValues.ChiCangDetailDataListStockCN[i].quantity *
                GlobalValues.ChiCangDetailDataListStockCN[i].price);
            }

            // The standard market value is taken straight from the server's FCost, not from the
            // loop above. Only the cost and floating totals come from the held rows.
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FStandardMarketValue = newInfo.FCost;
            // Both totals replace the previous values; they are not added to them.
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FPurchasingPrice = FStockCost;
            GlobalValues.FuturesAccountInfo.stockCNFundInfo.FFloatingLoss = FFloatingLoss;
        }


        //股票沪账户数据
        //账户资金
        public void AddAccountFundsStockHKDisp(CommonClassLib.AccountResponseStock newInfo)
        {
            // funHK is a staging copy. Its fields are copied into stockHKFundInfo and it is not
            // kept.
            CommonClassLib.AccountFundsStockHK funHK = new CommonClassLib.AccountFundsStockHK();
            funHK.FFund = newInfo.FCash;
            funHK.FFrozen = newInfo.FCashFrozen;
            funHK.FMarketValue = newInfo.FMarketValue;
            funHK.FWithdrawQuota = newInfo.FDrawableAmt;
            // FIfExpire is false only for FCanCash "1".
            funHK.FIfExpire = newInfo.FCanCash.Equals("1") ? false : true;
            funHK.FBalance = newInfo.FBalance;


            //资金
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FFund = funHK.FFund;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FFrozen = funHK.FFrozen;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FWithdrawQuota = funHK.FWithdrawQuota;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FBalance = funHK.FBalance;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FMarketValue = funHK.FMarketValue;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FIfExpire = funHK.FIfExpire;
            // FMoneyMode is parsed and used as an index into MONEY_MODE_NAMES, so it must be in
            // range.
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.moneyMode = GlobalConstants.MONEY_MODE_NAMES[Convert.ToInt32(newInfo.FMoneyMode)];
            // The account number comes from this logic object.
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.accountNum = this.accountNum;

            //计算持仓信息
            decimal FStandMarketValueAll = 0.0M;
            // Totals start at zero, so an empty HK detail list gives 0 for cost and floating.
            // Every row needs a nonzero quantity for the division below.
            decimal FStockCost = 0.0M;
            decimal FFloatingLoss = 0.0M;
            decimal FPurchasingPrice = 0.0M;
            decimal tmpPrice = 0.0M;

            //遍历
            for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockHK.Count; i++)
            {
                // Same rebuild as the mainland list: (quantity × price − floatingLoss) / quantity.
                // For quantity 200, price 5.00 and floatingLoss −20, that is (1000 + 20) / 200 =
                // 5.10, so the row's cost is 1020.
                tmpPrice = GlobalFunctions.formatPriceByCompute(
                    (GlobalValues.ChiCangDetailDataListStockHK[i].quantity
                    * GlobalValues.ChiCangDetailDataListStockHK[i].price
                - GlobalValues.ChiCangDetailDataListStockHK[i].floatingLoss)
                / GlobalValues.ChiCangDetailDataListStockHK[i].quantity);
                // Rows that rebuild to a zero entry price are left out of every total.
                if (tmpPrice == 0)
                {
                    continue;
                }
                // Row cost is the rounded entry price times quantity, rounded again.
                FPurchasingPrice = GlobalFunctions.formatPrice(tmpPrice * GlobalValues.ChiCangDetailDataListStockHK[i].quantity);
                FStockCost += FPurchasingPrice;
                // Only rows with a non-zero rebuilt price add their floating result.
                FFloatingLoss += GlobalValues.ChiCangDetailDataListStockHK[i].floatingLoss;
                FStandMarketValueAll += GlobalFunctions.formatPrice(GlobalValues.ChiCangDetailDataListStockHK[i].quantity *
                GlobalValues.ChiCangDetailDataListStockHK[i].price);
            }

            // FStandardMarketValue comes from the server's FCost. FPurchasingPrice and
            // FFloatingLoss are the sums over the held rows.
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FStandardMarketValue = newInfo.FCost;
            // Cost and floating totals overwrite the previous HK values.
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FPurchasingPrice = FStockCost;
            GlobalValues.FuturesAccountInfo.stockHKFundInfo.FFloatingLoss = FFloatingLoss;
        }


        //股票沪深账户数据
        //账户资金
        public void AddAccountFundsStockAMDisp(CommonClassLib.AccountResponseStock newInfo)
        {
            // funAM is a staging copy. Its fields are copied into stockAMFundInfo and it is not
            // kept.
            CommonClassLib.AccountFundsStockAM funAM = new CommonClassLib.AccountFundsStockAM();
            funAM.FFund = newInfo.FCash;
            funAM.FFrozen = newInfo.FCashFrozen;
            funAM.FMarketValue = newInfo.FMarketValue;
            funAM.FWithdrawQuota = newInfo.FDrawableAmt;
            // FIfExpire is false only for FCanCash "1".
            funAM.FIfExpire = newInfo.FCanCash.Equals("1") ? false : true;
            funAM.FBalance = newInfo.FBalance;

            //资金
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FFund = funAM.FFund;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FFrozen = funAM.FFrozen;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FWithdrawQuota = funAM.FWithdrawQuota;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FBalance = funAM.FBalance;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FMarketValue = funAM.FMarketValue;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FIfExpire = funAM.FIfExpire;
            // FMoneyMode is parsed and used as an index into MONEY_MODE_NAMES, so it must be in
            // range.
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.moneyMode = GlobalConstants.MONEY_MODE_NAMES[Convert.ToInt32(newInfo.FMoneyMode)];
            // The account number comes from this logic object.
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.accountNum = this.accountNum;



            //证券持仓市值
            decimal FStandMarketValueAll = 0.0M;
            // Totals start at zero, so an empty AM detail list gives 0 for cost and floating. Each
            // row's quantity must be nonzero for the entry-price division.
            decimal FStockCost = 0.0M;
            decimal FFloatingLoss = 0.0M;
            decimal FPurchasingPrice = 0.0M;
            decimal tmpPrice = 0.0M;

            //遍历
            for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockAM.Count; i++)
            {
                // Same rebuild again: (quantity × price − floatingLoss) / quantity, then
                // multiplied back by quantity to get the row's cost.
                tmpPrice = GlobalFunctions.formatPriceByCompute(
                    (GlobalValues.ChiCangDetailDataListStockAM[i].quantity
                    * GlobalValues.ChiCangDetailDataListStockAM[i].price
                - GlobalValues.ChiCangDetailDataListStockAM[i].floatingLoss)
                / GlobalValues.ChiCangDetailDataListStockAM[i].quantity);
                // A zero entry price skips the row for all totals.
                if (tmpPrice == 0)
                {
                    continue;
                }
                // For quantity 50, price 8.00 and floatingLoss 25, the entry price is 7.50 and the
                // cost is 375.
                FPurchasingPrice = GlobalFunctions.formatPrice(tmpPrice * GlobalValues.ChiCangDetailDataListStockAM[i].quantity);
                FStockCost += FPurchasingPrice;
                // Only rows with a non-zero rebuilt price count towards the floating total.
                FFloatingLoss += GlobalValues.ChiCangDetailDataListStockAM[i].floatingLoss;
                FStandMarketValueAll += GlobalFunctions.formatPrice(GlobalValues.ChiCangDetailDataListStockAM[i].quantity *
                GlobalValues.ChiCangDetailDataListStockAM[i].price);
            }

            // FStandardMarketValue comes from the server's FCost. The other two fields are the
            // loop sums.
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FStandardMarketValue = newInfo.FCost;
            // Cost and floating totals overwrite the previous AM values.
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FPurchasingPrice = FStockCost;
            GlobalValues.FuturesAccountInfo.stockAMFundInfo.FFloatingLoss = FFloatingLoss;
        }

    }

}
