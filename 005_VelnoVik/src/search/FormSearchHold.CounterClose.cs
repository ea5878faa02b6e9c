/*
 * Closes the position in the first selected row of whichever holdings grid is showing, sending
 * closing orders priced from the contract's current quote. The selected tab pages decide the
 * branch, and each branch runs the same gates in order: a row is selected, the market is open
 * where checked, the quote lookup matches the row's code, the price is nonzero where checked, the
 * user confirms when checkBox_needConfirm is ticked, and an account is found. Stock and spot
 * branches then send one order for the tradable volume. Futures branches send one or more orders
 * per held side, splitting today's lots from older ones where the exchange allows it. Every branch
 * overwrites the form's stockInfo field, and any exception is logged and swallowed.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using DevExpress.XtraBars;
using BaseLib;
namespace VelnoVik.search
{
      public partial class FormSearchHold : BaseLib.DummyDoc, BaseLib.FormInterface
      {
          /// <summary>
          /// 对价平仓按钮事件
          /// </summary>
          private void button_CounterPingCang_Click(object sender, EventArgs e)
          {
              // Every path below returns at the first gate that fails. An exception from a lookup
              // or from Order is caught at the end and only logged, so the user sees no message
              // for it.
              try
              {
                  // The operation is logged before any check, so a click is recorded even when no
                  // order follows.
                  GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                  // These locals collect the arguments for Order. Each starts empty, and a branch
                  // fills only the ones its market needs, reusing them for every order it sends.
                  string accountNo = "";
                  string orderNo = "";
                  string command = "";
                  string buySale = "";
                  string price = "";
                  string number = "";
                  string stype = "";
                  string type = "";
                  // JingBi is set only in the spot gold branch, where it fills the last Order
                  // argument that futures branches use for the offset flag.
                  string JingBi = "";
                  // isDo is cleared only when the user cancels the partial-volume prompt in a
                  // stock or spot branch. That skips the order without leaving the method early.
                  bool isDo = true;

                  // Branches are picked by comparing the caption text of the selected tab pages,
                  // tested in the order written, and the first match wins. The stock tab also
                  // tests the inner stock tab control to choose HK, AM or KRX. A tab that matches
                  // no branch does nothing.
                  if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                  {
                      // Only the first selected row is used, even when several are selected. With
                      // no selection, the else below shows Msg_Content_100029 and stops.
                      if (dataGrid_HoldStockHK.SelectedRows != null && dataGrid_HoldStockHK.SelectedRows.Count > 0)
                      {
                          string meg = "";
                          // istradeCan fills meg through ref. When it returns false, that text is
                          // shown as it stands and no order is built.
                          if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref meg))
                          {
                              MessageBox.Show(meg);
                              return;
                          }
                          // The row's bound object is cast with as, so a row bound to any other
                          // type gives null here.
                          BaseLib.Bean.HoldInfoDispStockHK info = dataGrid_HoldStockHK.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                          // Rows whose FDirect equals HOLD_DIRECTORY_SALE are refused with
                          // Msg_Content_100683 before the quote is looked up.
                          if (info != null && info.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                          {
                              MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                              return;
                          }
                          // The quote goes into the form's stockInfo field, not a local. Other
                          // code in the form that reads the field sees the contract from the most
                          // recent click.
                          stockInfo = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                          // If the lookup returns a contract whose code differs from the row's,
                          // the whole branch is skipped with no message.
                          if (info.FCommodityNo == stockInfo.code)
                          {
                              // The price is read here only to reject a zero quote. PaseDecimal
                              // turns the string from getMarketHideData into a number, and zero
                              // shows Msg_Content_100457.
                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                              if (GlobalFunctions.PaseDecimal(price) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                  return;
                              }
                              // The confirmation dialog makes Button2, Cancel, the default, so
                              // pressing Enter aborts the close.
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }

                              // The account comes from the funds entry that
                              // getZiJinInfoByStockInfo matches to this contract. When it returns
                              // null, the message is filled with stockInfo.currencyNo and the
                              // method returns.
                              BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                              if (zj != null)
                              {
                                  accountNo = zj.accountNo;
                              }
                              else
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                  return;
                              }
                              // FCanTradeVol and FHoldVol are strings parsed by PaseInt. A
                              // tradable volume of zero stops with Msg_Content_100034. A tradable
                              // volume below the held volume asks for confirmation with
                              // Msg_Content_100015. Example: held "500" and tradable "300" give
                              // the prompt; OK sends 300 and Cancel sends nothing.
                              if (GlobalFunctions.PaseInt(info.FCanTradeVol) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                  return;
                              }
                              else if (GlobalFunctions.PaseInt(info.FCanTradeVol) < GlobalFunctions.PaseInt(info.FHoldVol))
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      // Clearing isDo instead of returning lets control skip the
                                      // order block and run on to the end of the method.
                                      isDo = false;
                                  }
                              }
                              if (isDo)
                              {
                                  type = FormTradeStockHK.userType;
                                  // A fresh local order number is drawn for this order from the HK
                                  // counter.
                                  orderNo = GlobalFunctions.getNextLocalNumberStockHK();
                                  command = CommandCode.OrderStockHK;
                                  buySale = "2";
                                  // The quantity is the tradable volume, not FHoldVol, so shares
                                  // that cannot yet be traded stay held.
                                  number = info.FCanTradeVol;
                                  stype = "7";                        //交割方式
                                  // The price is read again after the dialogs. The order carries
                                  // whatever stockInfo.buyPrice holds at this moment, not
                                  // necessarily the value that passed the zero check.
                                  price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  // The last argument is empty because this stock order passes no
                                  // offset flag.
                                  Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                              }
                          }
                      }
                      else
                      {
                          // With no row selected, the user gets Msg_Content_100029 and nothing
                          // else runs.
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
                  else if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageFutures.Text)
                  {
                      // Within futures, the INE page uses HoldInfoInner rows with numeric today
                      // and total counts. Every other futures page uses ChiCangInfo rows whose
                      // counts are strings.
                      if (this.tabControl_hold.SelectedTab == this.tabPage_INE)
                      {
                          if (dataGrid_HoldINE.SelectedRows != null && dataGrid_HoldINE.SelectedRows.Count > 0)
                          {
                              BaseLib.Bean.HoldInfoInner info = dataGrid_HoldINE.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                              // Contract details come from getStockInfoFutures, keyed by the row's
                              // code. If the returned code differs, the branch is skipped
                              // silently.
                              stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                              if (info.code == stockInfo.code)
                              {
                                  // Confirmation comes before the account lookup, so cancelling
                                  // here never touches the funds data.
                                  if (checkBox_needConfirm.Checked)
                                  {
                                      if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                      {
                                          return;
                                      }
                                  }

                                  // A missing funds entry for the contract stops the method before
                                  // any order is built.
                                  BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                                  if (zj != null)
                                  {
                                      accountNo = zj.accountNo;
                                  }
                                  else
                                  {
                                      MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                      return;
                                  }
                                  if (isDo)
                                  {
                                      #region 平仓
                                      // command, stype and type are shared by up to four orders
                                      // below. Only orderNo, buySale, offsetFlag, number and price
                                      // change between them.
                                      command = CommandCode.ORDER;
                                      stype = "1";
                                      string offsetFlag = "";
                                      type = FormTradeFutures.userType;
                                      // Long holdings are handled first. If today's long count is
                                      // positive and isSupportPingJin accepts the exchange code,
                                      // today's lots go out with offset flag "3" and any older
                                      // lots go in a second order with flag "2". Otherwise all
                                      // long lots go in one order with flag "2". Example: today 3
                                      // and total 5 on an accepted exchange give orders of 3 and
                                      // 2; on any other exchange they give one order of 5.
                                      if (info.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(info.jiaoyisuo_code))
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "2";
                                          offsetFlag = "3";
                                          number = info.todayHoldBuyNumber.ToString();
                                          // Long lots are priced from stockInfo.buyPrice and short
                                          // lots from stockInfo.salePrice, each read again just
                                          // before its own order.
                                          price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                          // The second long order is sent only when the total
                                          // exceeds today's count, so a long position opened
                                          // entirely today produces a single order.
                                          if (info.totalHoldBuyNumber > info.todayHoldBuyNumber)
                                          {
                                              orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                              buySale = "2";
                                              offsetFlag = "2";
                                              // The older-lot quantity is the total minus today's
                                              // count, for example 5 minus 3 gives 2.
                                              number = (info.totalHoldBuyNumber - info.todayHoldBuyNumber).ToString();
                                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                              Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                          }
                                      }
                                      else if (info.totalHoldBuyNumber > 0)
                                      {
                                          // This path covers exchanges that isSupportPingJin
                                          // rejects and positions with no long lots opened today,
                                          // sending the whole long total with flag "2".
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "2";
                                          offsetFlag = "2";
                                          number = info.totalHoldBuyNumber.ToString();
                                          price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      }

                                      // Short holdings follow the same split with buySale "1". A
                                      // row holding both sides can therefore produce up to four
                                      // orders from one click, each with its own local number.
                                      if (info.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(info.jiaoyisuo_code))
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "1";
                                          offsetFlag = "3";
                                          number = info.todayHoldSaleNumber.ToString();
                                          price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                          // The second short order is sent only when the total
                                          // exceeds today's short count.
                                          if (info.totalHoldSaleNumber > info.todayHoldSaleNumber)
                                          {
                                              orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                              buySale = "1";
                                              offsetFlag = "2";
                                              // Example: a total short of 6 with 2 opened today
                                              // gives a second order for 4.
                                              number = (info.totalHoldSaleNumber - info.todayHoldSaleNumber).ToString();
                                              price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                              Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                          }
                                      }
                                      else if (info.totalHoldSaleNumber > 0)
                                      {
                                          // With no accepted split, every short lot goes in one
                                          // order with flag "2".
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "1";
                                          offsetFlag = "2";
                                          number = info.totalHoldSaleNumber.ToString();
                                          price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      }
                                      #endregion
                                  }
                              }
                          }
                          else
                          {
                              // With no INE row selected, the same no-selection message is shown.
                              MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                              return;
                          }
                      }
                      else
                      {
                          if (dataGrid_HoldFutures.SelectedRows != null && dataGrid_HoldFutures.SelectedRows.Count > 0)
                          {
                              // ChiCangInfo counts are strings, so they go through PaseInt before
                              // every comparison.
                              ChiCangInfo info = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                              stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                              if (info.code == stockInfo.code)
                              {
                                  // The price tested for zero follows the side held: the buy price
                                  // when long lots exist, then the sale price when short lots
                                  // exist. When both sides are held, the sale price overwrites the
                                  // buy price, so only the sale price is tested.
                                  if (GlobalFunctions.PaseInt(info.totalHoldBuyNumber) > 0)
                                  {
                                      price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  }
                                  if (GlobalFunctions.PaseInt(info.totalHoldSaleNumber) > 0)
                                  {
                                      price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                  }
                                  // A zero price on the tested side shows Msg_Content_100457 and
                                  // sends nothing.
                                  if (GlobalFunctions.PaseDecimal(price) == 0)
                                  {
                                      MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                      return;
                                  }
                                  if (checkBox_needConfirm.Checked)
                                  {
                                      if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                      {
                                          return;
                                      }
                                  }

                                  // After confirmation, the account is resolved the same way as in
                                  // the stock branches.
                                  BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                                  if (zj != null)
                                  {
                                      accountNo = zj.accountNo;
                                  }
                                  else
                                  {
                                      MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                      return;
                                  }
                                  if (isDo)
                                  {
                                      #region 平仓
                                      // This futures path sends at most two orders, one per side,
                                      // with no split between today's and older lots and an empty
                                      // offset flag.
                                      command = CommandCode.ORDER;
                                      stype = "1";
                                      type = FormTradeFutures.userType;
                                      if (GlobalFunctions.PaseInt(info.totalHoldBuyNumber) > 0)
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "2";
                                          // number takes the total string straight from the row,
                                          // without parsing.
                                          number = info.totalHoldBuyNumber;
                                          price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                          // YingSunSetMsg receives the contract code, side and
                                          // quantity. Only a true result lets this order go; a
                                          // false result skips this side, and the short side below
                                          // is still tried. The local number drawn above is used
                                          // up either way.
                                          if (GlobalFunctions.YingSunSetMsg(stockInfo.code, buySale, number))
                                          {
                                              Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                                          }
                                      }
                                      // The short side repeats the same steps with the sale price
                                      // and buySale "1".
                                      if (GlobalFunctions.PaseInt(info.totalHoldSaleNumber) > 0)
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFutures();
                                          buySale = "1";
                                          number = info.totalHoldSaleNumber;
                                          price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                          if (GlobalFunctions.YingSunSetMsg(stockInfo.code, buySale, number))
                                          {
                                              Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                                          }
                                      }
                                      #endregion
                                  }
                              }
                          }
                          else
                          {
                              // With no row in the futures grid, the no-selection message is
                              // shown.
                              MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                              return;
                          }
                      }
                  }
                  else if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageStockCN.Text)
                  {
                      // The CN stock tab is matched on the outer tab alone. Its rows use the same
                      // HoldInfoDispStockHK type and getStockInfoStockHK lookup as the HK branch.
                      if (dataGrid_HoldStockCN.SelectedRows != null && dataGrid_HoldStockCN.SelectedRows.Count > 0)
                      {
                          BaseLib.Bean.HoldInfoDispStockHK info = dataGrid_HoldStockCN.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                          stockInfo = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                          if (info.FCommodityNo == stockInfo.code)
                          {
                              // As in the HK branch, a zero quote stops the close before any
                              // dialog.
                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                              if (GlobalFunctions.PaseDecimal(price) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                  return;
                              }
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }

                              BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                              if (zj != null)
                              {
                                  accountNo = zj.accountNo;
                              }
                              else
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                  return;
                              }
                              // The volume rules are the same as HK: zero tradable stops, and
                              // tradable below held asks before sending.
                              if (GlobalFunctions.PaseInt(info.FCanTradeVol) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                  return;
                              }
                              else if (GlobalFunctions.PaseInt(info.FCanTradeVol) < GlobalFunctions.PaseInt(info.FHoldVol))
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      isDo = false;
                                  }
                              }
                              if (isDo)
                              {
                                  // The user type comes from FormTradeStockCN and the local number
                                  // from the CN counter. The command is the same OrderStockHK used
                                  // by the HK branch.
                                  type = FormTradeStockCN.userType;
                                  orderNo = GlobalFunctions.getNextLocalNumberStockCN();
                                  command = CommandCode.OrderStockHK;
                                  buySale = "2";
                                  number = info.FCanTradeVol;
                                  // stype is "1" here, where the HK branch passes "7".
                                  stype = "1";                        //当日有效
                                  price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                              }
                          }
                      }
                      else
                      {
                          // With no CN stock row selected, the no-selection message is shown.
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
                  else if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                  {
                      if (dataGrid_HoldFuturesCN.SelectedRows != null && dataGrid_HoldFuturesCN.SelectedRows.Count > 0)
                      {
                          BaseLib.Bean.HoldInfoInner info = dataGrid_HoldFuturesCN.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                          // CN futures quotes come from getStockInfoFuturesInner, keyed by the
                          // row's code.
                          stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
                          if (info.code == stockInfo.code)
                          {
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }
                              // With GlobalValues.InnerTradeFlag set, the account comes from
                              // getZiJinInfoByStockInfo as elsewhere. Without it, the loop below
                              // takes the userID of the first ZiJinDataListFuturesCNInner entry
                              // whose currencyNo equals the contract's. If no entry matches,
                              // accountNo stays the empty string it started as, and the orders
                              // below are still sent.
                              if (GlobalValues.InnerTradeFlag)
                              {
                                  BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                                  if (zj != null)
                                  {
                                      accountNo = zj.accountNo;
                                  }
                                  else
                                  {
                                      MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                      return;
                                  }

                              }
                              else
                              {
                                  foreach (BaseLib.Bean.AccountInfoInner zj in GlobalValues.ZiJinDataListFuturesCNInner)
                                  {
                                      if (zj.currencyNo == stockInfo.currencyNo)
                                      {
                                          accountNo = zj.userID; break;
                                      }
                                  }
                              }
                              if (isDo)
                              {
                                  #region
                                  // The close logic repeats the INE split. Local numbers come from
                                  // getNextLocalNumberFuturesCN and the user type from
                                  // FormTradeFuturesCNOld.
                                  command = CommandCode.ORDER;
                                  stype = "1";
                                  string offsetFlag = "";
                                  type = FormTradeFuturesCNOld.userType;
                                  // Example: today long 0 and total long 4 fail this test, so the
                                  // else path sends one order of 4 with flag "2".
                                  if (info.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(info.jiaoyisuo_code))
                                  {
                                      orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                      buySale = "2";
                                      offsetFlag = "3";
                                      number = info.todayHoldBuyNumber.ToString();
                                      price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                      Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      // A long position opened entirely today ends with the single
                                      // flag "3" order above.
                                      if (info.totalHoldBuyNumber > info.todayHoldBuyNumber)
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                          buySale = "2";
                                          offsetFlag = "2";
                                          number = (info.totalHoldBuyNumber - info.todayHoldBuyNumber).ToString();
                                          price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      }
                                  }
                                  else if (info.totalHoldBuyNumber > 0)
                                  {
                                      orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                      buySale = "2";
                                      offsetFlag = "2";
                                      number = info.totalHoldBuyNumber.ToString();
                                      price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                      Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                  }
                                  // The short side uses buySale "1" and salePrice, and splits in
                                  // the same way when isSupportPingJin accepts the exchange code.
                                  if (info.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(info.jiaoyisuo_code))
                                  {
                                      orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                      buySale = "1";
                                      offsetFlag = "3";
                                      number = info.todayHoldSaleNumber.ToString();
                                      price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                      Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      if (info.totalHoldSaleNumber > info.todayHoldSaleNumber)
                                      {
                                          orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                          buySale = "1";
                                          offsetFlag = "2";
                                          number = (info.totalHoldSaleNumber - info.todayHoldSaleNumber).ToString();
                                          price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                          Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                      }
                                  }
                                  else if (info.totalHoldSaleNumber > 0)
                                  {
                                      orderNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                      buySale = "1";
                                      offsetFlag = "2";
                                      number = info.totalHoldSaleNumber.ToString();
                                      price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                      Order(accountNo, command, orderNo, buySale, price, number, stype, type, offsetFlag);
                                  }
                                  #endregion
                              }
                          }
                      }
                      else
                      {
                          // With no CN futures row selected, the no-selection message is shown.
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
                  else if (tabControl_HoldSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                  {
                      // The AM branch follows the HK steps, including the market-open check and
                      // the rejection of sale-direction rows. It uses MarketType_StockAM, the AM
                      // local counter and FormTradeStockAM.userType.
                      if (dataGrid_HoldStockAM.SelectedRows != null && dataGrid_HoldStockAM.SelectedRows.Count > 0)
                      {
                          string meg = "";
                          if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref meg))
                          {
                              MessageBox.Show(meg);
                              return;
                          }
                          BaseLib.Bean.HoldInfoDispStockHK info = dataGrid_HoldStockAM.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                          if (info != null && info.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                          {
                              MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                              return;
                          }
                          // AM contracts are looked up through getStockInfoStockHK, and a code
                          // mismatch skips the branch silently.
                          stockInfo = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                          if (info.FCommodityNo == stockInfo.code)
                          {
                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                              if (GlobalFunctions.PaseDecimal(price) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                  return;
                              }
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }

                              BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                              if (zj != null)
                              {
                                  accountNo = zj.accountNo;
                              }
                              else
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                  return;
                              }
                              // The volume rules are the same: zero tradable stops, and a partial
                              // volume asks before sending.
                              if (GlobalFunctions.PaseInt(info.FCanTradeVol) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                  return;
                              }
                              else if (GlobalFunctions.PaseInt(info.FCanTradeVol) < GlobalFunctions.PaseInt(info.FHoldVol))
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      isDo = false;
                                  }
                              }
                              if (isDo)
                              {
                                  // Only the user type and the order-number counter differ from
                                  // the HK order. The command stays OrderStockHK, with stype "1".
                                  type = FormTradeStockAM.userType;
                                  orderNo = GlobalFunctions.getNextLocalNumberStockAM();
                                  command = CommandCode.OrderStockHK;
                                  buySale = "2";
                                  number = info.FCanTradeVol;
                                  stype = "1"; //当日有效
                                  price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                              }
                          }
                      }
                      else
                      {
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
                  else if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageSpotGold.Text)
                  {
                      // Spot gold has no market-open check. Its quote comes from
                      // getStockInfoSpotGold, keyed by FCommodityNo.
                      if (dataGrid_HoldSpotGold.SelectedRows != null && dataGrid_HoldSpotGold.SelectedRows.Count > 0)
                      {
                          BaseLib.Bean.HoldInfoDispStockHK info = dataGrid_HoldSpotGold.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                          stockInfo = GlobalFunctions.getStockInfoSpotGold(info.FCommodityNo);
                          if (info.FCommodityNo == stockInfo.code)
                          {
                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                              if (GlobalFunctions.PaseDecimal(price) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                  return;
                              }
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }

                              BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                              if (zj != null)
                              {
                                  accountNo = zj.accountNo;
                              }
                              else
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                  return;
                              }
                              // The volume checks and the isDo handling match the stock branches.
                              if (GlobalFunctions.PaseInt(info.FCanTradeVol) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                  return;
                              }
                              else if (GlobalFunctions.PaseInt(info.FCanTradeVol) < GlobalFunctions.PaseInt(info.FHoldVol))
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      isDo = false;
                                  }
                              }
                              if (isDo)
                              {
                                  // The user type comes from FormTradeSpotGoldOld and the local
                                  // number from getNextLocalNumberSpot, with the OrderStockHK
                                  // command.
                                  type = FormTradeSpotGoldOld.userType;
                                  orderNo = GlobalFunctions.getNextLocalNumberSpot();
                                  command = CommandCode.OrderStockHK;
                                  buySale = "2";
                                  number = info.FCanTradeVol;
                                  stype = "1";    //当日有效
                                  price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  // Here the last Order argument is TRADE_KAIPING_PINGCANG rather
                                  // than empty. It is the one branch that fills JingBi.
                                  JingBi = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                  Order(accountNo, command, orderNo, buySale, price, number, stype, type, JingBi);
                              }
                          }
                      }
                      else
                      {
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
                  else if (this.tabControl_HoldSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_HoldStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                  {
                      // The KRX branch checks MarketType_KRX through istradeCan, then follows the
                      // HK steps without the sale-direction rejection.
                      if (dataGrid_HoldStockKRX.SelectedRows != null && dataGrid_HoldStockKRX.SelectedRows.Count > 0)
                      {
                          string meg = "";
                          if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref meg))
                          {
                              MessageBox.Show(meg);
                              return;
                          }
                          BaseLib.Bean.HoldInfoDispStockHK info = dataGrid_HoldStockKRX.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                          // KRX quotes also come from getStockInfoStockHK.
                          stockInfo = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                          if (info.FCommodityNo == stockInfo.code)
                          {
                              price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                              if (GlobalFunctions.PaseDecimal(price) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                                  return;
                              }
                              if (checkBox_needConfirm.Checked)
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      return;
                                  }
                              }

                              BaseLib.Bean.ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                              if (zj != null)
                              {
                                  accountNo = zj.accountNo;
                              }
                              else
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                                  return;
                              }
                              // The volume checks match the other stock branches.
                              if (GlobalFunctions.PaseInt(info.FCanTradeVol) == 0)
                              {
                                  MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                                  return;
                              }
                              else if (GlobalFunctions.PaseInt(info.FCanTradeVol) < GlobalFunctions.PaseInt(info.FHoldVol))
                              {
                                  if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == (DialogResult.Cancel))
                                  {
                                      isDo = false;
                                  }
                              }
                              if (isDo)
                              {
                                  // The user type is borrowed from FormTradeStockHK, while the
                                  // local number comes from the KRX counter.
                                  type = FormTradeStockHK.userType;
                                  orderNo = GlobalFunctions.getNextLocalNumberStockKRX();
                                  command = CommandCode.OrderStockHK;
                                  buySale = "2";
                                  number = info.FCanTradeVol;
                                  stype = "1";                        //交割方式
                                  price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                  Order(accountNo, command, orderNo, buySale, price, number, stype, type, "");
                              }
                          }
                      }
                      else
                      {
                          // With no KRX row selected, the no-selection message is shown.
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                          return;
                      }
                  }
              }
              catch (Exception ex)
              {
                  // The exception is only logged. Orders already passed to Order before the
                  // failure are not withdrawn, and no message is shown to the user.
                  GlobalFunctions.logException(ex);
              }
          }
      }
}
