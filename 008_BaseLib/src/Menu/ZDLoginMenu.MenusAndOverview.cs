/*
 * Builds the login control's right-click account menu for each trade type, and the permission
 * overview opened from it. InitContentMenuItem creates the menu and runs the builder for the
 * current trade type, which stores its ordered items in that type's config. It then attaches the
 * overview drop-down and adds an account item to CommonItemList. That drop-down is attached only
 * if InitOverView has already stored an OverViewConfig for the type. Overview rows name a
 * GlobalValues field or an object member that SetOverViewControlValue reads by reflection.
 * Function items raise MENU_CLICK with their Tag, while the switch-user and reconnect paths call
 * DoLogin.
 */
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
    using BaseLib.TelnoRio.Forms;
    using BaseLib.ZDMenuTrip;


    public partial class ZDLoginMenu : ZDBaseUserControl
	{


		/// <summary>
		/// Shared by every instance. Each instance whose trade type is not All inserts its own
		/// account item here when InitContentMenuItem runs, so running it twice on the same control
		/// adds two items.
		/// </summary>
		public static List<ToolStripMenuItem> CommonItemList = new List<ToolStripMenuItem>();







		/// <summary>
		/// Creates a fresh context menu on every call and hooks its Opening handler. The per-type
		/// builder stores its items in the trade type's config; this method itself adds no items to
		/// the strip. An exception at any step is logged, and the steps after it are skipped.
		/// </summary>
		private void InitContentMenuItem()
		{
			try
			{
				this.contextMenuStrip = new ContextMenuStrip();
				this.contextMenuStrip.Name = "MarketPopMenu";
				this.contextMenuStrip.Size = new System.Drawing.Size(181, 88);
				this.contextMenuStrip.Font = GlobalValues.MainFontYaHeiNomal;
				this.contextMenuStrip.Opening += new CancelEventHandler(this.MarketPopMenu_Opening);

				// Only these four trade types get a builder. Any other type, such as Spot,
				// Strategy or All, builds no items here.
				switch (this.tradeType)
				{
					case TradeType.TELNORIO:
						InitContentMenuItem_TELNORIO();
						break;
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

				// For All, neither the overview drop-down nor an account item is set up.
				if (this.tradeType != TradeType.All)
				{
					// configDic is indexed directly, so a trade type with no entry throws here.
					// The catch logs it, and no account item is added for this instance.
					if (configDic[this.TradeType].OverViewConfig != null)
					{
						// Replaces the overview item's own drop-down with the hosted permission
						// panel, so opening the item shows that panel instead of a submenu.
						this.toolStripMenuItem_OverView.DropDown = configDic[this.TradeType].OverViewConfig.DropDown;
					}

					// Created new on each call. Its Tag records this control's trade type, and no
					// text or click handler is set in this method.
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

		/// <summary>
		/// Builds the outer-futures menu into this instance's item fields and stores the ordered
		/// list as the Futures config's MenuItemList, replacing any earlier list. The Tags on the
		/// function items are the payloads toolStripMenuItem_Item_Click sends: 1 money out, 2
		/// transfer, 3 modify password, 4 fill history, 5 hold history, 6 money trend, 7 day settle
		/// report and 8 money in.
		/// </summary>
		private void InitContentMenuItem_Futures()
		{
			try
			{
				// Each separator is its own object because a ToolStripItem can have only one owner
				// at a time; reusing one would move it rather than show it twice.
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
				// Hidden rather than left out, so the item keeps its place in the list. The flag
				// is read once here, so a later change to CanUseMoneyInOut neither shows nor hides
				// it.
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
				// canUseZijinDiaoBo is evaluated at build time, here and again for the separator
				// below; a later change leaves both as built.
				this.toolStripMenuItem_MoneyTransfer.Visible = GlobalFunctions.canUseZijinDiaoBo(); ;
				this.toolStripMenuItem_MoneyTransfer.Click += new System.EventHandler(this.toolStripMenuItem_Item_Click);
				// 
				// toolStripMenuItem_OverView
				// 
				this.toolStripMenuItem_OverView = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripMenuItem_OverView.Name = "toolStripMenuItem_OverView";
				this.toolStripMenuItem_OverView.Size = new System.Drawing.Size(120, 22);
				this.toolStripMenuItem_OverView.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_OverView_1");
				// ToolStripMenuItem_OverView_DropDownOpening runs each time the overview drop-down
				// opens; the drop-down itself is attached later in InitContentMenuItem.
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
				// Built hidden, so it shows only if Visible is set later. Its Tag 9 is never sent
				// through toolStripMenuItem_Item_Click, because this item has its own click
				// handler that starts the sub-account tool.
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
				// Report submenu order: fill history, hold history, a separator, money trend, then
				// day settle report.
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
				// The list is built in display order: fund items, sub-account, overview, account
				// management, reports, then logout, with separators between the groups.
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
				// Stored explicitly under the Futures key rather than this.tradeType.
				// InitContentMenuItem calls this builder only for Futures, so the two agree.
				GetConfig(TradeType.Futures).MenuItemList = toolStripItemList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Starts the sub-account tool from the subaccount folder under the program's startup path
		/// and returns without waiting for it. The user id and password come from the latest
		/// futures login, whichever instance raised the click. A missing executable or a failed
		/// start throws and is logged.
		/// </summary>
		private void ToolStripMenuItem_subaccount_Click(object sender, EventArgs e)
		{
			try
			{
				Process process = new Process();
				// The startup path is trimmed of a trailing backslash before the fixed subfolder
				// is appended, so the path never holds a doubled separator.
				process.StartInfo.FileName = Application.StartupPath.TrimEnd(new char[] { '\\' }) + "\\subaccount\\SubClientTool.exe";
				// Shell execute must be off for the standard streams to be redirected;
				// Process.Start throws if both are requested.
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardInput = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				// No console window is created for the child process.
				process.StartInfo.CreateNoWindow = true;
				// The working directory is the tool's own folder, so relative paths used by the
				// child resolve there and not in the main program folder.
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
			// The opening quote goes first, so every result is wrapped in quotes even when the
			// value has no spaces.
			StringBuilder builder = new StringBuilder("\"");
			// Backslashes are counted rather than written at once, because how many to emit
			// depends on the character that ends the run.
			int backslashCount = 0;
			foreach (char ch in value ?? string.Empty)
			{
				// Example for x\\y (two backslashes, then y): the run counts to 2, and since y is
				// not a quote, two backslashes and y are written unchanged.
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
				// Resetting after every other character keeps one run from adding to the next; in
				// a\b\c each single backslash is written once before its letter.
				backslashCount = 0;
			}
			// Trailing backslashes are doubled so the closing quote added next is not read as
			// escaped. Example: a value ending in one backslash ends in two backslashes and then
			// the quote.
			builder.Append('\\', backslashCount * 2);
			builder.Append('"');
			return builder.ToString();
		}

		/// <summary>
		/// Builds the stock menu into the same item fields as the futures builder and stores it
		/// under StockHA. Unlike that builder, it has no report submenu and no sub-account item,
		/// and fund items are left out of the list rather than hidden. The Tags match the futures
		/// ones, so toolStripMenuItem_Item_Click sends the same payloads.
		/// </summary>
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
				// Unlike the futures builder, Visible is not set here; the permission check below
				// decides whether the item goes into the list at all.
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
				// Example: with money in and out allowed but transfer not allowed, the list starts
				// with money out, a separator, then the overview; with neither allowed, it starts
				// at the overview item.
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
				// Stored under the StockHA key; InitContentMenuItem calls this builder only for
				// StockHA.
				GetConfig(TradeType.StockHA).MenuItemList = toolStripItemList;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}

		/// <summary>
		/// Builds the inner-futures menu (bank transfer, account management, switch user, modify
		/// password and logout) and stores it under FuturesInner. No overview item is built here,
		/// and InitOverView builds no overview for this type.
		/// </summary>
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
					// Each click creates a new form and blocks until it closes. This handler has
					// no isLogin check, so it opens the dialog while logged out as well.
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

		/// <summary>
		/// Only Futures and StockHA get an overview. Each call replaces that type's OverViewConfig
		/// with a new one, fills its rows, then wraps them in a drop-down; every other trade type
		/// leaves its OverViewConfig untouched.
		/// </summary>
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
						// The rows are filled first because CreateDropDown lays out the map it
						// receives.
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

		/// <summary>
		/// Fills the map with two groups, trade permissions and market permissions. Each key label
		/// is a group heading, and each row pairs a read-only check box with the member whose value
		/// SetOverViewControlValue will read. Members are named by strings and found by reflection
		/// when the overview opens, so a renamed member fails at run time rather than at compile
		/// time.
		/// </summary>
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
				// The label is new, so Add never meets a duplicate key. The list is added before
				// it is filled, which works because the map holds the same list object.
				overViewControlListDic.Add(label, contrastValueControlList);

				ContrastValueControl contrastValueControl = new ContrastValueControl();
				contrastValueControlList.Add(contrastValueControl);
				ZDCheckBox checkBox = new ZDCheckBox();
				checkBox.Text = GlobalFunctions.getTxtByKey("LoginMenu_OverView_ConditionOrder");
				checkBox.AutoSize = true;
				// ReadOnly keeps the user from changing the box; its value comes only from the
				// reflection read.
				checkBox.ReadOnly = true;
				contrastValueControl.Control = checkBox;
				contrastValueControl.ContrstClass = typeof(GlobalValues);
				// With ContrstClass set, the name is read with GetField and no instance, so it
				// must be a public static bool field of GlobalValues.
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
				// This member is read with GetField like the others, so MultiLoginFutures must be
				// a public static field, not a property.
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

		/// <summary>
		/// Fills the stock overview map with three groups: account type, trade permissions and
		/// market permissions. The account type row is a label showing mapped text, and the other
		/// rows are read-only check boxes. The SGQ and ASX rows exist only if their conditions hold
		/// at build time.
		/// </summary>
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
				// Label rows are read with GetField and cast to string, so userTypeStockHK must be
				// a public static string field of GlobalValues.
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

				// The ASX row needs the ASX entry to be open at build time. The check indexes
				// StockInstance by trade type, while the row below binds to the entry indexed by
				// name and reads its TradeRight property.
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
				// MultiLoginStock is read with GetField, so it must be a public static field.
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

				// This uses the same flag as the SGQ trade row, so the SGQ trade and market rows
				// appear together or not at all.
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
		/// Builds the table first, then hosts the panel in a drop-down. Zero padding and margin on
		/// both keep the bordered panel flush with the drop-down edge.
		/// </summary>
		private static void CreateDropDown(PanelWithCustomBorder overViewPanel, OverViewConfig config)
		{
			try
			{
				// The panel's contents are laid out from the map before the panel is wrapped.
				CreateOverViewControl(overViewPanel, config.ControlListDic);
				ToolStripDropDown dropDown = new ToolStripDropDown();
				// A ToolStripControlHost lets an ordinary control such as this panel sit inside a
				// ToolStripDropDown.
				ToolStripControlHost toolStripControlHost = new ToolStripControlHost(overViewPanel);
				dropDown.Items.Add(toolStripControlHost);
				dropDown.Padding = new Padding(0);
				toolStripControlHost.Padding = new Padding(0);
				toolStripControlHost.Margin = new Padding(0);
				// InitContentMenuItem later hands this drop-down to the overview item. If any step
				// above throws, DropDown is not assigned and no overview is attached.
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
				// Groups and rows are visited in map and list order; only control values change
				// here, never the map.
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
						// The control type picks the reading path: a check box expects a bool, a
						// label expects a string, and any other control type is skipped.
						if (contrastValueControl.Control is CheckBox)
						{
							bool value;
							// When both ContrstClass and ContrastObject are set, the static field
							// wins and the object is ignored.
							if (contrastValueControl.ContrstClass != null)
							{
								// The named member must exist and hold a bool. A missing name or
								// another type throws, and the one catch around both loops stops
								// the remaining controls from updating.
								value = (bool)contrastValueControl.ContrstClass.GetField(contrastValueControl.ContrastProperty).GetValue(null);
							}
							else
							{
								// ContrastObject cannot be null here, since entries with neither
								// source were skipped above. Check boxes read an instance property
								// of it, not a field.
								value = (bool)contrastValueControl.ContrastObject.GetType().GetProperty(contrastValueControl.ContrastProperty).GetValue(contrastValueControl.ContrastObject, null);
							}
							(contrastValueControl.Control as CheckBox).Checked = value;
						}
						else if (contrastValueControl.Control is Label)
						{
							string value;
							if (contrastValueControl.ContrstClass != null)
							{
								// A null field value casts to a null string without error and is
								// passed on unchanged.
								value = (string)contrastValueControl.ContrstClass.GetField(contrastValueControl.ContrastProperty).GetValue(null);
							}
							else
							{
								// For labels, the instance path uses GetField, unlike the property
								// lookup used for check boxes.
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


		/// <summary>
		/// Handles both the switch-user item and each saved-login child under it.
		/// toolStripMenuItem_Item_Click also calls it directly, with the parent item as sender,
		/// when logged out. A sender that is not a menu item does nothing.
		/// </summary>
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
					// The as cast returns null for a Tag of any other type, and the login then
					// proceeds exactly as for the parent item.
					historyLoginInfo = menuItem.Tag as HistoryLoginInfo;
				}
				// The last argument is false here; DoReConnectLogin passes true.
				DoLogin(this, historyLoginInfo, false);
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}



		/// <summary>
		/// Shared click handler for function items whose Tag is a payload number; the builders
		/// above set those numbers. Items with their own click handlers never reach this method.
		/// </summary>
		private void toolStripMenuItem_Item_Click(object sender, EventArgs e)
		{
			try
			{
				// While logged out, every function item starts a login instead, with no preset
				// account.
				if (!this.isLogin)
				{
					// The parent item is passed as sender, so no saved login is picked. This
					// method does not run the clicked function afterwards.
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
				ZDBaseUserControl.TriggerEvent(this, InfoType.MENU_CLICK, menuItem.Tag);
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
					// Uses this account's default saved login. The last argument is false, as for
					// a manual switch.
					DoLogin(this, this.accountInfo.DefaultLoginInfo, false);
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}




		/// <summary>
		/// Retries dropped stock and outer-futures logins one account at a time on a background
		/// task, so the caller returns at once. Each login is marshalled to that menu's UI thread
		/// with Invoke, which blocks the task until DoLogin returns. The task then waits on
		/// autoEventStart until that login has finished before moving on. The catch here covers
		/// only creating and starting the task, not the work inside it.
		/// </summary>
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
							// Accounts without a default login are skipped, and the loop does not
							// wait for them.
							HistoryLoginInfo loginInfo = menu.accountInfo.DefaultLoginInfo;
							if (loginInfo != null)
							{
								// Invoke is synchronous, so the flags and DoLogin run on the UI
								// thread before WaitOne is reached.
								menu.Invoke(new Action(() =>
								{
									// Both flags are set before DoLogin so the login started by
									// the event already sees them. LoginStateChanged clears
									// IsReConnectLogin again on the next state change.
									menu.accountInfo.IsReConnectLogin = true;
									menu.accountInfo.IsNeedSyn = false;
									DoLogin(menu, loginInfo, true);
								}));
								// Blocks the background task, never the UI thread, until
								// autoEventStart is signalled for this login.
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
		/// Rebuilds the switch-user submenu from saved login history for this control's trade type.
		/// When called off the UI thread, it re-invokes itself there and returns, since it changes
		/// menu items.
		/// </summary>
		private void InitAccountPanel()
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new Action(() => InitAccountPanel()));
					return;
				}
				// History is keyed by these codes: StockHA 1, Futures 0, FuturesInner 4. Other
				// types except All keep the empty key, and All returns before anything is cleared.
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
					// Example: with saved entries keyed A, A and B while logged in as B, grouping
					// leaves A and B, and this filter leaves a single item for A.
					loginInfoList = loginInfoList.Where(x => x.Key != this.accountInfo.DefaultLoginInfo.Key).ToList();
				}
				// A menu item's default drop-down is a ToolStripDropDownMenu, so its Items is the
				// same collection cleared above.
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
					// Every child uses the same handler as the parent item.
					menuItem.Click += new EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);
					dropDownMenu.Items.Add(menuItem);
				}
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
				// The border and the menu renderer are reset for every trade type on each style
				// refresh.
				this.panel_container.BorderColor = GlobalValues.MainBackColor;
				this.contextMenuStrip.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
				if (this.TradeType == TradeType.All)
				{
					// Only the caption selection colour comes from the colorConfig argument; every
					// other colour here is read from GlobalValues.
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
				// The overview panel takes the theme's trade colours, and every heading label and
				// row control below gets the same theme fore colour.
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











	}
}
