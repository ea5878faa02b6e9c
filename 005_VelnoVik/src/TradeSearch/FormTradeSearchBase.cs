/*
 * Hosts a trade query window whose OrderList, GuaDanList, FillList, HoldList and ZiJinList pages
 * share one main grid, plus an optional second grid in a split container. Each tab item maps to a
 * TabPageConfig that holds the bound list, column layout file, filter, sort column, toolbar
 * controls and context menu items. ResetGridControl saves the outgoing grid state and loads the
 * incoming config into gc_main, and ShowSubView fills gc_second when the config asks for a split.
 * One context menu serves both grids: its Opening handler fills it from the clicked grid's config,
 * and each item handler finds that grid again through the menu's SourceControl. Cancel, close and
 * modify actions read the focused row and raise InfoEvents, while global data and parameter events
 * rebind grids and re-lay the toolbar.
 */
using BaseLib;
using ZDEnum = BaseLib.DraraVio;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using CommonClassLib;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VelnoVik.TradeSearch
{
	/// <summary>
	/// The shared tab, grid, menu and cancel logic lives here, and per-market behaviour comes from
	/// virtual members (RefreshData, ModifyOrder, the close and reverse actions,
	/// MainItemSelectionChanged, ResetGridControl) that derived forms can override. TradeType is
	/// fixed once by the public constructor.
	/// </summary>
	public class FormTradeSearchBase : FormLayoutContentBase
	{
		/// <summary>
		/// Per-page state that survives tab switches. ResetGridControl and ShowSubView copy it into
		/// a grid and store it in that grid's Tag, and every handler that needs to know what a grid
		/// shows reads it back from the Tag.
		/// </summary>
		protected class TabPageConfig
		{
			/// <summary>
			/// Layout file path handed to ZDGridView.InitColumns whenever the page is loaded into
			/// either grid.
			/// </summary>
			public string ColumnDisplayFile
			{
				get;
				set;
			}

			/// <summary>
			/// Bound list for the page. The row-move handlers cast it to IList and swap or reinsert
			/// entries by row handle, so those actions need an IList here.
			/// </summary>
			public object DataSource
			{
				get;
				set;
			}

			/// <summary>
			/// Lets the shared handlers tell pages apart: RowCellStyle picks colours by it,
			/// OnDataSourceReceived matches incoming updates against it, and the refresh item
			/// passes it to RefreshData.
			/// </summary>
			public ZDEnum.DataSourceType DataSourceType
			{
				get;
				set;
			}

			/// <summary>
			/// Null means the page never splits; ShowSubView reads ViewType and DistanceRate from
			/// it, and the splitter handler writes DistanceRate back.
			/// </summary>
			public FormTradeSearchBase.ViewTypeConfig ViewTypeConfig
			{
				get;
				set;
			}

			/// <summary>
			/// Sub page selected when this top page is shown. ResetGridControl records the last
			/// chosen sub page here and falls back to SubPageList[0] while this is null.
			/// </summary>
			public NavigationBarItem DefaultSubPage
			{
				get;
				set;
			}

			/// <summary>
			/// Sub items shown in tab_subMenu for this page; null or empty hides the sub bar. When
			/// this page is targeted by ShowSubView, its first entry is loaded instead.
			/// </summary>
			public List<NavigationBarItem> SubPageList
			{
				get;
				set;
			}

			/// <summary>
			/// Items copied into the shared context menu each time it opens over a grid showing
			/// this page; null leaves the menu empty.
			/// </summary>
			public ToolStripItem[] ToolStripItems
			{
				get;
				set;
			}

			/// <summary>
			/// Controls put in panel_itemContainer by ShowControlItem. One control may belong to
			/// several pages, so the loops over all pages apply Distinct.
			/// </summary>
			public Control[] ControlList
			{
				get;
				set;
			}

			/// <summary>
			/// Filter text put back on gv_main whenever the page is loaded; chkShowSelOnly keeps
			/// the OrderList page's value current.
			/// </summary>
			public string ActiveFilterString
			{
				get;
				set;
			}

			/// <summary>
			/// First sort column of gc_main, captured by WriteSortInfo when the page leaves the
			/// main grid and restored by ReadSortInfo.
			/// </summary>
			public GridColumn SortedColumn
			{
				get;
				set;
			}

			/// <summary>
			/// Same as SortedColumn, but for the page's time in gc_second.
			/// </summary>
			public GridColumn SubSortedColumn
			{
				get;
				set;
			}

			/// <summary>
			/// Copied to OptionsCustomization.AllowSort on load. The HoldList config leaves it
			/// false, which stops users re-sorting the grid whose row moves index the list by row
			/// handle.
			/// </summary>
			public bool AllowSort
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Split settings for pages that can show a second grid next to the main one.
		/// </summary>
		protected class ViewTypeConfig
		{
			public FormTradeSearchBase.ViewType ViewType
			{
				get;
				set;
			}

			/// <summary>
			/// Share of the split container width given to the first panel. For example, 0.5 on a
			/// 1133-pixel container puts the splitter at 566 after the int cast.
			/// </summary>
			public decimal DistanceRate
			{
				get;
				set;
			}
		}

		/// <summary>
		/// How a page uses the second panel: HideSubView shows only Panel1, FilledInSub loads the
		/// FillList page into gc_second, and HoldInSub loads the HoldList page.
		/// </summary>
		protected enum ViewType
		{
			HideSubView,
			FilledInSub,
			HoldInSub
		}

		/// <summary>
		/// Fixed TradeType value tested with Contains to route CancelAll, CancelSel and DoDgvClick
		/// into their stock-style branches.
		/// </summary>
		private static readonly TradeType stock_futures_futureCN_index = (TradeType)61184;

		/// <summary>
		/// Config last loaded into gc_main by ResetGridControl; GlobalEvents_OnParameterReset
		/// re-lays the toolbar from it.
		/// </summary>
		private FormTradeSearchBase.TabPageConfig tabPageConfig;

		/// <summary>
		/// Single context menu attached to both grids by the constructor; its items are rebuilt
		/// each time it opens.
		/// </summary>
		protected ContextMenuStrip MarketPopMenu;

		protected ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;

		protected ToolStripMenuItem toolStripMenuItem_SetColumnHead;

		protected ToolStripMenuItem toolStripMenuItem_Refresh;

		protected ToolStripMenuItem toolStripMenuItem_MarketClose;

		protected ToolStripMenuItem toolStripMenuItem_CounterClose;

		protected ToolStripMenuItem toolStripMenuItem_ConvertOpenMarket;

		protected ToolStripMenuItem toolStripMenuItem_CancelSelected;

		protected ToolStripMenuItem toolStripMenuItem_CancelAll;

		protected ToolStripMenuItem toolStripMenuItem_ModifyOrder;

		protected ToolStripMenuItem toolStripMenuItem_LoadAllOrderList;

		protected ToolStripMenuItem toolStripMenuItem_DataExport;

		protected ToolStripMenuItem toolStripMenuItem_SearchHistory;

		protected ToolStripMenuItem toolStripMenuItem_UpToTop;

		protected ToolStripMenuItem toolStripMenuItem_DownToBottom;

		protected ToolStripMenuItem toolStripMenuItem_Up;

		protected ToolStripMenuItem toolStripMenuItem_Down;

		/// <summary>
		/// The _Sub items are separate objects wired to the same handlers as their main
		/// counterparts. Each handler resolves its grid through the menu's SourceControl, so the
		/// grid acted on depends on where the menu opened, not on which item object was clicked.
		/// </summary>
		protected ToolStripMenuItem toolStripMenuItem_Refresh_Sub;

		protected ToolStripMenuItem toolStripMenuItem_SetColumnHead_Sub;

		protected ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth_Sub;

		protected ToolStripMenuItem toolStripMenuItem_ShowOrder;

		protected ToolStripMenuItem toolStripMenuItem_ShowOrderFill;

		protected ToolStripMenuItem toolStripMenuItem_ShowOrderHold;

		protected ToolStripMenuItem toolStripMenuItem_ShowAccount;

		protected ToolStripMenuItem toolStripMenuItem_ShowAccountHold;

		protected ToolStripMenuItem toolStripMenuItem_HoldInfoAll;

		private IContainer components;

		protected DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

		/// <summary>
		/// Grid that shows the selected top or sub page; its Tag holds that page's TabPageConfig.
		/// </summary>
		protected ZDGridControl gc_main;

		protected ZDGridView gv_main;

		/// <summary>
		/// Grid in the second split panel, filled only by ShowSubView; its Tag holds the config
		/// shown there.
		/// </summary>
		protected ZDGridControl gc_second;

		protected ZDGridView gv_second;

		/// <summary>
		/// Toolbar strip hosted inside tab_menu; ShowControlItem refills it and aligns it to the
		/// right edge for each page.
		/// </summary>
		protected FlowLayoutPanel panel_itemContainer;

		protected ZDCheckEdit chkNeedConfirm;

		protected ZDCheckEdit chkShowSelOnly;

		protected BaseLib.TelnoRio.Controls.ZDButton btnMarketPingCang;

		protected BaseLib.TelnoRio.Controls.ZDButton btnCounterPingCang;

		protected BaseLib.TelnoRio.Controls.ZDButton btnCancelSelected;

		protected BaseLib.TelnoRio.Controls.ZDButton btnCancelAll;

		protected BaseLib.TelnoRio.Controls.ZDButton btnModify;

		protected NavigationBarItem xtraTabPage_OrderList;

		protected NavigationBarItem xtraTabPage_GuaDanList;

		protected NavigationBarItem xtraTabPage_FillList;

		protected NavigationBarItem xtraTabPage_HoldList;

		protected NavigationBarItem xtraTabPage_ZiJinList;

		protected ZDOfficeNavigationBar tab_subMenu;

		/// <summary>
		/// Both navigation bars raise SelectedItemChanged into tab_menu_SelectedPageChanged;
		/// ResetGridControl tells them apart by whether the item belongs to tab_menu.Items.
		/// </summary>
		protected ZDOfficeNavigationBar tab_menu;

		private NavigationBarItem navigationBarItem1;

		private NavigationBarItem navigationBarItem2;

		/// <summary>
		/// Data holder taken from TradeDataManager for this TradeType in InitTabPageConfigDic. Its
		/// lists become the pages' data sources, and its holdConfigFilePath receives the reordered
		/// hold list.
		/// </summary>
		public TradeDataInfo TradeDataInfo
		{
			get;
			private set;
		}

		/// <summary>
		/// Market this window serves. It selects the data holder and the cancel branches, and
		/// incoming event types are tested with Contains against it.
		/// </summary>
		public TradeType TradeType
		{
			get;
			private set;
		}

		protected bool canMoveFirst
		{
			get;
			set;
		} = true;


		/// <summary>
		/// When false, the last row is pinned: the move handlers neither move it nor move another
		/// row into its slot.
		/// </summary>
		protected bool canMoveLast
		{
			get;
			set;
		} = true;


		/// <summary>
		/// Column that SelectHoldRow reads and searches to match the selected instrument's code; it
		/// is protected, so a derived form may point it at another field.
		/// </summary>
		protected string holdCodeFieldName = "code";

		/// <summary>
		/// Page configs keyed by tab item. The five top pages are filled at construction, and
		/// GetTabPageConfig(NavigationBarItem) adds entries on demand.
		/// </summary>
		protected Dictionary<NavigationBarItem, FormTradeSearchBase.TabPageConfig> tabPageConfigDic = new Dictionary<NavigationBarItem, FormTradeSearchBase.TabPageConfig>();

		/// <summary>
		/// Builds every possible menu item once, each with localized text and a click handler. Only
		/// the column-head item is put in MarketPopMenu here. MarketPopMenu_Opening clears the menu
		/// and adds whatever the clicked grid's config lists, so pages choose among these prebuilt
		/// items through ToolStripItems.
		/// </summary>
		private void InitContentMenuItem()
		{
			this.MarketPopMenu = new ContextMenuStrip();
			this.MarketPopMenu.Name = "MarketPopMenu";
			this.MarketPopMenu.Size = new Size(181, 88);
			this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);
			this.toolStripMenuItem_Refresh = new ToolStripMenuItem();
			this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
			this.toolStripMenuItem_Refresh.Size = new Size(120, 22);
			this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1", null);
			this.toolStripMenuItem_Refresh.Click += new EventHandler(this.toolStripMenuItem_Refresh_Click);
			this.toolStripMenuItem_SetColumnHead = new ToolStripMenuItem();
			this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
			this.toolStripMenuItem_SetColumnHead.Size = new Size(120, 22);
			this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null);
			this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
			this.toolStripMenuItem_MarketClose = new ToolStripMenuItem();
			this.toolStripMenuItem_MarketClose.Name = "toolStripMenuItem_MarketClose";
			this.toolStripMenuItem_MarketClose.Size = new Size(120, 22);
			this.toolStripMenuItem_MarketClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_MarketPingCang", null);
			this.toolStripMenuItem_MarketClose.Click += new EventHandler(this.toolStripMenuItem_MarketClose_Click);
			this.toolStripMenuItem_CounterClose = new ToolStripMenuItem();
			this.toolStripMenuItem_CounterClose.Name = "toolStripMenuItem_CounterClose";
			this.toolStripMenuItem_CounterClose.Size = new Size(120, 22);
			this.toolStripMenuItem_CounterClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang", null);
			this.toolStripMenuItem_CounterClose.Click += new EventHandler(this.toolStripMenuItem_CounterClose_Click);
			this.toolStripMenuItem_ConvertOpenMarket = new ToolStripMenuItem();
			this.toolStripMenuItem_ConvertOpenMarket.Name = "toolStripMenuItem_ConvertOpenMarket";
			this.toolStripMenuItem_ConvertOpenMarket.Size = new Size(120, 22);
			this.toolStripMenuItem_ConvertOpenMarket.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_convertkaicang_market", null);
			this.toolStripMenuItem_ConvertOpenMarket.Click += new EventHandler(this.toolStripMenuItem_ConvertOpenMarket_Click);
			this.toolStripMenuItem_CancelSelected = new ToolStripMenuItem();
			this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
			this.toolStripMenuItem_CancelSelected.Size = new Size(120, 22);
			this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1", null);
			this.toolStripMenuItem_CancelSelected.Click += new EventHandler(this.toolStripMenuItem_CancelSelected_Click);
			this.toolStripMenuItem_CancelAll = new ToolStripMenuItem();
			this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
			this.toolStripMenuItem_CancelAll.Size = new Size(120, 22);
			this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1", null);
			this.toolStripMenuItem_CancelAll.Click += new EventHandler(this.toolStripMenuItem_CancelAll_Click);
			this.toolStripMenuItem_ModifyOrder = new ToolStripMenuItem();
			this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
			this.toolStripMenuItem_ModifyOrder.Size = new Size(120, 22);
			this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1", null);
			this.toolStripMenuItem_ModifyOrder.Click += new EventHandler(this.toolStripMenuItem_ModifyOrder_Click);
			this.toolStripMenuItem_AutoSizeColumnsWidth = new ToolStripMenuItem();
			this.toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
			this.toolStripMenuItem_AutoSizeColumnsWidth.Size = new Size(120, 22);
			this.toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1", null);
			this.toolStripMenuItem_AutoSizeColumnsWidth.Click += new EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
			this.toolStripMenuItem_SearchHistory = new ToolStripMenuItem();
			this.toolStripMenuItem_SearchHistory.Name = "toolStripMenuItem_SearchHistory";
			this.toolStripMenuItem_SearchHistory.Size = new Size(120, 22);
			this.toolStripMenuItem_SearchHistory.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SearchFillHistory_1", null);
			this.toolStripMenuItem_SearchHistory.Click += new EventHandler(this.toolStripMenuItem_SearchHistory_Click);
			this.toolStripMenuItem_DataExport = new ToolStripMenuItem();
			this.toolStripMenuItem_DataExport.Name = "toolStripMenuItem_DataExport";
			this.toolStripMenuItem_DataExport.Size = new Size(120, 22);
			this.toolStripMenuItem_DataExport.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DataExport_1", null);
			this.toolStripMenuItem_DataExport.Click += new EventHandler(this.toolStripMenuItem_DataExport_Click);
			this.toolStripMenuItem_LoadAllOrderList = new ToolStripMenuItem();
			this.toolStripMenuItem_LoadAllOrderList.Name = "toolStripMenuItem_LoadAllOrderList";
			this.toolStripMenuItem_LoadAllOrderList.Size = new Size(120, 22);
			this.toolStripMenuItem_LoadAllOrderList.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LoadAllOrderList_1", null);
			this.toolStripMenuItem_LoadAllOrderList.Click += new EventHandler(this.toolStripMenuItem_LoadAllOrderList_Click);
			this.toolStripMenuItem_Refresh_Sub = new ToolStripMenuItem();
			this.toolStripMenuItem_Refresh_Sub.Name = "toolStripMenuItem_Refresh_Sub";
			this.toolStripMenuItem_Refresh_Sub.Size = new Size(120, 22);
			this.toolStripMenuItem_Refresh_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1", null);
			this.toolStripMenuItem_Refresh_Sub.Click += new EventHandler(this.toolStripMenuItem_Refresh_Click);
			this.toolStripMenuItem_SetColumnHead_Sub = new ToolStripMenuItem();
			this.toolStripMenuItem_SetColumnHead_Sub.Name = "toolStripMenuItem_SetColumnHead_Sub";
			this.toolStripMenuItem_SetColumnHead_Sub.Size = new Size(120, 22);
			this.toolStripMenuItem_SetColumnHead_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null);
			this.toolStripMenuItem_SetColumnHead_Sub.Click += new EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
			this.toolStripMenuItem_AutoSizeColumnsWidth_Sub = new ToolStripMenuItem();
			this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Name = "toolStripMenuItem_AutoSizeColumnsWidth_Sub";
			this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Size = new Size(120, 22);
			this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1", null);
			this.toolStripMenuItem_AutoSizeColumnsWidth_Sub.Click += new EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);
			// The sorting items reuse the row-move handlers, which act on whichever grid the menu
			// opened over.
			this.toolStripMenuItem_UpToTop = new ToolStripMenuItem();
			this.toolStripMenuItem_UpToTop.Name = "toolStripMenuItem_UpToTop";
			this.toolStripMenuItem_UpToTop.Size = new Size(120, 22);
			this.toolStripMenuItem_UpToTop.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnTop", null);
			this.toolStripMenuItem_UpToTop.Click += new EventHandler(this.btnTop_Click);
			this.toolStripMenuItem_DownToBottom = new ToolStripMenuItem();
			this.toolStripMenuItem_DownToBottom.Name = "toolStripMenuItem_DownToBottom";
			this.toolStripMenuItem_DownToBottom.Size = new Size(120, 22);
			this.toolStripMenuItem_DownToBottom.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnBottom", null);
			this.toolStripMenuItem_DownToBottom.Click += new EventHandler(this.btnBottom_Click);
			this.toolStripMenuItem_Up = new ToolStripMenuItem();
			this.toolStripMenuItem_Up.Name = "toolStripMenuItem_Up";
			this.toolStripMenuItem_Up.Size = new Size(120, 22);
			this.toolStripMenuItem_Up.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnUp", null);
			this.toolStripMenuItem_Up.Click += new EventHandler(this.btnUp_Click);
			this.toolStripMenuItem_Down = new ToolStripMenuItem();
			this.toolStripMenuItem_Down.Name = "toolStripMenuItem_Down";
			this.toolStripMenuItem_Down.Size = new Size(120, 22);
			this.toolStripMenuItem_Down.Text = GlobalFunctions.getTxtByKey("pnlSortBtn_btnDown", null);
			this.toolStripMenuItem_Down.Click += new EventHandler(this.btnDown_Click);
			// These view items change the split layout of the GuaDanList or ZiJinList page,
			// whatever page the menu opened over.
			this.toolStripMenuItem_ShowOrder = new ToolStripMenuItem();
			this.toolStripMenuItem_ShowOrder.Name = "toolStripMenuItem_ShowOrder";
			this.toolStripMenuItem_ShowOrder.Size = new Size(120, 22);
			this.toolStripMenuItem_ShowOrder.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingOrder_btnShowRestingOrder", null);
			this.toolStripMenuItem_ShowOrder.Click += new EventHandler(this.btnShowRestingOrder_Click);
			this.toolStripMenuItem_ShowOrderFill = new ToolStripMenuItem();
			this.toolStripMenuItem_ShowOrderFill.Name = "toolStripMenuItem_ShowOrderFill";
			this.toolStripMenuItem_ShowOrderFill.Size = new Size(120, 22);
			this.toolStripMenuItem_ShowOrderFill.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingFill_btnShowRestingFill", null);
			this.toolStripMenuItem_ShowOrderFill.Click += new EventHandler(this.btnShowRestingFill_Click);
			this.toolStripMenuItem_ShowOrderHold = new ToolStripMenuItem();
			this.toolStripMenuItem_ShowOrderHold.Name = "toolStripMenuItem_ShowOrderHold";
			this.toolStripMenuItem_ShowOrderHold.Size = new Size(120, 22);
			this.toolStripMenuItem_ShowOrderHold.Text = GlobalFunctions.getTxtByKey("pnlBtnShowRestingHold_btnShowRestingHold", null);
			this.toolStripMenuItem_ShowOrderHold.Click += new EventHandler(this.btnShowRestingHold_Click);
			this.toolStripMenuItem_ShowAccount = new ToolStripMenuItem();
			this.toolStripMenuItem_ShowAccount.Name = "toolStripMenuItem_ShowAccount";
			this.toolStripMenuItem_ShowAccount.Size = new Size(120, 22);
			this.toolStripMenuItem_ShowAccount.Text = GlobalFunctions.getTxtByKey("pnlBtnAccountOnly_btnAccountOnly", null);
			this.toolStripMenuItem_ShowAccount.Click += new EventHandler(this.btnAccountOnly_Click);
			this.toolStripMenuItem_ShowAccountHold = new ToolStripMenuItem();
			this.toolStripMenuItem_ShowAccountHold.Name = "toolStripMenuItem_ShowAccountHold";
			this.toolStripMenuItem_ShowAccountHold.Size = new Size(120, 22);
			this.toolStripMenuItem_ShowAccountHold.Text = GlobalFunctions.getTxtByKey("pnlBtnAccountAndHold_btnAccountAndHold", null);
			this.toolStripMenuItem_ShowAccountHold.Click += new EventHandler(this.btnAccountAndHold_Click);
			this.toolStripMenuItem_HoldInfoAll = new ToolStripMenuItem();
			this.toolStripMenuItem_HoldInfoAll.Name = "toolStripMenuItem_HoldInfoAll";
			this.toolStripMenuItem_HoldInfoAll.Size = new Size(120, 22);
			this.toolStripMenuItem_HoldInfoAll.Text = GlobalFunctions.getTxtByKey("pnlBtnHoldInfoAll_btnHoldInfoAll", null);
			this.toolStripMenuItem_HoldInfoAll.Click += new EventHandler(this.btnHoldInfoAll_Click);
			// Opening clears this before the menu is first displayed.
			this.MarketPopMenu.Items.Add(this.toolStripMenuItem_SetColumnHead);
		}

		/// <summary>
		/// Rebuilds the menu for the grid under the mouse: clear it, then add that grid's
		/// configured ToolStripItems. Every failed check returns after the clear, so a grid without
		/// a config or without items gets an empty menu rather than the previous grid's items.
		/// </summary>
		private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托查询窗体打开右键菜单操作");
				ContextMenuStrip contextMenuStrip;
				if ((contextMenuStrip = (sender as ContextMenuStrip)) == null)
				{
					return;
				}
				contextMenuStrip.Items.Clear();
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (contextMenuStrip.SourceControl as DevExpress.XtraGrid.GridControl)) == null)
				{
					return;
				}
				// The Tag is set by ResetGridControl or ShowSubView, so a grid that was never
				// loaded has none.
				if (!(gridControl.Tag is FormTradeSearchBase.TabPageConfig))
				{
					return;
				}
				FormTradeSearchBase.TabPageConfig tabPageConfig = (FormTradeSearchBase.TabPageConfig)gridControl.Tag;
				if (tabPageConfig == null || tabPageConfig.ToolStripItems == null)
				{
					return;
				}
				contextMenuStrip.Items.AddRange(tabPageConfig.ToolStripItems);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Opens the column settings dialog on the clicked grid's layout file. After OK, the
		/// columns are reloaded from that same file and the clicked grid's stored filter is set on
		/// gv_main again.
		/// </summary>
		private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体右键菜单打开设置列头显示操作");
				ContextMenuStrip contextMenuStrip;
				if ((contextMenuStrip = ((ToolStripMenuItem)sender).GetCurrentParent() as ContextMenuStrip) == null)
				{
					return;
				}
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (contextMenuStrip.SourceControl as DevExpress.XtraGrid.GridControl)) == null)
				{
					return;
				}
				ZDGridView gridView;
				if ((gridView = (gridControl.MainView as ZDGridView)) == null)
				{
					return;
				}
				FormSetPropertyDisplay formSetPropertyDisplay = new FormSetPropertyDisplay(gridView.strFilePath);
				if (formSetPropertyDisplay.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				gridView.InitColumns(gridView.strFilePath);
				this.gv_main.ActiveFilterString = this.GetTabPageConfig(sender).ActiveFilterString;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Asks the derived form to reload data for the clicked grid's page type, then unbinds the
		/// grid. GlobalEvents_OnDataSourceReceived binds the page's list again when it reports that
		/// type for this TradeType.
		/// </summary>
		private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体刷新菜单项操作");
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) == null)
				{
					return;
				}
				if (!(gridControl.Tag is FormTradeSearchBase.TabPageConfig))
				{
					return;
				}
				FormTradeSearchBase.TabPageConfig tabPageConfig = gridControl.Tag as FormTradeSearchBase.TabPageConfig;
				if (tabPageConfig == null)
				{
					return;
				}
				this.RefreshData(tabPageConfig.DataSourceType);
				gridControl.DataSource = null;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resizes the columns of whichever grid opened the menu.
		/// </summary>
		private void toolStripMenuItem_AutoSizeColumnsWidth_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体右键菜单调整列宽操作");
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) == null)
				{
					return;
				}
				(gridControl.MainView as ZDGridView).ChangeGridViewColumnWidth();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_CancelSelected_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体右键菜单撤销选中单操作");
				this.CancelSel();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// The menu path always passes isQuickCancel false, so the confirm prompt and the
		/// empty-list message stay enabled.
		/// </summary>
		private void toolStripMenuItem_CancelAll_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体右键菜单撤销全部操作");
				this.CancelAll(false);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Always reads gv_main's focused row. On a Weituo page the row is itself the order. On
		/// other pages the row is taken as a GuaDanInfo, and its order is looked up by exchange
		/// code, ExchangeAndContract_SplitChar and order number; for example, exchange E and order
		/// 42 give the key E + split char + 42.
		/// </summary>
		private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体右键菜单改单操作");
				object focusedRow = this.gv_main.GetFocusedRow();
				if (focusedRow == null)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
				}
				else
				{
					WeiTuoInfo info = null;
					if ((((FormTradeSearchBase.TabPageConfig)this.gc_main.Tag).DataSourceType == ZDEnum.DataSourceType.Weituo))
					{
						info = (focusedRow as WeiTuoInfo);
					}
					else
					{
						GuaDanInfo guaDanInfo = focusedRow as GuaDanInfo;
						info = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
					}
					this.ModifyOrder(info);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Exports the clicked grid's view to an .xlsx file chosen in a save dialog. The suggested
		/// name joins the trade type text, the main tab text, the sub tab text when the sub bar is
		/// visible, and the current date as yyyyMMdd, giving Type_Tab_Sub_yyyyMMdd.xlsx.
		/// </summary>
		private void toolStripMenuItem_DataExport_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("成交查询窗体右键菜单数据导出操作");
				ZDGridView sourceView = this.GetSourceView(sender);
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.InitialDirectory = "C://";
				saveFileDialog.Filter = "excel files (*.xlsx)|*.xlsx";
				saveFileDialog.FilterIndex = 1;
				saveFileDialog.RestoreDirectory = true;
				string defaultName = this.TradeType.GetTradeTypeConfig().Text + "_" + this.tab_menu.SelectedItem.Text;
				defaultName += ((this.tab_subMenu.Visible) ? ("_" + this.tab_subMenu.SelectedItem.Text) : "");
				defaultName = defaultName + "_" + System.DateTime.Now.ToString("yyyyMMdd");
				saveFileDialog.FileName = defaultName + ".xlsx";
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				string fileName = saveFileDialog.FileName;
				// An existing file is deleted first. If that deletion throws, the user is told,
				// the exception is logged and nothing is written.
				try
				{
					if (System.IO.File.Exists(fileName))
					{
						System.IO.File.Delete(fileName);
					}
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100419", null));
					GlobalFunctions.logException(ex);
					return;
				}
				sourceView.ExportToXlsx(fileName);
				MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100055", null));
			}
			catch (System.Exception ex2)
			{
				MessageBox.Show(ex2.Message);
				GlobalFunctions.logException(ex2);
			}
		}

		private void toolStripMenuItem_LoadAllOrderList_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托查询窗体右键菜单-加载全部委托数据");
				this.LoadAllOrderList();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Requires a non-empty CurrentUserFutures. isNewHistorySearch picks which history form
		/// opens; either form gets type "0", forwards its InfoHandler events to
		/// DummyDoc.TriggerEvent, is registered with AddForm and is shown modally.
		/// </summary>
		private void toolStripMenuItem_SearchHistory_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体查询历史成交记录按钮操作");
				if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059", null));
				}
				else
				{
					string historyType = "0";
					if (!GlobalValues.isNewHistorySearch)
					{
						VelnoVik.search.FormSearchFilledHistory formSearchFilledHistory = new VelnoVik.search.FormSearchFilledHistory(historyType);
						formSearchFilledHistory.InfoHandler += new InfoEvent.InfoEventHander(DummyDoc.TriggerEvent);
						GlobalFunctions.AddForm(formSearchFilledHistory);
						formSearchFilledHistory.ShowDialog();
					}
					else
					{
						VelnoVik.search.FormTransactionHistory formTransactionHistory = new VelnoVik.search.FormTransactionHistory(historyType);
						formTransactionHistory.InfoHandler += new InfoEvent.InfoEventHander(DummyDoc.TriggerEvent);
						GlobalFunctions.AddForm(formTransactionHistory);
						formTransactionHistory.ShowDialog();
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Passes the focused row of the menu's grid straight to MarketPingCang, even when it is
		/// null. The override decides what happens with no selection, unlike the counter and
		/// reverse handlers, which stop with a message.
		/// </summary>
		private void toolStripMenuItem_MarketClose_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("市价平仓操作");
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView;
					if ((gridView = (gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView)) != null)
					{
						this.MarketPingCang(gridView.GetFocusedRow());
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Same route as the market close, but a missing focused row stops with a message before
		/// CounterPingCang is called.
		/// </summary>
		private void toolStripMenuItem_CounterClose_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("市价平仓操作");
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView;
					if ((gridView = (gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView)) != null)
					{
						object focusedRow;
						if ((focusedRow = gridView.GetFocusedRow()) == null)
						{
							MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
						}
						else
						{
							this.CounterPingCang(focusedRow);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resolves the menu's grid and focused row the same way, then hands the row to
		/// ConvertKaicangMarket; no row shows message 100348 instead.
		/// </summary>
		private void toolStripMenuItem_ConvertOpenMarket_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("市价反手开仓操作");
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) != null)
				{
					DevExpress.XtraGrid.Views.Grid.GridView gridView;
					if ((gridView = (gridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView)) != null)
					{
						object focusedRow;
						if ((focusedRow = gridView.GetFocusedRow()) == null)
						{
							MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
						}
						else
						{
							this.ConvertKaicangMarket(focusedRow);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Swaps the focused row with the one above it in the bound list, saves the hold list, and
		/// moves the focus with the row. Row handles are used directly as list indexes. With
		/// canMoveLast false and 5 rows, focus 4 does nothing, while focus 3 swaps entries 3 and 2
		/// and moves the focus to 2.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("持仓选中行 上移一条操作");
				ZDGridView sourceView = this.GetSourceView(sender);
				int focusedRowHandle = sourceView.FocusedRowHandle;
				// Row 0 cannot move up, and negative handles also fail this test.
				if (focusedRowHandle >= 1)
				{
					if (this.canMoveLast || focusedRowHandle != sourceView.RowCount - 1)
					{
						IList list = this.GetTabPageConfig(sender).DataSource as IList;
						object value = list[focusedRowHandle];
						list[focusedRowHandle] = list[focusedRowHandle - 1];
						list[focusedRowHandle - 1] = value;
						sourceView.SaveHoldList(TradeDataInfo.holdConfigFilePath);
						sourceView.FocusedRowHandle = focusedRowHandle - 1;
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Mirror of btnUp. The last row never moves down. With canMoveLast false, the row just
		/// above it also stays, since moving it would displace the pinned row: with 5 rows, focus 3
		/// returns, while focus 2 swaps with 3.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("持仓选中行 下移一条操作");
				ZDGridView sourceView = this.GetSourceView(sender);
				int focusedRowHandle = sourceView.FocusedRowHandle;
				if (focusedRowHandle != sourceView.RowCount - 1)
				{
					if (!this.canMoveLast && focusedRowHandle == sourceView.RowCount - 2)
					{
						return;
					}
					IList list = this.GetTabPageConfig(sender).DataSource as IList;
					object value = list[focusedRowHandle];
					list[focusedRowHandle] = list[focusedRowHandle + 1];
					list[focusedRowHandle + 1] = value;
					sourceView.SaveHoldList(TradeDataInfo.holdConfigFilePath);
					sourceView.FocusedRowHandle = focusedRowHandle + 1;
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Removes the focused row and reinserts it at index 0, so the rows above it shift down by
		/// one. Row 0 returns at once, and the pinned last row stays when canMoveLast is false. The
		/// lock covers the remove-and-insert pair against any other code that locks the same list.
		/// </summary>
		private void btnTop_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("持仓选中行 移到顶部操作");
				ZDGridView sourceView = this.GetSourceView(sender);
				int focusedRowHandle = sourceView.FocusedRowHandle;
				if (focusedRowHandle < 1)
				{
					return;
				}
				if (this.canMoveLast || focusedRowHandle != sourceView.RowCount - 1)
				{
					IList list = this.GetTabPageConfig(sender).DataSource as IList;
					object value = list[focusedRowHandle];
					lock (list)
					{
						list.RemoveAt(focusedRowHandle);
						list.Insert(0, value);
					}
					sourceView.SaveHoldList(TradeDataInfo.holdConfigFilePath);
					sourceView.FocusedRowHandle = 0;
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Moves the focused row to the end, or to the slot before the pinned last row when
		/// canMoveLast is false. For example, with 5 rows, canMoveLast false and focus 1, the
		/// target is 3: the row is removed at 1 and inserted at 3, and the old rows 2 and 3 shift
		/// up to 1 and 2.
		/// </summary>
		private void btnBottom_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("持仓选中行 移到底部操作");
				ZDGridView sourceView = this.GetSourceView(sender);
				int focusedRowHandle = sourceView.FocusedRowHandle;
				int targetRow = sourceView.RowCount - 1;
				// Compared against the real last index before the pinned adjustment, so focusing
				// the last row returns here in both modes.
				if (focusedRowHandle == targetRow)
				{
					return;
				}
				if (!this.canMoveLast)
				{
					targetRow = sourceView.RowCount - 2;
				}
				IList list = this.GetTabPageConfig(sender).DataSource as IList;
				object value = list[focusedRowHandle];
				lock (list)
				{
					list.RemoveAt(focusedRowHandle);
					list.Insert(targetRow, value);
				}
				sourceView.SaveHoldList(TradeDataInfo.holdConfigFilePath);
				sourceView.FocusedRowHandle = targetRow;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Sets the GuaDanList page to single-grid view and applies it at once through ShowSubView;
		/// the setting stays in that page's config for later loads.
		/// </summary>
		private void btnShowRestingOrder_Click(object sender, EventArgs e)
		{
			GlobalFunctions.logOperation("查询窗体显示挂单按钮操作");
			FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_GuaDanList);
			tabPageConfig.ViewTypeConfig.ViewType = FormTradeSearchBase.ViewType.HideSubView;
			this.ShowSubView(tabPageConfig);
		}

		/// <summary>
		/// FilledInSub: the second grid shows the FillList page, or its first sub page if it has
		/// any.
		/// </summary>
		private void btnShowRestingFill_Click(object sender, EventArgs e)
		{
			GlobalFunctions.logOperation("查询窗体显示挂单/成交按钮操作");
			FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_GuaDanList);
			tabPageConfig.ViewTypeConfig.ViewType = FormTradeSearchBase.ViewType.FilledInSub;
			this.ShowSubView(tabPageConfig);
		}

		/// <summary>
		/// HoldInSub on the GuaDanList page: the second grid shows the HoldList page.
		/// </summary>
		private void btnShowRestingHold_Click(object sender, EventArgs e)
		{
			GlobalFunctions.logOperation("查询窗体显示挂单/资金按钮操作");
			FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_GuaDanList);
			tabPageConfig.ViewTypeConfig.ViewType = FormTradeSearchBase.ViewType.HoldInSub;
			this.ShowSubView(tabPageConfig);
		}

		/// <summary>
		/// Sets the ZiJinList page to single-grid view.
		/// </summary>
		private void btnAccountOnly_Click(object sender, EventArgs e)
		{
			GlobalFunctions.logOperation("查询窗体显示资金按钮操作");
			FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_ZiJinList);
			tabPageConfig.ViewTypeConfig.ViewType = FormTradeSearchBase.ViewType.HideSubView;
			this.ShowSubView(tabPageConfig);
		}

		/// <summary>
		/// Sets the ZiJinList page to show the HoldList page in the second grid.
		/// </summary>
		private void btnAccountAndHold_Click(object sender, EventArgs e)
		{
			GlobalFunctions.logOperation("查询窗体显示资金/持仓按钮操作");
			FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_ZiJinList);
			tabPageConfig.ViewTypeConfig.ViewType = FormTradeSearchBase.ViewType.HoldInSub;
			this.ShowSubView(tabPageConfig);
		}

		/// <summary>
		/// Raises HoldList_Send_HoldInfo through ZDBaseForm.TriggerEvent, carrying only the info
		/// type.
		/// </summary>
		private void btnHoldInfoAll_Click(object sender, EventArgs e)
		{
			InfoData infoData = new InfoData();
			infoData.InfoType = InfoType.HoldList_Send_HoldInfo;
			ZDBaseForm.TriggerEvent(this, new InfoEvent(infoData));
		}

		/// <summary>
		/// Cancels every resting order for this TradeType, and only from the OrderList or
		/// GuaDanList tab. isQuickCancel skips the common_cancel_notice_flag confirm and the
		/// nothing-to-cancel message. The stock-style branch checks trading rights per exchange
		/// before sending one cancel-all event; the futures and Spot branches check their own
		/// resting lists. Nothing is sent if the user declines a prompt.
		/// </summary>
		private void CancelAll(bool isQuickCancel = false)
		{
			try
			{
				if (this.tab_menu.SelectedItem != this.xtraTabPage_OrderList && this.tab_menu.SelectedItem != this.xtraTabPage_GuaDanList)
				{
					return;
				}
				// Read once here; "1" turns on the confirm dialog in the stock-style and Spot
				// branches.
				string iniValueFromDic = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
				if (stock_futures_futureCN_index.Contains(this.TradeType))
				{
					string msg = "";
					System.ComponentModel.BindingList<GuaDanInfo> guaDanDataList = BaseLib.TradeDataManager.Instance[this.TradeType].GuaDanDataList;
					// An empty list with isQuickCancel true goes to the else branch, where the
					// checks run over no types and the cancel-all event is still sent.
					if (guaDanDataList.Count == 0 && !isQuickCancel)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008", null));
					}
					else
					{
						// Each distinct exchange code among the resting orders is mapped to its
						// trade type through StockInstance; two exchanges mapping to the same type
						// yield that type twice.
						List<TradeType> list = (from x in guaDanDataList
						group x by x.jiaoyisuo_code into x
						select BaseLib.TradeConfigDataManager.StockInstance[x.Key].TradeType).ToList<TradeType>();
						// Types the user may trade. TradeRightValidate also writes a reason into
						// msg, and that text is overwritten below.
						List<TradeType> canTradeTypeList = (from x in list
						where GlobalFunctions.TradeRightValidate(x, ref msg)
						select x).ToList<TradeType>();
						// If every type is allowed, only the optional confirm remains. Otherwise
						// the user is shown which types are blocked and, if some are allowed, is
						// asked whether to go on.
						if (list.Count<TradeType>() == canTradeTypeList.Count<TradeType>())
						{
							if (iniValueFromDic == "1" && !isQuickCancel && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
							{
								return;
							}
						}
						else
						{
							// The blocked type names are comma-joined and formatted into message
							// 100841 plus the customer service contact; a single blocked type X
							// fills the placeholder with X.
							string arg = string.Join(",", from x in list
							where !canTradeTypeList.Contains(x)
							select x.GetTradeTypeConfig().Text);
							msg = string.Format(("Msg_Content_100841".ResourceValue() + GlobalValues.CustomerServiceContact).Format(), arg);
							if (canTradeTypeList.Count == 0)
							{
								MessageBox.Show(msg);
								return;
							}
							msg = msg + System.Environment.NewLine + GlobalFunctions.getTxtByKey("Msg_Content_100842", null);
							if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
							{
								return;
							}
						}
						// The StockHK-specific check can drop StockHK from the list; if no type is
						// left, nothing is sent.
						if (canTradeTypeList.Contains(TradeType.StockHK) && !GlobalFunctions.StockHKCancelOrderValidate(null))
						{
							canTradeTypeList.Remove(TradeType.StockHK);
							if (canTradeTypeList.Count == 0)
							{
								return;
							}
						}
						// A single event triggers the cancel-all for the stock-style types.
						InfoData infoData = new InfoData();
						infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockAll;
						DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
					}
				}
				else if ((TradeType.Futures | TradeType.FuturesCNOut).Contains(this.TradeType) || TradeType.FuturesInner.Contains(this.TradeType))
				{
					// The INE branch keeps Futures as the type passed to the cancel check,
					// because only the other two branches set it.
					TradeType tradeType = TradeType.Futures;
					int infoType = -1;
					System.ComponentModel.BindingList<GuaDanInfo> bindingList = null;
					// Each futures type has its own resting list and its own cancel-all message
					// type.
					if (this.TradeType == TradeType.Futures)
					{
						tradeType = TradeType.Futures;
						infoType = InfoType.OrderList_Send_CancelInfoFuturesAll;
						bindingList = GlobalValues.GuaDanDataList;
					}
					else if (this.TradeType == TradeType.FuturesInner)
					{
						tradeType = TradeType.FuturesInner;
						infoType = InfoType.OrderList_Send_CancelInfoFuturesCNAll;
						bindingList = GlobalValues.GuaDanDataListFuturesCN;
					}
					else if (this.TradeType == TradeType.FuturesCNOut)
					{
						infoType = InfoType.OrderList_Send_CancelInfoINEAll;
						bindingList = GlobalValues.GuaDanDataListIne;
					}
					// Only a non-empty list reaches StockCancelOrderValidate, which receives
					// isQuickCancel and can stop the cancel.
					if (bindingList.Count > 0)
					{
						if (!StrategyGlobalFunctions.StockCancelOrderValidate(tradeType, isQuickCancel))
						{
							return;
						}
						InfoData futuresInfo = new InfoData();
						futuresInfo.InfoType = infoType;
						DummyDoc.TriggerEvent(this, new InfoEvent(futuresInfo));
					}
					else if (!isQuickCancel)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008", null));
					}
				}
				else if (this.TradeType == TradeType.Spot)
				{
					// Spot checks its own resting list, then applies the optional confirm before
					// sending its cancel-all event.
					if (GlobalValues.GuaDanDataListSpot.Count > 0)
					{
						if (iniValueFromDic == "1" && !isQuickCancel && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
						{
							return;
						}
						InfoData spotInfo = new InfoData();
						spotInfo.InfoType = InfoType.OrderList_Send_CancelInfoSpotAll;
						DummyDoc.TriggerEvent(this, new InfoEvent(spotInfo));
					}
					else if (!isQuickCancel)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008", null));
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Cancels the order on gv_main's focused row. The selection check only ensures something
		/// is selected; the focused row is what gets cancelled. On the GuaDanList tab, the resting
		/// row is resolved to its order by exchange code and order number, and any other tab
		/// returns. Each market branch checks the status, confirms when common_cancel_notice_flag
		/// is "1", finds the instrument and calls CancelSingleWeituoInfo.
		/// </summary>
		protected virtual void CancelSel()
		{
			try
			{
				if (this.gv_main.GetSelectedRows().Length == 0)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100007", null));
				}
				else
				{
					WeiTuoInfo weiTuoInfo = null;
					if (this.tab_menu.SelectedItem == this.xtraTabPage_OrderList)
					{
						weiTuoInfo = (this.gv_main.GetFocusedRow() as WeiTuoInfo);
					}
					else
					{
						if (this.tab_menu.SelectedItem != this.xtraTabPage_GuaDanList)
						{
							return;
						}
						GuaDanInfo guaDanInfo = this.gv_main.GetFocusedRow() as GuaDanInfo;
						weiTuoInfo = GlobalFunctions.getWeituoInfoByOrderNo(guaDanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guaDanInfo.orderNo);
					}
					string iniValueFromDic = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
					if (stock_futures_futureCN_index.Contains(this.TradeType))
					{
						string msg = "";
						// The trade type comes from the order's exchange code, and trading rights
						// for that type are checked before anything else.
						TradeType tradeType = BaseLib.TradeConfigDataManager.StockInstance[weiTuoInfo.jiaoyisuo_code].TradeType;
						if (!GlobalFunctions.istradeCan(tradeType.GetTradeTypeConfig().Text, ref msg))
						{
							MessageBox.Show(msg);
						}
						else if (weiTuoInfo != null)
						{
							// Stock-style orders can be cancelled in four states; the futures and
							// Spot branches accept only the first two.
							if (weiTuoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weiTuoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN || weiTuoInfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || weiTuoInfo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
							{
								if (iniValueFromDic == "1" && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
								{
									return;
								}
								// StockHK orders whose addReduce is "1" or "2" are not sent; the
								// user gets a message with TradeDeptPhone instead.
								if (tradeType == TradeType.StockHK && (weiTuoInfo.addReduce == "1" || weiTuoInfo.addReduce == "2"))
								{
									MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100661", null), GlobalValues.TradeDeptPhone), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
								}
								else
								{
									StockInfo stock = GlobalFunctions.getStockInfoStockHK(weiTuoInfo.code);
									this.CancelSingleWeituoInfo(weiTuoInfo, stock);
								}
							}
							else
							{
								MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006", null));
							}
						}
					}
					else if ((TradeType.Futures | TradeType.FuturesCNOut).Contains(this.TradeType) || TradeType.FuturesInner.Contains(this.TradeType))
					{
						if (weiTuoInfo != null)
						{
							if (weiTuoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weiTuoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
							{
								// Orders on FuturesCNOut exchanges skip the market-maker and
								// server-detail checks.
								if (!ExchangeCode.IsFuturesCNOut(weiTuoInfo.jiaoyisuo_code))
								{
									// An order whose localNo starts with the market-maker prefix
									// is refused when the OnMakerOrderCanChange callback is set
									// and returns false; with no callback it passes.
									if (weiTuoInfo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && GlobalValues.OnMakerOrderCanChange != null && !GlobalValues.OnMakerOrderCanChange(weiTuoInfo))
									{
										MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerMain_Msg_Content_001", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
										return;
									}
									// Orders that IsServerDetailOrder reports as server-side are
									// refused with message 100687.
									if (StrategyGlobalFunctions.IsServerDetailOrder(weiTuoInfo))
									{
										MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100687", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
										return;
									}
								}
								if (iniValueFromDic == "1" && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
								{
									return;
								}
								// Futures look up the instrument by code and exchange; the stock
								// and Spot branches use code-only lookups.
								StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weiTuoInfo.code, weiTuoInfo.jiaoyisuo_code);
								this.CancelSingleWeituoInfo(weiTuoInfo, stock);
							}
							else
							{
								MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006", null));
							}
						}
					}
					else if (this.TradeType == TradeType.Spot)
					{
						if (weiTuoInfo != null)
						{
							if (weiTuoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weiTuoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
							{
								if (iniValueFromDic == "1" && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
								{
									return;
								}
								StockInfo stock = GlobalFunctions.getStockInfoSpotGold(weiTuoInfo.code);
								this.CancelSingleWeituoInfo(weiTuoInfo, stock);
							}
							else
							{
								MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006", null));
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Overrides reload the list for the given page type. This base version throws, and each
		/// caller's catch block logs the exception.
		/// </summary>
		protected virtual void RefreshData(ZDEnum.DataSourceType type)
		{
			throw new System.Exception();
		}

		/// <summary>
		/// Overrides open the modify flow for the order; this base version throws into the caller's
		/// logged catch.
		/// </summary>
		protected virtual void ModifyOrder(WeiTuoInfo info)
		{
			throw new System.Exception();
		}

		/// <summary>
		/// Does nothing unless overridden.
		/// </summary>
		protected virtual void LoadAllOrderList()
		{
		}

		/// <summary>
		/// Quick-key cancel over this TradeType's resting list. It filters by side (Both keeps all,
		/// Buy or Sell match buySale, any other value returns), then keeps only the oldest or
		/// newest by dateTime for Earliest or Last, or all orders for any other option. Each
		/// survivor goes through CancelOrder(GuaDanInfo). For buy orders at times t1 &lt; t2 &lt;
		/// t3, Last cancels only the t3 order.
		/// </summary>
		private void CancelOrder(BuySellDirection buysell, CancelOrderOption option)
		{
			try
			{
				List<GuaDanInfo> list = null;
				if (buysell == BuySellDirection.Both)
				{
					list = TradeDataInfo.GuaDanDataList.ToList<GuaDanInfo>();
				}
				else if (buysell == BuySellDirection.Buy)
				{
					list = TradeDataInfo.GuaDanDataList.Where((GuaDanInfo x) => x.buySale == GlobalConstants.TRADE_BUYSALE_BUY).ToList<GuaDanInfo>();
				}
				else
				{
					if (buysell != BuySellDirection.Sell)
					{
						return;
					}
					list = TradeDataInfo.GuaDanDataList.Where((GuaDanInfo x) => x.buySale == GlobalConstants.TRADE_BUYSALE_SALE).ToList<GuaDanInfo>();
				}
				string buySaleByCode = GlobalFunctions.getBuySaleByCode(buysell.GetValue());
				if (option == CancelOrderOption.Earliest)
				{
					list = (from x in list
					orderby x.dateTime
					select x).Take(1).ToList<GuaDanInfo>();
				}
				else if (option == CancelOrderOption.Last)
				{
					list = (from x in list
					orderby x.dateTime descending
					select x).Take(1).ToList<GuaDanInfo>();
				}
				foreach (GuaDanInfo info in list)
				{
					this.CancelOrder(info);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Close and reverse actions for a focused row. These are empty here, so their buttons and
		/// menu items do nothing until a derived form overrides them.
		/// </summary>
		protected virtual void MarketPingCang(object FocusedRow)
		{
		}

		protected virtual void CounterPingCang(object FocusedRow)
		{
		}

		protected virtual void ConvertKaicangMarket(object FocusedRow)
		{
		}

		/// <summary>
		/// Sends one cancel request for an order, with the message type chosen from the instrument
		/// by GetCancelSingleWeituoInfoTypeByStock. A null order or instrument makes the call a
		/// silent no-op.
		/// </summary>
		protected void CancelSingleWeituoInfo(WeiTuoInfo info, StockInfo stock)
		{
			try
			{
				if (info != null && stock != null)
				{
					InfoData infoData = new InfoData();
					infoData.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stock);
					infoData.Info = info;
					DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Cancels every order in this TradeType's order list that is for the given instrument, is
		/// in one of three listed states, and has a side covered by direction. One event is sent
		/// per matching order.
		/// </summary>
		protected void CancelWeituoInfo(StockInfo stock, BuySellDirection direction)
		{
			try
			{
				if (stock != null)
				{
					foreach (WeiTuoInfo current in TradeDataInfo.WeiTuoDataList)
					{
						if (current.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || current.status == GlobalConstants.TRADE_STATUS_BUFEN || current.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
						{
							if (current.code == stock.code)
							{
								// The order's side, converted from its name by getBuySaleByName,
								// is tested against the requested side set.
								if (direction.Contains(GlobalFunctions.getBuySaleByName(current.buySale)))
								{
									InfoData infoData = new InfoData();
									infoData.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stock);
									infoData.Info = current;
									DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Resolves a resting row to its order through the exchange-code and order-number key,
		/// looks up the instrument under this TradeType, and sends one cancel event of that
		/// instrument's type.
		/// </summary>
		protected void CancelOrder(GuaDanInfo guadanInfo)
		{
			try
			{
				WeiTuoInfo weituoInfoByOrderNo = GlobalFunctions.getWeituoInfoByOrderNo(guadanInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + guadanInfo.orderNo);
				StockInfo stockInfo = GlobalFunctions.GetStockInfo(weituoInfoByOrderNo.code, this.TradeType);
				if (weituoInfoByOrderNo != null && stockInfo != null)
				{
					InfoData infoData = new InfoData();
					infoData.InfoType = BusinessFunction.GetCancelSingleWeituoInfoTypeByStock(stockInfo);
					infoData.Info = weituoInfoByOrderNo;
					DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void outportFilledDetailDataList2(string fileName)
		{
			try
			{
				if (System.IO.File.Exists(fileName))
				{
					System.IO.File.Delete(fileName);
				}
				Microsoft.Office.Interop.Excel.Application application = this.CreateExcelApp(false, false, false);
				if (application != null)
				{
					Microsoft.Office.Interop.Excel.Workbook workbook = null;
					try
					{
						workbook = application.Workbooks.Add(Type.Missing);
						if (GlobalValues.CanUseFuturesOutFlag)
						{
							FormTradeSearchFutures.CreateWorksheet(workbook);
						}
						if (GlobalValues.CanUseINEFlag)
						{
							FormTradeSearchFuturesCNOut.CreateWorksheet(workbook);
						}
						if (GlobalValues.CanUseFuturesInnerFlag)
						{
							FormTradeSearchFuturesCN.CreateWorksheet(workbook);
						}
						if (GlobalValues.CanUseStockHKAMFlag)
						{
							FormTradeSearchStock.CreateWorksheet(workbook);
						}
						if (workbook.Sheets.Count > 1)
						{
							(workbook.Worksheets[workbook.Sheets.Count] as Microsoft.Office.Interop.Excel.Worksheet).Delete();
						}
						workbook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
						if (workbook != null)
						{
							((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(true, fileName, false);
						}
						workbook = null;
					}
					catch (System.Exception ex)
					{
						GlobalFunctions.logException(ex);
						throw;
					}
					finally
					{
						int generation = 0;
						generation = System.GC.GetGeneration(application);
						if (application != null)
						{
							application.Quit();
							application = null;
						}
						System.GC.Collect(generation);
					}
				}
			}
			catch (System.Exception ex2)
			{
				GlobalFunctions.logException(ex2);
				throw;
			}
		}

		/// <summary>
		/// Activates the COM class with the fixed class id and casts it to the Excel interop
		/// Application, then sets visibility and both alert switches. Any failure is logged, and
		/// the method returns null.
		/// </summary>
		public Microsoft.Office.Interop.Excel.Application CreateExcelApp(bool isVisible, bool isDisplayAlerts, bool isAlertBeforeOverwriting)
		{
			try
			{
				Microsoft.Office.Interop.Excel.Application application = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
				application.Visible = isVisible;
				application.DisplayAlerts = isDisplayAlerts;
				application.AlertBeforeOverwriting = isAlertBeforeOverwriting;
				return application;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
				return null;
			}
		}

		internal static int WriteFilledInfoRow(ChengJiaoDetailInfo detailInfo, int currectRow, Microsoft.Office.Interop.Excel.Worksheet wSheet, out int totalBuy, out int totalSell)
		{
			int result;
			try
			{
				// Both totals restart at 0 on every call, so they carry only this row's quantity;
				// any running sum is left to the caller.
				totalBuy = 0;
				totalSell = 0;
				currectRow++;
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.time, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(detailInfo.filledNo, detailInfo.jiaoyisuo_code), false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.name + " " + detailInfo.code, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				if (detailInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
				{
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
					// okNumber must parse as an int; a parse failure comes out as a ZDException
					// from the outer catch.
					totalBuy += int.Parse(detailInfo.okNumber);
				}
				if (detailInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
				{
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
					totalSell += int.Parse(detailInfo.okNumber);
				}
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, detailInfo.okAdvPrice, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("J", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.currencyNo, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				result = currectRow;
			}
			catch (ZDException ex)
			{
				// A ZDException passes through as is, while any other exception is wrapped in one.
				throw ex;
			}
			catch (System.Exception ex2)
			{
				throw new ZDException(ex2);
			}
			return result;
		}

		/// <summary>
		/// Same row contract as WriteFilledInfoRow, with royalty in J to K, shouxufei in L to M,
		/// and the currency moved to N.
		/// </summary>
		internal static int WriteFilledInfoRowFutures(ChengJiaoDetailInfo detailInfo, int currectRow, Microsoft.Office.Interop.Excel.Worksheet wSheet, out int totalBuy, out int totalSell)
		{
			int result;
			try
			{
				totalBuy = 0;
				totalSell = 0;
				currectRow++;
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("A", currectRow), ExcelFunction.getCellName("B", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.time, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("C", currectRow), ExcelFunction.getCellName("C", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, ExcelFunction.GetMatchNo(detailInfo.filledNo, detailInfo.jiaoyisuo_code), false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("D", currectRow), ExcelFunction.getCellName("F", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.name + " " + detailInfo.code, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, false, 0, false, false);
				if (detailInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
				{
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("G", currectRow), ExcelFunction.getCellName("G", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
					totalBuy += int.Parse(detailInfo.okNumber);
				}
				if (detailInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
				{
					ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("H", currectRow), ExcelFunction.getCellName("H", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.okNumber, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
					totalSell += int.Parse(detailInfo.okNumber);
				}
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("I", currectRow), ExcelFunction.getCellName("I", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, detailInfo.okAdvPrice, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("J", currectRow), ExcelFunction.getCellName("K", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, detailInfo.royalty, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("L", currectRow), ExcelFunction.getCellName("M", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT, detailInfo.shouxufei, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				ExcelFunction.SetRangeValue(wSheet, ExcelFunction.getCellName("N", currectRow), ExcelFunction.getCellName("N", currectRow), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER, detailInfo.currencyNo, false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
				result = currectRow;
			}
			catch (ZDException ex)
			{
				throw ex;
			}
			catch (System.Exception ex2)
			{
				throw new ZDException(ex2);
			}
			return result;
		}

		/// <summary>
		/// Builds the controls only. Being private, it is reached only through the public
		/// constructor's this() call.
		/// </summary>
		private FormTradeSearchBase()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Order matters here. this() runs InitializeComponent, which creates the tab items used as
		/// dictionary keys; TradeType must be set before InitTabPageConfigDic looks up the data
		/// holder; the menu must exist before it is attached to both grids. No page is loaded yet,
		/// because FormTradeSearchBase_Shown selects HoldList.
		/// </summary>
		public FormTradeSearchBase(TradeType tradeType) : this()
		{
			try
			{
				this.TradeType = tradeType;
				this.InitTabPageConfigDic();
				this.InitContentMenuItem();
				this.gc_main.ContextMenuStrip = this.MarketPopMenu;
				this.gc_second.ContextMenuStrip = this.MarketPopMenu;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// An unknown page gets a fresh empty config stored under it, so later reads return the
		/// same object. A null page throws inside the method and yields null after logging.
		/// </summary>
		protected FormTradeSearchBase.TabPageConfig GetTabPageConfig(NavigationBarItem page)
		{
			try
			{
				if (!this.tabPageConfigDic.ContainsKey(page))
				{
					this.tabPageConfigDic[page] = new FormTradeSearchBase.TabPageConfig();
				}
				return this.tabPageConfigDic[page];
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// Returns the config of the grid that a menu item's context menu opened over. It is null
		/// after logging when there is no source grid, and null without logging when that grid's
		/// Tag is not a config.
		/// </summary>
		protected FormTradeSearchBase.TabPageConfig GetTabPageConfig(object sender)
		{
			try
			{
				return (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl).Tag as FormTradeSearchBase.TabPageConfig;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// Subscribes to the selected-instrument change and the global data and parameter events,
		/// applies the skin, and localizes every page toolbar control once. Distinct keeps a
		/// control shared by several pages from being processed twice. FormClosed removes the two
		/// GlobalEvents subscriptions.
		/// </summary>
		private void FormTradeSearchBase_Load(object sender, EventArgs e)
		{
			try
			{
				base.BaseForm.handler.SelectedStockInfoChanged += new System.Action(this.GlobalValues_SelectedStockInfoChanged);
				this.changeFormSkinNo();
				this.chkShowSelOnly.Text = GlobalFunctions.getTxtByKey("Common_chkShowSelOnlyFutures", null);
				foreach (Control current in (from config in this.tabPageConfigDic.Values
				where config.ControlList != null
				from Control control in config.ControlList
				select control).Distinct<Control>())
				{
					// Text is replaced only when a localized string exists for this control name
					// under panel_itemContainer.
					string zDButtonText = MultiLanguage.GetZDButtonText(current.Name, "panel_itemContainer");
					if (!zDButtonText.IsNull())
					{
						current.Text = zDButtonText;
					}
					if (current is BaseLib.TelnoRio.Controls.ZDButton)
					{
						(current as BaseLib.TelnoRio.Controls.ZDButton).ToolTip = ("panel_itemContainer_" + current.Name + "_FullName").ResourceValue();
					}
				}
				GlobalEvents.OnDataSourceReceived += new Action<TradeType, BaseLib.DraraVio.DataSourceType>(this.GlobalEvents_OnDataSourceReceived);
				GlobalEvents.OnParameterReset += new Action(this.GlobalEvents_OnParameterReset);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Selecting the HoldList tab raises SelectedItemChanged, which loads that page through
		/// ResetGridControl; both steps are skipped in design mode.
		/// </summary>
		private void FormTradeSearchBase_Shown(object sender, EventArgs e)
		{
			try
			{
				if (!base.DesignMode)
				{
					this.tab_menu.SelectedItem = this.xtraTabPage_HoldList;
					base.SizeChanged += new System.EventHandler(this.FormTradeSearchBase_SizeChanged);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Removes the static event subscriptions, so the closed form no longer receives them, and
		/// saves gv_main's column layout to its current file.
		/// </summary>
		private void FormTradeSearchBase_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				GlobalEvents.OnDataSourceReceived -= new Action<TradeType, BaseLib.DraraVio.DataSourceType>(this.GlobalEvents_OnDataSourceReceived);
				GlobalEvents.OnParameterReset -= new Action(this.GlobalEvents_OnParameterReset);
				this.gv_main.SaveColumnsHeadInfo();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the five top page configs from this TradeType's data holder. GuaDanList and
		/// ZiJinList start with the second grid hidden and a 0.5 split. HoldList leaves AllowSort
		/// at false, ZiJinList sets it false, and the others allow sorting. ControlList,
		/// ToolStripItems and sub pages are not set here.
		/// </summary>
		private void InitTabPageConfigDic()
		{
			try
			{
				TradeDataInfo tradeDataInfo = BaseLib.TradeDataManager.Instance[this.TradeType];
				this.TradeDataInfo = tradeDataInfo;
				FormTradeSearchBase.TabPageConfig value = new FormTradeSearchBase.TabPageConfig
				{
					ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Order,
					DataSource = tradeDataInfo.WeiTuoDataList,
					DataSourceType = ZDEnum.DataSourceType.Weituo,
					AllowSort = true
				};
				this.tabPageConfigDic[this.xtraTabPage_OrderList] = value;
				value = new FormTradeSearchBase.TabPageConfig
				{
					ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_GuaDan,
					DataSource = tradeDataInfo.GuaDanDataList,
					DataSourceType = ZDEnum.DataSourceType.Guadan,
					AllowSort = true,
					ViewTypeConfig = new FormTradeSearchBase.ViewTypeConfig
					{
						ViewType = FormTradeSearchBase.ViewType.HideSubView,
						DistanceRate = 0.5m
					}
				};
				this.tabPageConfigDic[this.xtraTabPage_GuaDanList] = value;
				value = new FormTradeSearchBase.TabPageConfig
				{
					ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Fill_Detail,
					DataSource = tradeDataInfo.ChengJiaoDetailDataList,
					DataSourceType = ZDEnum.DataSourceType.Filled,
					AllowSort = true
				};
				this.tabPageConfigDic[this.xtraTabPage_FillList] = value;
				value = new FormTradeSearchBase.TabPageConfig
				{
					ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_Hold_Total,
					DataSource = tradeDataInfo.ChiCangDataList,
					DataSourceType = ZDEnum.DataSourceType.Hold
				};
				this.tabPageConfigDic[this.xtraTabPage_HoldList] = value;
				value = new FormTradeSearchBase.TabPageConfig
				{
					ColumnDisplayFile = tradeDataInfo.ColumnDisplayFile_ZiJin,
					DataSource = tradeDataInfo.ZiJinDataList,
					DataSourceType = ZDEnum.DataSourceType.Account,
					AllowSort = false,
					ViewTypeConfig = new FormTradeSearchBase.ViewTypeConfig
					{
						ViewType = FormTradeSearchBase.ViewType.HideSubView,
						DistanceRate = 0.5m
					}
				};
				this.tabPageConfigDic[this.xtraTabPage_ZiJinList] = value;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Handles both navigation bars; the item alone tells ResetGridControl whether it is a top
		/// page or a sub page.
		/// </summary>
		private void tab_menu_SelectedPageChanged(object sender, NavigationBarItemEventArgs e)
		{
			try
			{
				this.ResetGridControl(e.Item);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// When the sub bar becomes visible, its selected item is loaded into gc_main.
		/// </summary>
		private void tab_subMenu_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.tab_subMenu.Visible)
				{
					this.ResetGridControl(this.tab_subMenu.SelectedItem);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Loads a page into gc_main. For a top page with sub pages, it only shows the matching sub
		/// items, selects the default one and returns; that selection and the bar's VisibleChanged
		/// call this method again with the sub page. A sub page is recorded as the current top
		/// page's DefaultSubPage and is then loaded like a page without sub pages. Null or unknown
		/// pages are ignored.
		/// </summary>
		protected virtual void ResetGridControl(NavigationBarItem page)
		{
			try
			{
				if (page == null || !this.tabPageConfigDic.ContainsKey(page))
				{
					return;
				}
				FormTradeSearchBase.TabPageConfig tabPageConfig = this.tabPageConfigDic[page];
				if (this.tab_menu.Items.Contains(page))
				{
					if (tabPageConfig.SubPageList == null || tabPageConfig.SubPageList.Count == 0)
					{
						this.tab_subMenu.Visible = false;
					}
					else
					{
						foreach (NavigationBarItem navigationBarItem in this.tab_subMenu.Items)
						{
							navigationBarItem.Visible = tabPageConfig.SubPageList.Contains(navigationBarItem);
						}
						if (tabPageConfig.DefaultSubPage == null)
						{
							this.tab_subMenu.SelectedItem = tabPageConfig.SubPageList[0];
						}
						else
						{
							this.tab_subMenu.SelectedItem = tabPageConfig.DefaultSubPage;
						}
						this.tab_subMenu.Visible = true;
						return;
					}
				}
				else if (this.tab_menu.SelectedItem != null)
				{
					this.tabPageConfigDic[this.tab_menu.SelectedItem].DefaultSubPage = page;
				}
				// Outgoing state is saved while gc_main.Tag still holds the old config: the
				// columns go to the old layout file and the sort to the old config. Saving after
				// the Tag change below would write the old sort into the new page.
				if (!this.gv_main.strFilePath.IsNull())
				{
					this.gv_main.SaveColumnsHeadInfo();
				}
				this.WriteSortInfo(this.gc_main);
				// Columns must exist before ReadSortInfo looks one up by name, and the Tag must
				// already be the new config when that sort is read.
				this.gv_main.InitColumns(tabPageConfig.ColumnDisplayFile);
				this.gv_main.OptionsCustomization.AllowSort = tabPageConfig.AllowSort;
				this.gc_main.DataSource = tabPageConfig.DataSource;
				this.gc_main.Tag = tabPageConfig;
				this.ReadSortInfo(this.gc_main);
				this.ShowSubView(tabPageConfig);
				this.ShowControlItem(tabPageConfig);
				this.gv_main.ActiveFilterString = tabPageConfig.ActiveFilterString;
				// Called with null event args so that MainItemSelectionChanged sees the new page's
				// focused row.
				this.gv_main_FocusedRowChanged(this.gv_main, null);
				this.tabPageConfig = tabPageConfig;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// For FilledInSub or HoldInSub, shows gc_second loaded with the FillList or HoldList
		/// config, or that page's first sub page. It uses the main grid's order: save sort, init
		/// columns, bind, set Tag, read sort. The splitter sits at DistanceRate of the container
		/// width, so 1133 × 0.5 = 566.5, cast to 566.
		/// </summary>
		private void ShowSubView(FormTradeSearchBase.TabPageConfig config)
		{
			try
			{
				if (config.ViewTypeConfig == null || config.ViewTypeConfig.ViewType == FormTradeSearchBase.ViewType.HideSubView)
				{
					this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
				}
				else
				{
					FormTradeSearchBase.TabPageConfig tabPageConfig = null;
					if (config.ViewTypeConfig.ViewType == FormTradeSearchBase.ViewType.FilledInSub)
					{
						tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_FillList);
					}
					else if (config.ViewTypeConfig.ViewType == FormTradeSearchBase.ViewType.HoldInSub)
					{
						tabPageConfig = this.GetTabPageConfig(this.xtraTabPage_HoldList);
					}
					// A target page that has sub pages is replaced by its first sub page's config,
					// which GetTabPageConfig creates empty if it is missing.
					if (tabPageConfig.SubPageList != null && tabPageConfig.SubPageList.Count > 0)
					{
						tabPageConfig = this.GetTabPageConfig(tabPageConfig.SubPageList.FirstOrDefault<NavigationBarItem>());
					}
					this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
					// The sort is saved while gc_second.Tag still holds the previous config,
					// matching ResetGridControl.
					this.WriteSortInfo(this.gc_second);
					this.gv_second.InitColumns(tabPageConfig.ColumnDisplayFile);
					this.gv_second.OptionsCustomization.AllowSort = tabPageConfig.AllowSort;
					this.gc_second.DataSource = tabPageConfig.DataSource;
					this.gc_second.Tag = tabPageConfig;
					this.ReadSortInfo(this.gc_second);
					this.splitContainerControl1.SplitterPosition = (int)((decimal)this.splitContainerControl1.Width * config.ViewTypeConfig.DistanceRate);
					this.gv_main_FocusedRowChanged(this.gv_second, null);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Puts the page's controls in panel_itemContainer, sizes the panel to their visible widths
		/// plus 6 per control plus 10, and pins it to the right edge level with tab_menu. For
		/// visible widths 67, 67 and 55: 189 + 3 × 6 + 10 = 217. Each control's top margin centres
		/// it vertically; a 23-high panel and a 19-high control give (23 − 19) / 2 = 2.
		/// </summary>
		private void ShowControlItem(FormTradeSearchBase.TabPageConfig config)
		{
			try
			{
				this.panel_itemContainer.Height = this.tab_menu.Height;
				this.panel_itemContainer.Controls.Clear();
				if (config.ControlList != null)
				{
					this.panel_itemContainer.Controls.AddRange(config.ControlList);
					// Hidden controls add no width, but each still adds 6 to the total.
					this.panel_itemContainer.Width = config.ControlList.Sum((Control x) => x.Visible ? x.Width : 0) + config.ControlList.Count<Control>() * 6 + 10;
				}
				else
				{
					this.panel_itemContainer.Width = 10;
				}
				this.panel_itemContainer.Location = new System.Drawing.Point(base.Width - this.panel_itemContainer.Width, this.tab_menu.Location.Y);
				foreach (Control control in this.panel_itemContainer.Controls)
				{
					control.Margin = new System.Windows.Forms.Padding(3, (this.panel_itemContainer.Height - control.Height) / 2, 3, 3);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stores the new first-panel share in the main page's config so that ShowSubView restores
		/// it; for example, Panel1 at 400 of 1000 gives 0.4. A page without a ViewTypeConfig throws
		/// here, and the exception is only logged.
		/// </summary>
		private void splitContainerControl1_SplitterMoved(object sender, EventArgs e)
		{
			try
			{
				FormTradeSearchBase.TabPageConfig tabPageConfig = this.gc_main.Tag as FormTradeSearchBase.TabPageConfig;
				tabPageConfig.ViewTypeConfig.DistanceRate = (decimal)this.splitContainerControl1.Panel1.Width * 1.0m / (decimal)this.splitContainerControl1.Width;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Walks from a clicked menu item to its ContextMenuStrip and returns the control the menu
		/// opened over; it returns null for any other sender.
		/// </summary>
		protected object GetSourceControl(object sender)
		{
			try
			{
				ToolStripMenuItem toolStripMenuItem;
				if ((toolStripMenuItem = (sender as ToolStripMenuItem)) == null)
				{
					return null;
				}
				ContextMenuStrip contextMenuStrip;
				if ((contextMenuStrip = (toolStripMenuItem.GetCurrentParent() as ContextMenuStrip)) == null)
				{
					return null;
				}
				return contextMenuStrip.SourceControl;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// Returns null when the menu did not open over a grid, or when that grid's main view is
		/// not a ZDGridView.
		/// </summary>
		protected ZDGridView GetSourceView(object sender)
		{
			try
			{
				DevExpress.XtraGrid.GridControl gridControl;
				if ((gridControl = (this.GetSourceControl(sender) as DevExpress.XtraGrid.GridControl)) == null)
				{
					return null;
				}
				return gridControl.MainView as ZDGridView;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// Shared by both views; passes the sending view on to MainItemSelectionChanged.
		/// </summary>
		private void gv_main_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体数据操作 FocusedRowChanged");
				this.MainItemSelectionChanged(sender as DevExpress.XtraGrid.Views.Grid.GridView);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Colours cells by field name for the page shown in the sending view. Weituo and Guadan
		/// pages colour profit fields by value, side fields, addReduce by whether it equals
		/// TRADE_KAIPING_KAICANG, status through getStatusColor, and okNumber in the buy colour
		/// when it is above 0. Hold pages colour side, totals and profit fields, and other page
		/// types are left unchanged. A null cell value counts as empty text.
		/// </summary>
		private void gv_main_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				FormTradeSearchBase.TabPageConfig tabPageConfig = ((sender as DevExpress.XtraGrid.Views.Grid.GridView).GridControl as ZDGridControl).Tag as FormTradeSearchBase.TabPageConfig;
				string cellText = (e.CellValue != null) ? e.CellValue.ToString() : "";
				if (tabPageConfig.DataSourceType == ZDEnum.DataSourceType.Weituo || tabPageConfig.DataSourceType == ZDEnum.DataSourceType.Guadan)
				{
					if (e.Column.FieldName == "fuying" || e.Column.FieldName == "holdProfitMarketBuy")
					{
						e.Appearance.ForeColor = GlobalFunctions.GetColor(cellText);
					}
					else if (e.Column.FieldName == "preFuYing")
					{
						e.Appearance.ForeColor = GlobalValues.saleForeColor;
					}
					else if (e.Column.FieldName == "totalHoldSaleNumber")
					{
						e.Appearance.ForeColor = GlobalValues.saleForeColor;
					}
					else if (e.Column.FieldName == "buySale")
					{
						if (cellText == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.Appearance.ForeColor = GlobalValues.buyForeColor;
						}
						else
						{
							e.Appearance.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (e.Column.FieldName == "status")
					{
						e.Appearance.ForeColor = GlobalFunctions.getStatusColor(cellText);
					}
					else if (e.Column.FieldName == "okNumber")
					{
						if (cellText.Int() > 0)
						{
							e.Appearance.ForeColor = GlobalValues.buyForeColor;
						}
					}
					else if (e.Column.FieldName == "addReduce")
					{
						if (cellText == GlobalConstants.TRADE_KAIPING_KAICANG)
						{
							e.Appearance.ForeColor = GlobalValues.buyForeColor;
						}
						else
						{
							e.Appearance.ForeColor = GlobalValues.saleForeColor;
						}
					}
				}
				else if (tabPageConfig.DataSourceType == ZDEnum.DataSourceType.Hold)
				{
					// On hold pages, okNumber is compared with the buy constant just like buySale,
					// so it gets the buy colour only when its text equals that constant.
					if (e.Column.FieldName == "buySale" || e.Column.FieldName == "okNumber")
					{
						if (cellText == GlobalConstants.TRADE_BUYSALE_BUY)
						{
							e.Appearance.ForeColor = GlobalValues.buyForeColor;
						}
						else
						{
							e.Appearance.ForeColor = GlobalValues.saleForeColor;
						}
					}
					else if (e.Column.FieldName == "totalHoldBuyNumber")
					{
						e.Appearance.ForeColor = GlobalValues.buyForeColor;
					}
					else if (e.Column.FieldName == "totalHoldSaleNumber")
					{
						e.Appearance.ForeColor = GlobalValues.saleForeColor;
					}
					else if (e.Column.FieldName == "FHoldVol" || e.Column.FieldName == "preFuYing" || e.Column.FieldName == "fuying" || e.Column.FieldName == "holdProfitMarketBuy" || e.Column.FieldName == "holdProfitMarketSale")
					{
						e.Appearance.ForeColor = GlobalFunctions.GetColor(cellText);
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void gv_main_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体单击一条委托数据操作");
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Left button only. The hit test maps the press to a data row, and areas outside rows or
		/// with negative handles are ignored. Two clicks count as a double click for DoDgvClick.
		/// </summary>
		private void gv_main_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托查询窗体双击一条委托数据操作");
				if (e.Button != MouseButtons.Left)
				{
					return;
				}
				DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
				GridHitInfo gridHitInfo = gridView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
				if (!gridHitInfo.InRow || gridHitInfo.RowHandle < 0)
				{
					return;
				}
				object row = gridView.GetRow(gridHitInfo.RowHandle);
				if (row != null)
				{
					this.DoDgvClick(row, e.Clicks == 2);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Called for focus changes in either view and after each page load; it is empty here.
		/// </summary>
		protected virtual void MainItemSelectionChanged(DevExpress.XtraGrid.Views.Grid.GridView sender)
		{
		}

		/// <summary>
		/// Builds a NetInfo envelope and an OrderInfo body, then raises Pingcang_Send_OrderInfo
		/// with the body serialized by MyToString into infoT. StockCN uses the given account and
		/// mapped user type when isTradeStockCN is on, and otherwise CurrentUserStockCN with
		/// userType as client. FuturesInner takes its client from CurrentUserFutures or
		/// CurrentUserFuturesInner according to InnerTradeFlag. Other markets map userType through
		/// GetUserIdByUserType.
		/// </summary>
		public void Order(StockInfo stockInfo, string accountNo, string orderCommand, string localNo, BuySellDirection buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
		{
			try
			{
				NetInfo netInfo = new NetInfo();
				if (stockInfo.MarketType == GlobalConstants.MarketType_StockCN)
				{
					if (GlobalValues.isTradeStockCN)
					{
						netInfo.accountNo = accountNo;
						netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
					}
					else
					{
						netInfo.accountNo = GlobalValues.CurrentUserStockCN;
						netInfo.clientNo = userType;
					}
				}
				else if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
				{
					netInfo.accountNo = accountNo;
					if (GlobalValues.InnerTradeFlag)
					{
						netInfo.clientNo = GlobalValues.CurrentUserFutures;
					}
					else
					{
						netInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
					}
				}
				else
				{
					netInfo.accountNo = accountNo;
					netInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
				}
				netInfo.exchangeCode = stockInfo.jiaoyisuo;
				netInfo.code = orderCommand;
				netInfo.todayCanUse = userType;
				netInfo.localSystemCode = localNo;
				OrderInfo orderInfo = new OrderInfo();
				// StockAM orders carry no exchange code in the body; the envelope always carries
				// one.
				if (stockInfo.MarketType != GlobalConstants.MarketType_StockAM)
				{
					orderInfo.exchangeCode = stockInfo.jiaoyisuo;
				}
				// Spot overrides the client number chosen above.
				if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
				{
					netInfo.clientNo = FormTradeSpotGoldOld.userType;
				}
				orderInfo.code = stockInfo.code;
				orderInfo.buySale = buySale.GetValue();
				orderInfo.orderNumber = orderVol;
				orderInfo.orderPrice = orderPrice;
				orderInfo.priceType = priceType;
				orderInfo.FIsRiskOrder = "C";
				// Copies the envelope's account, so the StockCN fallback account also ends up in
				// the body.
				orderInfo.accountNo = netInfo.accountNo;
				orderInfo.validDate = "1";
				orderInfo.addReduce = kaiping;
				// The FuturesInner userId follows the same flag: it is mapped from userType when
				// InnerTradeFlag is set, and is otherwise the client number itself.
				if (stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
				{
					if (GlobalValues.InnerTradeFlag)
					{
						orderInfo.userId = GlobalFunctions.GetUserIdByUserType(userType);
					}
					else
					{
						orderInfo.userId = netInfo.clientNo;
					}
				}
				else
				{
					orderInfo.userId = GlobalFunctions.GetUserIdByUserType(userType);
				}
				netInfo.infoT = orderInfo.MyToString();
				DummyDoc.TriggerEvent(this, InfoType.Pingcang_Send_OrderInfo, netInfo);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Reapplies the selected-instrument filter, then moves the hold grid's focus to the new
		/// instrument.
		/// </summary>
		private void GlobalValues_SelectedStockInfoChanged()
		{
			try
			{
				this.chkShowSelOnly_CheckedChanged(null, null);
				this.SelectHoldRow();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// May be raised off the UI thread, so it re-enters itself through Invoke, which waits for
		/// the UI thread. Only types that contain this TradeType count. The page's list is rebound
		/// to gc_main if its page type matches, otherwise to gc_second if that one matches, so at
		/// most one grid is rebound per event.
		/// </summary>
		private void GlobalEvents_OnDataSourceReceived(TradeType type, BaseLib.DraraVio.DataSourceType sourceType)
		{
			try
			{
				if (base.InvokeRequired)
				{
					base.Invoke(new System.Action(delegate
					{
						this.GlobalEvents_OnDataSourceReceived(type, sourceType);
					}));
				}
				else
				{
					if (type.Contains(this.TradeType))
					{
						FormTradeSearchBase.TabPageConfig tabPageConfig = this.gc_main.Tag as FormTradeSearchBase.TabPageConfig;
						if (tabPageConfig != null && tabPageConfig.DataSourceType == sourceType)
						{
							this.gc_main.DataSource = tabPageConfig.DataSource;
						}
						else
						{
							tabPageConfig = (this.gc_second.Tag as FormTradeSearchBase.TabPageConfig);
							if (tabPageConfig != null && tabPageConfig.DataSourceType == sourceType)
							{
								this.gc_second.DataSource = tabPageConfig.DataSource;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Shows or hides both close buttons according to ShowPingCangButtonOnHold, then re-lays
		/// the toolbar from the last loaded config so the panel width follows the change.
		/// </summary>
		protected virtual void GlobalEvents_OnParameterReset()
		{
			try
			{
				bool showPingCangButtonOnHold = GlobalValues.ParameterConfig.Common.ShowPingCangButtonOnHold;
				this.btnMarketPingCang.Visible = showPingCangButtonOnHold;
				this.btnCounterPingCang.Visible = showPingCangButtonOnHold;
				this.ShowControlItem(this.tabPageConfig);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void barItem_refresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("查询窗体刷新按钮操作");
				FormTradeSearchBase.TabPageConfig tabPageConfig;
				if ((tabPageConfig = (this.gc_main.Tag as FormTradeSearchBase.TabPageConfig)) == null)
				{
					return;
				}
				this.RefreshData(tabPageConfig.DataSourceType);
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Acts on gv_main regardless of which grid has focus.
		/// </summary>
		private void btnMarketPingCang_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("市价平仓操作");
				this.MarketPingCang(this.gv_main.GetFocusedRow());
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void btnCounterPingCang_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("对价平仓操作");
				object focusedRow;
				if ((focusedRow = this.gv_main.GetFocusedRow()) == null)
				{
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
				}
				else
				{
					this.CounterPingCang(focusedRow);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// These buttons route through the menu items' handlers, so they share those handlers'
		/// logging and exception handling.
		/// </summary>
		private void btnCancelSelected_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItem_CancelSelected.PerformClick();
		}

		private void btnCancelAll_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItem_CancelAll.PerformClick();
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItem_ModifyOrder.PerformClick();
		}

		/// <summary>
		/// Builds a [code] filter for the selected instrument, using its MainReferenceStockInfo
		/// code when IsMain is set; code ABC gives [code] = 'ABC'. An instrument of another trade
		/// type returns without changing the filter. The filter is applied at once only on the
		/// OrderList tab, but it is always stored in that page's config for ResetGridControl to
		/// apply on load.
		/// </summary>
		private void chkShowSelOnly_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				string filter = string.Empty;
				if (this.chkShowSelOnly.Checked && base.BaseForm.handler.CurrSelectedStockInfo != null)
				{
					if (!this.TradeType.Contains(base.BaseForm.handler.CurrSelectedStockInfo.TradeType))
					{
						return;
					}
					string code = base.BaseForm.handler.CurrSelectedStockInfo.code;
					if (base.BaseForm.handler.CurrSelectedStockInfo.IsMain)
					{
						code = base.BaseForm.handler.CurrSelectedStockInfo.MainReferenceStockInfo.code;
					}
					filter = "[code] = '" + code + "'";
					GlobalFunctions.logOperation("选中股票筛选");
				}
				else
				{
					GlobalFunctions.logOperation("取消选中股票筛选");
				}
				if (this.tab_menu.SelectedItem == this.xtraTabPage_OrderList)
				{
					this.gv_main.ActiveFilterString = filter;
				}
				this.GetTabPageConfig(this.xtraTabPage_OrderList).ActiveFilterString = filter;
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Focuses the row whose holdCodeFieldName value equals the selected instrument's code. It
		/// uses gv_main on the HoldList tab, or gv_second when the current page shows HoldInSub. No
		/// search happens when the focused row already matches.
		/// </summary>
		private void SelectHoldRow()
		{
			try
			{
				if (base.BaseForm.handler.CurrSelectedStockInfo != null)
				{
					if (this.TradeType.Contains(base.BaseForm.handler.CurrSelectedStockInfo.TradeType))
					{
						if (this.tab_menu.SelectedItem != null)
						{
							DevExpress.XtraGrid.Views.Grid.GridView gridView;
							FormTradeSearchBase.TabPageConfig tabPageConfig = this.GetTabPageConfig(this.tab_menu.SelectedItem);
							if (this.tab_menu.SelectedItem == this.xtraTabPage_HoldList)
							{
								gridView = this.gv_main;
								// If gc_main currently holds a config that is not a Hold page,
								// nothing is done.
								if ((this.gc_main.Tag as FormTradeSearchBase.TabPageConfig).DataSourceType != ZDEnum.DataSourceType.Hold)
								{
									return;
								}
							}
							else
							{
								if (tabPageConfig.ViewTypeConfig == null || tabPageConfig.ViewTypeConfig.ViewType != FormTradeSearchBase.ViewType.HoldInSub)
								{
									return;
								}
								gridView = this.gv_second;
							}
							object focusedRowCellValue = gridView.GetFocusedRowCellValue(this.holdCodeFieldName);
							if (!(((focusedRowCellValue == null) ? null : focusedRowCellValue.ToString()) == base.BaseForm.handler.CurrSelectedStockInfo.code))
							{
								int rowHandle = gridView.LocateByValue(this.holdCodeFieldName, base.BaseForm.handler.CurrSelectedStockInfo.code, new DevExpress.Data.OperationCompleted[0]);
								if (gridView.DataRowCount > rowHandle)
								{
									gridView.FocusedRowHandle = rowHandle;
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Turns a clicked row into an instrument selection. Order and resting rows supply only the
		/// code; on a double click they run cancel-selected when the cancel flag is "1", or else
		/// modify when the modify flag is "1" and the trade type allows it. Fill rows supply the
		/// code, and hold rows also supply side and quantity. The instrument is then made current,
		/// and with autofill on plus a known side and quantity, a FillOrderInfo goes to both trade
		/// forms.
		/// </summary>
		private void DoDgvClick(object row, bool isDbl = false)
		{
			string code = string.Empty;
			string buySale = string.Empty;
			string quantity = string.Empty;
			if (row is WeiTuoInfo)
			{
				WeiTuoInfo weiTuoInfo = row as WeiTuoInfo;
				if (weiTuoInfo != null && !string.IsNullOrEmpty(weiTuoInfo.code))
				{
					code = weiTuoInfo.code;
					if (isDbl)
					{
						string iniValueFromDic = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
						string iniValueFromDic2 = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
						if (iniValueFromDic == "1")
						{
							this.toolStripMenuItem_CancelSelected.PerformClick();
						}
						else if (iniValueFromDic2 == "1" && (stock_futures_futureCN_index.Contains(this.TradeType) || this.TradeType == BaseLib.TradeType.Futures))
						{
							this.toolStripMenuItem_ModifyOrder.PerformClick();
						}
					}
				}
			}
			else if (row is GuaDanInfo)
			{
				GuaDanInfo guaDanInfo = row as GuaDanInfo;
				if (guaDanInfo != null && !string.IsNullOrEmpty(guaDanInfo.code))
				{
					code = guaDanInfo.code;
					if (isDbl)
					{
						string iniValueFromDic3 = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
						string iniValueFromDic4 = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
						if (iniValueFromDic3 == "1")
						{
							this.toolStripMenuItem_CancelSelected.PerformClick();
						}
						else if (iniValueFromDic4 == "1" && (stock_futures_futureCN_index.Contains(this.TradeType) || this.TradeType == BaseLib.TradeType.Futures))
						{
							this.toolStripMenuItem_ModifyOrder.PerformClick();
						}
					}
				}
			}
			else if (row is ChengJiaoDetailInfo)
			{
				ChengJiaoDetailInfo chengJiaoDetailInfo = row as ChengJiaoDetailInfo;
				if (chengJiaoDetailInfo != null)
				{
					code = chengJiaoDetailInfo.code;
				}
			}
			else if (row is ChengJiaoInfo)
			{
				ChengJiaoInfo chengJiaoInfo = row as ChengJiaoInfo;
				if (chengJiaoInfo != null)
				{
					code = chengJiaoInfo.code;
				}
			}
			else if (row is ChiCangDetailInfo)
			{
				ChiCangDetailInfo chiCangDetailInfo = row as ChiCangDetailInfo;
				if (chiCangDetailInfo != null)
				{
					code = chiCangDetailInfo.code;
				}
			}
			else if (row is ChiCangInfo)
			{
				ChiCangInfo chiCangInfo = row as ChiCangInfo;
				if (chiCangInfo != null)
				{
					code = chiCangInfo.code;
					buySale = chiCangInfo.buySale;
					if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
					{
						quantity = chiCangInfo.totalHoldBuyNumber;
					}
					else
					{
						quantity = chiCangInfo.totalHoldSaleNumber;
					}
				}
			}
			else if (row is HoldInfoInner)
			{
				HoldInfoInner holdInfoInner = row as HoldInfoInner;
				if (holdInfoInner != null)
				{
					code = holdInfoInner.code;
					buySale = holdInfoInner.buySale;
					// The side comes from which total is positive: a buy total above 0 picks buy
					// and pingcangBuyNumber, otherwise sale and pingcangSaleNumber.
					if (holdInfoInner.totalHoldBuyNumber > 0)
					{
						buySale = GlobalConstants.TRADE_BUYSALE_BUY;
						quantity = holdInfoInner.pingcangBuyNumber.ToString();
					}
					else
					{
						buySale = GlobalConstants.TRADE_BUYSALE_SALE;
						quantity = holdInfoInner.pingcangSaleNumber.ToString();
					}
				}
			}
			else if (row is BaseLib.Bean.HoldInfoDispStockHK)
			{
				BaseLib.Bean.HoldInfoDispStockHK holdInfoDispStockHK = row as BaseLib.Bean.HoldInfoDispStockHK;
				if (holdInfoDispStockHK != null)
				{
					code = holdInfoDispStockHK.FCommodityNo;
					buySale = holdInfoDispStockHK.FDirect;
					quantity = holdInfoDispStockHK.FCanTradeVol;
				}
			}
			if (!code.IsNull())
			{
				StockInfo stockInfo = GlobalFunctions.GetStockInfo(code, this.TradeType);
				if (stockInfo != null)
				{
					base.BaseForm.handler.CurrSelectedStockInfo = stockInfo;
					if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && !string.IsNullOrEmpty(buySale) && !string.IsNullOrEmpty(quantity))
					{
						FillOrderInfo fillOrderInfo = new FillOrderInfo();
						fillOrderInfo.stockInfo = stockInfo;
						// Any of the four buy markers selects direct 2, priced from buyPrice;
						// every other side value selects direct 1, priced from salePrice.
						if (buySale == GlobalConstants.TRADE_BUYSALE_BUY || buySale == GlobalConstants.HOLD_DIRECTORY_BUY || buySale == GlobalConstants.Hold_Direct_Buy || buySale == "1")
						{
							fillOrderInfo.direct = 2;
							fillOrderInfo.price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
						}
						else
						{
							fillOrderInfo.direct = 1;
							fillOrderInfo.price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
						}
						fillOrderInfo.quantity = quantity;
						base.BaseForm.handler.SendInfoToFrom<FormTradeClassic>(1219, fillOrderInfo);
						base.BaseForm.handler.SendInfoToFrom<FormTradeModern>(1219, fillOrderInfo);
					}
					// Focus returns to gc_main after the selection.
					this.gc_main.Focus();
					return;
				}
				// Reached when no instrument matches the code under this TradeType; the selection
				// is left as it was.
				GlobalFunctions.logOperation("行情对象没找到，无法同步行情！type=" + this.TradeType + ";code=" + code);
			}
		}

		/// <summary>
		/// Reapplies theme colours to the toolbar panel and calls RefreshStyle(true) once on each
		/// distinct page control that implements IRefreshStyle.
		/// </summary>
		public override void changeFormSkinNo()
		{
			try
			{
				base.changeFormSkinNo();
				this.panel_itemContainer.BackColor = GlobalValues.SystemColorConfig.TradeTabBackColor;
				foreach (Control item in (from config in this.tabPageConfigDic.Values
				where config.ControlList != null
				from Control control in config.ControlList
				select control).Distinct<Control>())
				{
					if (item is IRefreshStyle)
					{
						(item as IRefreshStyle).RefreshStyle(true);
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Switches tabs by search type only while the form is visible; setting SelectedItem loads
		/// the page through the SelectedItemChanged handler. Unlisted types leave the tab
		/// unchanged.
		/// </summary>
		public virtual void ChangeDisplayMode(ZDEnum.ZDEnumCls.SearchType type)
		{
			try
			{
				if (base.Visible)
				{
					switch (type)
					{
					case ZDEnum.ZDEnumCls.SearchType.Weituo:
						this.tab_menu.SelectedItem = this.xtraTabPage_OrderList;
						break;
					case ZDEnum.ZDEnumCls.SearchType.Guadan:
						this.tab_menu.SelectedItem = this.xtraTabPage_GuaDanList;
						break;
					case ZDEnum.ZDEnumCls.SearchType.Filled:
						this.tab_menu.SelectedItem = this.xtraTabPage_FillList;
						break;
					case ZDEnum.ZDEnumCls.SearchType.Hold:
						this.tab_menu.SelectedItem = this.xtraTabPage_HoldList;
						break;
					case ZDEnum.ZDEnumCls.SearchType.Account:
						this.tab_menu.SelectedItem = this.xtraTabPage_ZiJinList;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Quick cancel keys work only on the OrderList and GuaDanList tabs with IsOpenQuickOrder
		/// on. Each binding is tested separately, so a key bound to two actions triggers both. The
		/// latest-order key always cancels the newest order on either side, ignoring
		/// CancelOrderOption.
		/// </summary>
		public virtual void ReceiveKey(KeyEventArgs e)
		{
			try
			{
				if (this.tab_menu.SelectedItem == this.xtraTabPage_OrderList || this.tab_menu.SelectedItem == this.xtraTabPage_GuaDanList)
				{
					if (GlobalValues.IsOpenQuickOrder)
					{
						GlobalFunctions.logOperation("查询窗体一键撤单操作");
						if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.CancelOrderAllQuickKey))
						{
							GlobalFunctions.logOperation("查询窗体一键撤单操作  撤全部");
							this.CancelAll(false);
						}
						if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.CancelOrderSelectQuickKey))
						{
							GlobalFunctions.logOperation("查询窗体一键撤单操作  撤选中");
							this.CancelSel();
						}
						if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.CancelOrderBuyQuickKey))
						{
							GlobalFunctions.logOperation("查询窗体一键撤单操作  撤买入");
							this.CancelOrder(BuySellDirection.Buy, GlobalValues.ParameterConfig.Common.CancelOrderOption);
						}
						if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.CancelOrderSellQuickKey))
						{
							GlobalFunctions.logOperation("查询窗体一键撤单操作  撤卖出");
							this.CancelOrder(BuySellDirection.Sell, GlobalValues.ParameterConfig.Common.CancelOrderOption);
						}
						if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.Common.CancelOrderLatestQuickKey))
						{
							GlobalFunctions.logOperation("查询窗体一键撤单操作  撤最新一笔");
							this.CancelOrder(BuySellDirection.Both, CancelOrderOption.Last);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Wired to RowsAdded on both views. With NeedShowFirstRow set, it scrolls the view to the
		/// top and, on the OrderList tab with orders present, focuses the first visible row.
		/// </summary>
		private void gv_main_RowCountChanged(object sender, EventArgs e)
		{
			try
			{
				DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
				if (GlobalValues.NeedShowFirstRow)
				{
					gridView.TopRowIndex = 0;
				}
				if (this.tab_menu.SelectedItem == this.xtraTabPage_OrderList)
				{
					if (GlobalValues.NeedShowFirstRow && this.TradeDataInfo.WeiTuoDataList.Count > 0)
					{
						int rowHandle = gridView.GetRowHandle(0);
						if (gridView.DataRowCount > rowHandle)
						{
							gridView.FocusedRowHandle = rowHandle;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void FormTradeSearchBase_SizeChanged(object sender, EventArgs e)
		{
			try
			{
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Stores only the first sorted column of a grid into its config, as SortedColumn for
		/// gc_main and SubSortedColumn for gc_second; an unsorted grid clears the stored value.
		/// Grids without a Tag are skipped, which covers the first load.
		/// </summary>
		private void WriteSortInfo(DevExpress.XtraGrid.GridControl grid)
		{
			try
			{
				if (grid != null && grid.Tag != null)
				{
					bool isMainGrid = grid == this.gc_main;
					FormTradeSearchBase.TabPageConfig tabPageConfig = grid.Tag as FormTradeSearchBase.TabPageConfig;
					DevExpress.XtraGrid.Views.Grid.GridView gridView = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
					if (gridView.SortedColumns.Count == 0)
					{
						if (isMainGrid)
						{
							tabPageConfig.SortedColumn = null;
						}
						else
						{
							tabPageConfig.SubSortedColumn = null;
						}
					}
					else if (isMainGrid)
					{
						tabPageConfig.SortedColumn = gridView.SortedColumns[0];
					}
					else
					{
						tabPageConfig.SubSortedColumn = gridView.SortedColumns[0];
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Copies SortMode and SortOrder from the stored column onto the current column with the
		/// same Name; nothing happens when no sort was stored.
		/// </summary>
		private void ReadSortInfo(DevExpress.XtraGrid.GridControl grid)
		{
			try
			{
				if (grid != null && grid.Tag != null)
				{
					bool isMainGrid = grid == this.gc_main;
					FormTradeSearchBase.TabPageConfig tabPageConfig = grid.Tag as FormTradeSearchBase.TabPageConfig;
					GridColumn gridColumn;
					if (isMainGrid)
					{
						gridColumn = tabPageConfig.SortedColumn;
					}
					else
					{
						gridColumn = tabPageConfig.SubSortedColumn;
					}
					if (gridColumn != null)
					{
						GridColumn gridColumn2 = (grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView).Columns[gridColumn.Name];
						gridColumn2.SortMode = gridColumn.SortMode;
						gridColumn2.SortOrder = gridColumn.SortOrder;
					}
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the split container with gc_main and gc_second, the toolbar panel inside
		/// tab_menu, and the two navigation bars, with only Panel1 visible at first. Both grid
		/// views share the same RowCellStyle, FocusedRowChanged, MouseDown and RowsAdded handlers,
		/// so each handler works out the page from the sender's grid Tag. Both bars send
		/// SelectedItemChanged to tab_menu_SelectedPageChanged, and Load, Shown and FormClosed are
		/// wired to the form here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeSearchBase));
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.gc_main = new BaseLib.TelnoRio.Controls.ZDGridControl();
			this.gv_main = new BaseLib.TelnoRio.Controls.ZDGridView();
			this.gc_second = new BaseLib.TelnoRio.Controls.ZDGridControl();
			this.gv_second = new BaseLib.TelnoRio.Controls.ZDGridView();
			this.panel_itemContainer = new System.Windows.Forms.FlowLayoutPanel();
			this.btnMarketPingCang = new BaseLib.TelnoRio.Controls.ZDButton();
			this.btnCounterPingCang = new BaseLib.TelnoRio.Controls.ZDButton();
			this.btnCancelSelected = new BaseLib.TelnoRio.Controls.ZDButton();
			this.btnCancelAll = new BaseLib.TelnoRio.Controls.ZDButton();
			this.btnModify = new BaseLib.TelnoRio.Controls.ZDButton();
			this.chkNeedConfirm = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
			this.chkShowSelOnly = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
			this.tab_subMenu = new BaseLib.TelnoRio.Controls.ZDOfficeNavigationBar();
			this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.tab_menu = new BaseLib.TelnoRio.Controls.ZDOfficeNavigationBar();
			this.xtraTabPage_OrderList = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.xtraTabPage_GuaDanList = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.xtraTabPage_FillList = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.xtraTabPage_HoldList = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.xtraTabPage_ZiJinList = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gc_main).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gv_main).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gc_second).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gv_second).BeginInit();
			this.panel_itemContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.chkNeedConfirm.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkShowSelOnly.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tab_subMenu).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tab_menu).BeginInit();
			this.tab_menu.SuspendLayout();
			base.SuspendLayout();
			this.splitContainerControl1.Dock = DockStyle.Fill;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 23);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.gc_main);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add(this.gc_second);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
			this.splitContainerControl1.Size = new System.Drawing.Size(1133, 271);
			this.splitContainerControl1.SplitterPosition = 354;
			this.splitContainerControl1.TabIndex = 0;
			this.splitContainerControl1.Text = "splitContainerControl1";
			this.splitContainerControl1.SplitterMoved += new System.EventHandler(this.splitContainerControl1_SplitterMoved);
			this.gc_main.Dock = DockStyle.Fill;
			this.gc_main.Location = new System.Drawing.Point(0, 0);
			this.gc_main.MainView = this.gv_main;
			this.gc_main.Name = "gc_main";
			this.gc_main.Size = new System.Drawing.Size(1133, 271);
			this.gc_main.TabIndex = 0;
			this.gc_main.UseCustomerStyle = true;
			this.gc_main.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gv_main
			});
			this.gv_main.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gv_main.GridControl = this.gc_main;
			this.gv_main.Name = "gv_main";
			this.gv_main.strFilePath = null;
			this.gv_main.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gv_main_RowCellStyle);
			this.gv_main.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gv_main_FocusedRowChanged);
			this.gv_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_main_MouseDown);
			this.gv_main.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv_main_RowCountChanged);
			this.gc_second.Dock = DockStyle.Fill;
			this.gc_second.Location = new System.Drawing.Point(0, 0);
			this.gc_second.MainView = this.gv_second;
			this.gc_second.Name = "gc_second";
			this.gc_second.Size = new System.Drawing.Size(0, 0);
			this.gc_second.TabIndex = 1;
			this.gc_second.UseCustomerStyle = true;
			this.gc_second.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gv_second
			});
			this.gv_second.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gv_second.GridControl = this.gc_second;
			this.gv_second.Name = "gv_second";
			this.gv_second.strFilePath = null;
			this.gv_second.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gv_main_RowCellStyle);
			this.gv_second.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gv_main_FocusedRowChanged);
			this.gv_second.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_main_MouseDown);
			this.gv_second.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gv_main_RowCountChanged);
			this.panel_itemContainer.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.panel_itemContainer.Controls.Add(this.btnMarketPingCang);
			this.panel_itemContainer.Controls.Add(this.btnCounterPingCang);
			this.panel_itemContainer.Controls.Add(this.btnCancelSelected);
			this.panel_itemContainer.Controls.Add(this.btnCancelAll);
			this.panel_itemContainer.Controls.Add(this.btnModify);
			this.panel_itemContainer.Controls.Add(this.chkNeedConfirm);
			this.panel_itemContainer.Controls.Add(this.chkShowSelOnly);
			this.panel_itemContainer.Location = new System.Drawing.Point(403, 1);
			this.panel_itemContainer.Margin = new System.Windows.Forms.Padding(0);
			this.panel_itemContainer.Name = "panel_itemContainer";
			this.panel_itemContainer.Size = new System.Drawing.Size(655, 21);
			this.panel_itemContainer.TabIndex = 51;
			this.btnMarketPingCang.Appearance.Font = new System.Drawing.Font("宋体", 9f);
			this.btnMarketPingCang.Appearance.Options.UseFont = true;
			this.btnMarketPingCang.AutoSize = true;
			this.btnMarketPingCang.Location = new System.Drawing.Point(3, 1);
			this.btnMarketPingCang.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.btnMarketPingCang.Name = "btnMarketPingCang";
			this.btnMarketPingCang.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnMarketPingCang.Size = new System.Drawing.Size(67, 22);
			this.btnMarketPingCang.TabIndex = 4;
			this.btnMarketPingCang.Text = "市价平仓";
			this.btnMarketPingCang.UseCustomerStyle = false;
			this.btnMarketPingCang.Click += new EventHandler(this.btnMarketPingCang_Click);
			this.btnCounterPingCang.Appearance.Font = new System.Drawing.Font("宋体", 9f);
			this.btnCounterPingCang.Appearance.Options.UseFont = true;
			this.btnCounterPingCang.AutoSize = true;
			this.btnCounterPingCang.Location = new System.Drawing.Point(76, 1);
			this.btnCounterPingCang.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.btnCounterPingCang.Name = "btnCounterPingCang";
			this.btnCounterPingCang.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnCounterPingCang.Size = new System.Drawing.Size(67, 22);
			this.btnCounterPingCang.TabIndex = 5;
			this.btnCounterPingCang.Text = "对价平仓";
			this.btnCounterPingCang.UseCustomerStyle = false;
			this.btnCounterPingCang.Click += new EventHandler(this.btnCounterPingCang_Click);
			this.btnCancelSelected.Appearance.Font = new System.Drawing.Font("宋体", 9f);
			this.btnCancelSelected.Appearance.Options.UseFont = true;
			this.btnCancelSelected.AutoSize = true;
			this.btnCancelSelected.Location = new System.Drawing.Point(149, 1);
			this.btnCancelSelected.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.btnCancelSelected.Name = "btnCancelSelected";
			this.btnCancelSelected.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnCancelSelected.Size = new System.Drawing.Size(55, 22);
			this.btnCancelSelected.TabIndex = 6;
			this.btnCancelSelected.Text = "撤选中";
			this.btnCancelSelected.UseCustomerStyle = false;
			this.btnCancelSelected.Click += new EventHandler(this.btnCancelSelected_Click);
			this.btnCancelAll.Appearance.Font = new System.Drawing.Font("宋体", 9f);
			this.btnCancelAll.Appearance.Options.UseFont = true;
			this.btnCancelAll.AutoSize = true;
			this.btnCancelAll.Location = new System.Drawing.Point(210, 1);
			this.btnCancelAll.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.btnCancelAll.Name = "btnCancelAll";
			this.btnCancelAll.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnCancelAll.Size = new System.Drawing.Size(55, 22);
			this.btnCancelAll.TabIndex = 7;
			this.btnCancelAll.Text = "撤全部";
			this.btnCancelAll.UseCustomerStyle = false;
			this.btnCancelAll.Click += new EventHandler(this.btnCancelAll_Click);
			this.btnModify.Appearance.Font = new System.Drawing.Font("宋体", 9f);
			this.btnModify.Appearance.Options.UseFont = true;
			this.btnModify.AutoSize = true;
			this.btnModify.Location = new System.Drawing.Point(271, 1);
			this.btnModify.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.btnModify.Name = "btnModify";
			this.btnModify.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btnModify.Size = new System.Drawing.Size(49, 22);
			this.btnModify.TabIndex = 8;
			this.btnModify.Text = "改 单";
			this.btnModify.UseCustomerStyle = false;
			this.btnModify.Click += new EventHandler(this.btnModify_Click);
			this.chkNeedConfirm.Font = new System.Drawing.Font("宋体", 9f);
			this.chkNeedConfirm.EditValue = true;
			this.chkNeedConfirm.Location = new System.Drawing.Point(326, 1);
			this.chkNeedConfirm.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.chkNeedConfirm.Name = "chkNeedConfirm";
			this.chkNeedConfirm.Properties.AutoWidth = true;
			this.chkNeedConfirm.Properties.Caption = "需确认";
			this.chkNeedConfirm.Size = new System.Drawing.Size(58, 19);
			this.chkNeedConfirm.TabIndex = 9;
			this.chkNeedConfirm.UseCustomerStyle = false;
			this.chkShowSelOnly.Location = new System.Drawing.Point(390, 1);
			this.chkShowSelOnly.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.chkShowSelOnly.Name = "chkShowSelOnly";
			this.chkShowSelOnly.Properties.AutoWidth = true;
			this.chkShowSelOnly.Properties.Caption = "选中股票筛选";
			this.chkShowSelOnly.Size = new System.Drawing.Size(94, 19);
			this.chkShowSelOnly.TabIndex = 10;
			this.chkShowSelOnly.UseCustomerStyle = false;
			this.chkShowSelOnly.CheckedChanged += new EventHandler(this.chkShowSelOnly_CheckedChanged);
			this.tab_subMenu.AppearanceItem.Normal.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tab_subMenu.AppearanceItem.Normal.Options.UseFont = true;
			this.tab_subMenu.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Always;
			this.tab_subMenu.Dock = DockStyle.Bottom;
			this.tab_subMenu.ItemPadding = new System.Windows.Forms.Padding(20, 5, 20, 5);
			this.tab_subMenu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[]
			{
				this.navigationBarItem1,
				this.navigationBarItem2
			});
			this.tab_subMenu.Location = new System.Drawing.Point(0, 294);
			this.tab_subMenu.Margin = new System.Windows.Forms.Padding(0);
			this.tab_subMenu.Name = "tab_subMenu";
			this.tab_subMenu.Size = new System.Drawing.Size(1133, 21);
			this.tab_subMenu.TabIndex = 3;
			this.tab_subMenu.Text = "officeNavigationBar1";
			this.tab_subMenu.UseCustomerStyle = true;
			this.tab_subMenu.SelectedItemChanged += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.tab_menu_SelectedPageChanged);
			this.tab_subMenu.VisibleChanged += new EventHandler(this.tab_subMenu_VisibleChanged);
			this.navigationBarItem1.Name = "navigationBarItem1";
			this.navigationBarItem1.Text = "Item1";
			this.navigationBarItem2.Name = "navigationBarItem2";
			this.navigationBarItem2.Text = "Item2";
			this.tab_menu.AppearanceItem.Normal.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tab_menu.AppearanceItem.Normal.Options.UseFont = true;
			this.tab_menu.Controls.Add(this.panel_itemContainer);
			this.tab_menu.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Always;
			this.tab_menu.Dock = DockStyle.Top;
			this.tab_menu.ItemPadding = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this.tab_menu.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[]
			{
				this.xtraTabPage_OrderList,
				this.xtraTabPage_GuaDanList,
				this.xtraTabPage_FillList,
				this.xtraTabPage_HoldList,
				this.xtraTabPage_ZiJinList
			});
			this.tab_menu.Location = new System.Drawing.Point(0, 0);
			this.tab_menu.Margin = new System.Windows.Forms.Padding(0);
			this.tab_menu.Name = "tab_menu";
			this.tab_menu.Size = new System.Drawing.Size(1133, 23);
			this.tab_menu.TabIndex = 4;
			this.tab_menu.Text = "officeNavigationBar2";
			this.tab_menu.UseCustomerStyle = true;
			this.tab_menu.SelectedItemChanged += new DevExpress.XtraBars.Navigation.NavigationBarItemClickEventHandler(this.tab_menu_SelectedPageChanged);
			this.xtraTabPage_OrderList.Name = "xtraTabPage_OrderList";
			this.xtraTabPage_OrderList.Text = "委托查询";
			this.xtraTabPage_GuaDanList.Name = "xtraTabPage_GuaDanList";
			this.xtraTabPage_GuaDanList.Text = "挂单查询";
			this.xtraTabPage_FillList.Name = "xtraTabPage_FillList";
			this.xtraTabPage_FillList.Text = "成交查询";
			this.xtraTabPage_HoldList.Name = "xtraTabPage_HoldList";
			this.xtraTabPage_HoldList.Text = "持仓查询";
			this.xtraTabPage_ZiJinList.Name = "xtraTabPage_ZiJinList";
			this.xtraTabPage_ZiJinList.Text = "资金查询";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1133, 315);
			base.Controls.Add(this.splitContainerControl1);
			base.Controls.Add(this.tab_menu);
			base.Controls.Add(this.tab_subMenu);
			this.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.IsTradeForm = true;
			base.Name = "FormTradeSearchBase";
			base.Padding = new System.Windows.Forms.Padding(0);
			this.Text = "FormTradeSearchBase";
			base.FormClosed += new FormClosedEventHandler(this.FormTradeSearchBase_FormClosed);
			base.Load += new System.EventHandler(this.FormTradeSearchBase_Load);
			base.Shown += new System.EventHandler(this.FormTradeSearchBase_Shown);
			((System.ComponentModel.ISupportInitialize)this.splitContainerControl1).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gc_main).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gv_main).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gc_second).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gv_second).EndInit();
			this.panel_itemContainer.ResumeLayout(false);
			this.panel_itemContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.chkNeedConfirm.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkShowSelOnly.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tab_subMenu).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tab_menu).EndInit();
			this.tab_menu.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void agr()
		{
			System.Threading.Thread.Sleep(200);
			base.Invoke(new System.Action(delegate
			{
				this.SizeChanged -= new System.EventHandler(this.FormTradeSearchBase_SizeChanged);
				this.Dock = DockStyle.None;
				this.Width = this.Width - 1;
				this.Dock = DockStyle.Fill;
				this.SizeChanged += new System.EventHandler(this.FormTradeSearchBase_SizeChanged);
			}));
		}
	}
}
