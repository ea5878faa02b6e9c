namespace BaseLib.Menu
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System;
    using System.Linq;
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.Config;
    using BaseLib.Config.Common;
    using BaseLib.Config.Futures;
    using BaseLib.Config.Futures.Fut;
    using BaseLib.Config.Futures.FutCN;
    using BaseLib.Config.Futures.MsgBean;
    using BaseLib.Config.Strategy.Domain;
    using BaseLib.Dao;
    using BaseLib.Error;
    using BaseLib.Log;
    using BaseLib.Mem;
    using BaseLib.Net;
    using BaseLib.Net.Futures;
    using BaseLib.Net.Futures.Fut.Fut;
    using BaseLib.Net.Futures.FutCN;
    using BaseLib.proto;
    using BaseLib.Res;
    using BaseLib.TelnoRio.Charts;
    using BaseLib.TelnoRio.Forms;
    using BaseLib.TelnoRio.QzBroker;
    using BaseLib.Struct;
    using BaseLib.Struct.Domain;
    using BaseLib.Struct.Obj;
    using BaseLib.UI;
    using BaseLib.Utils;
    using BaseLib.VO;
    using BaseLib.ZDMenuTrip;
    using BaseLib.ZDTrade;

    using ZDLoginMenus;

    public partial class ZDLoginMenu : ZDBaseUserControl
	{
		public static List<ZDLoginMenu> LoginMenuList = new List<ZDLoginMenu>();
		/// <summary>
		/// One Config per trade type, shared by every instance of that type. Building another
		/// instance of the same type replaces its menu list and overview.
		/// </summary>
		static Dictionary<TradeType,Config> configDic=new Dictionary<TradeType,Config>();
		static AutoResetEvent autoEventStart = new AutoResetEvent(false);
		/// <summary>
		/// Semi-transparent SeaGreen used to paint login progress over the caption text in
		/// tsm_Caption_Paint.
		/// </summary>
		static Brush progressBrush = new SolidBrush(Color.FromArgb(200, Color.SeaGreen.R, Color.SeaGreen.G, Color.SeaGreen.B));
		Color captionBackColor;
		protected ColorTableGroup controlColor;
		protected static readonly ColorTableGroup unLoginColor = new ColorTableGroup(Color.White, Color.Gray);
		protected static readonly ColorTableGroup loginColor = new ColorTableGroup(Color.White, Color.SeaGreen);
		protected static readonly ColorTableGroup disconnectionColor = new ColorTableGroup(Color.White, GlobalValues.buyForeColor);
		protected static readonly ColorTableGroup timeoutColor = new ColorTableGroup(Color.DarkRed, Color.Gray);
		protected static readonly string errorMsg_disconnection = GlobalFunctions.getTxtByKey("Msg_Content_100546");
		protected static readonly string errorMsg_timeout = GlobalFunctions.getTxtByKey("Msg_Content_100547");

		protected ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem toolStripMenuItem_OverView;
		private ToolStripMenuItem toolStripMenuItem_ChangeLoginUser;
		private ToolStripMenuItem toolStripMenuItem_ManageAccount;
		private ToolStripMenuItem toolStripMenuItem_LoginOut;
		private ToolStripMenuItem toolStripMenuItem_MoneyOut;
		private ToolStripMenuItem toolStripMenuItem_MoneyIn;
		private ToolStripMenuItem toolStripMenuItem_MoneyTransfer;
		private ToolStripMenuItem toolStripMenuItem_ModifyPassword;
		private ToolStripMenuItem toolStripMenuItem_BankFutureTransfer;
		private ToolStripMenuItem toolStripMenuItem_subaccount;
		private ToolStripMenuItem toolStripMenuItem_Report;
		private ToolStripMenuItem toolStripMenuItem_HistoryFillSearch;
		private ToolStripMenuItem toolStripMenuItem_HistoryHoldSearch;
		private ToolStripMenuItem toolStripMenuItem_MoneyTrend;
		private ToolStripMenuItem toolStripMenuItem_DaySettleReport;

		private TradeType tradeType;
		private LoginMenuRender render;
		public AccountDataInfo accountInfo;
		private const int timeout = 30;
		private ToolStripMenuItem toolStripMenuItem_AccountItem;
		public static List<ToolStripMenuItem> CommonItemList = new List<ToolStripMenuItem>();
		public static ZDContextMenuStrip accountMenuStrip;

		/// <summary>
		/// Fills CommonItemList with the three shared items before any instance inserts its own
		/// item ahead of them.
		/// </summary>
		static ZDLoginMenu()
		{
			try
			{
				InitAccountContentMenu();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private ZDLoginMenu()
		{
			InitializeComponent();
			ZDBaseUserControl.InstanceList.Add(this);
			this.render = new LoginMenuRender();
			this.timer.Interval = 1000;
			this.timer.Tick += new EventHandler(this.Timer_Tick);
			NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(this.NetworkChange_NetworkAvailabilityChanged);
		}

		/// <summary>
		/// The order matters. InitOverView must build the drop-down before InitContentMenuItem
		/// attaches it. InitContentMenuItem must create the menu items before InitControl sets
		/// their text and fills the switch-user list. tradeType must be set first because all three
		/// branch on it.
		/// </summary>
		public ZDLoginMenu(TradeType tradeType) : this()
		{
			try
			{
				this.tradeType = tradeType;
				LoginMenuList.Add(this);
				InitOverView();
				InitContentMenuItem();
				InitControl();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public bool isLogin
		{
			get { return this.accountInfo.LoginState == AccountState.Login; }
		}

		public TradeType TradeType
		{
			get { return this.tradeType; }
		}

		public override Font Font
		{
			get { return base.Font; }
			// Keeps the context menu font in step with the control font once the menu exists.
			set
			{
				base.Font = value;
				if (this.contextMenuStrip != null)
				{
					this.contextMenuStrip.Font = value;
				}
			}
		}

		private void InitContentMenuItem()
		{
			try
			{
				this.contextMenuStrip = new ContextMenuStrip();
				this.contextMenuStrip.Name = "MarketPopMenu";
				this.contextMenuStrip.Size = new System.Drawing.Size(181, 88);
				this.contextMenuStrip.Font = GlobalValues.MainFontYaHeiNomal;
				this.contextMenuStrip.Opening += new CancelEventHandler(this.MarketPopMenu_Opening);

				switch (this.tradeType)
				{
					case TradeType.Futures:
						InitContentMenuItem_Futures();
						break;
					case TradeType.FuturesInner:
						InitContentMenuItem_FuturesCN();
						break;
					case TradeType.StockHA:
						InitContentMenuItem_StockHA();
						break;
					default:
						break;
				}

				if (this.tradeType != TradeType.All)
				{
					if (configDic[this.TradeType].OverViewConfig != null)
					{
						this.toolStripMenuItem_OverView.DropDown = configDic[this.TradeType].OverViewConfig.DropDown;
					}

					this.toolStripMenuItem_AccountItem = new System.Windows.Forms.ToolStripMenuItem();
					this.toolStripMenuItem_AccountItem.Name = "toolStripMenuItem_AccountItem";
					this.toolStripMenuItem_AccountItem.Size = new System.Drawing.Size(120, 22);
					this.toolStripMenuItem_AccountItem.Tag = this.tradeType;
					// The static constructor appends exactly three shared items (register link,
					// forget link, all accounts). Inserting at Count - 3 keeps each trade type's
					// account item ahead of those three, in the order the controls are built. If
					// fewer than three items are present, Insert throws and the catch below logs
					// it.
					CommonItemList.Insert(CommonItemList.Count - 3, this.toolStripMenuItem_AccountItem);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void InitContentMenuItem_Futures()
		{
			try
			{
				ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
				toolStripSeparator1.Name = "toolStripSeparator1";
				toolStripSeparator1.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
				toolStripSeparator2.Name = "toolStripSeparator2";
				toolStripSeparator2.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
				toolStripSeparator3.Name = "toolStripSeparator3";
				toolStripSeparator3.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator4 = new ToolStripSeparator();
				toolStripSeparator4.Name = "toolStripSeparator4";
				toolStripSeparator4.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator5 = new ToolStripSeparator();
				toolStripSeparator5.Name = "toolStripSeparator5";
				toolStripSeparator5.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator6 = new ToolStripSeparator();
				toolStripSeparator6.Name = "toolStripSeparator6";
				toolStripSeparator6.Size = new Size(189, 6);

				this.toolStripMenuItem_MoneyOut = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyOut.Name = "toolStripMenuItem_MoneyInOut";
				this.toolStripMenuItem_MoneyOut.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyOut_1");
				this.toolStripMenuItem_MoneyOut.Tag = 1;
				this.toolStripMenuItem_MoneyOut.Visible = GlobalValues.CanUseMoneyInOut;
				this.toolStripMenuItem_MoneyOut.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_MoneyIn
				// 
				this.toolStripMenuItem_MoneyIn = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyIn.Name = "toolStripMenuItem_MoneyIn";
				this.toolStripMenuItem_MoneyIn.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyIn.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyIn_1");
				this.toolStripMenuItem_MoneyIn.Tag = 8;
				this.toolStripMenuItem_MoneyIn.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_MoneyTransfer
				// 
				this.toolStripMenuItem_MoneyTransfer = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyTransfer.Name = "toolStripMenuItem_MoneyTransfer";
				this.toolStripMenuItem_MoneyTransfer.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyTransfer.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyTransfer_1");
				this.toolStripMenuItem_MoneyTransfer.Tag = 2;
				this.toolStripMenuItem_MoneyTransfer.Visible = GlobalFunctions.canUseZijinDiaoBo(); ;
				this.toolStripMenuItem_MoneyTransfer.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_OverView
				// 
				this.toolStripMenuItem_OverView = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_OverView.Name = "toolStripMenuItem_OverView";
				this.toolStripMenuItem_OverView.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_OverView.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_OverView_1");
				this.toolStripMenuItem_OverView.DropDownOpening += new EventHandler(ToolStripMenuItem_OverView_DropDownOpening);
				// 
				// toolStripMenuItem_ManageAccount
				// 
				this.toolStripMenuItem_ManageAccount = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ManageAccount.Name = "toolStripMenuItem_ManageAccount";
				this.toolStripMenuItem_ManageAccount.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ManageAccount.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManageAccount_1");
				this.toolStripMenuItem_ManageAccount.Click += new System.EventHandler(this.toolStripMenuItem_ManageAccount_Click);
				// 
				// toolStripMenuItem_ChangeLoginUser
				// 
				this.toolStripMenuItem_ChangeLoginUser = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ChangeLoginUser.Name = "toolStripMenuItem_ChangeLoginUser";
				this.toolStripMenuItem_ChangeLoginUser.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ChangeLoginUser.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeLoginUser_1");
				this.toolStripMenuItem_ChangeLoginUser.Click += new System.EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);
				// 
				// toolStripMenuItem_subaccount
				// 
				this.toolStripMenuItem_subaccount = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_subaccount.Name = "toolStripMenuItem_subaccount";
				this.toolStripMenuItem_subaccount.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_subaccount.Text = GlobalFunctions.getTxtByKey("toolStripMenuItem_subaccount_1");
				this.toolStripMenuItem_subaccount.Tag = 9;
				this.toolStripMenuItem_subaccount.Visible = false;
				this.toolStripMenuItem_subaccount.Click += new EventHandler(this.ToolStripMenuItem_subaccount_Click);
				// 
				// toolStripMenuItem_ModifyPassword
				// 
				this.toolStripMenuItem_ModifyPassword = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ModifyPassword.Name = "toolStripMenuItem_ModifyPassword";
				this.toolStripMenuItem_ModifyPassword.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ModifyPassword.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyPassword_1");
				this.toolStripMenuItem_ModifyPassword.Tag = 3;
				this.toolStripMenuItem_ModifyPassword.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_Report
				// 
				this.toolStripMenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_Report.Name = "toolStripMenuItem_Report";
				this.toolStripMenuItem_Report.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_Report.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Report_1");
				//
				// toolStripMenuItem_HistoryFillSearch
				// 
				this.toolStripMenuItem_HistoryFillSearch = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_HistoryFillSearch.Name = "toolStripMenuItem_HistoryFillSearch";
				this.toolStripMenuItem_HistoryFillSearch.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_HistoryFillSearch.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_HistoryFillSearch_1");
				this.toolStripMenuItem_HistoryFillSearch.Tag = 4;
				this.toolStripMenuItem_HistoryFillSearch.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_HistoryHoldSearch
				// 
				this.toolStripMenuItem_HistoryHoldSearch = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_HistoryHoldSearch.Name = "toolStripMenuItem_HistoryHoldSearch";
				this.toolStripMenuItem_HistoryHoldSearch.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_HistoryHoldSearch.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_HistoryHoldSearch_1");
				this.toolStripMenuItem_HistoryHoldSearch.Tag = 5;
				this.toolStripMenuItem_HistoryHoldSearch.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_MoneyTrend
				// 
				this.toolStripMenuItem_MoneyTrend = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyTrend.Name = "toolStripMenuItem_MoneyTrend";
				this.toolStripMenuItem_MoneyTrend.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyTrend.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyTrend_1");
				this.toolStripMenuItem_MoneyTrend.Tag = 6;
				this.toolStripMenuItem_MoneyTrend.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_DaySettleReport
				// 
				this.toolStripMenuItem_DaySettleReport = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_DaySettleReport.Name = "toolStripMenuItem_DaySettleReport";
				this.toolStripMenuItem_DaySettleReport.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_DaySettleReport.Text = GlobalFunctions.getTxtByKey("FormSearchDaySettleRpt_Title");
				this.toolStripMenuItem_DaySettleReport.Tag = 7;
				this.toolStripMenuItem_DaySettleReport.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				this.toolStripMenuItem_Report.DropDownItems.Add(this.toolStripMenuItem_HistoryFillSearch);
				this.toolStripMenuItem_Report.DropDownItems.Add(this.toolStripMenuItem_HistoryHoldSearch);
				this.toolStripMenuItem_Report.DropDownItems.Add(toolStripSeparator5);
				this.toolStripMenuItem_Report.DropDownItems.Add(this.toolStripMenuItem_MoneyTrend);
				this.toolStripMenuItem_Report.DropDownItems.Add(this.toolStripMenuItem_DaySettleReport);
				// 
				// toolStripMenuItem_LoginOut
				// 
				this.toolStripMenuItem_LoginOut = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_LoginOut.Name = "toolStripMenuItem_LoginOut";
				this.toolStripMenuItem_LoginOut.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_LoginOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LoginOut_1");
				this.toolStripMenuItem_LoginOut.Click += new System.EventHandler(this.toolStripMenuItem_LoginOut_Click);
				List<ToolStripItem> toolStripItemList = new List<ToolStripItem>();
				toolStripItemList = new List<ToolStripItem>();
				// The separator after the fund items shows only when at least one of them can
				// show.
				toolStripSeparator1.Visible = GlobalValues.CanUseMoneyInOut || GlobalFunctions.canUseZijinDiaoBo();
				toolStripItemList.Add(this.toolStripMenuItem_MoneyOut);
				toolStripItemList.Add(this.toolStripMenuItem_MoneyTransfer);
				toolStripItemList.Add(toolStripSeparator1);
				toolStripItemList.Add(this.toolStripMenuItem_subaccount);
				toolStripItemList.Add(this.toolStripMenuItem_OverView);
				toolStripItemList.Add(toolStripSeparator2);
				toolStripItemList.Add(this.toolStripMenuItem_ManageAccount);
				toolStripItemList.Add(this.toolStripMenuItem_ChangeLoginUser);
				toolStripItemList.Add(this.toolStripMenuItem_ModifyPassword);
				toolStripItemList.Add(toolStripSeparator3);
				toolStripItemList.Add(this.toolStripMenuItem_Report);
				toolStripItemList.Add(this.toolStripMenuItem_MoneyTrend);
				toolStripItemList.Add(toolStripSeparator4);
				toolStripItemList.Add(this.toolStripMenuItem_LoginOut);
				GetConfig(TradeType.Futures).MenuItemList = toolStripItemList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void ToolStripMenuItem_subaccount_Click(object sender, EventArgs e)
		{
			try
			{
				Process process = new Process();
				// The startup path is trimmed of a trailing backslash before the fixed subfolder
				// is appended, so the path never holds a doubled separator.
				process.StartInfo.FileName = Application.StartupPath.TrimEnd(new char[] { '\\' }) + "\\subaccount\\SubClientTool.exe";
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.WorkingDirectory = Application.StartupPath.TrimEnd(new char[] { '\\' }) + "\\subaccount";
				// Both values go through QuoteArgument, so spaces, quotes and backslashes in the
				// user id or password cannot split or merge arguments.
				process.StartInfo.Arguments = QuoteArgument(AccountManager.Futures.LatestLoginInfo.userId) + " "
					+ QuoteArgument(AccountManager.Futures.LatestLoginInfo.userPwd);
				process.Start();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Quotes one argument using the Windows command-line parsing rules, so the child process
		/// gets the value back unchanged. A run of backslashes stays literal unless a double quote
		/// follows it. A null value becomes an empty quoted argument (""). Example: a\"b becomes
		/// "a\\\"b", and C:\dir\ becomes "C:\dir\\".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			StringBuilder builder = new StringBuilder("\"");
			int backslashCount = 0;
			foreach (char ch in value ?? string.Empty)
			{
				if (ch == '\\')
				{
					backslashCount++;
					continue;
				}
				// Backslashes before a literal quote are doubled, and one more is added to escape
				// the quote itself. Any other pending run is copied as it is. Example: one
				// backslash before a quote gives three backslashes and the quote.
				builder.Append('\\', ch == '"' ? backslashCount * 2 + 1 : backslashCount);
				builder.Append(ch);
				backslashCount = 0;
			}
			// Trailing backslashes are doubled so the closing quote added next is not read as
			// escaped. Example: a value ending in one backslash ends in two backslashes and then
			// the quote.
			builder.Append('\\', backslashCount * 2);
			builder.Append('"');
			return builder.ToString();
		}

		private void InitContentMenuItem_StockHA()
		{
			try
			{
				ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
				toolStripSeparator1.Name = "toolStripSeparator1";
				toolStripSeparator1.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
				toolStripSeparator2.Name = "toolStripSeparator2";
				toolStripSeparator2.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
				toolStripSeparator3.Name = "toolStripSeparator3";
				toolStripSeparator3.Size = new Size(189, 6);

				this.toolStripMenuItem_MoneyOut = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyOut.Name = "toolStripMenuItem_MoneyInOut";
				this.toolStripMenuItem_MoneyOut.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyOut_1");
				this.toolStripMenuItem_MoneyOut.Tag = 1;
				this.toolStripMenuItem_MoneyOut.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_MoneyIn
				// 
				this.toolStripMenuItem_MoneyIn = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyIn.Name = "toolStripMenuItem_MoneyIn";
				this.toolStripMenuItem_MoneyIn.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyIn.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyIn_1");
				this.toolStripMenuItem_MoneyIn.Tag = 8;
				this.toolStripMenuItem_MoneyIn.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);

				// 
				// toolStripMenuItem_MoneyTransfer
				// 
				bool canUseZiJiangDiaoBO = GlobalFunctions.canUseZijinDiaoBo();
				this.toolStripMenuItem_MoneyTransfer = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_MoneyTransfer.Name = "toolStripMenuItem_MoneyTransfer";
				this.toolStripMenuItem_MoneyTransfer.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_MoneyTransfer.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_MoneyTransfer_1");
				this.toolStripMenuItem_MoneyTransfer.Tag = 2;
				this.toolStripMenuItem_MoneyTransfer.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_OverView
				// 
				this.toolStripMenuItem_OverView = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_OverView.Name = "toolStripMenuItem_OverView";
				this.toolStripMenuItem_OverView.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_OverView.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_OverView_1");
				this.toolStripMenuItem_OverView.DropDownOpening += new EventHandler(ToolStripMenuItem_OverView_DropDownOpening);
				// 
				// toolStripMenuItem_ManageAccount
				// 
				this.toolStripMenuItem_ManageAccount = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ManageAccount.Name = "toolStripMenuItem_ManageAccount";
				this.toolStripMenuItem_ManageAccount.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ManageAccount.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManageAccount_1");
				this.toolStripMenuItem_ManageAccount.Click += new System.EventHandler(this.toolStripMenuItem_ManageAccount_Click);
				// 
				// toolStripMenuItem_ChangeLoginUser
				// 
				this.toolStripMenuItem_ChangeLoginUser = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ChangeLoginUser.Name = "toolStripMenuItem_ChangeLoginUser";
				this.toolStripMenuItem_ChangeLoginUser.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ChangeLoginUser.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeLoginUser_1");
				this.toolStripMenuItem_ChangeLoginUser.Click += new System.EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);
				// 
				// toolStripMenuItem_ModifyPassword
				// 
				this.toolStripMenuItem_ModifyPassword = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ModifyPassword.Name = "toolStripMenuItem_ModifyPassword";
				this.toolStripMenuItem_ModifyPassword.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ModifyPassword.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyPassword_1");
				this.toolStripMenuItem_ModifyPassword.Tag = 3;
				this.toolStripMenuItem_ModifyPassword.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_LoginOut
				// 
				this.toolStripMenuItem_LoginOut = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_LoginOut.Name = "toolStripMenuItem_LoginOut";
				this.toolStripMenuItem_LoginOut.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_LoginOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LoginOut_1");
				this.toolStripMenuItem_LoginOut.Click += new System.EventHandler(this.toolStripMenuItem_LoginOut_Click);
				List<ToolStripItem> toolStripItemList = new List<ToolStripItem>();
				if (GlobalValues.CanUseMoneyInOut)
				{
					toolStripItemList.Add(this.toolStripMenuItem_MoneyOut);
				}
				if (canUseZiJiangDiaoBO)
				{
					toolStripItemList.Add(this.toolStripMenuItem_MoneyTransfer);
				}
				// The stock menu omits the fund items instead of hiding them, and adds the
				// separator only when one of them is present.
				if (toolStripItemList.Count > 0)
				{
					toolStripItemList.Add(toolStripSeparator1);
				}
				toolStripItemList.Add(this.toolStripMenuItem_OverView);
				toolStripItemList.Add(toolStripSeparator2);
				toolStripItemList.Add(this.toolStripMenuItem_ManageAccount);
				toolStripItemList.Add(this.toolStripMenuItem_ChangeLoginUser);
				toolStripItemList.Add(this.toolStripMenuItem_ModifyPassword);
				toolStripItemList.Add(toolStripSeparator3);
				toolStripItemList.Add(this.toolStripMenuItem_LoginOut);
				GetConfig(TradeType.StockHA).MenuItemList = toolStripItemList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void InitContentMenuItem_FuturesCN()
		{
			try
			{
				ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
				toolStripSeparator1.Name = "toolStripSeparator1";
				toolStripSeparator1.Size = new Size(189, 6);
				ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
				toolStripSeparator2.Name = "toolStripSeparator2";
				toolStripSeparator2.Size = new Size(189, 6);

				// 
				// toolStripMenuItem_ManageAccount
				// 
				this.toolStripMenuItem_ManageAccount = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ManageAccount.Name = "toolStripMenuItem_ManageAccount";
				this.toolStripMenuItem_ManageAccount.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ManageAccount.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ManageAccount_1");
				this.toolStripMenuItem_ManageAccount.Click += new System.EventHandler(this.toolStripMenuItem_ManageAccount_Click);
				// 
				// toolStripMenuItem_ChangeLoginUser
				// 
				this.toolStripMenuItem_ChangeLoginUser = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ChangeLoginUser.Name = "toolStripMenuItem_ChangeLoginUser";
				this.toolStripMenuItem_ChangeLoginUser.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ChangeLoginUser.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeLoginUser_1");
				this.toolStripMenuItem_ChangeLoginUser.Click += new System.EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);
				// 
				// toolStripMenuItem_ModifyPassword
				// 
				this.toolStripMenuItem_ModifyPassword = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_ModifyPassword.Name = "toolStripMenuItem_ModifyPassword";
				this.toolStripMenuItem_ModifyPassword.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_ModifyPassword.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyPassword_1");
				this.toolStripMenuItem_ModifyPassword.Tag = 3;
				this.toolStripMenuItem_ModifyPassword.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				//
				// toolStripMenuItem_BankTransfer
				// 
				this.toolStripMenuItem_BankFutureTransfer = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_BankFutureTransfer.Name = "toolStripMenuItem_BankFutureTransfer";
				this.toolStripMenuItem_BankFutureTransfer.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_BankFutureTransfer.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_BankFutureTransfer_1");
				this.toolStripMenuItem_BankFutureTransfer.Tag = 3;
				// Opens the bank transfer as a modal dialog.
				this.toolStripMenuItem_BankFutureTransfer.Click += new System.EventHandler(delegate (object sender, EventArgs args) { 
					new FormBankTransferFCN().ShowDialog();
				});

				// 
				// toolStripMenuItem_LoginOut
				// 
				this.toolStripMenuItem_LoginOut = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_LoginOut.Name = "toolStripMenuItem_LoginOut";
				this.toolStripMenuItem_LoginOut.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_LoginOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LoginOut_1");
				this.toolStripMenuItem_LoginOut.Click += new System.EventHandler(this.toolStripMenuItem_LoginOut_Click);
				List<ToolStripItem> toolStripItemList = new List<ToolStripItem>();
				toolStripItemList = new List<ToolStripItem>();
				
				toolStripItemList.Add(toolStripMenuItem_BankFutureTransfer);
				toolStripItemList.Add(toolStripSeparator1);
				toolStripItemList.Add(this.toolStripMenuItem_ManageAccount);
				toolStripItemList.Add(this.toolStripMenuItem_ChangeLoginUser);
				toolStripItemList.Add(this.toolStripMenuItem_ModifyPassword);
				toolStripItemList.Add(toolStripSeparator2);
				toolStripItemList.Add(this.toolStripMenuItem_LoginOut);
				GetConfig(TradeType.FuturesInner).MenuItemList = toolStripItemList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void InitOverView()
		{
			try
			{
				Config config = null;

				switch (TradeType)
				{
					case TradeType.Futures:
						config = GetConfig(TradeType.Futures);
						config.OverViewConfig = new OverViewConfig();
						InitOverVew_Futures(config.OverViewConfig.ControlListDic);
						CreateDropDown(config.OverViewConfig.overViewPanel, config.OverViewConfig);
						break;
					case TradeType.StockHA:
						config = GetConfig(TradeType.StockHA);
						config.OverViewConfig = new OverViewConfig();
						InitOverVew_StockHA(config.OverViewConfig.ControlListDic);
						CreateDropDown(config.OverViewConfig.overViewPanel, config.OverViewConfig);
						break;
					case TradeType.FuturesInner:
						break;
					case TradeType.Spot:
						break;
					case TradeType.All:
						break;
					case TradeType.Strategy:
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private static void InitOverVew_Futures(Dictionary<Label, List<ContrastValueControl>> overViewControlListDic)
		{
			try
			{
				#region Trade
				Label label = new Label();
				label.Name = "label_TradeAuthority";
				label.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeAuthority");
				label.AutoSize = true;
				List<ContrastValueControl> contrastValueControlList = new List<ContrastValueControl>(); ;
				overViewControlListDic.Add(label, contrastValueControlList);

				ContrastValueControl contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				ZDCheckBox checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_ConditionOrder");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseYingSunFlag";


				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_Option");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canTradeOptionFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_SellOption");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canSellOptionFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_Strategy");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseStrategyFlag";


				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MultiLogin");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "MultiLoginFutures";
				#endregion
				#region Market
				label = new Label();
				label.Name = "label_MarketAuthority";
				label.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketAuthority");
				label.AutoSize = true;
				contrastValueControlList = new List<ContrastValueControl>(); ;
				overViewControlListDic.Add(label, contrastValueControlList);

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketCME");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseCMEMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketCMECBT");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseCMECBTMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketCMECOMEX");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseCMECOMEXMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketCMENYMEX");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseCMENYMEXMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketICEUS");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseICEUSMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketICEEC");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseICEECMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketICEEF");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseICEEFMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketHKEX");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				// This row reads an instance property of the exchange entry rather than a static
				// field.
				contrastValueControl.ContrastObject = TradeConfigDataManager.FuturesInstance["HKEX"];
				contrastValueControl.ContrastProperty = "MarketRight";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketEurex");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseXEurexMarketFlag";
				#endregion
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private static void InitOverVew_StockHA(Dictionary<Label, List<ContrastValueControl>> overViewControlListDic)
		{
			try
			{
				#region AccountType
				Label label = new Label();
				label.Name = "label_AccountType";
				label.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_AccountType");
				label.AutoSize = true;
				List<ContrastValueControl> contrastValueControlList = new List<ContrastValueControl>(); ;
				overViewControlListDic.Add(label, contrastValueControlList);

				ContrastValueControl contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				Label accountTypeLabel = new Label();
				accountTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
				accountTypeLabel.AutoSize = true;
				contrastValueControl.Control = accountTypeLabel;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "userTypeStockHK";
				contrastValueControl.SetValueExtend = delegate (Control ctrl, string text)
				{
					// "M" maps to one text; any other value, null included, maps to the other.
					ctrl.Text = text == "M" ? GlobalFunctions.getTxtByKey("LoginMenu_OverView_AccountType_M") : GlobalFunctions.getTxtByKey("LoginMenu_OverView_AccountType_C");
				};
				#endregion
				#region Trade
				label = new Label();
				label.Name = "label_TradeAuthority";
				label.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeAuthority");
				label.AutoSize = true;
				contrastValueControlList = new List<ContrastValueControl>(); ;
				overViewControlListDic.Add(label, contrastValueControlList);

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				ZDCheckBox checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeStockHK");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canTradeStockHK";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeStockAM");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canTradeStockAM";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeStockKRX");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canTradeStockKRX";

				// Optional rows depend on flags read when the overview is built. Turning a flag on
				// later adds no row until a new instance is built.
				if (GlobalValues.CanUseStockSGQFlag)
				{
					contrastValueControl = new ContrastValueControl();
					contrastValueControlList.Add(contrastValueControl);
					checkBox = new ZDCheckBox();
					checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeStockSGQ");
					checkBox.AutoSize = true;
					checkBox.ReadOnly = true;
					contrastValueControl.Control = checkBox;
					contrastValueControl.ContrstClass = typeof(GlobalValues);
					contrastValueControl.ContrastProperty = "canTradeStockSGQ";
				}

				if (TradeConfigDataManager.StockInstance[TradeType.StockASX].IsOpen)
				{
					contrastValueControl = new ContrastValueControl();
					contrastValueControlList.Add(contrastValueControl);
					checkBox = new ZDCheckBox();
					checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_TradeStockASX");
					checkBox.AutoSize = true;
					checkBox.ReadOnly = true;
					contrastValueControl.Control = checkBox;
					contrastValueControl.ContrastObject = TradeConfigDataManager.StockInstance["ASX"];
					contrastValueControl.ContrastProperty = "TradeRight";
				}

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MultiLogin");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "MultiLoginStock";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_SellStockHK");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "SellStockHK";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_SellStockAM");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "SellStockAM";
				#endregion
				#region Market
				label = new Label();
				label.Name = "label_MarketAuthority";
				label.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketAuthority");
				label.AutoSize = true;
				contrastValueControlList = new List<ContrastValueControl>(); ;
				overViewControlListDic.Add(label, contrastValueControlList);

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketStockHK");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseStockHKMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketStockAM");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseStockAMMarketFlag";

				contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketStockKRX");
				checkBox.AutoSize = true;
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				contrastValueControl.ContrastProperty = "canUseStockKRXMarketFlag";

				if (GlobalValues.CanUseStockSGQFlag)
				{
					contrastValueControl = new ContrastValueControl();
					contrastValueControlList.Add(contrastValueControl);
					checkBox = new ZDCheckBox();
					checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_MarketStockSGQ");
					checkBox.AutoSize = true;
					checkBox.ReadOnly = true;
					contrastValueControl.Control = checkBox;
					contrastValueControl.ContrstClass = typeof(GlobalValues);
					contrastValueControl.ContrastProperty = "canUseStockSGQMarketFlag";
				}
				#endregion
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Lays out the overview as a table. Column 0 holds each group label, right-aligned. A
		/// group with more than maxCount controls goes two per row in columns 1 and 2; other groups
		/// go one per row in column 1.
		/// </summary>
		private static void CreateOverViewControl(PanelWithCustomBorder overViewPanel, Dictionary<Label, List<ContrastValueControl>> overViewControlListDic)
		{
			try
			{
				overViewPanel.BorderWidth = 1;
				overViewPanel.UpBorderFlag = true;
				overViewPanel.DownBorderFlag = true;
				overViewPanel.LeftBorderFlag = true;
				overViewPanel.RightBorderFlag = true;
				overViewPanel.Margin = new Padding(0);
				overViewPanel.Padding = new Padding(0);
				int controlHeight = 26.ToDpiSize();
				int maxCount = 2;
				// Must match the placement loop below. Example for futures: 5 trade items take
				// ceil(5 / 2.0) = 3 rows and 9 market items take 5, so 8 rows.
				int rowCount = overViewControlListDic.Sum(x => x.Value.Count > maxCount ? (int)Math.Ceiling(x.Value.Count / 2.0) : x.Value.Count);
				// A third column exists only when some group is wide. Without one, the table is a
				// label column and a single value column.
				int colunCount = overViewControlListDic.Where(x => x.Value.Count > maxCount).Count() > 0 ? 3 : 2;
				TableLayoutPanel table = new TableLayoutPanel();
				table.BackColor = Color.Transparent;
				table.ColumnCount = colunCount;
				// Column
				for (int i = 0; i < colunCount; i++)
				{
					// The 80-pixel column widths and the size below are only starting values; the
					// measuring pass further down replaces both.
					table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
				}
				table.Location = new System.Drawing.Point(0, 0);
				table.Name = "tableLayoutPanel1";
				// Row
				table.RowCount = rowCount;
				for (int i = 0; i < rowCount; i++)
				{
					table.RowStyles.Add(new RowStyle(SizeType.Absolute, controlHeight));
				}
				table.Size = new Size(462, 278);
				table.TabIndex = 0;
				table.Margin = new Padding(0);
				overViewPanel.Controls.Add(table);

				int row = 0;
				int column = 1;
				foreach (Label label in overViewControlListDic.Keys)
				{
					label.AutoSize = false;
					label.Margin = new Padding(0);
					label.Dock = DockStyle.Fill;
					label.TextAlign = ContentAlignment.MiddleRight;
					table.Controls.Add(label, 0, row);

					List<ContrastValueControl> contrastValueControlList = overViewControlListDic[label];
					bool wide = contrastValueControlList.Count > maxCount;
					for (int i = 0; i < contrastValueControlList.Count; i++)
					{
						Control control = contrastValueControlList[i].Control;
						if (wide)
						{
							// In a wide group the column runs 1, 2, then wraps at colunCount (3),
							// so each row holds two controls.
							if (column >= colunCount)
							{
								row++;
								column = 1;
							}
						}
						else
						{
							// In a narrow group every control after the first starts a new row.
							if (i > 0)
							{
								row++;
								column = 1;
							}
						}
						table.Controls.Add(control, column++, row);
						control.AutoSize = false;
						control.Margin = new Padding(0);
						control.Dock = DockStyle.Fill;
					}

					// Each group starts on a fresh row, even when its last row has only one
					// control.
					row++;
					column = 1;
				}

				//set size
				float width = 0;
				Graphics g = table.CreateGraphics();
				Font font = table.Font;
				for (int i = 0; i < table.ColumnStyles.Count; i++)
				{
					float maxWidth = 0;
					for (int j = 0; j < table.RowStyles.Count; j++)
					{
						Control control = table.GetControlFromPosition(i, j);
						if (control != null)
						{
							float theWidth = GlobalFunctions.GetStringWidth(g, font, control.Text);
							if (control is CheckBox)
							{
								// Adds room for the check box glyph, which text measuring leaves
								// out.
								theWidth += 25;
							}
							if (theWidth > maxWidth)
							{
								maxWidth = theWidth;
							}
						}
					}
					// Each column gets its widest text plus 10 pixels. Empty columns end up 10
					// pixels wide.
					table.ColumnStyles[i].Width = maxWidth + 10;
					width += table.ColumnStyles[i].Width;
				}
				overViewPanel.Width = table.Width = (int)width + 5;
				// Adds one pixel per row. Example: 8 rows with a controlHeight of 26 give 8 * 26 +
				// 8 = 216 pixels.
				overViewPanel.Height = table.Height = rowCount * controlHeight + rowCount;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the table first, then hosts the panel in a drop-down. Zero padding and margin on
		/// both keep the bordered panel flush with the drop-down edge.
		/// </summary>
		private static void CreateDropDown(PanelWithCustomBorder overViewPanel, OverViewConfig config)
		{
			try
			{
				CreateOverViewControl(overViewPanel, config.ControlListDic);
				ToolStripDropDown dropDown = new ToolStripDropDown();
				ToolStripControlHost toolStripControlHost = new ToolStripControlHost(overViewPanel);
				dropDown.Items.Add(toolStripControlHost);
				dropDown.Padding = new Padding(0);
				toolStripControlHost.Padding = new Padding(0);
				toolStripControlHost.Margin = new Padding(0);
				config.DropDown = dropDown;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Reads current permission values by reflection each time the overview opens. A
		/// ContrstClass means a public static field; otherwise a CheckBox reads an instance
		/// property and a Label reads an instance field of ContrastObject.
		/// </summary>
		private static void SetOverViewControlValue(OverViewConfig config)
		{
			try
			{
				foreach (List<ContrastValueControl> contrastValueControlList in config.ControlListDic.Values)
				{
					foreach (ContrastValueControl contrastValueControl in contrastValueControlList)
					{
						// Entries with no source, or with no member name, are skipped and keep
						// their last shown value.
						if (contrastValueControl.ContrstClass == null && contrastValueControl.ContrastObject == null)
						{
							continue;
						}
						if (GlobalFunctions.isNull(contrastValueControl.ContrastProperty))
						{
							continue;
						}
						if (contrastValueControl.Control is CheckBox)
						{
							bool value;
							if (contrastValueControl.ContrstClass != null)
							{
								// The named member must exist and hold a bool. A missing name or
								// another type throws, and the one catch around both loops stops
								// the remaining controls from updating.
								value = (bool)contrastValueControl.ContrstClass.GetField(contrastValueControl.ContrastProperty).GetValue(null);
							}
							else
							{
								value = (bool)contrastValueControl.ContrastObject.GetType().GetProperty(contrastValueControl.ContrastProperty).GetValue(contrastValueControl.ContrastObject, null);
							}
							(contrastValueControl.Control as CheckBox).Checked = value;
						}
						else if (contrastValueControl.Control is Label)
						{
							string value;
							if (contrastValueControl.ContrstClass != null)
							{
								value = (string)contrastValueControl.ContrstClass.GetField(contrastValueControl.ContrastProperty).GetValue(null);
							}
							else
							{
								value = (string)contrastValueControl.ContrastObject.GetType().GetField(contrastValueControl.ContrastProperty).GetValue(contrastValueControl.ContrastObject);
							}
							// SetValueExtend lets an entry map a raw value to display text, such
							// as the stock account type code.
							if (contrastValueControl.SetValueExtend == null)
							{
								contrastValueControl.Control.Text = value;
							}
							else
							{
								contrastValueControl.SetValueExtend(contrastValueControl.Control, value);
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

		private void MarketPopMenu_Opening(object sender, CancelEventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_ChangeLoginUser_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem == null)
				{
					return;
				}
				HistoryLoginInfo historyLoginInfo = null;
				// The parent item itself passes null history. Any child item built in
				// InitAccountPanel passes its own saved login.
				if (menuItem != this.toolStripMenuItem_ChangeLoginUser)
				{
					historyLoginInfo = menuItem.Tag as HistoryLoginInfo;
				}
				DoLogin(this, historyLoginInfo, false);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_ManageAccount_Click(object sender, EventArgs e)
		{
			try
			{
				if (!CanOpenLoginForm(this.TradeType))
				{
					return;
				}
				ZDBaseUserControl.TriggerEvent(this, 1225, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_LoginOut_Click(object sender, EventArgs e)
		{
			try
			{
				ZDBaseUserControl.TriggerEvent(this, 1155, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void toolStripMenuItem_Item_Click(object sender, EventArgs e)
		{
			try
			{
				// While logged out, every function item starts a login instead, with no preset
				// account.
				if (!this.isLogin)
				{
					toolStripMenuItem_ChangeLoginUser_Click(this.toolStripMenuItem_ChangeLoginUser, null);
					return;
				}
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem == null)
				{
					return;
				}
				// The item's Tag is passed on unchanged as the payload, so each Tag value must
				// stay unique among items using this handler. The bank-transfer item reuses Tag 3
				// but has its own click handler, so its Tag is never sent here.
				ZDBaseUserControl.TriggerEvent(this, 1222, menuItem.Tag);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Values are read when the drop-down opens, so the boxes show the flags as they stand
		/// then, not as they stood when the menu was built.
		/// </summary>
		private void ToolStripMenuItem_OverView_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				if (configDic[this.TradeType].OverViewConfig != null)
				{
					SetOverViewControlValue(configDic[this.TradeType].OverViewConfig);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Sets Enabled, not Visible. These items are usable only while logged in, and items not
		/// built for this trade type are null and skipped.
		/// </summary>
		private void SetStripMenuItemVisible()
		{
			try
			{
				bool enable = this.accountInfo.LoginState == AccountState.Login;
				SetStripMenuItemVisible(this.toolStripMenuItem_ChangeLoginUser, enable);
				SetStripMenuItemVisible(this.toolStripMenuItem_ModifyPassword, enable);
				SetStripMenuItemVisible(this.toolStripMenuItem_MoneyTrend, enable);
				SetStripMenuItemVisible(this.toolStripMenuItem_LoginOut, enable);
				SetStripMenuItemVisible(this.toolStripMenuItem_BankFutureTransfer, enable);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void SetStripMenuItemVisible(ToolStripMenuItem item, bool enable)
		{
			try
			{
				if (item == null)
				{
					return;
				}
				item.Enabled = enable;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Creates the entry on first use. On an exception it logs and returns null, so callers
		/// that read members straight away throw into their own catch.
		/// </summary>
		private static Config GetConfig(TradeType tradeType)
		{
			try
			{
				if (configDic.ContainsKey(tradeType))
				{
					return configDic[tradeType];
				}
				Config config = new Config(tradeType);
				configDic.Add(config.TradeType, config);
				return config;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return null;
			}
		}

		private void InitControl()
		{
			try
			{
				switch (this.TradeType)
				{
					case TradeType.StockHA:
						this.accountInfo = AccountManager.StockHK;
						this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_StockHA");
						this.captionBackColor = Color.RoyalBlue;
						break;
					case TradeType.Futures:
						this.accountInfo = AccountManager.Futures;
						this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_FuturesOut");
						this.captionBackColor = Color.Purple;
						AccountManager.Futures.OnLoginSuccess += new EventHandler(this.Futures_OnLoginSuccess);
						AccountManager.Futures.OnLoginExit += new EventHandler(this.Futures_OnLoginExit);
						break;
					case TradeType.FuturesInner:
						this.accountInfo = AccountManager.FuturesCN;
						this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_FuturesCN");
						this.captionBackColor = Color.Brown;
						// Inner futures and Spot narrow the caption by the container border width
						// so the border on the right stays visible.
						this.tsm_Caption.Width = this.Width - this.panel_container.BorderWidth;
						break;
					case TradeType.Spot:
						this.accountInfo = AccountManager.Spot;
						this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_Spot");
						this.captionBackColor = Color.Coral;
						this.tsm_Caption.Width = this.Width - this.panel_container.BorderWidth;
						break;
					// All has no account of its own. A standalone AccountDataInfo carries the
					// trade type so LoginState and progress reads work the same way.
					case TradeType.All:
						this.accountInfo = new AccountDataInfo();
						this.accountInfo.TradeType = this.TradeType;
						this.Text = GlobalFunctions.getTxtByKey("Common_TradeType_All_1");
						break;
					case TradeType.Strategy:
						break;
					default:
						break;
				}
				this.tsm_Caption.BackColor = this.captionBackColor;
				this.tsm_Caption.ForeColor = Color.White;
				InitAccountPanel();
				// Strategy and unknown types leave accountInfo null and subscribe to nothing.
				if (this.accountInfo != null)
				{
					this.accountInfo.OnLoginStateChanged += new EventHandler(this.AccountInfo_OnLoginStateChanged);
					this.accountInfo.OnLoginProgressChanged += new EventHandler(this.AccountInfo_OnLoginProgressChanged);
				}
				if (this.toolStripMenuItem_AccountItem != null)
				{
					this.toolStripMenuItem_AccountItem.Text = this.Text;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void Futures_OnLoginSuccess(object sender, EventArgs e)
		{
			// Raised by the account manager, possibly off the UI thread, so the menu changes are
			// marshalled with Invoke.
			this.Invoke(new Action(() =>
			{
				// Anything but a sub account counts as a main account. Fund-out, fund-transfer and
				// day-settlement items are enabled only for main accounts.
				bool isMainAccount = AccountManager.Futures.AccountType != AccountType.Sub;
				this.toolStripMenuItem_subaccount.Visible = false;
				this.toolStripMenuItem_MoneyOut.Enabled = isMainAccount;
				this.toolStripMenuItem_MoneyTransfer.Enabled = isMainAccount;
				this.toolStripMenuItem_DaySettleReport.Enabled = isMainAccount;
			}));
		}

		private void Futures_OnLoginExit(object sender, EventArgs e)
		{
			this.Invoke(new Action(() =>
			{
				// On logout the three items are enabled again, so the next login starts from the
				// main-account layout. The subaccount item stays hidden in both handlers.
				this.toolStripMenuItem_subaccount.Visible = false;
				this.toolStripMenuItem_MoneyOut.Enabled = true;
				this.toolStripMenuItem_MoneyTransfer.Enabled = true;
				this.toolStripMenuItem_DaySettleReport.Enabled = true;
			}));
		}

		private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
		{
			try
			{
				GlobalValues.IsAvailableNetwork = e.IsAvailable;
				// Every instance subscribes to the static NetworkChange event and records
				// availability globally. Only the instance bound to the inner-futures account goes
				// on to react.
				if (this.accountInfo != AccountManager.FuturesCN)
				{
					return;
				}
				if (!e.IsAvailable)
				{
					// Only a login in progress is marked Disconnection when the network drops. An
					// account that is already logged in keeps its state here.
					if (AccountManager.FuturesCN.IsLogining)
					{
						AccountManager.FuturesCN.LoginState = AccountState.Disconnection;
					}
					// Plays the alarm only when the user setting holds "1".
					if (GlobalFunctions.getIniValueFromDic("common", "checkBox_common_notice_NetworkState_flag", GlobalValues.SelfParamSetConfig) == "1")
					{
						GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
					}
				}
				else if (AccountManager.FuturesCN.LoginState == AccountState.Disconnection)
				{
					Thread.Sleep(15000);
					DoDefaultLogin();
					AccountManager.FuturesCN.IsReConnectLogin = true;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void AccountInfo_OnLoginStateChanged(object sender, EventArgs e)
		{
			try
			{
				// Only state changes of this control's own account update it.
				if (this.accountInfo != sender)
				{
					return;
				}
				LoginStateChanged();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void AccountInfo_OnLoginProgressChanged(object sender, EventArgs e)
		{
			try
			{
				this.tsm_Caption.Invalidate();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void LoginStateChanged()
		{
			try
			{
				// State events can be raised off the UI thread. Control.Invoke runs the same
				// method on the UI thread and waits for it.
				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() => LoginStateChanged()));
					return;
				}
				// Menu enablement, caption, colours and history list are all rebuilt from the new
				// LoginState on each change.
				SetStripMenuItemVisible();
				ResetCaptionText();
				LoginTimer();
				SetControlColor();
				InitAccountPanel();
				// After a successful login, forms are synchronised only when
				// isReconnectedFrontServer is not set.
				if (this.accountInfo.LoginState == AccountState.Login && !GlobalValues.isReconnectedFrontServer)
				{
					SynchroForm();
				}
				// Cleared on every state change, so a reconnect flag lasts for one login attempt
				// only.
				this.accountInfo.IsReConnectLogin = false;
				// Releases the batch loops in DoLogin, DoRestartLogin and DoReConnectLogin only
				// once this account is no longer logging in. Intermediate state changes while
				// logging in do not release them.
				if (!this.accountInfo.IsLogining)
				{
					autoEventStart.Set();
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public void ResetCaptionText()
		{
			try
			{
				this.tsm_Caption.Text = this.Text;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// When already logged in, a left click resynchronises forms instead of logging in again.
		/// </summary>
		public void DoDefaultLogin()
		{
			try
			{
				if (this.isLogin)
				{
					SynchroForm();
				}
				else
				{
					DoLogin(this, this.accountInfo.DefaultLoginInfo, false);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void DoLogin(ZDLoginMenu menu, HistoryLoginInfo historyLoginInfo, bool isMultiLogin = false)
		{
			try
			{
				if (!CanOpenLoginForm(menu.TradeType))
				{
					return;
				}
				// Set before the event is raised so the login handler sees it. Single logins pass
				// false, which clears a flag left by a batch login.
				menu.accountInfo.IsLoginAll = isMultiLogin;
				ZDBaseUserControl.TriggerEvent(menu, 1221, historyLoginInfo);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void DoLogin()
		{
			try
			{
				Task task = new Task(() =>
				{
					// Sets the event first so the first WaitOne below passes at once. Each later
					// login waits until LoginStateChanged sees the previous one no longer in
					// progress and sets the event again.
					autoEventStart.Set();
					int loginCount = 0;
					foreach (ZDLoginMenu menu in LoginMenuList)
					{
						if (menu.accountInfo.LoginState != AccountState.Login && !menu.accountInfo.IsLogining)
						{
							HistoryLoginInfo loginInfo = GlobalFunctions.GetDefaultLoginInfo(menu.TradeType);
							if (loginInfo != null)
							{
								// This runs on a Task, not the UI thread. It blocks here until the
								// previous login finishes, and WaitOne has no timeout.
								// Control.Invoke then runs the login on the menu's UI thread and
								// returns only after it has run.
								autoEventStart.WaitOne();
								loginCount++;
								menu.Invoke(new Action(() => DoLogin(menu, loginInfo, true)));
							}
						}
					}
					// Zero means no menu was left that was not logged in, not already logging in,
					// and had a default login.
					if (loginCount == 0)
					{
						MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100705"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
					}
				});
				task.Start();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void DoRestartLogin()
		{
			try
			{
				Task task = new Task(() =>
				{
					// Waits two seconds before the batch starts. Logins then run one at a time,
					// using each account's latest login rather than its default one.
					Thread.Sleep(2000);
					autoEventStart.Set();
					foreach (ZDLoginMenu menu in LoginMenuList)
					{
						if (menu.accountInfo.LoginState != AccountState.Login && !menu.accountInfo.IsLogining)
						{
							HistoryLoginInfo loginInfo = menu.accountInfo.LatestLoginInfo;
							if (loginInfo != null)
							{
								autoEventStart.WaitOne();
								menu.Invoke(new Action(() => DoLogin(menu, loginInfo, true)));
							}
						}
					}
				});
				task.Start();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void DoReConnectLogin()
		{
			try
			{
				Task task = new Task(() =>
				{
					// Unlike DoLogin and DoRestartLogin, this waits after each login instead of
					// before it. So the first login is not let through by an earlier Set, and the
					// loop moves on only when that login has finished.
					autoEventStart.Reset();
					foreach (ZDLoginMenu menu in LoginMenuList)
					{
						// Only stock and outer-futures accounts are logged in again here. Inner
						// futures relogs through NetworkChange_NetworkAvailabilityChanged.
						if (menu.accountInfo.TradeType != TradeType.StockHA && menu.accountInfo.TradeType != TradeType.Futures)
						{
							continue;
						}
						// Accounts that were never logged in, that are still logged in, or that
						// are already logging in are left alone. Only dropped, timed-out or failed
						// logins are retried.
						if (menu.accountInfo.LoginState != AccountState.UnLogin && menu.accountInfo.LoginState != AccountState.Login && !menu.accountInfo.IsLogining)
						{
							HistoryLoginInfo loginInfo = menu.accountInfo.DefaultLoginInfo;
							if (loginInfo != null)
							{
								menu.Invoke(new Action(() =>
								{
									// Both flags are set before DoLogin so the login started by
									// the event already sees them. LoginStateChanged clears
									// IsReConnectLogin again on the next state change.
									menu.accountInfo.IsReConnectLogin = true;
									menu.accountInfo.IsNeedSyn = false;
									DoLogin(menu, loginInfo, true);
								}));
								autoEventStart.WaitOne();
							}
						}
					}
					// Raised once after the whole loop, even when no account was retried. With an
					// empty LoginMenuList the source passed is null.
					ZDBaseUserControl.TriggerEvent(LoginMenuList.FirstOrDefault(), InfoType.LoginOk, null);
				});
				task.Start();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Blocks opening the login form while the most recent login is still running, and tells
		/// the user so. Inner futures is also blocked when the notice flag is on and its trade
		/// server is reported closed. Any exception counts as not allowed.
		/// </summary>
		private static bool CanOpenLoginForm(TradeType tradeType)
		{
			try
			{
				if (tradeType == TradeType.FuturesInner && GlobalValues.isFuturesInnerNoticeFlag && GlobalFunctions.isTradeServerClosedFuturesInner(true))
				{
					return false;
				}
				if (AccountManager.LatestLogin == null)
				{
					return true;
				}
				if (!AccountManager.LatestLogin.IsLogining)
				{
					return true;
				}
				MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100541"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
				return false;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
				return false;
			}
		}

		private void SynchroForm()
		{
			try
			{
				ZDBaseUserControl.TriggerEvent(this, 1147, null);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public virtual void Caption_MouseEnter()
		{
			try
			{
				// States not listed below, such as logging in, clear the tooltip text.
				string describe = "";
				if (this.isLogin)
				{
					if (this.TradeType == TradeType.StockHA)
					{
						// The stock account shows its user with its type code, reduced to "M" or
						// "C".
						describe = string.Format("{0}({1})", GlobalValues.CurrentUserStockHK, GlobalValues.userTypeStockHK == "M" ? "M" : "C");
					}
					else
					{
						describe = this.accountInfo.UserId;
					}
				}
				else if (this.accountInfo.LoginState == AccountState.Disconnection)
				{
					describe = errorMsg_disconnection;
				}
				else if (this.accountInfo.LoginState == AccountState.Timeout)
				{
					describe = errorMsg_timeout;
				}
				else if (this.accountInfo.LoginState == AccountState.LoginError)
				{
					describe = this.accountInfo.LoginMsg;
				}
				GlobalValues.ZDToolTip.SetDescribeValue(this.tsm_Caption, describe, true);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void InitAccountPanel()
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() => InitAccountPanel()));
					return;
				}
				string userType = "";
				switch (this.TradeType)
				{
					case TradeType.StockHA:
						userType = "1";
						break;
					case TradeType.Futures:
						userType = "0";
						break;
					case TradeType.FuturesInner:
						userType = "4";
						break;
					case TradeType.All:
						return;
					default:
						break;
				}
				// Cleared before the history check, so stale entries go even when this user type
				// has no history.
				this.toolStripMenuItem_ChangeLoginUser.DropDownItems.Clear();
				if (!GlobalValues.HistoryLoginedDIcInfo.ContainsKey(userType))
				{
					return;
				}
				// Keeps the first entry for each Key, so an account saved more than once appears
				// once.
				List<HistoryLoginInfo> loginInfoList = GlobalValues.HistoryLoginedDIcInfo[userType]
					.GroupBy(x => new { x.Key })
					.Select(x => x.FirstOrDefault())
					.ToList();
				// While logged in, the account currently in use is left out of the switch list.
				// This needs DefaultLoginInfo to be set whenever LoginState is Login.
				if (this.isLogin)
				{
					loginInfoList = loginInfoList.Where(x => x.Key != this.accountInfo.DefaultLoginInfo.Key).ToList();
				}
				ToolStripDropDownMenu dropDownMenu = this.toolStripMenuItem_ChangeLoginUser.DropDown as ToolStripDropDownMenu;
				for (int i = 0; i < loginInfoList.Count; i++)
				{
					HistoryLoginInfo loginInfo = loginInfoList[i];
					ToolStripMenuItem menuItem = new ToolStripMenuItem();
					menuItem.Size = new Size(120, 22);
					menuItem.Text = loginInfo.DisplayText;
					// The Tag carries the history entry. toolStripMenuItem_ChangeLoginUser_Click
					// tells a child entry from the parent item this way.
					menuItem.Tag = loginInfo;
					menuItem.Click += new EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);
					dropDownMenu.Items.Add(menuItem);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void InitMenu()
		{
			try
			{
				this.tsm_Caption.Font = GlobalValues.MainFontYaHeiNomal;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void tsm_Caption_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				Caption_MouseEnter();
				this.tsm_Caption.BackColor = GlobalValues.MainSelectBackColor;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void label_Caption_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				ResetCaptionText();
				// Restores the state colour set by SetControlColor. Load calls that first, so
				// controlColor is set before any mouse leave.
				this.tsm_Caption.BackColor = this.controlColor.BackColor;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void tsm_Caption_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Right)
				{
					// All builds no menu list, so right-clicking its caption does nothing.
					if (this.TradeType == TradeType.All)
					{
						return;
					}
					// WinForms lets a menu item have only one owner. Adding the shared items here
					// takes them out of the account menu drop-down where InitCommonMenu may have
					// placed them. Clearing first drops whatever another trade type left in this
					// strip.
					this.contextMenuStrip.Items.Clear();
					this.contextMenuStrip.Items.AddRange(configDic[this.TradeType].MenuItemList.ToArray());
					Point point = this.PointToScreen(new Point(0, 0));
					// Moves the menu up by its own height so it opens above the caption. The
					// height is read after the items are added, so it matches this trade type's
					// list.
					point.Y -= this.contextMenuStrip.Height;
					this.contextMenuStrip.Show(point);
				}
				else if (e.Button == MouseButtons.Left)
				{
					// All has no single account, so a left click logs in every account with a
					// default login, one after another.
					if (this.TradeType == TradeType.All)
					{
						DoLogin();
					}
					else
					{
						DoDefaultLogin();
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void tsm_Caption_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				if (this.accountInfo.LoginProgress == LoginProgress.None)
				{
					return;
				}
				// All three operands are int, so the division truncates before the result becomes
				// decimal. Example: step index 2 of 5 on a 137-pixel caption gives (2 + 1) * 137 /
				// 5 = 82 pixels. A step missing from the list gives IndexOf -1, which is zero
				// width.
				decimal progressWidth = (this.accountInfo.LoginProgressList.IndexOf(this.accountInfo.LoginProgress) + 1) * e.ClipRectangle.Width / this.accountInfo.LoginProgressList.Count;
				// AccountInfo_OnLoginProgressChanged invalidates the whole caption, so for those
				// repaints the clip rectangle is the full label. The brush alpha is 200 of 255, so
				// the text drawn beneath still shows faintly.
				e.Graphics.FillRectangle(progressBrush, 0, 0, (int)progressWidth, e.ClipRectangle.Height);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Timeout and login error share one colour, and LoadingData shows as not logged in. The
		/// renderer colour follows the caption back colour.
		/// </summary>
		public void SetControlColor()
		{
			try
			{
				switch (this.accountInfo.LoginState)
				{
					case AccountState.UnLogin:
					case AccountState.LoadingData:
						this.controlColor = unLoginColor;
						break;
					case AccountState.Disconnection:
						this.controlColor = disconnectionColor;
						break;
					case AccountState.Timeout:
					case AccountState.LoginError:
						this.controlColor = timeoutColor;
						break;
					case AccountState.Login:
						this.controlColor = loginColor;
						break;
					default:
						this.controlColor = unLoginColor;
						break;
				}
				this.render.ItemColor = this.controlColor.BackColor;
				this.tsm_Caption.BackColor = this.controlColor.BackColor;
				this.tsm_Caption.ForeColor = this.controlColor.ForeColor;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void LoginTimer()
		{
			try
			{
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The count is shown before it is decremented, so the caption reads from (30S)
				// down to (1S) and never shows (0S). At a 1000 ms interval, the timeout comes
				// after 30 ticks in which IsRunTime is true.
				this.tsm_Caption.Text = string.Format("{0}({1}S)", this.Text, this.timeoutInt);
				// Ticks where IsRunTime is false still refresh the caption but do not use up the
				// countdown.
				if (this.accountInfo.IsRunTime)
				{
					this.timeoutInt--;
				}
				// The exact check against zero assumes the count only goes down by one, from a
				// positive value.
				if (this.timeoutInt == 0)
				{
					this.timer.Stop();
					this.accountInfo.LoginState = AccountState.Timeout;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void LoginMenuItemStrip_Load(object sender, EventArgs e)
		{
			this.CreateGraphics();
			// Right padding equals the border width so the caption never covers the right border.
			this.panel_container.Padding = new Padding(0, 0, this.panel_container.BorderWidth, 0);
			InitMenu();
			SetControlColor();
			ResetCaptionText();
			// HistoryLoginInfoChanged is static, so each instance checks the trade type in its
			// handler.
			HistoryLoginInfo.HistoryLoginInfoChanged += new Action<TradeType>(this.GlobalValues_HistoryLoginInfoChanged);
			SetStripMenuItemVisible();
		}

		private void GlobalValues_HistoryLoginInfoChanged(TradeType tradeType)
		{
			try
			{
				// Ignores history changes for other trade types.
				if (this.tradeType != tradeType)
				{
					return;
				}
				InitAccountPanel();
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Only InvalidCastException is caught here; any other exception reaches the caller. For
		/// All the theme colour replaces the login-state colour.
		/// </summary>
		public override void RefreshStyle(SystemColorConfig colorConfig)
		{
			try
			{
				this.panel_container.BorderColor = GlobalValues.MainBackColor;
				this.contextMenuStrip.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
				if (this.TradeType == TradeType.All)
				{
					this.controlColor = new ColorTableGroup(GlobalValues.MainMenuFontColor, colorConfig.MenuSelectBackColor);
					this.render.ItemColor = this.controlColor.BackColor;
					this.tsm_Caption.BackColor = this.controlColor.BackColor;
					this.tsm_Caption.ForeColor = this.controlColor.ForeColor;
				}
				// Trade types without an overview stop here, after the caption colours are
				// applied.
				OverViewConfig overViewConfig = GetConfig(this.tradeType).OverViewConfig;
				if (overViewConfig == null)
				{
					return;
				}
				overViewConfig.overViewPanel.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
				overViewConfig.overViewPanel.BorderColor = GlobalValues.DataGridGridColor;
				foreach (Label label in overViewConfig.ControlListDic.Keys)
				{
					label.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
					foreach (ContrastValueControl contrastValueControl in overViewConfig.ControlListDic[label])
					{
						contrastValueControl.Control.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
					}
				}
			}
			catch (InvalidCastException ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private void LoginMenuItemStrip_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.tsm_Caption != null)
				{
					// Leaves three pixels on the right for the container border.
					this.tsm_Caption.Width = this.Width - 3;
					this.tsm_Caption.Height = this.Height;
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Resizes the caption again because a font change can rescale the control.
			LoginMenuItemStrip_SizeChanged(null, null);
		}

		/// <summary>
		/// Adds the items in a fixed order of register link, forget link, all accounts. The Count -
		/// 3 insert in InitContentMenuItem relies on these being the last three.
		/// </summary>
		private static void InitAccountContentMenu()
		{
			try
			{
				accountMenuStrip = new ZDContextMenuStrip();
				accountMenuStrip.Name = "accountMenuStrip";
				accountMenuStrip.Size = new Size(181, 88);
				accountMenuStrip.Font = GlobalValues.MainFontYaHeiNomal;
				// 
				// toolStripMenuItem_RegisterLink
				// 
				ToolStripMenuItem toolStripMenuItem_RegisterLink = new ToolStripMenuItem();
				toolStripMenuItem_RegisterLink.Name = "toolStripMenuItem_RegisterLink";
				toolStripMenuItem_RegisterLink.Size = new Size(120, 22);
				toolStripMenuItem_RegisterLink.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_RegisterLink");
				toolStripMenuItem_RegisterLink.Tag = 1;
				toolStripMenuItem_RegisterLink.Visible = false;
				toolStripMenuItem_RegisterLink.Click += new EventHandler(ToolStripMenuItem_Click);
				// 
				// toolStripMenuItem_ForgetLink
				// 
				ToolStripMenuItem toolStripMenuItem_ForgetLink = new ToolStripMenuItem();
				toolStripMenuItem_ForgetLink.Name = "toolStripMenuItem_ForgetLink";
				toolStripMenuItem_ForgetLink.Size = new Size(120, 22);
				toolStripMenuItem_ForgetLink.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_ForgetLink");
				toolStripMenuItem_ForgetLink.Tag = 2;
				toolStripMenuItem_ForgetLink.Visible = false;
				toolStripMenuItem_ForgetLink.Click += new EventHandler(ToolStripMenuItem_Click);
				// 
				// toolStripMenuItem_AllAccount
				// 
				ToolStripMenuItem toolStripMenuItem_AllAccount = new ToolStripMenuItem();
				toolStripMenuItem_AllAccount.Name = "toolStripMenuItem_AllAccount";
				toolStripMenuItem_AllAccount.Size = new Size(120, 22);
				toolStripMenuItem_AllAccount.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AllAccount_1");
				// The all-accounts item has no Tag, so InitCommonMenu leaves it out; its only
				// child is the hold item below.
				toolStripMenuItem_AllAccount.Visible = true;
				toolStripMenuItem_AllAccount.RightToLeft = RightToLeft.No;
				// 
				// toolStripMenuItem_AllAccountHold
				// 
				ToolStripMenuItem toolStripMenuItem_AllAccountHold = new ToolStripMenuItem();
				toolStripMenuItem_AllAccountHold.Name = "toolStripMenuItem_AllAccountHold";
				toolStripMenuItem_AllAccountHold.Size = new Size(120, 22);
				toolStripMenuItem_AllAccountHold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AllAccountHold_1");
				toolStripMenuItem_AllAccountHold.Tag = 3;
				toolStripMenuItem_AllAccountHold.Click += new EventHandler(ToolStripMenuItem_Click);
				toolStripMenuItem_AllAccount.DropDownItems.Add(toolStripMenuItem_AllAccountHold);
				CommonItemList.Add(toolStripMenuItem_RegisterLink);
				CommonItemList.Add(toolStripMenuItem_ForgetLink);
				CommonItemList.Add(toolStripMenuItem_AllAccount);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		private static void ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
				if (menuItem == null)
				{
					return;
				}
				// The type is passed as the event source because this static handler has no
				// instance. The Tag goes on as the payload.
				ZDBaseUserControl.TriggerEvent(typeof(ZDLoginMenu), 1222, menuItem.Tag);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void RefreshBaseStyle()
		{
			try
			{
				accountMenuStrip.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
			}
			catch (InvalidCastException ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void InitCommonMenu()
		{
			try
			{
				foreach (ToolStripMenuItem menuItem in CommonItemList)
				{
					// Only per-trade-type account items carry an enum Tag, set from tradeType in
					// InitContentMenuItem. The link items carry int tags and the all-accounts item
					// has none, so they get no sub-items here.
					if (menuItem.Tag != null && menuItem.Tag.GetType().IsEnum)
					{
						menuItem.DropDown.Items.AddRange(GetConfig((TradeType)menuItem.Tag).MenuItemList.ToArray());
					}
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		public static void ShowMenu(Point point)
		{
			try
			{
				// Rebuilt on every show because a right-click on a caption moves these same items
				// into that control's own context menu.
				InitCommonMenu();
				// The shared items are added only the first time. Later calls keep the same items,
				// which are already owned by this strip.
				if (accountMenuStrip.Items.Count == 0)
				{
					accountMenuStrip.Items.AddRange(CommonItemList.ToArray());
				}
				accountMenuStrip.Show(point);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Ties one overview control to the member it displays. Set either ContrstClass for a
		/// static field or ContrastObject for an instance member, plus the member name.
		/// </summary>
		protected class ContrastValueControl
		{
			public Control Control { get; set; }
			public Type ContrstClass { get; set; }
			public object ContrastObject { get; set; }
			public string ContrastProperty { get; set; }
			public Action<Control, string> SetValueExtend;
		}

		/// <summary>
		/// A foreground and background pair for the caption, chosen by login state.
		/// </summary>
		protected class ColorTableGroup
		{
			public ColorTableGroup()
			{
			}

			public ColorTableGroup(Color foreColor, Color backColor)
			{
				ForeColor = foreColor;
				BackColor = backColor;
			}

			public Color ForeColor { get; set; }
			public Color BackColor { get; set; }
		}

		protected class OverViewConfig
		{
			/// <summary>
			/// The DropDown created here is a placeholder; CreateDropDown replaces it with the
			/// drop-down that hosts the panel.
			/// </summary>
			public OverViewConfig()
			{
				ControlListDic = new Dictionary<Label, List<ContrastValueControl>>();
				overViewPanel = new PanelWithCustomBorder();
				DropDown = new ToolStripDropDown();
			}

			public Dictionary<Label, List<ContrastValueControl>> ControlListDic { get; set; }
			public PanelWithCustomBorder overViewPanel { get; set; }
			public ToolStripDropDown DropDown { get; set; }
		}

		/// <summary>
		/// Per-trade-type menu and overview state, shared by all instances through configDic.
		/// </summary>
		protected class Config
		{
			public Config(TradeType tradeType)
			{
				this.TradeType = tradeType;
				HistoryLoginedUserList = new List<ToolStripItem>();
			}

			public TradeType TradeType { get; set; }
			public List<ToolStripItem> MenuItemList { get; set; }
			public List<ToolStripItem> HistoryLoginedUserList { get; set; }
			public OverViewConfig OverViewConfig { get; set; }
		}
	}
}
