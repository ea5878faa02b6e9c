/*
 * Runs a price-ladder order window: rows in dragOrderList back a grid of prices with buy and sale
 * volumes, and a FormTradeClsLogic object holds the current instrument. The constructor registers
 * the form and subscribes to global order events, and initFormData must follow it to build the
 * grid, timers and combo boxes. SendInfoToFrom dispatches incoming messages by InfoType: an
 * instrument choice is only staged in needUpdateData and needUpdateStock, while connection
 * messages clear or reload trade or market data. initStockData applies the staged instrument and
 * resets the price bases and the price-keyed pending-order caches, and ClearData empties the same
 * state together with the inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using BaseLib.TelnoRio.Forms;

using BaseLib.DraraVio;
using System.Collections.Concurrent;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;

namespace VelnoVik
{
	/// <summary>
	/// 点价下单
	/// </summary>
	public partial class FormDragOrder : FormLayoutContentBase, FormInterface,ILocationToQuantityControl
    {
		/// <summary>
		/// 窗体类型
		/// </summary>
		private ClickOrderFormType formType = ClickOrderFormType.Normal;

		/// <summary>
		/// The pen and brushes read the global market grid colours once, when the form is created,
		/// so they keep those values for the form's lifetime.
		/// </summary>
		private Pen penGridColor = new Pen(GlobalValues.SystemColorConfig.MarketGridConfig.GridColor);
		private SolidBrush brushHeadBackColor = new SolidBrush(GlobalValues.SystemColorConfig.MarketGridConfig.HeaderBackColor);
		private SolidBrush brushHeadForeColor = new SolidBrush(GlobalValues.SystemColorConfig.MarketGridConfig.HeaderForeColor);
		private int columnWidth = 0;
		private decimal holdBuyPrice = 0;
		private decimal holdSalePrice = 0;
		/// <summary>
		/// Static, so one reset click region is shared by every FormDragOrder instance rather than
		/// held per window.
		/// </summary>
		private static RectangleF resetClickRect;	// 恢复挂价点击区域
		private Color currpriceColor = Color.Red;
		private Color buyColor = GlobalValues.buyForeColor;
		private Color saleColor = GlobalValues.saleForeColor;
		private Color firstColor = Color.Green;
		private Color endColor = Color.Green;
		private Color focusColorBuy = Color.Red;
		private Color focusColorSale = Color.Green;
		private Color hasGuaDanForeColor = Color.DarkBlue;
		private Color hasGuaDanColor = Color.SpringGreen;
		private Color sumForeColor = Color.Yellow;
		private Color sumBackColor = Color.Black;
		private Color buyStopRangeBckColor = GlobalFunctions.GetHtmlColor("#F5F1D8");
		private Color saleStopRangeBckColor = GlobalFunctions.GetHtmlColor("#F5F1D8");
		private bool refreshRefreshedOnce = false;		// 是否需要刷新一次求和
		private bool isContinuousMarket = false;
		public const int MAX_INSTANCE_COUNT = 20;		// 允许的最多窗口数量

		/// <summary>
		/// Ladder rows. clearDatagridData keeps the price of row 0 and blanks the price of every
		/// later row, so row 0 keeps its price through a clear.
		/// </summary>
		private BindingList<DragOrderInfo> dragOrderList = new BindingList<DragOrderInfo>();
		private string currValue = "";
		private bool panelVisible = true;
		private float scaleRate = 1f;
		/// <summary>
		/// Stays -1 until setAddKey assigns it.
		/// </summary>
		public int AddKey = -1;

		private FormTradeClsLogic logic;
		public bool priceCanBeFuShu = false;

		/// <summary>
		/// -1 means no base row has been chosen; initStockData puts it back to -1 whenever an
		/// instrument is applied.
		/// </summary>
		private int buyPriceBaseIndex = -1;
		private Color buyRegionBackColor;
		private Color saleRegionBackColor;
		private Color otherRegionBackColor;
		
		private bool canUseDragOrder;
		private bool canModifyOrder;

		/// <summary>
		/// 行情档位追价方式，1个跳价，2两个跳价
		/// </summary>
		private int followPriceLevel = 5;
		/// <summary>
		/// 挂单缓存
		/// </summary>
		private ConcurrentDictionary<decimal,DragOrderInfo> guadanDic = new ConcurrentDictionary<decimal, DragOrderInfo>();
		/// <summary>
		/// 挂单用倒序缓存记录挂单的key值，key值的顺序实际是挂单价格的排序
		/// </summary>
		private List<decimal> guadanListSortByPrice = new List<decimal>();
		
		/// <summary>
		/// Starts at the origin until a mouse press records a position.
		/// </summary>
		private Point mouseDownPosition = new Point(0,0);
		private DataGridViewCell currDragCell;
		private string mouseOverVol = "";

		private int orderMethod = 1;								// 默认限价
		private Dictionary<decimal,string> buyMarketLevelDic = new Dictionary<decimal, string>();	// 买盘档位
		private Dictionary<decimal,string> saleMarketLevelDic = new Dictionary<decimal, string>();	// 卖盘档位

		/// <summary>
		/// Default number of market levels to show.
		/// </summary>
		private int displayMarketNumber = 10;		// 显示档位数量
		public bool needFillNoMarketData = true;	// 是否需要填充5档数据
		/// <summary>
		/// Cleared together with guadanDic in ClearData and initStockData, so the two caches are
		/// always emptied as a pair.
		/// </summary>
		private List<DragOrderInfo> addedGuaDanList = new List<DragOrderInfo>();

		public ShowFailMsg showFailMsgDelegate;

		/// <summary>
		/// Created in initFormData with a 10 ms interval, far shorter than the 1 s refresh timer.
		/// </summary>
		private Timer SetSizetimer;

        /// <summary>
        /// InitializeComponent runs first so that lbl_hold_buy and button_close exist before they
        /// are touched. Any exception is logged and swallowed, which can leave the form partly set
        /// up. The handlers added to the static GlobalEvents events keep this form referenced by
        /// those events until the handlers are removed.
        /// </summary>
        public FormDragOrder()
        {
			try
			{
				InitializeComponent();
				GlobalFunctions.AddForm(this);
				logic = new FormTradeClsLogic(InfoHandler, this);
				winlanguage = GlobalValues.currentLanguage;
				winBackImage = GlobalValues.background;
				lbl_hold_buy.Text = "";
				this.button_close.Image = BaseLib.Properties.GlobalResources.unlock;
				GlobalEvents.OnUpdateOrderVol += GlobalEvents_OnUpdateOrderVol;
				GlobalEvents.ZDOrderEvent.OnOrderingChanged += GlobalEvents_ZDOrderEvent_OnOrderChanged;
			}
			catch (Exception ex)
			{
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// 获得窗体唯一标识
		/// </summary>
		/// <returns></returns>
		public int GetFromKey()
		{
			return FORM_KEY;
		}
		
		public void setAddKey(int addKey)
		{
			this.AddKey = addKey;
		}

		/// <summary>
		/// Call this after the constructor, because the valid-date list comes from logic. Each call
		/// creates and starts a new 1 s refresh timer and a new 10 ms size timer.
		/// </summary>
		public void initFormData()
		{
			try
			{
				setFormColor();
				paramSet();
				initDataGrid();
				initDataGridRowsData();
				comboBox_Stoplosstype_dragOrder.SelectedIndex = 0;
				timerfresh = new Timer();
				timerfresh.Interval = 1000;
				timerfresh.Tick += new EventHandler(timerfresh_Tick);
				timerfresh.Start();
				SetSizetimer = new Timer();
				SetSizetimer.Interval = 10;
				SetSizetimer.Tick += new EventHandler(SetSizetimer_Tick);
				SetSizetimer.Start();
				btn_Fold.IsOn = false;
				InitContentMenuItem();
				initContentMenu();
				// The stop-loss handler is called directly with null arguments so the starting
				// checkbox state is applied to its dependent controls. The handler therefore has
				// to accept null sender and args.
				checkBox_stopLoss_CheckedChanged(null, null);
				//赋值有效期
				cmbValidDate.DisplayMember = "DisplayText";
				cmbValidDate.ValueMember = "value";
				// The lookup shows one column, bound to the same property as DisplayMember, so
				// only the display text appears in the drop-down.
				cmbValidDate.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(cmbValidDate.DisplayMember));
				var lst = logic.GetValidDate(ZDEnumCls.OrderMode.Normal);
				cmbValidDate.DataSource = lst;
				// The saved default comes from the SystemParams section. If it is absent, the
				// first list entry is chosen. For example, with no saved value and entries A and
				// B, A is selected; if the list is empty, nothing is selected.
				var defaultValidDateValue = GlobalFunctions.getIniValueFromDic("SystemParams", "FormDragOrder_DefaultValidDate", GlobalValues.SelfSystemSetConfig);
				if (defaultValidDateValue.IsNull())
				{
					if (lst.Count > 0)
						cmbValidDate.SelectedValue = lst[0].value;
				}
				else
				{
					cmbValidDate.SelectedValue = defaultValidDateValue;
				}

				//language
				checkBox_stopLoss.Text = "panel_stopLoss_checkBox_stopLoss".ResourceValue();
				lbl_holdPrice.Text = lbl_holdPrice_sale.Text = "panel_holdyingkui_lbl_holdPrice".ResourceValue();
				lbl_updown.Text = lbl_updown_sale.Text = "panel_holdyingkui_lbl_updown".ResourceValue();
				button_reset.Text = "Common_comboBox_common_order_default_orderPrice_1".ResourceValue();                
                // Only the Limit and Market entries are kept from the futures order-type list, so
                // SelectedIndex 0 picks whichever of the two comes first.
                cmb_order_type.DataSource = MultiLanguage.GetComboxList("comboBox_OrderType_TradeFutures").Where(x => x.value == OrderType.Limit.GetValue() || x.value == OrderType.Market.GetValue());
				cmb_order_type.ToolTip = "FormDragOrder_cmb_order_type_desc".ResourceValue();
				cmb_order_type.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// win.InfoHandler
		/// </summary>
		public event InfoEvent.InfoEventHander InfoHandler;
		
        /// <summary>
        /// The getter reads from logic and returns null when logic is missing. The setter reads
        /// stock back through this getter, so with no logic object the market buttons stay disabled
        /// and holdings are not refreshed, even for a non-null value.
        /// </summary>
        public StockInfo stock
        {
            get
            {
				if (logic != null)
				{
					return logic.StockInfo;
				}
				return null;
            }
            set
            {
				if (logic != null)
					logic.StockInfo = value;
				if (value != null && value.TradeType != TradeType.Warehouse && value.TradeType != TradeType.Warehouse)
				{
					lbl_hold_buy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				}
                // Each assignment resets the sale holding label to the no-position text and hides
                // it, whatever instrument is given.
                lbl_hold_sale.Text = GlobalFunctions.getTxtByKey("Common_Noposition");
				lbl_hold_sale.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				// Market buy and sell buttons are always enabled for StockHK. For
				// Futures they are enabled only if the exchange and commodity support the
				// order type checked with "2","1". For any other type, or no instrument, they are
				// disabled.
				var inputEnabled = false;
				if (stock != null)
				{
					if (stock.TradeType == TradeType.StockHK)
					{
						inputEnabled = true;
					}
					else if (stock.TradeType == TradeType.Futures)
					{
						inputEnabled = GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, "2", "1");
					}
				}
				zdButton_market_buy.Enabled = zdButton_market_sale.Enabled = inputEnabled;
				// The holdings refresh runs with a null sender and the new instrument's trade
				// type, so the position labels follow the instrument change.
				if (stock != null)
					GlobalEvents_OnHoldListReceived(null, stock.TradeType);
			}
        }

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			switch(m.Msg)
			{
				case 0x0085: // WM_NCPAINT
				case 0x0086: // WM_NCACTIVATE
					return;
			}
		}
		
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
		}
		
		/// <summary>
		/// Off the UI thread the call is queued with BeginInvoke and returns at once. On the UI
		/// thread the buy and sale captions are set after changeFormLanguage, so these constants
		/// win over what the language pass set.
		/// </summary>
		public override void changeFormDisplay()
        {
			try
			{
                if (InvokeRequired)
                {
                    BeginInvoke(this.ChangeLanguageDelegate, null);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
				label_buy.Text = GlobalConstants.TRADE_BUYSALE_BUY;
				label_sale.Text = GlobalConstants.TRADE_BUYSALE_SALE;
			}
			catch (Exception ex)
			{
                GlobalFunctions.logException(ex);
            }
		}

		/// <summary>
		/// Unlike changeFormDisplay, this one marshals with the blocking Invoke. setFormColor runs
		/// after the shared colour pass so this form's own colours are applied last.
		/// </summary>
		public override void changeFormSkinNo()
		{
			if (this.InvokeRequired)
			{
				// 在主线程中执行该操作
				Invoke(this.ChangeSkinNODelegate, null);
				return;
			}
			GlobalFunctions.ChangeTradeControlColor(this,UseCustomerStyle,IsTradeForm);
			setFormColor();
		}
		
		/// <summary>
		/// A single entry point for messages: the InfoType picks the branch, and any exception
		/// inside a branch is logged rather than passed to the sender.
		/// </summary>
		public void SendInfoToFrom(InfoData obj)
		{
			try
			{ 
				if(obj.InfoType == InfoType.MarketList_Send_StockInfo || 
				              obj.InfoType == InfoType.Common_SynchroStockInfo)
				{
					StockInfo s = obj.Info as StockInfo;
					// An instrument is accepted when the window is unlocked, or when it is locked
					// but has no instrument yet. For example, if it is locked and already shows
					// one, the new instrument is ignored.
					if(s != null && ((stock == null && IsLocked) || !IsLocked))
					{
                        needUpdateData = true;
                        // A main contract is replaced by its reference instrument before staging.
                        // Staging only sets the pending fields; the ladder itself changes when
                        // initStockData applies them.
                        if (s != null && s.IsMain)
                            needUpdateStock = s.MainReferenceStockInfo;
                        else
                            needUpdateStock = s;
                        canUseDragOrder = TradeUtils.canModifyOrder(s);
                        canModifyOrder = TradeUtils.canModifyOrder(s);
                        doWinActive();
                    }
					else
					{
						// A rejected instrument turns drag ordering off unless the global
						// multi-window flag is set.
						if(!GlobalValues.ClickOrderMultiFlag)
							canUseDragOrder = false;
					}
				}
				else if(obj.InfoType == InfoType.MainForm_SendKey)
				{ 
					// 方向键
					System.Windows.Forms.KeyEventArgs e = obj.Info as System.Windows.Forms.KeyEventArgs;
					// Key messages from the main window are handled as if this form had received a
					// key-up.
					FormDragOrder_KeyUp(this,e);
				}
				else if(obj.InfoType == InfoType.TYP_UPDATE_MARKET)
				{
					// 更新实时行情
					MarketInfo config = obj.Info as MarketInfo;
					// Market updates refresh the ladder only for the instrument shown. A null Info
					// throws here, and the catch logs it.
					if(stock != null && config.code == stock.code)
					{
						updateData(false);
					}
				}
				else if(obj.InfoType == InfoType.Pic_Mess_Type_SelectedFrom)
				{
					// 若在浮动窗口下，在切换主窗口的产品时，不要清空下单界面信息
					if(obj.Info == null && !IsFloat)
					{
						ClearData();
					}
				}
				else if(InfoType.ConnectFail == obj.InfoType)
				{
					// The string value of Info picks what to clear. "1" clears the trade columns,
					// "2" clears market data only for the StockAM and StockHK market types, and
					// "3" only for FuturesOut.
					if(obj.Info != null)
					{
						if(obj.Info.ToString() == "1")
						{
							clearTradeData();
						}
						else if(obj.Info.ToString() == "2")
						{
							if(stock != null)
							{
								if(stock.MarketType == GlobalConstants.MarketType_StockAM || 
								   stock.MarketType == GlobalConstants.MarketType_StockHK)
								{
									clearMarketData();
									return;
								}
							}
						}
						else if(obj.Info.ToString() == "3")
						{
							if(stock != null)
							{
								if(stock.MarketType == GlobalConstants.MarketType_FuturesOut)
								{
									clearMarketData();
								}
							}
						}
					}
				}
				else if(InfoType.ConnectOk == obj.InfoType)
				{
					// Mirrors the ConnectFail branch with the same values and market-type checks:
					// "1" reloads order volumes, and "2" or "3" reload market data.
					if(obj.Info != null)
					{
						if(obj.Info.ToString() == "1")
						{
							initTradeData();
						}
						else if(obj.Info.ToString() == "2")
						{
							if(stock != null)
							{
								if(stock.MarketType == GlobalConstants.MarketType_StockAM || 
								   stock.MarketType == GlobalConstants.MarketType_StockHK)
								{
									initMarketData();
									return;
								}
							}
						}
						else if(obj.Info.ToString() == "3")
						{
							if(stock != null)
							{
								if(stock.MarketType == GlobalConstants.MarketType_FuturesOut)
								{
									initMarketData();
								}
							}
						}
					}
				}
				else if (InfoType.LoginOk == obj.InfoType)
				{
					var networkType = obj.Info;
					do_login_success();
				}
				else if (InfoType.LoginFail == obj.InfoType)
				{
					NetInfo netInfo = obj.Info as NetInfo;
					doLoginFail(netInfo);
				}
				else if (InfoType.RefreshMessageBox == obj.InfoType)
				{
					string fillMsg = obj.Info as string;
					showFailMsgInner(fillMsg);
				}
				else if (InfoType.RefreshMessageBox_Normal == obj.InfoType)
				{
					string fillMsg = obj.Info as string;
					showOkMsgInner(fillMsg);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
        
		/// <summary>
		/// Invoke blocks until the UI thread has run updateOrderVol. It needs a current stock: a
		/// null stock throws inside the delegate, Invoke passes the exception back to this thread,
		/// and the catch logs it.
		/// </summary>
		private void initTradeData()
		{
			try
			{
				if(this.InvokeRequired)
				{
					// 在主线程中执行该操作
					this.Invoke(new Action(() =>
					                       {
					                       		updateOrderVol(stock.code);
					                       }));
				}
				else
				{
					updateOrderVol(stock.code);
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// Same marshalling as initTradeData. The market refresh runs on the UI thread and the
		/// caller waits for it.
		/// </summary>
		private void initMarketData()
		{
			try
			{
				if(this.InvokeRequired)
				{
					// 在主线程中执行该操作
					this.Invoke(new Action(() =>
					                       {
					                       	updateData(false);
					                       }));
				}
				else
				{
					updateData(false);
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// Both the display strings and their numeric ...Real twins are reset, so the two stay in
		/// step. For example, with three rows, row 0 keeps its price while rows 1 and 2 get
		/// Market_Space_Char and priceReal 0. There is no thread marshalling here.
		/// </summary>
		public void clearDatagridData()
		{
			try
			{
				for(int i = 0;i < dragOrderList.Count;i++)
				{
					DragOrderInfo drag = dragOrderList[i];
					if(i > 0)
					{
						drag.price = GlobalConstants.Market_Space_Char;
						drag.priceReal = 0;
					}
					drag.buyFilledVol = 0;
					drag.buyOrderVol = "";
					drag.buyOrderVolReal = 0;
					drag.buySaleFlag = 0;
					drag.buyVol = "";
					drag.buyVolReal = 0;
					drag.saleFilledVol = 0;
					drag.saleOrderVol = "";
					drag.saleOrderVolReal = 0;
					drag.saleVol = "";
					drag.saleVolReal = 0;
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// Assigning null goes through the stock setter, which also disables the market buttons and
		/// hides the sale holding label. Clearing the staged fields stops an earlier instrument
		/// message from being applied afterwards.
		/// </summary>
		private void ClearData()
		{
			try
			{
				stock = null;
				needUpdateData = false;
				needUpdateStock = null;
				textBox_orderQuantity.Text = "";
				zdTextBoxBack_minchangevol_buy.Text = "";
				zdTextBoxBack_minchangevol_sale.Text = "";
				zdTextBoxBack_orderprice_buy.Text = "";
				zdTextBoxBack_orderprice_sale.Text = "";
				zdTextBoxBack_ordervol_buy.Text = "";
				zdTextBoxBack_ordervol_sale.Text = "";
				checkBox_followprice_buy.Checked = false;
				checkBox_followprice_sale.Checked = false;
				comboBox_OrderMethod_clickorder.SelectedIndex = 0;
				guadanDic.Clear();
				addedGuaDanList.Clear();
				// Same starting index that initStockData sets, so a cleared form and a freshly
				// applied instrument begin the ladder at the same row.
				dataBeginIndex = 1;
				lbl_Code.Text = "";
				clearDatagridData();
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// Only the order-volume display strings and the buy-side labels are blanked. The numeric
		/// ...Real fields and the sale-side labels are left unchanged.
		/// </summary>
		private void clearTradeData()
		{
			try
			{
				if(this.InvokeRequired)
				{
					// 在主线程中执行该操作
					this.Invoke(new Action(() =>
					                       {
					                       		foreach(DragOrderInfo drag in dragOrderList)
												{
													drag.buyOrderVol = "";
													drag.saleOrderVol = "";
												}
												lbl_hold_buy.Text = "";
												lbl_advPrice_buy.Text = "";
												lbl_FuYing_buy.Text = "";
					                       }));
				}
				else
				{
					foreach(DragOrderInfo drag in dragOrderList)
					{
						drag.buyOrderVol = "";
						drag.saleOrderVol = "";
					}
					lbl_hold_buy.Text = "";
					lbl_advPrice_buy.Text = "";
					lbl_FuYing_buy.Text = "";
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		private void clearMarketData()
		{
			try
			{
				// Only the buyVol and saleVol columns and the buy-side floating P/L label are cleared.
				if(this.InvokeRequired)
				{
					// 在主线程中执行该操作
					this.Invoke(new Action(() =>
					                       {
					                       	foreach(DragOrderInfo drag in dragOrderList)
											{
												drag.saleVol = "";
												drag.buyVol = "";
											}
											lbl_FuYing_buy.Text = "";
					                       }));
				}
				else
				{
					foreach(DragOrderInfo drag in dragOrderList)
					{
						drag.saleVol = "";
						drag.buyVol = "";
					}
					lbl_FuYing_buy.Text = "";
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

        /// <summary>
        /// 通过外部传来需要update的
        /// </summary>
        private void initStockData()
        {
            try
            {
				// Applies the staged instrument and consumes the pending flag. Price bases and
				// pending-order caches are reset so levels from the previous instrument are not
				// reused. When needUpdateStock is null, the resets still happen but the inputs
				// keep their old StockInfo.
				stock = needUpdateStock;
				needUpdateData = false;
				buyPriceBaseIndex = -1;
				buyPriceBase = 0;
				oldBuyPriceBase = 0;
				lastPriceBase = 0;
				oldLastPriceBase = 0;
				guadanDic.Clear();
				addedGuaDanList.Clear();
				dataBeginIndex = 1;
				if (stock != null)
                {
                    // Negative prices are allowed only for the FuturesOut market type.
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                        priceCanBeFuShu = true;
                    else
                        priceCanBeFuShu = false;
					// The tick size and decimal count come from the new instrument. dotLen is
					// based on its last price, so it is set before any price is formatted.
					minPriceChanged = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                    dotLen = stock.getDotLen(GlobalFunctions.PaseDecimal(stock.lastPrice));
					lbl_Code.Text = stock.name + '(' + stock.code + ')';
					// Every numeric input is given the instrument, so their steps and formatting
					// follow the same contract.
					textBox_orderQuantity.StockInfo = stock;
					zdTextBoxBack_minchangevol_buy.StockInfo = stock;
					zdTextBoxBack_minchangevol_sale.StockInfo = stock;
					zdTextBoxBack_orderprice_buy.StockInfo = stock;
					zdTextBoxBack_orderprice_sale.StockInfo = stock;
					zdTextBoxBack_ordervol_buy.StockInfo = stock;
					zdTextBoxBack_ordervol_sale.StockInfo = stock;
					txt_ZhiSunPrice.StockInfo = stock;
				}
			}
			catch(Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		
		/// <summary>
		/// qiangjiadian
		/// </summary>
		public const int FORM_KEY = 1009;
		/// <summary>
		/// The background is redrawn only when a different Image reference is assigned; assigning
		/// the same reference does nothing.
		/// </summary>
		public Image winBackImage
		{
			get{return WinBackImage;}
			set
			{
				if(WinBackImage != value)
				{
					WinBackImage = value;
					changeFormBackGround();
				}
			}
		}
		/// <summary>
		/// Marshals the background change to the UI thread with the blocking Invoke when called
		/// from another thread.
		/// </summary>
		public virtual void changeFormBackGround()
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new Action(() =>
				                       {
				                       	GlobalFunctions.changeFormBackGround(this);
				                       }));
			}
			else
			{
				GlobalFunctions.changeFormBackGround(this);
			}
		}
		
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				// 防止窗口闪烁
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;   //Turn on WS_EX_COMPOSITED
				return cp;
			}
		}
		/// <summary>
		/// Backing field for winBackImage. The constructor fills it through the property from
		/// GlobalValues.background.
		/// </summary>
		private Image WinBackImage;
		
		// 是否允许绑定鼠标悬停事件
		private bool _mouseEnterBindingChanged;

        #region

        /// <summary>
        /// initStockData zeroes all four price-base fields together on an instrument change, so a
        /// previous contract's bases do not carry over.
        /// </summary>
        private decimal buyPriceBase = 0;
		private decimal oldBuyPriceBase = 0;
		private decimal lastPriceBase = 0;
		private decimal oldLastPriceBase = 0;
		private int dotLen;
		private bool needUpdate = false;
		private bool onUpdateFlag = false;
		private bool sizeChangedFlag = false;
		DataGridViewCell mouseOverCell;
		int mouseOverBuySale;
		DataGridViewCellEventArgs currentEventArgs;

        private int highLowLineWidth = 0;
		private decimal minPriceChanged = 0;
		/// <summary>
		/// Starts at 0, but ClearData and initStockData both set it to 1.
		/// </summary>
		private int dataBeginIndex = 0;
		private int displayMarketRowCount;
		/// <summary>
		/// Set together with needUpdateStock by an accepted instrument message, and cleared by
		/// initStockData and ClearData.
		/// </summary>
		public bool needUpdateData = false;
		public StockInfo needUpdateStock;
		private DragOrderInfo sumInfo;

        /// <summary>
        /// Delegate with no parameters and no return value.
        /// </summary>
        public delegate void SetDataGridValueDelegate();


        #endregion

		private System.ComponentModel.IContainer components;
		private BaseLib.DoubleBufferDataGridView dataGridView_Order;
        private Label label_orderQuantity;
        private Label lbl_Code;
		private Timer timerfresh;
        private Panel panel_stock;
		private FlowLayoutPanel panel_holdyingkui;
        private DataGridViewTextBoxColumn 买挂单;
        private DataGridViewTextBoxColumn 价格;
        private DataGridViewTextBoxColumn 买卖量;
        private DataGridViewTextBoxColumn 卖挂单;
        private ToolStripMenuItem toolStripMenuItem_CancelBuy;
        private ToolStripMenuItem toolStripMenuItem_CancelAll;
        private ToolStripMenuItem toolStripMenuItem_PingCangAll;
        private ToolStripMenuItem toolStripMenuItem_ToMarket;
        private ToolStripMenuItem toolStripMenuItem_CancelSale;
        private ContextMenuStrip MarketPopMenu;
		private FlowLayoutPanel FormDragOrder_panel_button;
		private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_DragModal;
		private BaseLib.TelnoRio.Controls.ZDButton button_cancelBuy;
		private BaseLib.TelnoRio.Controls.ZDButton button_CancelAll;
		private BaseLib.TelnoRio.Controls.ZDButton button_PingCangAll;
		private BaseLib.TelnoRio.Controls.ZDButton button_cancelSale;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderQuantity;
		private TableLayoutPanel FormDragOrder_panel_order;
		private Label label_orderprice;
		private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_followprice_sale;
		private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_followprice_buy;
		private Label label_buy;
		private Label label_sale;
		private Label label_ordervol;
		private Label label_minchangevol;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_ordervol_sale;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_ordervol_buy;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_minchangevol_sale;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_minchangevol_buy;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_orderprice_sale;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit zdTextBoxBack_orderprice_buy;
		private BaseLib.TelnoRio.Controls.ZDButton zdButton_buy;
		private BaseLib.TelnoRio.Controls.ZDButton zdButton_sale;
		private Label label_marketnumber;
		private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_marketnumber_clickorder;
		private System.Windows.Forms.Panel panel11;
		private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_OrderMethod_clickorder;
		private BaseLib.TelnoRio.Controls.ZDToggleSwitch btn_Fold;
		private System.Windows.Forms.PictureBox button_close;
		private System.Windows.Forms.PictureBox closeBox;
		private System.Windows.Forms.Panel panel_stopLoss;
		private BaseLib.TelnoRio.Controls.ZDCheckEdit checkBox_stopLoss;
		private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_Stoplosstype_dragOrder;
		private System.Windows.Forms.Panel panel_ZuiJia;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit txt_ZhiSunPrice;
		private System.Windows.Forms.Label lbl_ZhiSunPrice;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitPrice;
		private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossPrice;
		private System.Windows.Forms.Label label_stopProfitPrice_lightningHand;
		private System.Windows.Forms.Label label_stopLossPrice_LightningHand;
        private BaseLib.TelnoRio.Controls.ZDButton btn_addForm;
        private FlowLayoutPanel FormDragOrder_panel_toggle;
        private Panel panel10;
        private Panel panel_yingSun;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		/// <summary>
		/// Blanked by the constructor and clearTradeData. The stock setter shows it for instruments
		/// outside the Warehouse trade type.
		/// </summary>
		private DevExpress.XtraLayout.SimpleLabelItem lbl_hold_buy;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_advPrice_buy;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_updown;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_holdPrice;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_FuYing_buy;
		/// <summary>
		/// Reset to the no-position text and hidden on every assignment of stock.
		/// </summary>
		private DevExpress.XtraLayout.SimpleLabelItem lbl_hold_sale;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_holdPrice_sale;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_advPrice_sale;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_updown_sale;
		private DevExpress.XtraLayout.SimpleLabelItem lbl_FuYing_sale;
		private Panel panel14;
		/// <summary>
		/// Filled in initFormData from logic's valid-date list and the saved default.
		/// </summary>
		private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbValidDate;
		private Panel panel2;
		private BaseLib.TelnoRio.Controls.ZDButton button_reset;
		private Panel panel_cancel;
		/// <summary>
		/// These two buttons are enabled or disabled by the stock setter according to trade type
		/// and order-type support.
		/// </summary>
		private BaseLib.TelnoRio.Controls.ZDButton zdButton_market_buy;
		private BaseLib.TelnoRio.Controls.ZDButton zdButton_market_sale;
		/// <summary>
		/// Limited in initFormData to the Limit and Market order types.
		/// </summary>
		private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_order_type;
    }
}
