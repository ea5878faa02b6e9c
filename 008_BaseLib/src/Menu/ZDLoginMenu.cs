/*
 * Provides a login button for one trade type on the main menu bar. It shows a caption label that
 * changes colour with its account's login state, paints login progress, opens a per-type menu on
 * right-click and starts a login on left-click. Each instance is bound to one AccountDataInfo
 * chosen in InitControl, and the account's state and progress events are moved onto the UI thread
 * before menu items and colours are updated. Menu item lists live per trade type in a static
 * dictionary shared by all instances, so the TELNORIO button and the common account menu can
 * borrow the Futures and Stock lists as sub-menus. Static batch login methods walk every instance
 * on a background task and share one AutoResetEvent, so logins start one after another, each
 * released when LoginStateChanged sees the account stop logging in.
 */
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using BaseLib.ZDMenuTrip;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace BaseLib.Menu
{
    /// <summary>
    /// 主菜单的菜单按钮
    /// </summary>
    public partial class ZDLoginMenu : ZDBaseUserControl
    {
        #region 集合
        /// <summary>
        /// Every instance built through the public constructor is added here, and the static batch
        /// login methods walk this list in order.
        /// </summary>
        public static List<ZDLoginMenu> LoginMenuList = new List<ZDLoginMenu>();
        /// <summary>
        /// Caption colour chosen per trade type in InitControl. It stays Color.Empty for TELNORIO
        /// and All, and SetControlColor overwrites the caption's colour anyway.
        /// </summary>
        private Color captionBackColor;
        /// <summary>
        /// Colour pair last chosen by SetControlColor. MouseLeave restores the caption background
        /// from it after the hover colour, so it must have been set, which Load does through
        /// SetControlColor.
        /// </summary>
        protected ColorTableGroup controlColor;
        /// <summary>
        /// Keyed by trade type and shared by all instances. GetConfig creates entries lazily, so
        /// any button or the common account menu asking for the same type gets the same Config and
        /// the same ToolStripItem objects.
        /// </summary>
        private static Dictionary<TradeType, Config> configDic = new Dictionary<TradeType, Config>();
        #endregion

        #region 颜色或大小
        /// <summary>
        /// Starts unsignalled and is shared by DoLogin, DoRestartLogin and DoReConnectLogin. As an
        /// AutoResetEvent, each Set lets one waiting WaitOne through, which makes batch logins go
        /// one account at a time. LoginStateChanged sets it whenever an account stops logging in.
        /// </summary>
        static AutoResetEvent autoEventStart = new AutoResetEvent(false);
        /// <summary>
        /// Alpha 200 of 255 makes the progress fill drawn in tsm_Caption_Paint partly see-through
        /// over the caption.
        /// </summary>
        private static Brush progressBrush = new SolidBrush(Color.FromArgb(200
            , Color.SeaGreen.R
            , Color.SeaGreen.G
            , Color.SeaGreen.B));
        /// <summary>
        /// Each pair is foreground then background. SetControlColor maps every AccountState to one
        /// of these.
        /// </summary>
        protected static readonly ColorTableGroup unLoginColor = new ColorTableGroup(Color.White, Color.Gray);
        protected static readonly ColorTableGroup loginColor = new ColorTableGroup(Color.White, Color.SeaGreen);
        protected static readonly ColorTableGroup partialLoginColor = new ColorTableGroup(Color.White, Color.Chocolate);
        protected static readonly ColorTableGroup disconnectionColor = new ColorTableGroup(Color.White, GlobalValues.buyForeColor);
        /// <summary>
        /// Shared by the Timeout and LoginError states: dark red text on gray.
        /// </summary>
        protected static readonly ColorTableGroup timeoutColor = new ColorTableGroup(Color.DarkRed, Color.Gray);
        private Color ControlBackColor = Color.LightGray;
        /// <summary>
        /// Texts looked up once when the type is initialized. Caption_MouseEnter uses them as the
        /// tooltip for the Disconnection and Timeout states.
        /// </summary>
        protected static readonly string errorMsg_disconnection = GlobalFunctions.getTxtByKey("Msg_Content_100546");
        protected static readonly string errorMsg_timeout = GlobalFunctions.getTxtByKey("Msg_Content_100547");
        /// <summary>
        /// Pairs a control shown in the overview panel with the source of its value.
        /// CreateOverViewControl uses only Control, for layout.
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
        /// Holds a foreground and background colour as one pair.
        /// </summary>
        protected class ColorTableGroup
        {
            public ColorTableGroup()
            {

            }

            public ColorTableGroup(Color foreColor, Color backColor)
            {
                this.ForeColor = foreColor;
                this.BackColor = backColor;
            }
            public Color ForeColor { get; set; }
            public Color BackColor { get; set; }
        }
        /// <summary>
        /// Holds one overview panel, the drop-down that can host it, and the labels with their
        /// value controls, which CreateOverViewControl lays out as rows.
        /// </summary>
        protected class OverViewConfig
        {
            public OverViewConfig()
            {
                ControlListDic = new Dictionary<Label, List<ContrastValueControl>>();
                overViewPanel = new PanelWithCustomBorder();
                DropDown = new ToolStripDropDown();
            }
            /// <summary>
            /// Each label heads one or more rows, followed by its value controls in the columns to
            /// its right.
            /// </summary>
            public Dictionary<Label, List<ContrastValueControl>> ControlListDic { get; set; }
            public PanelWithCustomBorder overViewPanel { get; set; }
            public ToolStripDropDown DropDown { get; set; }
        }
        /// <summary>
        /// Per trade type settings stored in configDic: the items shown on right-click, history
        /// entries and the optional overview setup.
        /// </summary>
        protected class Config
        {
            public Config(TradeType tradeType)
            {
                this.TradeType = tradeType;
                this.HistoryLoginedUserList = new List<ToolStripItem>();
            }

            public TradeType TradeType { get; set; }
            /// <summary>
            /// Null until a trade type's menu init assigns it. TakeItems iterates it, so it needs
            /// to be set before anything takes the items.
            /// </summary>
            public List<ToolStripItem> MenuItemList { get; set; }
            /// <summary>
            /// Created empty in the constructor, so callers can add to it without a null check.
            /// </summary>
            public List<ToolStripItem> HistoryLoginedUserList { get; set; }
            public OverViewConfig OverViewConfig { get; set; }
        }
        #endregion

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
        private ToolStripMenuItem toolStripMenuItem_Account_TradeType_TELNORIO;
        private ToolStripMenuItem toolStripMenuItem_Account_TradeType_Futures;
        private ToolStripMenuItem toolStripMenuItem_Account_TradeType_Stock;
        private ToolStripMenuItem toolStripMenuItem_AccountItem;
        /// <summary>
        /// Builds the right-click menu for the TELNORIO button and stores it as the TELNORIO
        /// Config's MenuItemList. The three trade-type entries each open the login form for their
        /// type. They are also where Load and MouseDown hang the Futures and Stock menus, and where
        /// the login success and exit handlers set the tick. On an exception the error is logged
        /// and the list is not stored.
        /// </summary>
        private void InitContentMenuItem_TELNORIO()
        {
            try
            {
                List<ToolStripItem> menuItemList = new List<ToolStripItem>();
                this.toolStripMenuItem_ChangeLoginUser = new ToolStripMenuItem();
                this.toolStripMenuItem_ChangeLoginUser.Name = "toolStripMenuItem_ChangeLoginUser";
                this.toolStripMenuItem_ChangeLoginUser.Size = new Size(120, 22);
                this.toolStripMenuItem_ChangeLoginUser.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ChangeLoginUser_1");
                this.toolStripMenuItem_ChangeLoginUser.Click += new System.EventHandler(this.toolStripMenuItem_ChangeLoginUser_Click);

                menuItemList.Add(this.toolStripMenuItem_ChangeLoginUser);


                toolStripMenuItem_ModifyPassword = new ToolStripMenuItem();
                toolStripMenuItem_ModifyPassword.Name = "toolStripMenuItem_ModifyPassword";
                toolStripMenuItem_ModifyPassword.Size = new Size(120, 22);
                toolStripMenuItem_ModifyPassword.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyPassword_1");
                // The Tag tells the shared toolStripMenuItem_Item_Click handler which action this
                // item stands for.
                toolStripMenuItem_ModifyPassword.Tag = MenuItemType.ModifyPassword;
                toolStripMenuItem_ModifyPassword.Click += new EventHandler(this.toolStripMenuItem_Item_Click);

                menuItemList.Add(toolStripMenuItem_ModifyPassword);

                var toolStripMenuItem_AccountBinding = new ToolStripMenuItem();
                toolStripMenuItem_AccountBinding.Name = "toolStripMenuItem_AccountBinding";
                toolStripMenuItem_AccountBinding.Size = new Size(120, 22);
                toolStripMenuItem_AccountBinding.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AccountBinding_1");
                // Handled inline: raises the account-binding form event for TELNORIO. The ?. makes
                // the click do nothing when no handler is attached.
                toolStripMenuItem_AccountBinding.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    FormOperationEvents.OnOpenFormAccountBinding?.Invoke(this, new ZDOperationEventArgs(TradeType.TELNORIO));
                });
                menuItemList.Add(toolStripMenuItem_AccountBinding);

                menuItemList.Add(new ToolStripSeparator());

                // Click opens the login form preset to TELNORIO. OnOpenFormLoginSystem is invoked
                // directly, without ?., so it needs a subscriber by the time the item is clicked.
                toolStripMenuItem_Account_TradeType_TELNORIO = new ToolStripMenuItem();
                toolStripMenuItem_Account_TradeType_TELNORIO.Size = new Size(120, 22);
                toolStripMenuItem_Account_TradeType_TELNORIO.Text = GlobalFunctions.getTxtByKey("MenuItem_Account_TradeType_TELNORIO");
                toolStripMenuItem_Account_TradeType_TELNORIO.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    FormOperationEvents.LoginEvents.OnOpenFormLoginSystem.Invoke(toolStripMenuItem_Account_TradeType_Stock, new ZDOperationEventArgs<OpenLoginFormArgs>(new OpenLoginFormArgs()
                    {
                        TradeType = TradeType.TELNORIO
                    }));
                });
                menuItemList.Add(toolStripMenuItem_Account_TradeType_TELNORIO);

                toolStripMenuItem_Account_TradeType_Futures = new ToolStripMenuItem();
                toolStripMenuItem_Account_TradeType_Futures.Size = new Size(120, 22);
                toolStripMenuItem_Account_TradeType_Futures.Text = GlobalFunctions.getTxtByKey("FormTradeSearchFutures_Title");
                toolStripMenuItem_Account_TradeType_Futures.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    FormOperationEvents.LoginEvents.OnOpenFormLoginSystem.Invoke(toolStripMenuItem_Account_TradeType_Stock, new ZDOperationEventArgs<OpenLoginFormArgs>(new OpenLoginFormArgs()
                    {
                        TradeType = TradeType.Futures
                    }));
                });
                menuItemList.Add(toolStripMenuItem_Account_TradeType_Futures);

                toolStripMenuItem_Account_TradeType_Stock = new ToolStripMenuItem();
                toolStripMenuItem_Account_TradeType_Stock.Size = new Size(120, 22);
                toolStripMenuItem_Account_TradeType_Stock.Text = GlobalFunctions.getTxtByKey("FormTradeSearchStock_Title");
                toolStripMenuItem_Account_TradeType_Stock.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    FormOperationEvents.LoginEvents.OnOpenFormLoginSystem.Invoke(toolStripMenuItem_Account_TradeType_Stock, new ZDOperationEventArgs<OpenLoginFormArgs>(new OpenLoginFormArgs()
                    {
                        TradeType = TradeType.Stock
                    }));
                });
                menuItemList.Add(toolStripMenuItem_Account_TradeType_Stock);

                menuItemList.Add(new ToolStripSeparator());

                // Logout raises LOGINOUT through toolStripMenuItem_LoginOut_Click.
                // TELNORIO_Child_OnLoginSuccess keeps it enabled only while some TELNORIO account
                // is logged in.
                this.toolStripMenuItem_LoginOut = new ToolStripMenuItem();
                this.toolStripMenuItem_LoginOut.Name = "toolStripMenuItem_LoginOut";
                this.toolStripMenuItem_LoginOut.Size = new Size(120, 22);
                this.toolStripMenuItem_LoginOut.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_LoginOut_1");
                this.toolStripMenuItem_LoginOut.Click += new System.EventHandler(this.toolStripMenuItem_LoginOut_Click);
                menuItemList.Add(this.toolStripMenuItem_LoginOut);

                // Stored in the static per-type config rather than on the instance, so code
                // holding only the trade type can reach this list.
                GetConfig(TradeType.TELNORIO).MenuItemList = menuItemList;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Lays out an overview panel as a grid. Each label goes in column 0. Its value controls
        /// fill column 1, or columns 1 and 2 two per row once a label has more than two controls.
        /// Columns are then sized to the widest text in them, and the panel is sized to fit.
        /// Example: labels with 1, 3 and 2 controls give 1 + 2 + 2 = 5 rows and 3 columns.
        /// </summary>
        private static void CreateOverViewControl(PanelWithCustomBorder overViewPanel
            , Dictionary<Label, List<ContrastValueControl>> overViewControlListDic)
        {
            try
            {
                overViewPanel.BorderWidth = 1;
                overViewPanel.UpBorderFlag = true;
                overViewPanel.DownBorderFlag = true;
                overViewPanel.LeftBorderFlag = true;
                overViewPanel.RightBorderFlag = true;
                overViewPanel.Margin = new System.Windows.Forms.Padding(0);
                overViewPanel.Padding = new System.Windows.Forms.Padding(0);
                // Every row has this fixed height, and the final panel height is derived from it.
                int H = 26.ToDpiSize();
                int maxCount = 2;
                // A label with n controls needs n rows when n ≤ 2 and ceil(n / 2) rows otherwise:
                // 1 → 1, 2 → 2, 3 → 2, 5 → 3.
                int row = overViewControlListDic.Sum(x => { return (x.Value.Count > maxCount) ? (int)Math.Ceiling(x.Value.Count / 2.0) : x.Value.Count; });
                // A third column is needed only when some label spreads its controls two to a row.
                int col = (overViewControlListDic.Where(x => { return x.Value.Count > maxCount; }).Count() > 0) ? (3) : (2);

                TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
                tableLayoutPanel.BackColor = Color.Transparent;
                tableLayoutPanel.ColumnCount = col;

                for (int i = 0; i < col; i++)
                {
                    // The 80 px widths are provisional and are replaced by measured widths further
                    // down.
                    tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80));
                }
                tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
                tableLayoutPanel.Name = "tableLayoutPanel1";
                tableLayoutPanel.RowCount = row;
                for (int i = 0; i < row; i++)
                {
                    tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, H));
                }
                // This size is also provisional; the last two statements overwrite width and
                // height.
                tableLayoutPanel.Size = new System.Drawing.Size(462, 278);
                tableLayoutPanel.TabIndex = 0;
                tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
                overViewPanel.Controls.Add(tableLayoutPanel);

                // colIndex starts at 1 because column 0 holds the labels.
                int rowIndex = 0;
                int colIndex = 1;

                //添加控件并设置DOCK属性
                foreach (var item in overViewControlListDic.Keys)
                {
                    item.AutoSize = false;
                    item.Margin = new System.Windows.Forms.Padding(0);
                    item.Dock = DockStyle.Fill;
                    item.TextAlign = ContentAlignment.MiddleRight;
                    tableLayoutPanel.Controls.Add(item, 0, rowIndex);

                    List<ContrastValueControl> controlList = overViewControlListDic[item];
                    bool MultiRow = controlList.Count > maxCount;
                    for (int i = 0; i < controlList.Count; i++)
                    {
                        Control addControl = controlList[i].Control;
                        // Two per row: when colIndex reaches col (3), the next control wraps to
                        // column 1 of a new row. For 3 controls: (r,1), (r,2), (r+1,1).
                        if (MultiRow)
                        {
                            if (colIndex >= col)
                            {
                                rowIndex++;
                                colIndex = 1;
                            }
                        }
                        else
                        {
                            // One per row: the first control sits beside the label and each later
                            // one goes to column 1 of the next row. For 2 controls: (r,1),
                            // (r+1,1).
                            if (i > 0)
                            {
                                rowIndex++;
                                colIndex = 1;
                            }
                        }
                        tableLayoutPanel.Controls.Add(addControl, colIndex++, rowIndex);
                        addControl.AutoSize = false;
                        addControl.Margin = new System.Windows.Forms.Padding(0);
                        addControl.Dock = DockStyle.Fill;
                    }
                    // The next label always starts a fresh row, even when the last row still has a
                    // free cell.
                    rowIndex++;
                    colIndex = 1;
                }

                float controlWidth = 0.0f;

                // Text widths are measured with this panel's Graphics and font, so the result
                // follows the panel's current font.
                Graphics g = tableLayoutPanel.CreateGraphics();
                Font font = tableLayoutPanel.Font;
                // Each column becomes as wide as the widest Text of any control in it, plus 10 px.
                // A column with no controls ends up 10 px wide.
                for (int i = 0; i < tableLayoutPanel.ColumnStyles.Count; i++)
                {
                    float Width = 0.0f;
                    for (int j = 0; j < tableLayoutPanel.RowStyles.Count; j++)
                    {
                        //先判断Control是否为null  
                        Control cellControl = tableLayoutPanel.GetControlFromPosition(i, j);
                        if (cellControl != null)
                        {
                            float TmpWidth = GlobalFunctions.GetStringWidth(g, font, cellControl.Text);
                            if (cellControl is CheckBox)
                            {
                                //加CheckBox的控件宽度
                                TmpWidth += 25;
                            }
                            if (TmpWidth > Width)
                            {
                                Width = TmpWidth;
                            }
                        }
                    }
                    tableLayoutPanel.ColumnStyles[i].Width = Width + 10;
                    controlWidth += tableLayoutPanel.ColumnStyles[i].Width;
                }

                // Width is the column sum plus 5 px. Height adds one pixel per row: 5 rows with H
                // = 26 give 5 × 26 + 5 = 135.
                overViewPanel.Width = tableLayoutPanel.Width = (int)controlWidth + 5;
                overViewPanel.Height = tableLayoutPanel.Height = row * H + row;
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

        /// <summary>
        /// True only in the Login state; LoadingData and the error states count as not logged in.
        /// </summary>
        public bool isLogin
        {
            get
            {
                return this.accountInfo.LoginState == AccountState.Login;
            }
        }
        /// <summary>
        /// Asks for the login-management view, but only when CanOpenLoginForm allows it for this
        /// button's type.
        /// </summary>
        private void toolStripMenuItem_ManageAccount_Click(object sender, EventArgs e)
        {
            try
            {
                //检查是否正在登录
                if (!CanOpenLoginForm(TradeType))
                {
                    return;
                }

                ZDBaseUserControl.TriggerEvent(this, InfoType.TOLOGINMANAGE, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Logout is handed off as a LOGINOUT event, and the handler of that event performs the
        /// exit.
        /// </summary>
        private void toolStripMenuItem_LoginOut_Click(object sender, EventArgs e)
        {
            try
            {
                ZDBaseUserControl.TriggerEvent(this, InfoType.LOGINOUT, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Refreshes the overview values just before the drop-down shows, if this type has an
        /// overview setup. configDic is indexed directly, so a missing entry throws, and the
        /// exception is logged.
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
        /// Enables or disables the items that apply only when logged in. MoneyTrend also needs the
        /// Futures account's front server to be ZDTrade.
        /// </summary>
        private void SetStripMenuItemVisible()
        {
            try
            {
                bool isLogin = this.accountInfo.LoginState == AccountState.Login;
                SetStripMenuItemVisible(toolStripMenuItem_ChangeLoginUser, isLogin);
                SetStripMenuItemVisible(toolStripMenuItem_ModifyPassword, isLogin);
                SetStripMenuItemVisible(toolStripMenuItem_MoneyTrend, isLogin && AccountManager.Futures.FrontServer == ZDServers.ZDTrade);
                SetStripMenuItemVisible(toolStripMenuItem_LoginOut, isLogin);
                SetStripMenuItemVisible(toolStripMenuItem_BankFutureTransfer, isLogin);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sets Enabled, not Visible. Items not created for this button's menu are null and are
        /// skipped.
        /// </summary>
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
        /// Builds the flyout that shows ZDAccountControl above the TELNORIO button. It wires that
        /// control's reconnect request to an exit followed by an auto-login with the stored
        /// credentials.
        /// </summary>
        private void InitFlyoutPanel()
        {
            try
            {
                ZDAccountControl accountControl = new ZDAccountControl();
                accountControl.OnReconnect += new EventHandler<ZDOperationEventArgs>((sender, e) =>
                {
                    // Hidden first so the popup is not left open over the login form.
                    flyoutPanel1.HidePopup(true);
                    // Leaves the current TELNORIO login first, then reopens the login form with auto
                    // login.
                    FormOperationEvents.LoginEvents.OnExitLogin.Invoke(this, new ZDOperationEventArgs(TradeType.TELNORIO));
                    // The user type is forced to TELNORIO whatever the control sent.
                    e.UserType = ZDUserType.TELNORIO;
                    AccountDataInfo account = AccountManager.GetLoginInfo(e.UserType);
                    OpenLoginFormArgs args = new OpenLoginFormArgs
                    {
                        TradeType = account.TradeType,
                        LoginUserTypeSelectMode = LoginUserTypeSelectMode.TradeType,
                        AutoLogin = true,
                    };
                    // Reuses the stored history entry for this user when there is one, so its
                    // other settings carry over. Otherwise a minimal entry with only the user id
                    // and type is made.
                    HistoryLoginInfo loginInfo = HistoryLoginInfo.GetValue(account.UserType, account.LoginAccountView.UserId);
                    if (loginInfo == null)
                    {
                        loginInfo = new HistoryLoginInfo();
                        loginInfo.userId = account.LoginAccountView.UserId;
                        loginInfo.UserType = account.UserType;
                    }
                    // The password always comes from the current account view and overwrites any
                    // stored one.
                    loginInfo.userPwd = account.LoginAccountView.Password;
                    args.DefaultUser = loginInfo;
                    // Marked as a reconnect before the form opens; LoginStateChanged clears the
                    // flag on the next state change.
                    account.IsReConnectLogin = true;
                    ZDOperationEventArgs<OpenLoginFormArgs> eventArgs = new ZDOperationEventArgs<OpenLoginFormArgs>(args);
                    FormOperationEvents.LoginEvents.OnOpenFormLoginSystem.Invoke(sender, eventArgs);
                });

                // The flyout is set up between BeginInit/EndInit and SuspendLayout/ResumeLayout,
                // so its properties apply in one pass.
                this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
                ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
                this.flyoutPanel1.SuspendLayout();

                this.flyoutPanel1.Controls.Add(accountControl);
                this.flyoutPanel1.Location = new System.Drawing.Point(140, 64);
                this.flyoutPanel1.LookAndFeel.SkinName = "Office 2016 Colorful";
                this.flyoutPanel1.LookAndFeel.UseDefaultLookAndFeel = false;
                this.flyoutPanel1.Name = "flyoutPanel1";
                // Manual anchoring means Options.Location, set in Caption_MouseEnter, decides
                // where the flyout appears.
                this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
                this.flyoutPanel1.Options.CloseOnOuterClick = true;
                this.flyoutPanel1.OwnerControl = this;
                // Fixed size scaled for system DPI. Caption_MouseEnter overrides the height each
                // time the flyout opens.
                this.flyoutPanel1.Size = new System.Drawing.Size(420, 105).ConvertToSystemDpiSize();
                this.flyoutPanel1.TabIndex = 2;
                this.Controls.Add(this.flyoutPanel1);
                // Index 0 puts the flyout at the front of the z-order, above the caption panel.
                this.Controls.SetChildIndex(this.flyoutPanel1, 0);
                ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
                this.flyoutPanel1.ResumeLayout(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        DevExpress.Utils.FlyoutPanel flyoutPanel1;

        /// <summary>
        /// Returns the shared Config for a type, creating and storing an empty one the first time.
        /// It returns null only after an exception has been logged.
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
        #region 定义变量
        /// <summary>
        /// Static, so it applies to every button. It takes effect in each button's Load, so it must
        /// be set before Load runs.
        /// </summary>
        public static bool SupportTELNORIO { get; set; }
        private TradeType tradeType;
        /// <summary>
        /// Its ItemColor is kept equal to the caption background by SetControlColor.
        /// </summary>
        private LoginMenuRender render;
        public TradeType TradeType
        {
            get
            {
                return tradeType;
            }
        }
        /// <summary>
        /// The account this button shows. InitControl picks it from the trade type and leaves it
        /// null for Strategy and unlisted types.
        /// </summary>
        public AccountDataInfo accountInfo;
        /// <summary>
        /// A WinForms timer, so Timer_Tick runs on the UI thread, once a second once started.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Countdown start in seconds; timeoutInt counts down from it in Timer_Tick.
        /// </summary>
        const int timeout = 30;
        int timeoutInt = timeout;

        #endregion

        #region 登录成功后更新登录按钮状态及登录按钮内的账号列表
        /// <summary>
        /// Setup shared by every button; the public constructor chains here. It registers the
        /// instance in ZDBaseUserControl.InstanceList and subscribes it to the static
        /// NetworkAvailabilityChanged event, which then holds a reference to it.
        /// </summary>
        private ZDLoginMenu()
        {
            InitializeComponent();
            ZDBaseUserControl.InstanceList.Add(this);
            render = new LoginMenuRender();
            timer.Interval = 1000;
            timer.Tick += new System.EventHandler(Timer_Tick);
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);
        }
        /// <summary>
        /// Order matters. tradeType is set first because InitOverView, InitContentMenuItem and
        /// InitControl all read TradeType. The menu items must exist before InitControl copies the
        /// caption text to toolStripMenuItem_AccountItem.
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
        /// <summary>
        /// Binds the button to its account. It picks the AccountDataInfo and caption text for the
        /// trade type, subscribes to the events that drive colour, progress and menu state, then
        /// builds the account panel.
        /// </summary>
        private void InitControl()
        {
            try
            {
                switch (this.TradeType)
                {
                    case TradeType.TELNORIO:
                        accountInfo = AccountManager.TELNORIO;
                        this.Text = this.TradeType.GetTradeTypeConfig().Text;
                        // The TELNORIO button listens to every account's login and exit so it can
                        // tick the matching trade-type entry.
                        AccountManager.OnLoginSuccess += AccountManager_OnLoginSuccess;
                        AccountManager.OnLoginExit += AccountManager_OnLoginExit;
                        break;
                    case TradeType.Stock:
                    // Stock and StockHA share the StockHK account and its caption.
                    case TradeType.StockHA:
                        accountInfo = AccountManager.StockHK;
                        this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_StockHA");
                        captionBackColor = Color.RoyalBlue;
                        break;
                    case TradeType.Futures:
                        accountInfo = AccountManager.Futures;
                        this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_FuturesOut");
                        captionBackColor = Color.Purple;
                        // Only the Futures button follows these events, to switch its funds and
                        // report items with the account type and server.
                        AccountManager.Futures.OnLoginSuccess += Futures_OnLoginSuccess;
                        AccountManager.Futures.OnLoginExit += Futures_OnLoginExit;
                        break;
                    case TradeType.FuturesInner:
                        accountInfo = AccountManager.FuturesCN;
                        this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_FuturesCN");
                        captionBackColor = Color.Brown;
                        // Only these two types narrow the caption by the container's border width
                        // here; a later resize sets it to Width - 3.
                        tsm_Caption.Width = this.Width - panel_container.BorderWidth;
                        break;
                    case TradeType.Spot:
                        accountInfo = AccountManager.Spot;
                        this.Text = GlobalFunctions.getTxtByKey("MenuOption_OverView_Spot");
                        captionBackColor = Color.Coral;
                        tsm_Caption.Width = this.Width - panel_container.BorderWidth;
                        break;
                    case TradeType.All:
                        // All has no shared account. It gets a fresh AccountDataInfo with only
                        // TradeType set, and its left-click runs the batch DoLogin.
                        accountInfo = new AccountDataInfo();
                        accountInfo.TradeType = this.TradeType;
                        this.Text = GlobalFunctions.getTxtByKey("Common_TradeType_All_1");
                        break;
                    case TradeType.Strategy:
                        break;
                    default:
                        break;
                }
                tsm_Caption.BackColor = captionBackColor;
                tsm_Caption.ForeColor = Color.White;
                InitAccountPanel();

                // TELNORIO also repaints on each child's progress and recolours on each child's
                // login and exit.
                if (TradeType == TradeType.TELNORIO)
                {
                    foreach (var item in AccountManager.TELNORIOContainsList)
                    {
                        item.OnLoginProgressChanged += AccountInfo_OnLoginProgressChanged;
                        item.OnLoginSuccess += TELNORIO_Child_OnLoginSuccess;
                        item.OnLoginExit += TELNORIO_Child_OnLoginSuccess;
                    }
                }

                // Skipped for Strategy and unlisted types, which leave accountInfo null.
                if (accountInfo != null)
                {
                    accountInfo.OnLoginStateChanged += new EventHandler(AccountInfo_OnLoginStateChanged);
                    accountInfo.OnLoginProgressChanged += new EventHandler(AccountInfo_OnLoginProgressChanged);
                }
                if (toolStripMenuItem_AccountItem != null)
                {
                    toolStripMenuItem_AccountItem.Text = this.Text;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Subscribed only by the TELNORIO button, this ticks the entry for the account type that
        /// just logged in. It re-invokes itself on the UI thread. A sender that is not an
        /// AccountDataInfo is ignored, and types other than the three leave the entries unchanged.
        /// </summary>
        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => AccountManager_OnLoginSuccess(sender, e)));
                    return;
                }
                AccountDataInfo account = sender as AccountDataInfo;
                if (account == null)
                {
                    return;
                }
                switch (account.TradeType)
                {
                    case TradeType.Futures:
                        this.toolStripMenuItem_Account_TradeType_Futures.Checked = true;
                        break;
                    case TradeType.Stock:
                        this.toolStripMenuItem_Account_TradeType_Stock.Checked = true;
                        break;
                    case TradeType.TELNORIO:
                        this.toolStripMenuItem_Account_TradeType_TELNORIO.Checked = true;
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
        /// Mirror of the success handler: clears the tick for the account type that exited.
        /// </summary>
        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => AccountManager_OnLoginExit(sender, e)));
                    return;
                }
                AccountDataInfo account = sender as AccountDataInfo;
                if (account == null)
                {
                    return;
                }
                switch (account.TradeType)
                {
                    case TradeType.Futures:
                        this.toolStripMenuItem_Account_TradeType_Futures.Checked = false;
                        break;
                    case TradeType.Stock:
                        this.toolStripMenuItem_Account_TradeType_Stock.Checked = false;
                        break;
                    case TradeType.TELNORIO:
                        this.toolStripMenuItem_Account_TradeType_TELNORIO.Checked = false;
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
        /// Control.Invoke runs the action directly when already on the UI thread, so this works
        /// from either thread. A Sub account gets funds out, transfer and day-settle report
        /// disabled. The report stays enabled only on the ZDTrade front server, and the sub-account
        /// item is hidden either way.
        /// </summary>
        private void Futures_OnLoginSuccess(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.toolStripMenuItem_subaccount.Visible = false;
                this.toolStripMenuItem_MoneyOut.Enabled = AccountManager.Futures.AccountType != AccountType.Sub;
                this.toolStripMenuItem_MoneyTransfer.Enabled = AccountManager.Futures.AccountType != AccountType.Sub;
                this.toolStripMenuItem_DaySettleReport.Enabled = AccountManager.Futures.AccountType != AccountType.Sub;
                this.toolStripMenuItem_Report.Enabled = AccountManager.Futures.FrontServer == ZDServers.ZDTrade;
            }));
        }
        /// <summary>
        /// A Futures logout restores those items to enabled and leaves the sub-account item hidden.
        /// </summary>
        private void Futures_OnLoginExit(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.toolStripMenuItem_subaccount.Visible = false;
                this.toolStripMenuItem_MoneyOut.Enabled = true;
                this.toolStripMenuItem_MoneyTransfer.Enabled = true;
                this.toolStripMenuItem_DaySettleReport.Enabled = true;
                this.toolStripMenuItem_Report.Enabled = true;
            }));
        }

        /// <summary>
        /// Re-invokes itself on the UI thread, then recolours the TELNORIO caption from the
        /// parent's and the children's states.
        /// </summary>
        private void TELNORIO_Child_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => TELNORIO_Child_OnLoginSuccess(sender, e)));
                    return;
                }
                SetControlColor();
                // Logout stays enabled while any TELNORIO account is logged in. This handler is also
                // wired to the children's exit event; it reads the current state, so it serves
                // both.
                this.toolStripMenuItem_LoginOut.Enabled = AccountManager.TELNORIOList.Count(x => x.IsLoggedIn) != 0;
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the right-click menu's font in step with the button's. contextMenuStrip may not
        /// exist yet when the font is first set, hence the null check.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                if (contextMenuStrip != null)
                {
                    contextMenuStrip.Font = value;
                }
            }
        }

        /// <summary>
        /// Every instance records network availability globally. Only the button bound to FuturesCN
        /// goes on to mark disconnection, play the alarm and schedule the reconnect.
        /// </summary>
        private void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            try
            {
                GlobalValues.IsAvailableNetwork = e.IsAvailable;
                if (this.accountInfo != AccountManager.FuturesCN)
                {
                    return;
                }
                if (!e.IsAvailable)
                {
                    // Only a login still in progress is switched to Disconnection; an account
                    // already logged in keeps its state here.
                    if (AccountManager.FuturesCN.IsLogining)
                    {
                        AccountManager.FuturesCN.LoginState = AccountState.Disconnection;
                    }
                    // The alarm plays only when the user's settings store "1" under this key.
                    if (GlobalFunctions.getIniValueFromDic("common", "checkBox_common_notice_NetworkState_flag"
                            , GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
                    }
                }
                else
                {
                    if (AccountManager.FuturesCN.LoginState == AccountState.Disconnection)
                    {
                        // The network event arrives off the UI thread. 15 s after the network
                        // comes back, the login runs again on the UI thread, and only when the
                        // account was marked Disconnection.
                        Task.Delay(15000).ContinueWith(t =>
                        {
                            try
                            {
                                // The outer try has returned long before this runs, so this inner
                                // catch is what logs failures of the delayed work, such as Invoke
                                // on a disposed control.
                                this.Invoke(new Action(() =>
                                {
                                    DoDefaultLogin();
                                    AccountManager.FuturesCN.IsReConnectLogin = true;
                                }));
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Ignores any sender other than this button's account, then refreshes everything through
        /// LoginStateChanged.
        /// </summary>
        private void AccountInfo_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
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
        /// <summary>
        /// Invalidating the caption makes tsm_Caption_Paint redraw the progress bar. TELNORIO
        /// buttons also get this from each child account.
        /// </summary>
        private void AccountInfo_OnLoginProgressChanged(object sender, EventArgs e)
        {
            try
            {
                tsm_Caption.Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Central refresh after any login state change, run on the UI thread. It updates menu
        /// enabling, caption text, colour and the account panel, then syncs forms on a fresh login.
        /// Clearing IsReConnectLogin and setting autoEventStart come last, so a waiting batch login
        /// proceeds only after this button is fully updated.
        /// </summary>
        private void LoginStateChanged()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => LoginStateChanged()));
                    return;
                }
                SetStripMenuItemVisible();
                ResetCaptionText();
                LoginTimer();
                SetControlColor();
                InitAccountPanel();
                // Form sync is skipped when the login is part of a front-server reconnect.
                if (accountInfo.LoginState == AccountState.Login
                    && !GlobalValues.isReconnectedFrontServer)
                {
                    SynchroForm();
                }

                accountInfo.IsReConnectLogin = false;
                // Set only when the account has stopped logging in, whatever the outcome (login,
                // error or timeout). This releases the next account in a batch.
                if (!accountInfo.IsLogining)
                {
                    autoEventStart.Set();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置显示标题
        /// </summary>
        public void ResetCaptionText()
        {
            // Puts back the plain trade-type title in place of the countdown that Timer_Tick
            // writes.
            try
            {
                tsm_Caption.Text = this.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Starts one login for a button. It refuses while another login is running, records
        /// whether the login is part of a multi-account batch, then hands the history entry to the
        /// TOLOGIN event.
        /// </summary>
        public static void DoLogin(ZDLoginMenu menu, HistoryLoginInfo historyLoginInfo, bool isMultiLogin = false)
        {
            try
            {
                //检查是否正在登录
                if (!CanOpenLoginForm(menu.TradeType))
                {
                    return;
                }
                // Set before TriggerEvent so the login handler sees the batch flag.
                menu.accountInfo.IsLoginAll = isMultiLogin;
                ZDBaseUserControl.TriggerEvent(menu, InfoType.TOLOGIN, historyLoginInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Logs in, one after another on a background task, every button that is neither logged in
        /// nor logging in and has default login info. Each later WaitOne waits for
        /// LoginStateChanged to set the event when the previous account stops logging in.
        /// </summary>
        public static void DoLogin()
        {
            try
            {
                Task task = new Task(() =>
                {
                    // Pre-signalled so the first account does not wait.
                    autoEventStart.Set();
                    int index = 0;
                    foreach (ZDLoginMenu menu in ZDLoginMenu.LoginMenuList)
                    {
                        // Accounts already logged in or logging in are skipped before the WaitOne,
                        // so they do not consume the signal.
                        if (menu.accountInfo.LoginState == AccountState.Login)
                        {
                            continue;
                        }
                        if (menu.accountInfo.IsLogining)
                        {
                            continue;
                        }
                        HistoryLoginInfo loginInfo = GlobalFunctions.GetDefaultLoginInfo(menu.TradeType);
                        if (loginInfo == null)
                        {
                            continue;
                        }
                        // The wait comes before the login starts, so the next account does not
                        // start while the previous one is still logging in.
                        autoEventStart.WaitOne();
                        index++;
                        // The login must start on the UI thread. Invoke blocks this task until
                        // DoLogin has returned.
                        menu.Invoke(new Action(() =>
                             {
                                 DoLogin(menu, loginInfo, true);
                             }));

                    }
                    // No login was started, so the user is told. The message box is shown from the
                    // background task.
                    if (index == 0)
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

        /// <summary>
        /// Uses the same one-at-a-time scheme as DoLogin(), but starts after a 2-second pause. It
        /// uses each account's latest login info, marks the login as a reconnect and not as a batch
        /// (isMultiLogin false), and shows no message when nothing is started.
        /// </summary>
        public static void DoRestartLogin()
        {
            try
            {
                Task task = new Task(() =>
                {
                    Thread.Sleep(2000);
                    autoEventStart.Set();
                    foreach (ZDLoginMenu menu in ZDLoginMenu.LoginMenuList)
                    {
                        if (menu.accountInfo.LoginState == AccountState.Login)
                        {
                            continue;
                        }
                        if (menu.accountInfo.IsLogining)
                        {
                            continue;
                        }
                        // Takes the latest login info rather than the default one DoLogin() uses;
                        // accounts without it are skipped.
                        HistoryLoginInfo loginInfo = menu.accountInfo.LatestLoginInfo;
                        if (loginInfo == null)
                        {
                            continue;
                        }
                        autoEventStart.WaitOne();
                        menu.Invoke(new Action(() =>
                              {
                                  menu.accountInfo.IsReConnectLogin = true;
                                  DoLogin(menu, loginInfo, false);
                              }));
                    }
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Logs in again, one at a time, the accounts that dropped on the given front server, then
        /// raises LoginOk. Unlike the other two, the event is Reset first and each WaitOne comes
        /// after the login has started, so the loop waits for that login's state change before
        /// moving on.
        /// </summary>
        public static void DoReConnectLogin(ZDFrontServer server)
        {
            try
            {
                Task task = new Task(() =>
                {
                    autoEventStart.Reset();
                    foreach (ZDLoginMenu menu in ZDLoginMenu.LoginMenuList)
                    {
                        // Only accounts that TELNORIO covers are logged in again, and only if they
                        // are not logged in as Member, are in neither UnLogin nor Login, are not
                        // already logging in, and use the given front server.
                        if (TradeType.TELNORIO.Contains(menu.accountInfo.TradeType)
                            && menu.accountInfo.LoginMode != LoginMode.Member
                            && menu.accountInfo.LoginState != AccountState.UnLogin
                            && menu.accountInfo.LoginState != AccountState.Login
                            && !menu.accountInfo.IsLogining
                            && menu.accountInfo.FrontServer == server)
                        {
                            // Uses the default login info, not the latest one as DoRestartLogin
                            // does.
                            HistoryLoginInfo loginInfo = menu.accountInfo.DefaultLoginInfo;
                            if (loginInfo == null)
                            {
                                continue;
                            }
                            menu.Invoke(new Action(() =>
                            {
                                // ReConnect and IsReConnectLogin are set and IsNeedSyn is cleared,
                                // all before the login starts.
                                menu.accountInfo.ReConnect = true;
                                menu.accountInfo.IsReConnectLogin = true;
                                menu.accountInfo.IsNeedSyn = false;
                                DoLogin(menu, loginInfo, true);
                            }));
                            autoEventStart.WaitOne();
                        }
                    }
                    // Raised even when no account qualified. With an empty LoginMenuList,
                    // FirstOrDefault gives null as the source.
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
        /// Decides whether a new login may start. It returns false when the inner futures server is
        /// reported closed (checked only with the notice flag on). It returns true when no login
        /// has happened or the latest one is not still running. Otherwise it shows a message and
        /// returns false. An exception also counts as false.
        /// </summary>
        private static bool CanOpenLoginForm(TradeType tradeType)
        {
            try
            {
                if (tradeType == TradeType.FuturesInner && GlobalValues.isFuturesInnerNoticeFlag)
                {
                    if (GlobalFunctions.isTradeServerClosedFuturesInner(true))
                    {
                        return false;
                    }
                }

                if (AccountManager.LatestLogin == null)
                {
                    // No login so far, or the latest one has finished: a new login may start.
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
        /// <summary>
        /// Raises SYNCHROFORM for this button; LoginStateChanged calls it after a fresh login.
        /// </summary>
        private void SynchroForm()
        {
            try
            {
                ZDBaseUserControl.TriggerEvent(this, InfoType.SYNCHROFORM, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 鼠标移动到标签时出现层级菜单
        /// </summary>
        public virtual void Caption_MouseEnter()
        {
            // Shows a tooltip with the logged-in user or the failure reason, while the TELNORIO
            // button shows the account flyout instead. The method is virtual, so a subclass can
            // replace it.
            try
            {
                string toolTip = "";
                if (isLogin)
                {
                    if (this.TradeType == TradeType.TELNORIO)
                    {
                        GlobalValues.ZDToolTip.SetDescribeValue(tsm_Caption, "", true);
                        // One row per TELNORIO child plus two, 25 px each plus a 5 px margin, all
                        // DPI-scaled. Three children at unit scaling: 5 × 25 + 5 = 130.
                        flyoutPanel1.Height = (AccountManager.TELNORIOChildrenList.Count + 2) * 25.ToDpiSize() + 5.ToDpiSize();
                        // X is the distance from this button's left edge on screen to the window's
                        // right edge, less the flyout width and 2 px. Y is minus the flyout
                        // height, which puts the flyout above the button.
                        flyoutPanel1.Options.Location = new Point(this.TopLevelControl.Right - this.PointToScreen(new System.Drawing.Point(0, 0)).X - flyoutPanel1.Width - 2
                                    , -flyoutPanel1.Height);
                        flyoutPanel1.ShowPopup(true);
                        return;
                    }
                    else if (this.TradeType == TradeType.Stock || this.TradeType == TradeType.StockHA)
                    {
                        // The Stock user id followed by (M) when the stored user type is "M",
                        // otherwise by (C).
                        toolTip = $"{GlobalValues.CurrentUserStockHK}({(GlobalValues.userTypeStockHK == "M" ? "M" : "C")})";
                    }
                    else
                    {
                        toolTip = accountInfo.UserId;
                    }
                }
                else if (accountInfo.LoginState == AccountState.Disconnection)
                {
                    toolTip = errorMsg_disconnection;
                }
                else if (accountInfo.LoginState == AccountState.Timeout)
                {
                    toolTip = errorMsg_timeout;
                }
                else if (accountInfo.LoginState == AccountState.LoginError)
                {
                    // LoginError shows the Remark text from the account view.
                    toolTip = accountInfo.LoginAccountView.Remark;
                }
                GlobalValues.ZDToolTip.SetDescribeValue(tsm_Caption, toolTip, true);
                if (this.TradeType == TradeType.TELNORIO)
                {
                    // Logged out: one row per logged-in TELNORIO user type plus one; nothing opens
                    // when there are none.
                    var list = AccountManager.GetLoginAccountList().Where(x => ZDUserType.TELNORIO.Contains(x.ZDUserType));
                    if (list.Count() == 0)
                    {
                        return;
                    }
                    // Two logged-in TELNORIO user types at unit scaling: 3 × 25 + 5 = 80.
                    flyoutPanel1.Height = (list.Count() + 1) * 25.ToDpiSize() + 5.ToDpiSize();
                    flyoutPanel1.Options.Location = new Point(this.TopLevelControl.Right - this.PointToScreen(new System.Drawing.Point(0, 0)).X - flyoutPanel1.Width - 2
                                , -flyoutPanel1.Height);
                    flyoutPanel1.ShowPopup(true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 菜单渲染
        /// <summary>
        /// Sets the caption font; Load calls this.
        /// </summary>
        private void InitMenu()
        {
            try
            {
                tsm_Caption.Font = GlobalValues.MainFontYaHeiNomal;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion



        #region 菜单事件
        /// <summary>
        /// Hovering shows the tooltip or flyout, then switches the caption to the highlight colour
        /// that MouseLeave undoes.
        /// </summary>
        private void tsm_Caption_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Caption_MouseEnter();
                tsm_Caption.BackColor = GlobalValues.MainSelectBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Restores the caption text and the state colour kept in controlColor.
        /// </summary>
        private void label_Caption_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                ResetCaptionText();
                tsm_Caption.BackColor = this.controlColor.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The items, each taken from the strip that holds it, as adding it to another strip does on Windows:
        /// Mono's strips keep the items they gave away, and the menu that gets them next, or the one they left
        /// (报表 after 资金流水), draws empty rows.
        /// </summary>
        private static ToolStripItem[] TakeItems(List<ToolStripItem> items)
        {
            // The loop walks the caller's list, not the owner's collection, so removing from the
            // owner while iterating is fine. Items with no owner are skipped by the ?. check.
            foreach (ToolStripItem item in items)
            {
                item.Owner?.Items.Remove(item);
            }
            return items.ToArray();
        }
        /// <summary>
        /// A right-click opens this type's menu above the button. A left-click logs in, and the All
        /// button runs the batch login for every button.
        /// </summary>
        private void tsm_Caption_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The All button has no right-click menu.
                    if (this.TradeType == TradeType.All)
                    {
                        return;
                    }
                    if (tradeType == TradeType.TELNORIO)
                    {
                        // Re-attach the Futures and Stock item lists under the TELNORIO entries on
                        // each open, because ShowMenu or another button's menu may have taken them
                        // since the last one.
                        toolStripMenuItem_Account_TradeType_Futures.DropDown.Items.AddRange(TakeItems(GetConfig(TradeType.Futures).MenuItemList));
                        toolStripMenuItem_Account_TradeType_Stock.DropDown.Items.AddRange(TakeItems(GetConfig(TradeType.Stock).MenuItemList));
                    }

                    // A ToolStripItem has one owner at a time, and adding it to another strip
                    // takes it from the old one. The shared per-type items may since have moved
                    // into the TELNORIO drop-downs or the common account menu, so the strip is
                    // cleared and refilled on every right-click.
                    contextMenuStrip.Items.Clear();
                    contextMenuStrip.Items.AddRange(TakeItems(configDic[this.TradeType].MenuItemList));
                    // Shown above the button: the menu's top-left corner is the button's top-left
                    // on screen, moved up by the menu's own height.
                    System.Drawing.Point PP = this.PointToScreen(new System.Drawing.Point(0, 0));
                    PP.Y -= contextMenuStrip.Height;
                    this.contextMenuStrip.Show(PP);
                    return;
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (this.TradeType == TradeType.All)
                    {
                        DoLogin();
                        return;
                    }
                    // A single button logs in through DoDefaultLogin.
                    DoDefaultLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Paints login progress as a semi-transparent fill from the left of the caption. Nothing
        /// is drawn while LoginProgress converts to 0.
        /// </summary>
        private void tsm_Caption_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if ((int)accountInfo.LoginProgress == 0)
                {
                    return;
                }
                // Each TELNORIO child counts its current step + 1 while logging in, or all its
                // steps otherwise. Two children with 4 steps each, one at step index 1 and one
                // idle: (2 + 4) / 8 × 120 px = 90 px filled.
                if (TradeType == TradeType.TELNORIO)
                {
                    decimal allProgress = 0;
                    decimal allCount = 0;
                    foreach (var item in AccountManager.TELNORIOChildrenList)
                    {
                        if (item.IsLogining)
                        {
                            allProgress += item.LoginProgressList.IndexOf(item.LoginProgress) + 1;
                        }
                        else
                        {
                            allProgress += item.LoginProgressList.Count;
                        }

                        allCount += item.LoginProgressList.Count;
                    }
                    // With no children or no steps there is nothing to draw, and the division is
                    // avoided.
                    if (allCount == 0)
                    {
                        return;
                    }
                    allProgress = (allProgress / allCount) * e.ClipRectangle.Width;
                    e.Graphics.FillRectangle(progressBrush, 0, 0, (int)allProgress, e.ClipRectangle.Height);
                }
                else
                {
                    // Step index + 1 over the step count, in integer arithmetic: index 2 of 5 on
                    // 100 px gives 3 × 100 / 5 = 60 px, index 0 of 3 gives 33 px. A value not in
                    // the list gives IndexOf -1 and no fill. An empty list makes the division
                    // throw, and the exception is logged.
                    decimal process = (accountInfo.LoginProgressList.IndexOf(accountInfo.LoginProgress) + 1) * e.ClipRectangle.Width / accountInfo.LoginProgressList.Count;
                    e.Graphics.FillRectangle(progressBrush, 0, 0, (int)process, e.ClipRectangle.Height);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Picks the colour pair from the account's state and applies it to the caption and the
        /// renderer. States not listed fall back to the not-logged-in colours.
        /// </summary>
        public void SetControlColor()
        {
            try
            {
                switch (accountInfo.LoginState)
                {
                    case AccountState.UnLogin:
                    case AccountState.LoadingData:
                        controlColor = unLoginColor;
                        break;
                    case AccountState.Disconnection:
                        controlColor = disconnectionColor;
                        break;
                    case AccountState.Timeout:
                    case AccountState.LoginError:
                        controlColor = timeoutColor;
                        break;
                    case AccountState.Login:
                        controlColor = loginColor;
                        break;
                    default:
                        controlColor = unLoginColor;
                        break;
                }
                // TELNORIO takes the partial colour when the parent is logged in but a child is not.
                // It takes the login colour when any TELNORIO user type is logged in, even if the
                // parent's own state says otherwise.
                if (accountInfo == AccountManager.TELNORIO && accountInfo.IsLoggedIn
                    && AccountManager.TELNORIOChildrenList.Count(x => !x.IsLoggedIn) != 0)
                {
                    controlColor = partialLoginColor;
                }
                else
                {
                    if (accountInfo == AccountManager.TELNORIO && AccountManager.GetLoginAccountList().Where(x => ZDUserType.TELNORIO.Contains(x.ZDUserType)).Count() != 0)
                    {
                        controlColor = loginColor;
                    }

                }

                // Renderer and caption get the same background so the menu drawing matches the
                // caption.
                render.ItemColor = controlColor.BackColor;
                tsm_Caption.BackColor = controlColor.BackColor;
                tsm_Caption.ForeColor = controlColor.ForeColor;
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
        /// <summary>
        /// Writes the countdown into the caption and decrements it only while the account reports
        /// IsRunTime. The value shown is read before the decrement: from 30 the caption shows 30,
        /// 29, … 1. On the tick that reaches 0 the timer stops and the account is set to Timeout.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.tsm_Caption.Text = string.Format("{0}({1}S)", this.Text, timeoutInt);
                if (accountInfo.IsRunTime)
                {
                    timeoutInt--;
                }
                if (timeoutInt == 0)
                {
                    timer.Stop();
                    accountInfo.LoginState = AccountState.Timeout;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// First-load setup after construction: padding, font, colour and caption text come before
        /// menu enabling. The TELNORIO button then takes the Futures and Stock menu lists;
        /// TakeItems iterates them, so they need to have been assigned by then.
        /// </summary>
        private void LoginMenuItemStrip_Load(object sender, EventArgs e)
        {
            CreateGraphics();
            // Right padding is set to the border width so the docked caption stops short of the
            // panel's right border.
            panel_container.Padding = new Padding(0, 0, panel_container.BorderWidth, 0);
            InitMenu();
            SetControlColor();
            ResetCaptionText();
            // Static event: a history change for this button's type rebuilds its account panel.
            HistoryLoginInfo.HistoryLoginInfoChanged += new Action<TradeType>(GlobalValues_HistoryLoginInfoChanged);
            SetStripMenuItemVisible();
            // Hidden when SupportTELNORIO is set and TradeType.TELNORIO.ProperSubset(tradeType) holds.
            // The Futures and Stock menus are then reached through the TELNORIO button's entries
            // below.
            if (TradeType.TELNORIO.ProperSubset(tradeType) && SupportTELNORIO)
            {
                this.Visible = false;
            }
            if (tradeType == TradeType.TELNORIO)
            {
                toolStripMenuItem_Account_TradeType_Futures.DropDown.Items.AddRange(TakeItems(GetConfig(TradeType.Futures).MenuItemList));
                toolStripMenuItem_Account_TradeType_Stock.DropDown.Items.AddRange(TakeItems(GetConfig(TradeType.Stock).MenuItemList));

                // flyoutPanel1 exists only on the TELNORIO button, and Caption_MouseEnter uses it
                // only there.
                InitFlyoutPanel();
            }
        }

        /// <summary>
        /// Ignores history changes for other trade types.
        /// </summary>
        private void GlobalValues_HistoryLoginInfoChanged(TradeType tradeType)
        {
            try
            {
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
        /// The caption is 3 px narrower than the control and just as tall. The null check covers a
        /// resize before InitializeComponent has created it.
        /// </summary>
        private void LoginMenuItemStrip_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (tsm_Caption != null)
                {
                    tsm_Caption.Width = this.Width - 3;
                    tsm_Caption.Height = this.Height;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// A font change can change the sizes the caption needs, so it is resized at once with the
        /// same code the SizeChanged handler uses.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LoginMenuItemStrip_SizeChanged(null, null);
        }

        #region 公共菜单

        /// <summary>
        /// 帐户管理菜单
        /// </summary>
        public static ZDContextMenuStrip accountMenuStrip;


        /// <summary>
        /// 初始化账号管理菜单
        /// </summary>
        private static void InitAccountContentMenu()
        {
            // Runs once, from the static constructor. It creates the shared account menu and adds
            // three items to CommonItemList: the register and forget-password links, both hidden,
            // and the all-accounts entry with its hold sub-item. The strip itself stays empty
            // until ShowMenu fills it.
            try
            {
                accountMenuStrip = new ZDContextMenuStrip();
                accountMenuStrip.Name = "accountMenuStrip";
                accountMenuStrip.Size = new Size(181, 88);
                accountMenuStrip.Font = GlobalValues.MainFontYaHeiNomal;


                //注册链接
                ToolStripMenuItem toolStripMenuItem_RegisterLink = new ToolStripMenuItem();
                toolStripMenuItem_RegisterLink.Name = "toolStripMenuItem_RegisterLink";
                toolStripMenuItem_RegisterLink.Size = new Size(120, 22);
                toolStripMenuItem_RegisterLink.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_RegisterLink");
                toolStripMenuItem_RegisterLink.Tag = MenuItemType.RegisterLink;
                toolStripMenuItem_RegisterLink.Visible = false;
                toolStripMenuItem_RegisterLink.Click += new System.EventHandler(ToolStripMenuItem_Click);

                //忘记密码
                ToolStripMenuItem toolStripMenuItem_ForgetLink = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_ForgetLink.Name = "toolStripMenuItem_ForgetLink";
                toolStripMenuItem_ForgetLink.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_ForgetLink.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_ForgetLink");
                toolStripMenuItem_ForgetLink.Tag = MenuItemType.ForgetPasswordLink;
                toolStripMenuItem_ForgetLink.Visible = false;
                toolStripMenuItem_ForgetLink.Click += new System.EventHandler(ToolStripMenuItem_Click);

                //所有账户
                ToolStripMenuItem toolStripMenuItem_AllAccount = new ToolStripMenuItem();
                toolStripMenuItem_AllAccount.Name = "toolStripMenuItem_AllAccount";
                toolStripMenuItem_AllAccount.Size = new Size(120, 22);
                toolStripMenuItem_AllAccount.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AllAccount_1");
                toolStripMenuItem_AllAccount.Visible = true;
                toolStripMenuItem_AllAccount.RightToLeft = System.Windows.Forms.RightToLeft.No;
                ToolStripMenuItem toolStripMenuItem_AllAccountHold = new ToolStripMenuItem();
                toolStripMenuItem_AllAccountHold.Name = "toolStripMenuItem_AllAccountHold";
                toolStripMenuItem_AllAccountHold.Size = new Size(120, 22);
                toolStripMenuItem_AllAccountHold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AllAccountHold_1");
                // This MenuItemType tag is what ToolStripMenuItem_Click passes on.
                toolStripMenuItem_AllAccountHold.Tag = MenuItemType.AllAccountHold;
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
        /// <summary>
        /// Shared click handler for the common items. It raises MENU_CLICK with the clicked item's
        /// Tag, using the class rather than an instance as the source, since these items belong to
        /// no single button.
        /// </summary>
        private static void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                if (menu == null)
                {
                    return;
                }
                ZDBaseUserControl.TriggerEvent(typeof(ZDLoginMenu), InfoType.MENU_CLICK, menu.Tag);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Applies the configured renderer to the shared account menu. Only an InvalidCastException
        /// is caught here; any other error propagates.
        /// </summary>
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
        #endregion

        /// <summary>
        /// For each common item whose Tag is an enum, casts the Tag to TradeType and moves that
        /// type's menu items into the item's sub-menu. Items with no Tag or a non-enum Tag are
        /// skipped.
        /// </summary>
        public static void InitCommonMenu()
        {
            try
            {
                foreach (ToolStripMenuItem item in CommonItemList)
                {
                    if (item.Tag == null)
                    {
                        continue;
                    }
                    if (!item.Tag.GetType().IsEnum)
                    {
                        continue;
                    }
                    // TakeItems detaches each item from its current strip first. The Config list
                    // keeps the items, so the next caller can take them back.
                    item.DropDown.Items.AddRange(TakeItems(GetConfig((TradeType)item.Tag).MenuItemList));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Shows the shared account menu at a screen point. Items are gathered back into the common
        /// entries first, because right-click menus may have taken them since. The strip itself is
        /// filled only the first time, while it is empty.
        /// </summary>
        public static void ShowMenu(Point point)
        {
            try
            {
                InitCommonMenu();
                // Filling only an empty strip keeps the common items from being added twice.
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
        /// A static constructor, so the shared account menu exists before any instance or static
        /// member is used.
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

        /// <summary>
        /// Designer container; Dispose releases it when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelWithCustomBorder panel_container;
        /// <summary>
        /// The label that shows the title, the progress fill and the countdown, and receives the
        /// mouse events.
        /// </summary>
        private System.Windows.Forms.Label tsm_Caption;

        /// <summary>
        /// Standard dispose: the designer container is disposed only on an explicit Dispose, then
        /// the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A bordered panel fills the control with only its right border on, and
        /// the caption label fills the panel. The caption's paint and mouse handlers and the
        /// control's load and resize handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_container = new PanelWithCustomBorder();
            this.tsm_Caption = new System.Windows.Forms.Label();
            this.panel_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_container
            // 
            this.panel_container.BackColor = System.Drawing.Color.Transparent;
            this.panel_container.BorderColor = System.Drawing.Color.Red;
            this.panel_container.BorderWidth = 2;
            this.panel_container.Controls.Add(this.tsm_Caption);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.DownBorderFlag = false;
            this.panel_container.LeftBorderFlag = false;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_container.RightBorderFlag = true;
            this.panel_container.Size = new System.Drawing.Size(139, 22);
            this.panel_container.TabIndex = 0;
            this.panel_container.UpBorderFlag = false;
            // 
            // tsm_Caption
            // 
            this.tsm_Caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsm_Caption.Location = new System.Drawing.Point(0, 0);
            this.tsm_Caption.Name = "tsm_Caption";
            this.tsm_Caption.Size = new System.Drawing.Size(137, 22);
            this.tsm_Caption.TabIndex = 0;
            this.tsm_Caption.Text = "label1";
            this.tsm_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tsm_Caption.Paint += new System.Windows.Forms.PaintEventHandler(this.tsm_Caption_Paint);
            this.tsm_Caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsm_Caption_MouseDown);
            this.tsm_Caption.MouseEnter += new System.EventHandler(this.tsm_Caption_MouseEnter);
            this.tsm_Caption.MouseLeave += new System.EventHandler(this.label_Caption_MouseLeave);
            // 
            // ZDLoginMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDLoginMenu";
            this.Size = new System.Drawing.Size(139, 22);
            this.Load += new System.EventHandler(this.LoginMenuItemStrip_Load);
            this.SizeChanged += new System.EventHandler(this.LoginMenuItemStrip_SizeChanged);
            this.panel_container.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
