/*
 * Shows one member's funds, deals, orders, queued orders and holds in five grids that share one
 * panel, with the tab labels choosing which grid is visible. SetUser fills five BindingLists from
 * TradeUIController snapshots. TradeUIController events that are filtered to the current User and
 * marshalled to the UI thread with Invoke then patch those lists in place. A summary row for the
 * base account is recomputed from the other asset rows after each load and each asset update.
 * Separately, a static background thread recomputes available funds for logged-in members and the
 * leader every 500 ms and writes the results back through SetAvailable. The formatting and button
 * handlers read cells by column position, so they depend on the column order loaded from the
 * config files in InitView.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.UITools;
using CommonClassLib.Log;
using CommonClassLib.Tools;
using GroupTradeLib;
using GroupTradeLib.Models;
using GroupTradeLib.UIController;
using DataGrid = System.Windows.Forms.DataGridView;

#endregion

namespace VelnoVik.Tractor
{
    public class Block_Data : UserControlBase
    {
        /// <summary>
        /// Static, so it is shared by every instance of the control. The static constructor creates
        /// and starts it the first time the type is used.
        /// </summary>
        private static Thread thread;

        /// <summary>
        /// Raised with the instrument code from column 0 of a clicked row. Because it starts with
        /// an empty lambda, it can be invoked without a null check.
        /// </summary>
        public event Action<string> OnSelectStockChanged = (a) => { };

        /// <summary>
        /// Bound to gridViewAsset. Besides the queried accounts, it holds the base-account summary
        /// row that CountBaseAssetAccount keeps at index 0 or updates in place.
        /// </summary>
        private readonly BindingList<AssetSimple> AssetDataSource = new BindingList<AssetSimple>();

        /// <summary>
        /// Bound to gridViewTrade. It is filled newest DealNo first, later deals are inserted at
        /// the top, and entries are deduplicated by DealNo.
        /// </summary>
        private readonly BindingList<DealSimple> DealDataSource = new BindingList<DealSimple>();

        /// <summary>
        /// Bound to gridViewOrder and matched by SystemNo when updates arrive. After InitData, its
        /// entries are the same objects that QueuedDataSource holds.
        /// </summary>
        private readonly BindingList<OrderSimple> OrderDataSource = new BindingList<OrderSimple>();

        /// <summary>
        /// Bound to gridViewQueued. It holds only orders whose Status is "2" or "3", and
        /// OnOrderArrived removes an entry once its status moves to anything else.
        /// </summary>
        private readonly BindingList<OrderSimple> QueuedDataSource = new BindingList<OrderSimple>();

        /// <summary>
        /// Bound to gridViewHold and matched by Instrument. A hold whose long and short volumes are
        /// both "0" is removed or never added.
        /// </summary>
        private readonly BindingList<HoldSimple> HoldDataSource = new BindingList<HoldSimple>();

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private BaseLib.DoubleBufferDataGridView gridViewTrade;

        private Panel panel1;

        private GoldenLabel labTitle;

        private BaseLib.DoubleBufferDataGridView gridViewAsset;

        private BaseLib.DoubleBufferDataGridView gridViewHold;

        private BaseLib.DoubleBufferDataGridView gridViewOrder;

        private Panel panel2;

        /// <summary>
        /// Selects the single grid that SwitchView shows. Setting Style on its own changes nothing
        /// on screen.
        /// </summary>
        public enum DataStyle
        {
            Order,
            Queued,
            Deal,
            Hold,
            Asset
        }

        private BaseLib.DoubleBufferDataGridView gridViewQueued;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column3;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn Column5;

        private TableLayoutPanel tableLayoutPanel_tractor;

        private Label labHolds;

        private Label labDeals;

        private Label labQueuedList;

        private Label labOrderList;

        private Label labAssets;

        private DataGridViewTextBoxColumn Column9;

        private DataGridViewTextBoxColumn Column10;

        private DataGridViewTextBoxColumn Column11;

        private DataGridViewTextBoxColumn Column12;

        private DataGridViewTextBoxColumn Column13;

        private DataGridViewTextBoxColumn Column14;

        private DataGridViewTextBoxColumn Column15;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn Column6;

        private DataGridViewTextBoxColumn Column7;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private DataGridViewTextBoxColumn Column8;

        private DataGridViewTextBoxColumn Column2;

        private Panel panel_tractor_blockData;

        private ZDButton btnModify;

        private ZDButton btnCancel;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;

        private DataGridViewTextBoxColumn Column19;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;

        private DataGridViewTextBoxColumn Column16;

        private DataGridViewTextBoxColumn Column17;

        private ZDButton btnCancelAll;

        /// <summary>
        /// Runs only once for the type, so a single polling thread serves every Block_Data
        /// instance. Each pass gathers the logged-in member IDs plus the leader. For each member
        /// still logged in, it recomputes per-account available funds from the raw asset fields and
        /// from the holds in the account's currency.
        /// </summary>
        static Block_Data()
        {
            if (thread == null)
            {
                thread = new Thread(() =>
                {
                    var memberIDs = new System.Collections.Generic.List<string>();

                    // The loop has no exit. Marking the thread as a background thread lets the
                    // process end while it is still running.
                    while (true)
                    {
                        memberIDs.Clear();

                        // Replaces the list with a fresh one on every pass, so the Clear above
                        // acts on the previous pass's list.
                        memberIDs = GroupUIController.GetAllLoginMemberIDs();

                        // 加上组长
                        memberIDs.Add(GroupUIController.GetLeaderID());

                        memberIDs.Distinct();

                        if (memberIDs.Count > 0)
                        {
                            memberIDs.ForEach(memberID =>
                            {
                                // The try is per member, so one member's failure is logged and the
                                // remaining members are still processed on this pass.
                                try
                                {
                                    if (TradeUIController.IsMemberLogin(memberID))
                                    {
                                        var holds = TradeUIController.QueryHolds(memberID);
                                        // Groups the member's holds by the currency of each
                                        // instrument. An instrument without stock info gets a null
                                        // key.
                                        var holdsGroups = holds.GroupBy(h =>
                                        {
                                            var stockInfo = GlobalFunctions.getStockInfoFutures(h.Instrument);
                                            return stockInfo?.currencyNo;
                                        }).ToList();
                                        var assets = TradeUIController.QueryAssets(memberID);

                                        // Shared across the account loop and overwritten for each
                                        // account, so each SetAvailable call receives only that
                                        // account's figure.
                                        var available = 0.0m;

                                        assets.ForEach(asset =>
                                        {
                                            var optionValue = 0.0m;
                                            var floatProfit = 0.0m;

                                            // decimal.Parse throws on text that is not numeric.
                                            // The catch below then skips this member's remaining
                                            // accounts for this pass.
                                            var todaySettle = decimal.Parse(asset.todaySettle);
                                            var unsettleProfit = decimal.Parse(asset.unsettleProfit);
                                            var unexpiredProfit = decimal.Parse(asset.unexpiredProfit);
                                            var credit = decimal.Parse(asset.credit);
                                            var Deposit = decimal.Parse(asset.Deposit);
                                            var Forzen = decimal.Parse(asset.Forzen);

                                            // Baseline figure with zero float profit and zero
                                            // option value. It is used as-is when the member has
                                            // no holds in this account's currency.
                                            available = GlobalFunctions.getTodayCanUseFutures
                                                (todaySettle, 0.0m, unsettleProfit, unexpiredProfit, credit, 0.0m,
                                                    Deposit, Forzen);

                                            // Picks the holds whose instrument currency equals the
                                            // account's currency. For example, holds in two
                                            // currencies give two groups, and each account sees
                                            // only its own group.
                                            var holdsGroup =
                                                holdsGroups.FirstOrDefault(hg => hg.Key == asset.Currency);

                                            if (holds.Count > 0 && holdsGroup != null)
                                            {
                                                holdsGroup.ToList().ForEach(h =>
                                                {
                                                    var stockInfo = GlobalFunctions.getStockInfoFutures(h.Instrument);
                                                    var LongVolume = 0;
                                                    var ShortVolume = 0;
                                                    var LongAvgPrice = 0.0m;
                                                    var ShortAvgPrice = 0.0m;

                                                    // TryParse leaves 0 when a field is missing or not
                                                    // numeric, so a bad field counts as an empty side.
                                                    int.TryParse(h.LongVolume, out LongVolume);
                                                    int.TryParse(h.ShortVolume, out ShortVolume);
                                                    decimal.TryParse(h.LongAvgPrice, out LongAvgPrice);
                                                    decimal.TryParse(h.ShortAvgPrice, out ShortAvgPrice);

                                                    // A flat position adds nothing to option value or
                                                    // float profit.
                                                    if (LongVolume == 0 && ShortVolume == 0)
                                                    {
                                                        return;
                                                    }

                                                    // With no average price on either side, no float
                                                    // profit can be computed, so the hold is skipped.
                                                    if (LongAvgPrice == 0.0m && ShortAvgPrice == 0.0m)
                                                    {
                                                        return;
                                                    }

                                                    // Rounds each average price to the decimal count
                                                    // that NumberEx.Follow derives from the instrument's
                                                    // tick, plus two more places, and parses the result
                                                    // back to decimal. stockInfo must be found here; a
                                                    // null lookup throws into the member-level catch.
                                                    LongAvgPrice = decimal.Parse(
                                                        NumberEx.ToText(LongAvgPrice,
                                                            NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange,
                                                                stockInfo.dotLength)) + 2, false));
                                                    ShortAvgPrice = decimal.Parse(
                                                        NumberEx.ToText(ShortAvgPrice,
                                                            NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange,
                                                                stockInfo.dotLength)) + 2, false));
                                                    var instrument = h.Instrument;
                                                    // The long side wins whenever its volume is above
                                                    // zero. For example, long 3 at 100 and short 2 at 98
                                                    // passes direction 1, volume 3 and price 100, and
                                                    // the short side is ignored.
                                                    var direction = LongVolume > 0 ? 1 : 2;
                                                    var volume = LongVolume > 0 ? LongVolume : ShortVolume;
                                                    var price = LongVolume > 0 ? LongAvgPrice : ShortAvgPrice;

                                                    // Sums option value and float profit over every hold
                                                    // in the currency group before the single
                                                    // recomputation below.
                                                    optionValue += GlobalFunctions.getOptionValueFutures(instrument,
                                                        direction, volume);
                                                    floatProfit += GlobalFunctions.getFloatProfitFutures(instrument,
                                                        direction, price, volume);
                                                });

                                                // Recomputes the figure with the accumulated float
                                                // profit and option value, replacing the baseline.
                                                available = GlobalFunctions.getTodayCanUseFutures
                                                    (todaySettle, floatProfit, unsettleProfit, unexpiredProfit, credit,
                                                        optionValue, Deposit, Forzen);
                                            }

                                            // Written once per account, keyed by member and
                                            // account number.
                                            TradeUIController.SetAvailable(memberID, asset.AccountNo, available);
                                        });
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                                        "Block_Data CountAvailable Error! memberID:{0} memberIDs:{1} error:{2} \r\n\r\n stack:{3}",
                                        memberID, string.Join(",", memberIDs), ex.Message, ex.StackTrace);
                                }
                            });
                        }

                        // Waits 500 ms between full passes over all members.
                        Thread.Sleep(500);
                    }
                });

                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// The call order matters. InitializeComponent creates the controls, InitView replaces the
        /// designer columns with configured ones, and the language change then runs over the
        /// finished control tree. The order and queued grids share one double-click handler. The
        /// control opens on the asset view.
        /// </summary>
        public Block_Data()
        {
            InitializeComponent();
            InitView();
            GlobalFunctions.changeFormLanguage(this);

            // Subscribes to events on TradeUIController. Each handler drops events for any member
            // other than User.
            TradeUIController.OnAssetArrived += TradeUIController_OnAssetArrived;
            TradeUIController.OnDealArrived += TradeUIController_OnDealArrived;
            TradeUIController.OnHoldArrived += TradeUIController_OnHoldArrived;
            TradeUIController.OnOrderArrived += TradeUIController_OnOrderArrived;
            TradeUIController.OnLoginStatusChanged += TradeUIController_OnLoginStatusChanged;

            // Binding the lists makes later Add, Insert, Remove and Clear calls on them update the
            // grids. Field changes on existing items are shown through the explicit Refresh calls.
            gridViewAsset.DataSource = AssetDataSource;
            gridViewHold.DataSource = HoldDataSource;
            gridViewOrder.DataSource = OrderDataSource;
            gridViewQueued.DataSource = QueuedDataSource;
            gridViewTrade.DataSource = DealDataSource;

            gridViewAsset.CellFormatting += gridViewAsset_CellFormatting;
            gridViewHold.CellFormatting += gridViewHold_CellFormatting;
            gridViewOrder.CellFormatting += gridViewOrder_CellFormatting;
            gridViewQueued.CellFormatting += gridViewQueued_CellFormatting;
            gridViewTrade.CellFormatting += gridViewTrade_CellFormatting;

            gridViewOrder.CellDoubleClick += gridViewOrder_CellDoubleClick;
            gridViewQueued.CellDoubleClick += gridViewOrder_CellDoubleClick;

            gridViewHold.CellClick += gridViewHold_CellClick;
            gridViewOrder.CellClick += gridViewOrder_CellClick;
            gridViewQueued.CellClick += gridViewQueued_CellClick;
            gridViewTrade.CellClick += gridViewTrade_CellClick;

            Style = DataStyle.Asset;
            SwitchView();
        }

        #region 初始化界面

        /// <summary>
        /// Clears each grid's designer columns and rebuilds them from a per-grid config file under
        /// SelfConfigPath. If one file fails, the exception is logged and the grids after it keep
        /// their designer columns.
        /// </summary>
        private void InitView()
        {
            try
            {
                gridViewOrder.Columns.Clear();
                gridViewOrder.InitColumns(GlobalValues.SelfConfigPath + "\\columns_order_tractor.cfg", false);

                gridViewQueued.Columns.Clear();
                gridViewQueued.InitColumns(GlobalValues.SelfConfigPath + "\\columns_guadan_tractor.cfg", false);

                gridViewTrade.Columns.Clear();
                gridViewTrade.InitColumns(GlobalValues.SelfConfigPath + "\\columns_fill_tractor.cfg", false);

                gridViewHold.Columns.Clear();
                gridViewHold.InitColumns(GlobalValues.SelfConfigPath + "\\columns_hold_tractor.cfg", false);

                gridViewAsset.Columns.Clear();
                gridViewAsset.InitColumns(GlobalValues.SelfConfigPath + "\\columns_account_tractor.cfg", false);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Read by SwitchView. The label click handlers set it and then call SwitchView.
        /// </summary>
        public DataStyle Style { get; set; }

        /// <summary>
        /// Write-only; it sets the title label text.
        /// </summary>
        public string Title
        {
            set { labTitle.Text = value; }
        }

        #endregion

        #region 基础数据方法

        /// <summary>
        /// The member whose data the control shows. Every event handler compares against it, and
        /// ClearData sets it to empty so that no member's events match.
        /// </summary>
        private string User { get; set; }

        /// <summary>
        /// Loads the member's snapshot, then records the member so that later events for that
        /// member are applied. The Refresh calls repaint all five grids, including hidden ones.
        /// </summary>
        public void SetUser(string loginUser)
        {
            InitData(loginUser);
            User = loginUser;

            gridViewAsset.Refresh();
            gridViewHold.Refresh();
            gridViewOrder.Refresh();
            gridViewQueued.Refresh();
            gridViewTrade.Refresh();

            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " SetUser invoked. memberID:{0}", loginUser);
        }

        /// <summary>
        /// Empties all lists and User, leaving the control blank until the next SetUser.
        /// </summary>
        public void ClearData()
        {
            User = string.Empty;
            AssetDataSource.Clear();
            DealDataSource.Clear();
            OrderDataSource.Clear();
            QueuedDataSource.Clear();
            HoldDataSource.Clear();

            gridViewAsset.Refresh();
            gridViewHold.Refresh();
            gridViewOrder.Refresh();
            gridViewQueued.Refresh();
            gridViewTrade.Refresh();
        }

        /// <summary>
        /// Clears all five lists, then re-queries the member. Deals are sorted by DealNo descending
        /// and orders by OrderTime descending. The queued list is filtered from the same order
        /// objects, so an order in status "2" or "3" appears as one shared object in both lists.
        /// </summary>
        private void InitData(string user)
        {
            #region 初始化资产查询

            AssetDataSource.Clear();
            DealDataSource.Clear();
            OrderDataSource.Clear();
            QueuedDataSource.Clear();
            HoldDataSource.Clear();

            var assets = TradeUIController.QueryAssets(user);
            var deals = TradeUIController.QueryDeals(user).OrderByDescending(o => o.DealNo).ToList();
            var orders = TradeUIController.QueryOrders(user).OrderByDescending(o => o.OrderTime).ToList();
            var holds = TradeUIController.QueryHolds(user);
            var queueds = orders.Where(o => o.Status == "2" || o.Status == "3").OrderByDescending(o => o.OrderTime)
                .ToList();

            foreach (var asset in assets)
            {
                AssetDataSource.Add(asset);
            }

            // Runs after the asset rows are added, because the base row is summed from them.
            CountBaseAssetAccount();

            foreach (var deal in deals)
            {
                DealDataSource.Add(deal);
            }

            foreach (var order in orders)
            {
                OrderDataSource.Add(order);
            }

            foreach (var hold in holds)
            {
                HoldDataSource.Add(hold);
            }

            foreach (var order in queueds)
            {
                QueuedDataSource.Add(order);
            }

            #endregion
        }

        /// <summary>
        /// Maintains a summary row whose AccountNo is the text looked up for
        /// "Common_baseAccountNo". Available, Deposit, Forzen and YAvailable each sum every other
        /// row's value times its CurrencyRate. For example, 100 at rate 1.0 plus 10 at rate 7 gives
        /// 170. Nothing happens when there are no asset rows.
        /// </summary>
        private void CountBaseAssetAccount()
        {
            if (AssetDataSource.Count > 0)
            {
                var baseAccountString =
                    GlobalFunctions.getTxtByKey("Common_baseAccountNo");

                var baseAsset = AssetDataSource.FirstOrDefault(a => a.AccountNo == baseAccountString);

                // The base row is inserted at index 0 only once; later calls update it in place.
                if (baseAsset == null)
                {
                    baseAsset = new AssetSimple();
                    AssetDataSource.Insert(0, baseAsset);
                }

                baseAsset.AccountNo = baseAccountString;
                // Takes the currency of the first other row with CurrencyRate 1.0. First throws if
                // no such row exists.
                baseAsset.Currency =
                    AssetDataSource.Where(a => a.AccountNo != baseAccountString)
                        .First(a => a.CurrencyRate == 1.0m).Currency;
                // decimal.Parse throws if any other row holds text that is not numeric in these
                // fields.
                baseAsset.Available = AssetDataSource.Where(a => a.AccountNo != baseAccountString)
                    .Sum(a => decimal.Parse(a.Available) * a.CurrencyRate)
                    .ToString();
                baseAsset.Deposit = AssetDataSource.Where(a => a.AccountNo != baseAccountString)
                    .Sum(a => decimal.Parse(a.Deposit) * a.CurrencyRate)
                    .ToString();
                baseAsset.Forzen = AssetDataSource.Where(a => a.AccountNo != baseAccountString)
                    .Sum(a => decimal.Parse(a.Forzen) * a.CurrencyRate)
                    .ToString();
                baseAsset.YAvailable = AssetDataSource.Where(a => a.AccountNo != baseAccountString)
                    .Sum(a => decimal.Parse(a.YAvailable) * a.CurrencyRate)
                    .ToString();
            }
        }

        /// <summary>
        /// Hides every grid and button and resets every tab label to the main font colour first, so
        /// only the chosen view is shown and highlighted. The modify and cancel buttons appear only
        /// in the Order and Queued views.
        /// </summary>
        private void SwitchView()
        {
            gridViewOrder.Visible = false;
            gridViewTrade.Visible = false;
            gridViewHold.Visible = false;
            gridViewAsset.Visible = false;
            gridViewQueued.Visible = false;

            btnModify.Visible = false;
            btnCancel.Visible = false;
            btnCancelAll.Visible = false;

            labOrderList.ForeColor = GlobalValues.MainFontColor;
            labDeals.ForeColor = GlobalValues.MainFontColor;
            labHolds.ForeColor = GlobalValues.MainFontColor;
            labAssets.ForeColor = GlobalValues.MainFontColor;
            labQueuedList.ForeColor = GlobalValues.MainFontColor;

            var color = GlobalValues.TitlebarColor;

            if (Style == DataStyle.Order)
            {
                btnCancel.Visible = true;
                btnModify.Visible = true;
                gridViewOrder.Visible = true;
                btnCancelAll.Visible = true;
                labOrderList.ForeColor = color;
            }

            if (Style == DataStyle.Queued)
            {
                btnCancel.Visible = true;
                btnModify.Visible = true;
                gridViewQueued.Visible = true;
                btnCancelAll.Visible = true;
                labQueuedList.ForeColor = color;
            }

            if (Style == DataStyle.Deal)
            {
                gridViewTrade.Visible = true;
                labDeals.ForeColor = color;
            }

            if (Style == DataStyle.Hold)
            {
                gridViewHold.Visible = true;
                labHolds.ForeColor = color;
            }

            if (Style == DataStyle.Asset)
            {
                gridViewAsset.Visible = true;
                labAssets.ForeColor = color;
            }
        }

        #endregion

        #region 回调方法

        /// <summary>
        /// Returns when the handle does not exist yet, because Invoke needs a window handle. A
        /// failed login for the current member clears all five lists; a successful one is only
        /// logged.
        /// </summary>
        private void TradeUIController_OnLoginStatusChanged(string memberID, bool success, string message)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            if (memberID != User)
            {
                return;
            }

            if (!success)
            {
                // Invoke blocks the event-raising thread until the UI thread has cleared the
                // lists.
                Invoke(new MethodInvoker(() =>
                {
                    HoldDataSource.Clear();
                    OrderDataSource.Clear();
                    DealDataSource.Clear();
                    AssetDataSource.Clear();
                    QueuedDataSource.Clear();

                    gridViewHold.Refresh();
                    gridViewOrder.Refresh();
                    gridViewTrade.Refresh();
                    gridViewAsset.Refresh();
                    gridViewQueued.Refresh();
                }));
            }

            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " OnLoginStatusChanged. memberID:{0} success:{1} message:{2}",
                memberID,
                success.ToString(),
                message);
        }

        /// <summary>
        /// Handles order updates for the current member on the UI thread. A known order, matched by
        /// SystemNo, has only Status, OrderNo, OrderTime and DealVolume copied, and a null
        /// DealVolume keeps the previous value. An unknown order is inserted at the top.
        /// </summary>
        private void TradeUIController_OnOrderArrived(string user, OrderSimple data)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            if (user != User)
            {
                return;
            }

            Invoke(new MethodInvoker(() =>
            {
                var order = OrderDataSource.FirstOrDefault(o => o.SystemNo == data.SystemNo);

                if (order != null)
                {
                    order.Status = data.Status;
                    order.OrderNo = data.OrderNo;
                    order.OrderTime = data.OrderTime;
                    order.DealVolume = data.DealVolume == null ? order.DealVolume : data.DealVolume;
                }
                else
                {
                    OrderDataSource.Insert(0, data);
                }

                gridViewOrder.Refresh();

                // Keeps the queued list in step with the order. In status "2" or "3", the queued
                // entry is updated, or the order is inserted at the top if missing. Any other
                // status removes a present entry.
                var queued = QueuedDataSource.FirstOrDefault(o => o.SystemNo == data.SystemNo);

                if (queued != null)
                {
                    if (data.Status == "2" || data.Status == "3")
                    {
                        queued.Status = data.Status;
                        queued.OrderNo = data.OrderNo;
                        queued.OrderTime = data.OrderTime;
                        queued.DealVolume = data.DealVolume == null ? order.DealVolume : data.DealVolume;
                    }
                    else
                    {
                        QueuedDataSource.Remove(queued);
                    }
                }
                else
                {
                    if (data.Status == "2" || data.Status == "3")
                    {
                        QueuedDataSource.Insert(0, data);
                    }
                }

                gridViewQueued.Refresh();
            }));


            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " OnOrderArrived. {0}", data);
        }

        /// <summary>
        /// Matches holds by Instrument. The removal test compares the volume text exactly with "0",
        /// so both sides must be the string "0" for the row to be dropped.
        /// </summary>
        private void TradeUIController_OnHoldArrived(string user, HoldSimple data)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            if (user != User)
            {
                return;
            }

            Invoke(new MethodInvoker(() =>
            {
                var isRemove = data.LongVolume == "0" && data.ShortVolume == "0";
                var hold = HoldDataSource.FirstOrDefault(h => h.Instrument == data.Instrument);

                // An existing row is overwritten field by field. It is then removed if both
                // volumes are "0".
                if (hold != null)
                {
                    hold.LongAvgPrice = data.LongAvgPrice;
                    hold.LongVolume = data.LongVolume;
                    hold.ShortAvgPrice = data.ShortAvgPrice;
                    hold.ShortVolume = data.ShortVolume;

                    if (isRemove)
                    {
                        HoldDataSource.Remove(hold);
                    }
                }
                else
                {
                    if (!isRemove)
                    {
                        HoldDataSource.Insert(0, data);
                    }
                }

                gridViewHold.Refresh();
            }));

            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " OnHoldArrived. {0}", data);
        }

        /// <summary>
        /// Adds a deal only when its DealNo is not already listed. Existing deals are neither
        /// updated nor removed.
        /// </summary>
        private void TradeUIController_OnDealArrived(string user, DealSimple data)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            if (user != User)
            {
                return;
            }

            Invoke(new MethodInvoker(() =>
            {
                var deal = DealDataSource.FirstOrDefault(d => d.DealNo == data.DealNo);

                if (deal == null)
                {
                    DealDataSource.Insert(0, data);
                }

                gridViewTrade.Refresh();
            }));

            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " OnDealArrived. {0}", data);
        }

        /// <summary>
        /// Matches accounts by AccountNo and copies only Available, Deposit and Forzen. An unknown
        /// account is appended at the end, and the base summary row is then recomputed from the
        /// updated rows.
        /// </summary>
        private void TradeUIController_OnAssetArrived(string user, AssetSimple data)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            if (user != User)
            {
                return;
            }

            Invoke(new MethodInvoker(() =>
            {
                var asset = AssetDataSource.FirstOrDefault(a => a.AccountNo == data.AccountNo);

                if (asset != null)
                {
                    asset.Available = data.Available;
                    asset.Deposit = data.Deposit;
                    asset.Forzen = data.Forzen;
                }
                else
                {
                    AssetDataSource.Add(data);
                }

                CountBaseAssetAccount();
                gridViewAsset.Refresh();
            }));

            LogManagement.Log("tractor_ui", CommonClassLib.Log.Level.INFOR,
                "Block_Data:" + Name + " OnAssetArrived. {0}", data);
        }

        #endregion

        #region 格式化,

        /// <summary>
        /// Formats by column position in the deal grid. Column 1 becomes buy or sell text, and
        /// column 2 is shown as a price with the decimal places that NumberEx.Follow gives for the
        /// instrument in column 0. Null or empty values stay as they are.
        /// </summary>
        private void gridViewTrade_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString() == "")
                return;

            if (e.ColumnIndex == 1)
            {
                e.Value = Common.GetBuySaleStr(e.Value.ToString());
            }

            if (e.ColumnIndex == 2)
            {
                var stockInfo =
                    GlobalFunctions.getStockInfoFutures(gridViewTrade.Rows[e.RowIndex].Cells[0].Value.ToString());

                if (stockInfo != null)
                {
                    // Runs only when stock info exists for the instrument. Otherwise the raw price
                    // text is shown.
                    var price = decimal.Parse(e.Value.ToString());

                    e.Value = NumberEx.ToText(price,
                        NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange, stockInfo.dotLength)),
                        true);
                }
            }
        }

        /// <summary>
        /// Formats the order grid by column position: 2 status text, 3 buy or sell text, 4 price,
        /// and 7 feedback. These positions must match the configured column order.
        /// </summary>
        private void gridViewOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString() == "")
                return;

            if (e.ColumnIndex == 2)
            {
                e.Value = Common.GetOrderStatusStr(e.Value.ToString());
            }

            if (e.ColumnIndex == 3)
            {
                e.Value = Common.GetBuySaleStr(e.Value.ToString());
            }

            if (e.ColumnIndex == 4)
            {
                var stockInfo =
                    GlobalFunctions.getStockInfoFutures(gridViewOrder.Rows[e.RowIndex].Cells[0].Value.ToString());

                if (stockInfo != null)
                {
                    var price = decimal.Parse(e.Value.ToString());

                    e.Value = NumberEx.ToText(price,
                        NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange, stockInfo.dotLength)),
                        true);
                }
            }

            // Drops the first character of the error code to build a text key. For example, "E12"
            // looks up ErrorCode_ERR_ORDER_12_MSG, and the raw code stays when no text is found.
            if (e.ColumnIndex == 7)
            {
                var code = e.Value.ToString();
                var error =
                    GlobalFunctions.getTxtByKey("ErrorCode_ERR_ORDER_" + code.Remove(0, 1) + "_MSG");

                if (!string.IsNullOrWhiteSpace(error))
                {
                    e.Value = error;
                }
            }
        }

        /// <summary>
        /// Uses the same column positions and rules as the order grid, because both grids list
        /// orders.
        /// </summary>
        private void gridViewQueued_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString() == "")
                return;

            if (e.ColumnIndex == 2)
            {
                e.Value = Common.GetOrderStatusStr(e.Value.ToString());
            }

            if (e.ColumnIndex == 3)
            {
                e.Value = Common.GetBuySaleStr(e.Value.ToString());
            }

            if (e.ColumnIndex == 4)
            {
                var stockInfo =
                    GlobalFunctions.getStockInfoFutures(gridViewQueued.Rows[e.RowIndex].Cells[0].Value.ToString());

                if (stockInfo != null)
                {
                    var price = decimal.Parse(e.Value.ToString());

                    e.Value = NumberEx.ToText(price,
                        NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange, stockInfo.dotLength)),
                        true);
                }
            }

            if (e.ColumnIndex == 7)
            {
                var code = e.Value.ToString();
                var error =
                    GlobalFunctions.getTxtByKey("ErrorCode_ERR_ORDER_" + code.Remove(0, 1) + "_MSG");

                if (!string.IsNullOrWhiteSpace(error))
                {
                    e.Value = error;
                }
            }
        }

        /// <summary>
        /// Columns 2 and 4 are formatted as prices using the tick of the instrument in column 0.
        /// </summary>
        private void gridViewHold_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString() == "")
                return;

            if (e.ColumnIndex == 2 || e.ColumnIndex == 4)
            {
                var stockInfo =
                    GlobalFunctions.getStockInfoFutures(gridViewHold.Rows[e.RowIndex].Cells[0].Value.ToString());

                if (stockInfo != null)
                {
                    var price = decimal.Parse(e.Value.ToString());

                    e.Value = NumberEx.ToText(price,
                        NumberEx.Follow(Common.GetTick(stockInfo.minPriceChange, stockInfo.dotLength)),
                        true);
                }
            }
        }

        /// <summary>
        /// Columns 2, 3 and 4 are shown as money with GlobalValues.moneyDotLen decimal places.
        /// decimal.Parse throws on text that is not numeric.
        /// </summary>
        private void gridViewAsset_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Value.ToString() == "")
                return;

            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4)
            {
                var value = decimal.Parse(e.Value.ToString());

                e.Value = NumberEx.ToText(value, GlobalValues.moneyDotLen, true);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Each tab label handler sets Style and then redraws through SwitchView.
        /// </summary>
        private void labOrderList_Click(object sender, EventArgs e)
        {
            Style = DataStyle.Order;
            SwitchView();
        }

        private void labQueuedList_Click(object sender, EventArgs e)
        {
            Style = DataStyle.Queued;
            SwitchView();
        }

        private void labDeals_Click(object sender, EventArgs e)
        {
            Style = DataStyle.Deal;
            SwitchView();
        }

        private void labHolds_Click(object sender, EventArgs e)
        {
            Style = DataStyle.Hold;
            SwitchView();
        }

        private void labAssets_Click(object sender, EventArgs e)
        {
            Style = DataStyle.Asset;
            SwitchView();
        }

        /// <summary>
        /// A click anywhere on a row reports the instrument in column 0 to subscribers. Empty codes
        /// are ignored.
        /// </summary>
        private void gridViewTrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridViewTrade.CurrentRow == null)
                return;

            var code = gridViewTrade.CurrentRow.Cells[0].Value.ToString();

            if (string.IsNullOrEmpty(code))
                return;

            OnSelectStockChanged(code);
        }

        private void gridViewQueued_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridViewQueued.CurrentRow == null)
                return;

            var code = gridViewQueued.CurrentRow.Cells[0].Value.ToString();

            if (string.IsNullOrEmpty(code))
                return;

            OnSelectStockChanged(code);
        }

        private void gridViewOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridViewOrder.CurrentRow == null)
                return;

            var code = gridViewOrder.CurrentRow.Cells[0].Value.ToString();

            if (string.IsNullOrEmpty(code))
                return;

            OnSelectStockChanged(code);
        }

        private void gridViewHold_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridViewHold.CurrentRow == null)
                return;

            var code = gridViewHold.CurrentRow.Cells[0].Value.ToString();

            if (string.IsNullOrEmpty(code))
                return;

            OnSelectStockChanged(code);
        }

        /// <summary>
        /// Shared by the order and queued grids. It picks the current row of whichever grid is
        /// visible, and the order grid wins if both are visible. Cells[2].Value is the raw bound
        /// status, not the formatted display text, which is why IsQueuedOrder can test it. The user
        /// must confirm before the cancel is sent for the unfilled volume.
        /// </summary>
        private void gridViewOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!gridViewQueued.Visible && !gridViewOrder.Visible)
            {
                return;
            }

            DataGridViewRow row = null;

            if (gridViewQueued.Visible)
            {
                row = gridViewQueued.CurrentRow;
            }

            if (gridViewOrder.Visible)
            {
                row = gridViewOrder.CurrentRow;
            }

            if (row == null)
            {
                return;
            }

            // A row without an order number cannot be cancelled.
            if (row.Cells[1].Value == null)
            {
                return;
            }

            var InstrumentID = row.Cells[0].Value.ToString();
            var OrderSysID = row.Cells[1].Value.ToString();
            var OrderStatusString = row.Cells[2].Value.ToString();
            var BuySellString = row.Cells[3].Value.ToString();
            var Price = row.Cells[4].Value.ToString();
            var OrderVolume = row.Cells[5].Value.ToString();
            var DealCount = Convert.ToString(row.Cells[6].Value);
            // The volume to cancel is what is still unfilled. For example, 10 ordered with 3
            // filled cancels 7. An unset deal volume counts as 0; the order volume must hold an
            // integer or int.Parse throws.
            var queuedCount = int.Parse(OrderVolume) - GlobalFunctions.PaseInt(DealCount);

            if (!TradeUIController.IsQueuedOrder(OrderStatusString))
            {
                return;
            }

            if (BoxTools.ShowChoose(
                    GlobalFunctions.getTxtByKey("Msg_Content_100606"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200003")) == DialogResult.OK)
            {
                TradeUIController.CancelOrder(User, OrderSysID, InstrumentID, queuedCount);
            }
        }

        /// <summary>
        /// Same steps as the double-click handler, started from the cancel-selected button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!gridViewQueued.Visible && !gridViewOrder.Visible)
            {
                return;
            }

            DataGridViewRow row = null;

            if (gridViewQueued.Visible)
            {
                row = gridViewQueued.CurrentRow;
            }

            if (gridViewOrder.Visible)
            {
                row = gridViewOrder.CurrentRow;
            }

            if (row == null)
            {
                return;
            }

            if (row.Cells[1].Value == null)
            {
                return;
            }

            var InstrumentID = row.Cells[0].Value.ToString();
            var OrderSysID = row.Cells[1].Value.ToString();
            var OrderStatusString = row.Cells[2].Value.ToString();
            var BuySellString = row.Cells[3].Value.ToString();
            var Price = row.Cells[4].Value.ToString();
            var OrderVolume = row.Cells[5].Value.ToString();
            var DealCount = Convert.ToString(row.Cells[6].Value);
            var queuedCount = int.Parse(OrderVolume) - GlobalFunctions.PaseInt(DealCount);

            if (!TradeUIController.IsQueuedOrder(OrderStatusString))
            {
                return;
            }

            if (BoxTools.ShowChoose(
                    GlobalFunctions.getTxtByKey("Msg_Content_100606"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200003")) == DialogResult.OK)
            {
                TradeUIController.CancelOrder(User, OrderSysID, InstrumentID, queuedCount);
            }
        }

        /// <summary>
        /// Shows a notice when nothing is queued. Otherwise, one confirmation cancels every queued
        /// order for its unfilled volume, using OrderNo from the list items instead of grid cells.
        /// An exception stops the remaining cancels and is logged.
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (QueuedDataSource.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200003"));
                }
                else
                {
                    if (BoxTools.ShowChoose(
                            GlobalFunctions.getTxtByKey("Msg_Content_100606"),
                            GlobalFunctions.getTxtByKey("Msg_Title_200003")) == DialogResult.OK)
                    {
                        foreach (var order in QueuedDataSource)
                        {
                            var InstrumentID = order.Instrument;
                            var OrderSysID = order.OrderNo;
                            var OrderVolume = order.OrderVolume;
                            var DealCount = order.DealVolume;
                            var queuedCount = int.Parse(OrderVolume) - GlobalFunctions.PaseInt(DealCount);

                            TradeUIController.CancelOrder(User, OrderSysID, InstrumentID, queuedCount);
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
        /// Opens the modify dialog for the selected queued order. A non-queued order gets a
        /// warning. A missing order number, missing price, unknown instrument or no unfilled volume
        /// returns silently; for example, 10 ordered with 10 filled gives 0.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!gridViewQueued.Visible && !gridViewOrder.Visible)
            {
                return;
            }

            DataGridViewRow row = null;

            if (gridViewQueued.Visible)
            {
                row = gridViewQueued.CurrentRow;
            }

            if (gridViewOrder.Visible)
            {
                row = gridViewOrder.CurrentRow;
            }

            if (row == null)
            {
                return;
            }

            if (row.Cells[1].Value == null)
            {
                return;
            }

            var InstrumentID = row.Cells[0].Value.ToString();
            var OrderSysID = row.Cells[1].Value.ToString();
            var OrderStatusString = row.Cells[2].Value.ToString();
            var BuySellString = row.Cells[3].Value.ToString();
            var Price = row.Cells[4].Value.ToString();
            var OrderVolume = row.Cells[5].Value.ToString();
            var DealCount = Convert.ToString(row.Cells[6].Value);
            var queuedCount = int.Parse(OrderVolume) - GlobalFunctions.PaseInt(DealCount);

            if (!TradeUIController.IsQueuedOrder(OrderStatusString))
            {
                BoxTools.ShowWarning(GlobalFunctions.getTxtByKey("Msg_Content_100609"),
                    GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }

            if (string.IsNullOrWhiteSpace(OrderSysID))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(Price))
            {
                return;
            }

            if (queuedCount <= 0)
            {
                return;
            }

            var stockInfo = GlobalFunctions.getStockInfoFutures(InstrumentID);
            if (stockInfo == null)
            {
                return;
            }

            // The dialog receives the current price, the instrument's tick, the unfilled volume,
            // the lot unit, the order number, the member and the instrument, and it is shown
            // modally.
            var box_modifyOrder = new Box_ModifyOrder(decimal.Parse(Price), Common.GetTick(stockInfo.minPriceChange,
                stockInfo.dotLength),
                queuedCount, Common.GetUnit(stockInfo.FLotSize), OrderSysID, User, InstrumentID);
            box_modifyOrder.ShowDialog();
        }

        #endregion

        #region 绘图

        /// <summary>
        /// Draws only a right-hand border on each tab cell, giving separators between the labels.
        /// </summary>
        private void tableLayoutPanel2_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Column 4 is the last of the five tab columns, so no separator follows it.
            if (e.Column == 4)
            {
                return;
            }

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.Solid,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None);
        }

        /// <summary>
        /// Reapplies the grid styles and button colours. SwitchView then reapplies the label
        /// colours from GlobalValues.
        /// </summary>
        public override void SetDisplayStyle()
        {
            gridViewAsset.setStyle(GlobalValues.DrabetorGe, true);
            gridViewOrder.setStyle(GlobalValues.DrabetorGe, true);
            gridViewQueued.setStyle(GlobalValues.DrabetorGe, true);
            gridViewTrade.setStyle(GlobalValues.DrabetorGe, true);
            gridViewHold.setStyle(GlobalValues.DrabetorGe, true);

            btnModify.RefreshColor();
            btnCancel.RefreshColor();
            btnCancelAll.RefreshColor();

            SwitchView();
        }

        /// <summary>
        /// Draws a bottom border under row 0 only, separating the tab row from the rest.
        /// </summary>
        private void tableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row != 0)
            {
                return;
            }

            ControlPaint.DrawBorder(e.Graphics, e.CellBounds, GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.None,
                GlobalValues.DataGridGridColor,
                1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Only when automatic scaling is off, it puts the title and buttons back 2 pixels from the
        /// top after a font change.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            if (AutoScaleMode == AutoScaleMode.None)
            {
                labTitle.Top = 2;
                btnModify.Top = 2;
                btnCancel.Top = 2;
                btnCancelAll.Top = 2;
            }
        }

        #endregion

        #region 设计器生成的代码

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base class release the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel_tractor = new System.Windows.Forms.TableLayoutPanel();
            this.labHolds = new System.Windows.Forms.Label();
            this.labDeals = new System.Windows.Forms.Label();
            this.labQueuedList = new System.Windows.Forms.Label();
            this.labOrderList = new System.Windows.Forms.Label();
            this.labAssets = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridViewQueued = new BaseLib.DoubleBufferDataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewAsset = new BaseLib.DoubleBufferDataGridView();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewTrade = new BaseLib.DoubleBufferDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewHold = new BaseLib.DoubleBufferDataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewOrder = new BaseLib.DoubleBufferDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_tractor_blockData = new System.Windows.Forms.Panel();
            this.btnCancelAll = new BaseLib.ZDButton();
            this.btnModify = new BaseLib.ZDButton();
            this.btnCancel = new BaseLib.ZDButton();
            this.labTitle = new GoldenLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_tractor.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQueued)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAsset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrder)).BeginInit();
            this.panel_tractor_blockData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_tractor_blockData, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 118);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel1_CellPaint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel_tractor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 20);
            this.panel1.TabIndex = 4;
            // 
            // tableLayoutPanel_tractor
            // 
            this.tableLayoutPanel_tractor.ColumnCount = 5;
            this.tableLayoutPanel_tractor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_tractor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_tractor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_tractor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel_tractor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel_tractor.Controls.Add(this.labHolds, 3, 0);
            this.tableLayoutPanel_tractor.Controls.Add(this.labDeals, 2, 0);
            this.tableLayoutPanel_tractor.Controls.Add(this.labQueuedList, 1, 0);
            this.tableLayoutPanel_tractor.Controls.Add(this.labOrderList, 0, 0);
            this.tableLayoutPanel_tractor.Controls.Add(this.labAssets, 4, 0);
            this.tableLayoutPanel_tractor.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel_tractor.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_tractor.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_tractor.Name = "tableLayoutPanel_tractor";
            this.tableLayoutPanel_tractor.RowCount = 1;
            this.tableLayoutPanel_tractor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_tractor.Size = new System.Drawing.Size(304, 20);
            this.tableLayoutPanel_tractor.TabIndex = 5;
            this.tableLayoutPanel_tractor.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel2_CellPaint);
            // 
            // labHolds
            // 
            this.labHolds.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labHolds.AutoSize = true;
            this.labHolds.Location = new System.Drawing.Point(183, 4);
            this.labHolds.Name = "labHolds";
            this.labHolds.Size = new System.Drawing.Size(53, 12);
            this.labHolds.TabIndex = 8;
            this.labHolds.Text = "持仓查询";
            this.labHolds.Click += new System.EventHandler(this.labHolds_Click);
            // 
            // labDeals
            // 
            this.labDeals.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labDeals.AutoSize = true;
            this.labDeals.Location = new System.Drawing.Point(123, 4);
            this.labDeals.Name = "labDeals";
            this.labDeals.Size = new System.Drawing.Size(53, 12);
            this.labDeals.TabIndex = 7;
            this.labDeals.Text = "成交查询";
            this.labDeals.Click += new System.EventHandler(this.labDeals_Click);
            // 
            // labQueuedList
            // 
            this.labQueuedList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labQueuedList.AutoSize = true;
            this.labQueuedList.Location = new System.Drawing.Point(63, 4);
            this.labQueuedList.Name = "labQueuedList";
            this.labQueuedList.Size = new System.Drawing.Size(53, 12);
            this.labQueuedList.TabIndex = 6;
            this.labQueuedList.Text = "挂单查询";
            this.labQueuedList.Click += new System.EventHandler(this.labQueuedList_Click);
            // 
            // labOrderList
            // 
            this.labOrderList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labOrderList.AutoSize = true;
            this.labOrderList.Location = new System.Drawing.Point(3, 4);
            this.labOrderList.Name = "labOrderList";
            this.labOrderList.Size = new System.Drawing.Size(53, 12);
            this.labOrderList.TabIndex = 5;
            this.labOrderList.Text = "委托查询";
            this.labOrderList.Click += new System.EventHandler(this.labOrderList_Click);
            // 
            // labAssets
            // 
            this.labAssets.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labAssets.AutoSize = true;
            this.labAssets.Location = new System.Drawing.Point(245, 4);
            this.labAssets.Name = "labAssets";
            this.labAssets.Size = new System.Drawing.Size(53, 12);
            this.labAssets.TabIndex = 9;
            this.labAssets.Text = "资金查询";
            this.labAssets.Click += new System.EventHandler(this.labAssets_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridViewQueued);
            this.panel2.Controls.Add(this.gridViewAsset);
            this.panel2.Controls.Add(this.gridViewTrade);
            this.panel2.Controls.Add(this.gridViewHold);
            this.panel2.Controls.Add(this.gridViewOrder);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(428, 68);
            this.panel2.TabIndex = 9;
            // 
            // gridViewQueued
            // 
            this.gridViewQueued.AllowUserToAddRows = false;
            this.gridViewQueued.AllowUserToDeleteRows = false;
            this.gridViewQueued.AllowUserToResizeRows = false;
            this.gridViewQueued.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewQueued.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewQueued.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewQueued.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewQueued.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15});
            this.gridViewQueued.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewQueued.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewQueued.Location = new System.Drawing.Point(0, 0);
            this.gridViewQueued.MultiSelect = false;
            this.gridViewQueued.Name = "gridViewQueued";
            this.gridViewQueued.ReadOnly = true;
            this.gridViewQueued.RowHeadersVisible = false;
            this.gridViewQueued.RowTemplate.Height = 23;
            this.gridViewQueued.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewQueued.Size = new System.Drawing.Size(428, 68);
            this.gridViewQueued.TabIndex = 9;
            this.gridViewQueued.Visible = false;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "Instrument";
            this.Column9.HeaderText = "合约";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "OrderNo";
            this.Column10.HeaderText = "订单号";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "Status";
            this.Column11.HeaderText = "订单状态";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "TradeDirection";
            this.Column12.HeaderText = "买卖";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Price";
            this.Column13.HeaderText = "价格";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "OrderVolume";
            this.Column14.HeaderText = "下单数量";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "DealVolume";
            this.Column15.HeaderText = "成交数量";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // gridViewAsset
            // 
            this.gridViewAsset.AllowUserToAddRows = false;
            this.gridViewAsset.AllowUserToDeleteRows = false;
            this.gridViewAsset.AllowUserToResizeRows = false;
            this.gridViewAsset.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAsset.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewAsset.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewAsset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAsset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.Column19,
            this.dataGridViewTextBoxColumn11,
            this.Column16,
            this.Column17});
            this.gridViewAsset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewAsset.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewAsset.Location = new System.Drawing.Point(0, 0);
            this.gridViewAsset.MultiSelect = false;
            this.gridViewAsset.Name = "gridViewAsset";
            this.gridViewAsset.ReadOnly = true;
            this.gridViewAsset.RowHeadersVisible = false;
            this.gridViewAsset.RowTemplate.Height = 23;
            this.gridViewAsset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewAsset.Size = new System.Drawing.Size(428, 68);
            this.gridViewAsset.TabIndex = 8;
            this.gridViewAsset.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "AccountNo";
            this.dataGridViewTextBoxColumn10.HeaderText = "资金账号";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "Currency";
            this.Column19.HeaderText = "币种";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Available";
            this.dataGridViewTextBoxColumn11.HeaderText = "今可用";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "Deposit";
            this.Column16.HeaderText = "保证金";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "Forzen";
            this.Column17.HeaderText = "冻结资金";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // gridViewTrade
            // 
            this.gridViewTrade.AllowUserToAddRows = false;
            this.gridViewTrade.AllowUserToDeleteRows = false;
            this.gridViewTrade.AllowUserToResizeRows = false;
            this.gridViewTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewTrade.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewTrade.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewTrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gridViewTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewTrade.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewTrade.Location = new System.Drawing.Point(0, 0);
            this.gridViewTrade.MultiSelect = false;
            this.gridViewTrade.Name = "gridViewTrade";
            this.gridViewTrade.ReadOnly = true;
            this.gridViewTrade.RowHeadersVisible = false;
            this.gridViewTrade.RowTemplate.Height = 23;
            this.gridViewTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewTrade.Size = new System.Drawing.Size(428, 68);
            this.gridViewTrade.TabIndex = 3;
            this.gridViewTrade.Visible = false;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Instrument";
            this.Column1.HeaderText = "合约";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "TradeDirection";
            this.Column3.HeaderText = "买卖";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Price";
            this.Column4.HeaderText = "成交均价";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Volume";
            this.Column5.HeaderText = "成交数量";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // gridViewHold
            // 
            this.gridViewHold.AllowUserToAddRows = false;
            this.gridViewHold.AllowUserToDeleteRows = false;
            this.gridViewHold.AllowUserToResizeRows = false;
            this.gridViewHold.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewHold.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewHold.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewHold.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewHold.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.gridViewHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewHold.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewHold.Location = new System.Drawing.Point(0, 0);
            this.gridViewHold.MultiSelect = false;
            this.gridViewHold.Name = "gridViewHold";
            this.gridViewHold.ReadOnly = true;
            this.gridViewHold.RowHeadersVisible = false;
            this.gridViewHold.RowTemplate.Height = 23;
            this.gridViewHold.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewHold.Size = new System.Drawing.Size(428, 68);
            this.gridViewHold.TabIndex = 7;
            this.gridViewHold.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Instrument";
            this.dataGridViewTextBoxColumn4.HeaderText = "合约";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "LongVolume";
            this.dataGridViewTextBoxColumn6.HeaderText = "多仓";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "LongAvgPrice";
            this.dataGridViewTextBoxColumn7.HeaderText = "多仓均价";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ShortVolume";
            this.dataGridViewTextBoxColumn8.HeaderText = "空仓";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "ShortAvgPrice";
            this.dataGridViewTextBoxColumn9.HeaderText = "空仓均价";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // gridViewOrder
            // 
            this.gridViewOrder.AllowUserToAddRows = false;
            this.gridViewOrder.AllowUserToDeleteRows = false;
            this.gridViewOrder.AllowUserToResizeRows = false;
            this.gridViewOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewOrder.brush_back_data = System.Drawing.Color.Empty;
            this.gridViewOrder.brush_font_data = System.Drawing.Color.Empty;
            this.gridViewOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column6,
            this.Column7,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn5,
            this.Column8,
            this.Column2});
            this.gridViewOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewOrder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridViewOrder.Location = new System.Drawing.Point(0, 0);
            this.gridViewOrder.MultiSelect = false;
            this.gridViewOrder.Name = "gridViewOrder";
            this.gridViewOrder.ReadOnly = true;
            this.gridViewOrder.RowHeadersVisible = false;
            this.gridViewOrder.RowTemplate.Height = 23;
            this.gridViewOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewOrder.Size = new System.Drawing.Size(428, 68);
            this.gridViewOrder.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Instrument";
            this.dataGridViewTextBoxColumn1.HeaderText = "合约";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "OrderNo";
            this.Column6.HeaderText = "订单号";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Status";
            this.Column7.HeaderText = "订单状态";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "TradeDirection";
            this.dataGridViewTextBoxColumn3.HeaderText = "买卖";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Price";
            this.dataGridViewTextBoxColumn2.HeaderText = "价格";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "OrderVolume";
            this.dataGridViewTextBoxColumn5.HeaderText = "下单数量";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "DealVolume";
            this.Column8.HeaderText = "成交数量";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ErrorCode";
            this.Column2.HeaderText = "反馈信息";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // panel_tractor_blockData
            // 
            this.panel_tractor_blockData.Controls.Add(this.btnCancelAll);
            this.panel_tractor_blockData.Controls.Add(this.btnModify);
            this.panel_tractor_blockData.Controls.Add(this.btnCancel);
            this.panel_tractor_blockData.Controls.Add(this.labTitle);
            this.panel_tractor_blockData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tractor_blockData.Location = new System.Drawing.Point(0, 24);
            this.panel_tractor_blockData.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tractor_blockData.Name = "panel_tractor_blockData";
            this.panel_tractor_blockData.Size = new System.Drawing.Size(434, 20);
            this.panel_tractor_blockData.TabIndex = 10;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.alpha = 255;
            this.btnCancelAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancelAll.arc = 2;
            this.btnCancelAll.BorderColor = System.Drawing.Color.Silver;
            this.btnCancelAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelAll.Location = new System.Drawing.Point(246, 2);
            this.btnCancelAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.needDrawXuXian = false;
            this.btnCancelAll.Size = new System.Drawing.Size(72, 18);
            this.btnCancelAll.TabIndex = 8;
            this.btnCancelAll.Text = "撤全部";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnModify
            // 
            this.btnModify.alpha = 255;
            this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnModify.arc = 2;
            this.btnModify.BorderColor = System.Drawing.Color.Silver;
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.Location = new System.Drawing.Point(139, 2);
            this.btnModify.Margin = new System.Windows.Forms.Padding(0);
            this.btnModify.Name = "btnModify";
            this.btnModify.needDrawXuXian = false;
            this.btnModify.Size = new System.Drawing.Size(49, 18);
            this.btnModify.TabIndex = 7;
            this.btnModify.Text = "改单";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.alpha = 255;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.arc = 2;
            this.btnCancel.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(192, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.needDrawXuXian = false;
            this.btnCancel.Size = new System.Drawing.Size(49, 18);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "撤选中";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTitle
            // 
            this.labTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("宋体", 11F);
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(1)))));
            this.labTitle.Location = new System.Drawing.Point(0, 2);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(67, 15);
            this.labTitle.TabIndex = 5;
            this.labTitle.Text = "关联账号";
            // 
            // Block_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Block_Data";
            this.Size = new System.Drawing.Size(434, 118);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel_tractor.ResumeLayout(false);
            this.tableLayoutPanel_tractor.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQueued)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrder)).EndInit();
            this.panel_tractor_blockData.ResumeLayout(false);
            this.panel_tractor_blockData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
