/*
 * Opens or refocuses the main form's dockable trade, market-list, option-strategy and query
 * windows. Several openers first check a global switch in GlobalValues and, when it is set, hand
 * off to a combined window (OpenTradeClassic, OpenTradeModern, OpenMarketAll,
 * OpenFormSearchOrderAll or the search container) and return. Otherwise the opener moves to the UI
 * thread when needed and asks GlobalFunctions.FormIsExist whether a form with its key is loaded.
 * If not, it builds the form, hooks Info_InfoHandler, registers it with GlobalFunctions.AddForm
 * and docks it; if so, it walks GlobalValues.LoadFormList to activate the loaded instance.
 * Exceptions inside the try blocks are logged through GlobalFunctions.logException, not rethrown.
 */
#region

using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.DraraVio;
using DevExpress.XtraBars;
using ValneNia;
using FenneLio;
using VelnoVik.search;
using VelnoVik.TradeSearch;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;
using WpfPicture;

#endregion

namespace IxviVel
{
    public partial class FormMain : Form
    {
        #region

        /// <summary>
        /// Opens the older inner-futures trade form, keyed 1021, or brings the loaded one forward.
        /// </summary>
        public void OpenTradeFuturesInner ()
		{
			try {
				// With the combined-trade switch on, no dedicated form is created;
				// OpenTradeClassic receives TradeKind.StockCN and this method returns at once.
				if (GlobalValues.isUseFormTradeAll)
				{
					OpenTradeClassic(ZDEnumCls.TradeKind.StockCN);
					return;
				}
				// Controls must be created and shown on the thread that owns the main form. Invoke
				// runs the same logic there and waits for it, and because Invoke rethrows an
				// exception thrown by the delegate, the surrounding catch still logs it.
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							// The key check decides between creating an instance and reusing the
							// loaded one; without it every call would dock another copy.
							if (!GlobalFunctions.FormIsExist(1021))
							{
								var frmStockTrade = new VelnoVik.FormTradeFuturesCNOld ();
								// The handler is attached before AddForm and Show, so InfoHandler
								// events raised while the form is being registered or shown
								// already reach Info_InfoHandler.
								frmStockTrade.InfoHandler += Info_InfoHandler;
							
								GlobalFunctions.AddForm(frmStockTrade);
							
								// Docks the new form into the main dockPanel as a document.
								frmStockTrade.Show(dockPanel);
                        
							}
							else
							{
								// The loop does not stop at the first match: every loaded entry of
								// this type is activated and sent WindowActived. If FormIsExist
								// reported the key but no entry of this type is in the list,
								// nothing happens and no window is opened.
								foreach (var kv in GlobalValues.LoadFormList)
								{
									// The as-cast yields null for values that do not implement
									// FormInterface, and an is-test on null is false, so unrelated
									// entries are skipped without throwing.
									if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesCNOld)
									{
										activeWindow(kv.Value as VelnoVik.FormTradeFuturesCNOld);
										(kv.Value as VelnoVik.FormTradeFuturesCNOld).WindowActived();
									}
								}
							}
						}
					));
				
				}
				else
				{
					// Same branch as inside the Invoke delegate, run directly when already on the
					// UI thread; a change to one copy has to be mirrored in the other.
					if (!GlobalFunctions.FormIsExist(1021))
					{
						var frmStockTrade = new VelnoVik.FormTradeFuturesCNOld ();
						frmStockTrade.InfoHandler += Info_InfoHandler;
					
						GlobalFunctions.AddForm(frmStockTrade);
						frmStockTrade.Show(dockPanel);
                        
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesCNOld)
							{
								activeWindow(kv.Value as VelnoVik.FormTradeFuturesCNOld);
								(kv.Value as VelnoVik.FormTradeFuturesCNOld).WindowActived();
							}
						}
					}
				}
				
			} catch (Exception err) {
				// Any exception from creation, docking or activation ends here and is only logged;
				// the caller gets no signal that the window failed to open.
				GlobalFunctions.logException(err);
			}
		}
        /// <summary>
        /// Counterpart for the newer inner-futures trade form, keyed 1051, with the same two-path
        /// structure as the method above.
        /// </summary>
        public void OpenTradeFuturesInnerNew ()
		{
			try {
				// With the combined-trade switch on, this routes to OpenTradeModern rather than
				// OpenTradeClassic, still passing TradeKind.StockCN.
				if (GlobalValues.isUseFormTradeAll)
				{
					OpenTradeModern(ZDEnumCls.TradeKind.StockCN);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(1051))
							{
								var frmStockTrade = new VelnoVik.FormTradeFuturesCNNew ();
								frmStockTrade.InfoHandler += Info_InfoHandler;
							
								GlobalFunctions.AddForm(frmStockTrade);
							
								frmStockTrade.Show(dockPanel);
                        
							}
							else
							{
								// Reuse calls the parameterless WindowActived of the newer form
								// after activating it.
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesCNNew)
									{
										activeWindow(kv.Value as VelnoVik.FormTradeFuturesCNNew);
										(kv.Value as VelnoVik.FormTradeFuturesCNNew).WindowActived();
									}
								}
							}
						}
					));
				
				}
				else
				{
					// Direct-thread copy of the delegate body; keep both in step.
					if (!GlobalFunctions.FormIsExist(1051))
					{
						var frmStockTrade = new VelnoVik.FormTradeFuturesCNNew ();
						frmStockTrade.InfoHandler += Info_InfoHandler;
					
						GlobalFunctions.AddForm(frmStockTrade);
						frmStockTrade.Show(dockPanel);
                        
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesCNNew)
							{
								activeWindow(kv.Value as VelnoVik.FormTradeFuturesCNNew);
								(kv.Value as VelnoVik.FormTradeFuturesCNNew).WindowActived();
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        
        /// <summary>
        /// Opens the older futures trade form, keyed 1020, or reuses the loaded one.
        /// </summary>
        public void OpenTradeFutures ()
		{
			try {
				// With the combined-trade switch on, TradeKind.Futures goes to OpenTradeClassic
				// instead.
				if (GlobalValues.isUseFormTradeAll)
				{
					OpenTradeClassic(ZDEnumCls.TradeKind.Futures);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(1020))
							{
								var frmStockTrade = new VelnoVik.FormTradeFuturesOld ();
								frmStockTrade.InfoHandler += Info_InfoHandler;
							
								GlobalFunctions.AddForm(frmStockTrade);
							
								frmStockTrade.Show(dockPanel);
                        
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesOld)
									{
										// Unlike the inner-futures openers, this form is
										// reactivated with WindowActived(false).
										activeWindow(kv.Value as VelnoVik.FormTradeFuturesOld);
										(kv.Value as VelnoVik.FormTradeFuturesOld).WindowActived(false);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(1020))
					{
						var frmStockTrade = new VelnoVik.FormTradeFuturesOld ();
						frmStockTrade.InfoHandler += Info_InfoHandler;
					
						GlobalFunctions.AddForm(frmStockTrade);
						frmStockTrade.Show(dockPanel);
                        
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is VelnoVik.FormTradeFuturesOld)
							{
								activeWindow(kv.Value as VelnoVik.FormTradeFuturesOld);
								(kv.Value as VelnoVik.FormTradeFuturesOld).WindowActived(false);
							}
						}
					}
				}
				
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}

        #endregion

        #region 行情

        /// <summary>
        /// Opens the list form keyed 2001, or activates the loaded one. There is no
        /// isUseFormMarketAll check here, so the combined-market switch never affects this window.
        /// </summary>
        public void OpenMarketStockHK ()
		{
			try {
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2001))
							{
								var frmStockMarket = new FenneLio.FormStockHKList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormStockHKList)
									{
										// Reuse only calls activeWindow; this list receives no
										// WindowActived call.
										activeWindow(kv.Value as FenneLio.FormStockHKList);
                                        
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2001))
					{
						var frmStockMarket = new FenneLio.FormStockHKList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormStockHKList)
							{
								activeWindow(kv.Value as FenneLio.FormStockHKList);
                                
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}

        /// <summary>
        /// Same flow for the list form keyed 2011; it also ignores isUseFormMarketAll and only
        /// activates on reuse.
        /// </summary>
        public void OpenMarketStockAM ()
		{
			try {
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2011))
							{
								var frmStockMarket = new FenneLio.FormStockAMList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormStockAMList)
									{
										activeWindow(kv.Value as FenneLio.FormStockAMList);
                                        
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2011))
					{
						var frmStockMarket = new FenneLio.FormStockAMList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormStockAMList)
							{
								activeWindow(kv.Value as FenneLio.FormStockAMList);
                                
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        
        /// <summary>
        /// Opens the list form keyed 2022, or reuses the loaded one.
        /// </summary>
        public void OpenMarketStockHA ()
		{
			try {
				// With the combined-market switch on, OpenMarketAll receives MarketType.StockHA
				// and no dedicated list is created.
				if (GlobalValues.isUseFormMarketAll)
				{
					OpenMarketAll(ZDEnumCls.MarketType.StockHA);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2022))
							{
								var frmStockMarket = new FenneLio.FormStockHAList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
								
								frmStockMarket.Show(dockPanel);
								
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormStockHAList)
									{
										// Reuse passes false to WindowActived, whereas the
										// spot-gold, CN and futures lists below pass true.
										activeWindow(kv.Value as FenneLio.FormStockHAList);
										(kv.Value as FenneLio.FormStockHAList).WindowActived(false);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2022))
					{
						var frmStockMarket = new FenneLio.FormStockHAList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormStockHAList)
							{
								activeWindow(kv.Value as FenneLio.FormStockHAList);
								(kv.Value as FenneLio.FormStockHAList).WindowActived(false);
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}

        /// <summary>
        /// Opens the spot-gold list keyed 2026; it has no combined-market route and reactivates
        /// with WindowActived(true).
        /// </summary>
        public void OpenMarketSpotGold ()
		{
			try {
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2026))
							{
								var frmStockMarket = new FenneLio.FormSpotGoldList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormSpotGoldList)
									{
										activeWindow(kv.Value as FenneLio.FormSpotGoldList);
										(kv.Value as FenneLio.FormSpotGoldList).WindowActived(true);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2026))
					{
						var frmStockMarket = new FenneLio.FormSpotGoldList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormSpotGoldList)
							{
								activeWindow(kv.Value as FenneLio.FormSpotGoldList);
								(kv.Value as FenneLio.FormSpotGoldList).WindowActived(true);
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        /// <summary>
        /// Opens the list form keyed 2002; it skips the isUseFormMarketAll check, so it always uses
        /// its own form, and reactivates with WindowActived(true).
        /// </summary>
        public void OpenMarketStockCN ()
		{
			try {
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2002))
							{
								var frmStockMarket = new FenneLio.FormStockCNList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormStockCNList)
									{
										activeWindow(kv.Value as FenneLio.FormStockCNList);
										(kv.Value as FenneLio.FormStockCNList).WindowActived(true);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2002))
					{
						var frmStockMarket = new FenneLio.FormStockCNList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormStockCNList)
							{
								activeWindow(kv.Value as FenneLio.FormStockCNList);
								(kv.Value as FenneLio.FormStockCNList).WindowActived(true);
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        

        
        /// <summary>
        /// Opens the inner-futures list keyed 2012, or reuses the loaded one.
        /// </summary>
        public void OpenMarketFuturesInner ()
		{
			try
			{
				// With the combined-market switch on, OpenMarketAll receives MarketType.FuturesCN.
				if (GlobalValues.isUseFormMarketAll)
				{
					OpenMarketAll(ZDEnumCls.MarketType.FuturesCN);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2012))
							{
								// Before the new list is created, the document returned by
								// getMarketListWinDoc, if any, is passed to activeWindow2 with
								// false, so that step always happens ahead of Show; a null result
								// simply skips it.
								DummyDoc marketListWinDoc = getMarketListWinDoc();
								if (marketListWinDoc != null)
								{
									activeWindow2(marketListWinDoc, false);
								}
								var frmStockMarket = new FenneLio.FormFuturesCNList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormFuturesCNList)
									{
										activeWindow(kv.Value as FenneLio.FormFuturesCNList);
										(kv.Value as FenneLio.FormFuturesCNList).WindowActived(true);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2012))
					{
						// Same pre-activation step as in the Invoke branch; keep the two in step.
						DummyDoc marketListWinDoc = getMarketListWinDoc();
						if (marketListWinDoc != null)
						{
							activeWindow2(marketListWinDoc, false);
						}
						var frmStockMarket = new FenneLio.FormFuturesCNList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormFuturesCNList)
							{
								activeWindow(kv.Value as FenneLio.FormFuturesCNList);
								(kv.Value as FenneLio.FormFuturesCNList).WindowActived(true);
							}
						}
					}
				}
				
			}
			catch (Exception err)
			{
				GlobalFunctions.logException(err);
			}
		}


        /// <summary>
        /// Opens the futures list keyed 2000, or reuses the loaded one.
        /// </summary>
        public void OpenMarketFutures ()
		{
			try {
				// With the combined-market switch on, OpenMarketAll receives MarketType.Futures.
				if (GlobalValues.isUseFormMarketAll)
				{
					OpenMarketAll(ZDEnumCls.MarketType.Futures);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2000))
							{
								var frmStockMarket = new FenneLio.FormFuturesList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormFuturesList)
									{
										activeWindow(kv.Value as FenneLio.FormFuturesList);
										(kv.Value as FenneLio.FormFuturesList).WindowActived(true);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2000))
					{
						var frmStockMarket = new FenneLio.FormFuturesList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormFuturesList)
							{
								activeWindow(kv.Value as FenneLio.FormFuturesList);
								(kv.Value as FenneLio.FormFuturesList).WindowActived(true);
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        
        /// <summary>
        /// Opens the list form keyed 2010, or reuses the loaded one with the parameterless
        /// WindowActived.
        /// </summary>
        public void OpenMarketSelf ()
		{
			try {
				// With the combined-market switch on, OpenMarketAll receives
				// MarketType.MarketSelf.
				if (GlobalValues.isUseFormMarketAll)
				{
					OpenMarketAll(ZDEnumCls.MarketType.MarketSelf);
					return;
				}
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(2010))
							{
								var frmStockMarket = new FenneLio.FormMarketSelfList ();
								frmStockMarket.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStockMarket);
							
								frmStockMarket.Show(dockPanel);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is FenneLio.FormMarketSelfList)
									{
										activeWindow(kv.Value as FenneLio.FormMarketSelfList);
										(kv.Value as FenneLio.FormMarketSelfList).WindowActived();
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(2010))
					{
						var frmStockMarket = new FenneLio.FormMarketSelfList ();
						frmStockMarket.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStockMarket);
						
						frmStockMarket.Show(dockPanel);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is FenneLio.FormMarketSelfList)
							{
								activeWindow(kv.Value as FenneLio.FormMarketSelfList);
								(kv.Value as FenneLio.FormMarketSelfList).WindowActived();
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
        
        

        #endregion

        #region 期权策略

        /// <summary>
        /// Opens the strategy form keyed 1049, reactivating a loaded one with WindowActived(false).
        /// It has no combined-window switch.
        /// </summary>
        public void OpenIOCStrategy ()
		{
			try {
				if (InvokeRequired)
				{
					Invoke(new Action (() =>
						{
							if (!GlobalFunctions.FormIsExist(1049))
							{
								var frmStrategy = new VelnoVik.FormStrategy ();
								frmStrategy.InfoHandler += Info_InfoHandler;
								GlobalFunctions.AddForm(frmStrategy);
								
								// Unlike every other opener here, the form goes into
								// marketDockPane, placed relative to that pane's ActiveContent,
								// rather than into dockPanel.
								frmStrategy.Show(marketDockPane, marketDockPane.ActiveContent);
						
							}
							else
							{
								foreach (var kv in GlobalValues.LoadFormList)
								{
									if ((kv.Value as FormInterface) is VelnoVik.FormStrategy)
									{
										activeWindow(kv.Value as VelnoVik.FormStrategy);
										(kv.Value as VelnoVik.FormStrategy).WindowActived(false);
									}
								}
							}
						}
					));
				
				}
				else
				{
					if (!GlobalFunctions.FormIsExist(1049))
					{
						var frmStrategy = new VelnoVik.FormStrategy ();
						frmStrategy.InfoHandler += Info_InfoHandler;
						GlobalFunctions.AddForm(frmStrategy);
						
						frmStrategy.Show(marketDockPane, marketDockPane.ActiveContent);
						
					}
					else
					{
						foreach (var kv in GlobalValues.LoadFormList)
						{
							if ((kv.Value as FormInterface) is VelnoVik.FormStrategy)
							{
								activeWindow(kv.Value as VelnoVik.FormStrategy);
								(kv.Value as VelnoVik.FormStrategy).WindowActived(false);
							}
						}
					}
				}
				
			} catch (Exception err) {
				GlobalFunctions.logException(err);
			}
		}
		
        #endregion

        #region 查询

        /// <summary>
        /// Opens the order query form keyed 1004. With isUseFormSearchOrderAll set it opens no form
        /// at all: it asks the layout handler for the FormTradeSearchContainer and switches that
        /// container's current search form to SearchType.Weituo.
        /// </summary>
        public void OpenOrderSearch()
        {
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                // The null-conditional turns a missing container into null, which the next check
                // answers with a silent return. This branch sits before the try block, so an
                // exception raised here is not caught by this method's handler.
                FormTradeSearchBase sourceSearchForm = GlobalValues.DefaultLayoutForm.handler.GetInstance<FormTradeSearchContainer>()?.GetCurrentSearchForm();
                if (sourceSearchForm == null)
                {
                    return;
                }
                sourceSearchForm.ChangeDisplayMode(ZDEnumCls.SearchType.Weituo);
                return;
            }
            try
            {
                // Same thread-marshalling pattern as the trade and market openers; the delegate
                // and the direct branch must stay identical.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        if (!GlobalFunctions.FormIsExist(1004))
                        {
                            var frmOrder = new FormSearchOrder();
                            frmOrder.InfoHandler += Info_InfoHandler;
                            GlobalFunctions.AddForm(frmOrder);

                            frmOrder.Show(dockPanel);

                        }
                        else
                        {
                            foreach (var kv in GlobalValues.LoadFormList)
                            {
                                if ((kv.Value as FormInterface) is FormSearchOrder)
                                {
                                    // Reuse only activates; the query form receives no
                                    // WindowActived call.
                                    activeWindow(kv.Value as FormSearchOrder);
                                }
                            }
                        }
                    }
                     ));

                }
                else
                {
                    if (!GlobalFunctions.FormIsExist(1004))
                    {
                        var frmOrder = new FormSearchOrder();
                        frmOrder.InfoHandler += Info_InfoHandler;
                        GlobalFunctions.AddForm(frmOrder);

                        frmOrder.Show(dockPanel);

                    }
                    else
                    {
                        foreach (var kv in GlobalValues.LoadFormList)
                        {
                            if ((kv.Value as FormInterface) is FormSearchOrder)
                            {
                                activeWindow(kv.Value as FormSearchOrder);
                            }
                        }
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

		/// <summary>
		/// Opens the query form keyed 1005, or with isUseFormSearchOrderAll set delegates to
		/// OpenFormSearchOrderAll with SearchType.ConditionOrder. Unlike the public openers it
		/// never checks InvokeRequired, so it has to be called on the UI thread.
		/// </summary>
		private void OpenGuaDanSearch()
        {
            if (GlobalValues.isUseFormSearchOrderAll)
            {
                OpenFormSearchOrderAll(ZDEnumCls.SearchType.ConditionOrder);
                return;
            }
            try
            {
                if (!GlobalFunctions.FormIsExist(1005))
                {

                    // When key 1004 is loaded, the form found by FormSearchOrder.FORM_KEY is
                    // passed to activeWindow2 with false before the new form is shown, the same
                    // ordering used for the inner-futures list. If that lookup returns something
                    // that is not a FormSearchOrder, the as-cast hands null to activeWindow2.
                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        activeWindow2(GlobalFunctions.getFormByFormKey(FormSearchOrder.FORM_KEY) as FormSearchOrder, false);
                    }
                    var frmOrder = new FormSearchGuaDan();
                    frmOrder.InfoHandler += Info_InfoHandler;
                    GlobalFunctions.AddForm(frmOrder);

                    frmOrder.Show(dockPanel);

                }
                else
                {
                    // Every loaded FormSearchGuaDan entry is activated; no WindowActived call
                    // follows.
                    foreach (var kv in GlobalValues.LoadFormList)
                    {
                        if ((kv.Value as FormInterface) is FormSearchGuaDan)
                        {
                            activeWindow(kv.Value as FormSearchGuaDan);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Failures are only logged here, as in the other openers.
                GlobalFunctions.logException(err);
            }
        }

		#endregion
	}
}
