/*
 * Shows the connection state of the trade, stock-market and futures-market servers as one
 * clickable label and turns user clicks into connect or disconnect requests. The constructor
 * subscribes to ServerManager's connection event, and Load builds the two popup menus and then
 * fills dic with one ServerConfig per server. Each state change updates the icon of that server's
 * left-menu item and the label's summary icon. A right click opens a menu of connect and
 * disconnect items, with the server carried in each item's Tag. A left click lists the servers,
 * and picking one raises Msg_Open_Server_Connected through ZDBaseUserControl.TriggerEvent.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab.ViewInfo;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    public class ZDServerMenu : ZDBaseUserControl
    {
        /// <summary>
        /// Pairs a server type with the left-menu item that shows its icon and the last connection
        /// flag received for it.
        /// </summary>
        protected class ServerConfig
        {
            public ServerConfig(ServerType type)
            {
                this.ServerType = type;
            }
            public ServerType ServerType { get; set; }
            public ToolStripItem ServerControl { get; set; }
            public bool IsConnected { get; set; }
        }

        /// <summary>
        /// Created in the constructor so it already exists when Load assigns it as the Renderer of
        /// both popup menus; RefreshStyle later sets its ItemColor.
        /// </summary>
        private ToolStripRendererEx render;
        private ContextMenuStrip MarketPopMenu;
        private ToolStripMenuItem toolStripMenuItem_DisconnecTtradeServer;
        private ToolStripMenuItem toolStripMenuItem_ConnectTradeServer;
        private ToolStripMenuItem toolStripMenuItem_DisconnecTmarketServerStock;
        private ToolStripMenuItem toolStripMenuItem_ConnectMarketServerStock;
        private ToolStripMenuItem toolStripMenuItem_DisconnectMarketServerFutures;
        private ToolStripMenuItem toolStripMenuItem_ConnectMarketServerFutures;
        private ContextMenuStrip menu_MouseButtonsLeft;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private IContainer components;
        private Label toolStripMenuItem_ServerState;
        /// <summary>
        /// Holds one entry per ServerType and is filled only in Init; until then, connection events
        /// for any server are ignored.
        /// </summary>
        private Dictionary<ServerType, ServerConfig> dic = new Dictionary<ServerType, ServerConfig>();
        /// <summary>
        /// Builds the right-click menu with a disconnect and a connect item for each server. Both
        /// items of a pair carry the same ServerType in Tag, so one shared handler can serve every
        /// server of its kind.
        /// </summary>
        private void InitContentMenuItem()
        {
            try
            {
                MarketPopMenu = new ZDMenuTrip.ZDContextMenuStrip();
                MarketPopMenu.Renderer = render;
                MarketPopMenu.Name = "MarketPopMenu";
                MarketPopMenu.ShowImageMargin = false;

                //
                // toolStripMenuItem_DisconnecTtradeServer
                //
                this.toolStripMenuItem_DisconnecTtradeServer = new ToolStripMenuItem();
                this.toolStripMenuItem_DisconnecTtradeServer.Name = "toolStripMenuItem_DisconnecTtradeServer";
                this.toolStripMenuItem_DisconnecTtradeServer.Size = new System.Drawing.Size(120, 22);
                // The Tag holds the boxed enum, which DisconnectServerConnect and
                // OpenServerConnect unbox with "as ServerType?".
                this.toolStripMenuItem_DisconnecTtradeServer.Tag = ServerType.FrontServer;
                this.toolStripMenuItem_DisconnecTtradeServer.Text = GlobalFunctions.getTxtByKey("panel_disconnecttradeserver_text_label_disconnecttradeserver");
                this.toolStripMenuItem_DisconnecTtradeServer.Click += new EventHandler(DisconnectServerConnect);
                //
                // toolStripMenuItem_ConnectTradeServer
                //
                this.toolStripMenuItem_ConnectTradeServer = new ToolStripMenuItem();
                this.toolStripMenuItem_ConnectTradeServer.Name = "toolStripMenuItem_ConnectTradeServer";
                this.toolStripMenuItem_ConnectTradeServer.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ConnectTradeServer.Tag = ServerType.FrontServer;
                this.toolStripMenuItem_ConnectTradeServer.Text = GlobalFunctions.getTxtByKey("panel_connecttradeserver_text_label_connecttradeserver");
                this.toolStripMenuItem_ConnectTradeServer.Click += new EventHandler(OpenServerConnect);

                //
                // toolStripMenuItem_DisconnecTmarketServerStock
                //
                this.toolStripMenuItem_DisconnecTmarketServerStock = new ToolStripMenuItem();
                this.toolStripMenuItem_DisconnecTmarketServerStock.Name = "toolStripMenuItem_DisconnecTmarketServerStock";
                this.toolStripMenuItem_DisconnecTmarketServerStock.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DisconnecTmarketServerStock.Tag = ServerType.MarketServerStock;
                this.toolStripMenuItem_DisconnecTmarketServerStock.Text = GlobalFunctions.getTxtByKey("panel_disconnectmarketserverstock_text_label_disconnectmarketserverstock");
                this.toolStripMenuItem_DisconnecTmarketServerStock.Click += new EventHandler(DisconnectServerConnect);
                // The stock pair is shown only when stock trading is licensed; the trade-server
                // pair has no such flag and is always visible.
                this.toolStripMenuItem_DisconnecTmarketServerStock.Visible = GlobalValues.CanUseStockHKAMFlag;
                //
                // toolStripMenuItem_ConnectMarketServerStock
                //
                this.toolStripMenuItem_ConnectMarketServerStock = new ToolStripMenuItem();
                this.toolStripMenuItem_ConnectMarketServerStock.Name = "toolStripMenuItem_ConnectMarketServerStock";
                this.toolStripMenuItem_ConnectMarketServerStock.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ConnectMarketServerStock.Tag = ServerType.MarketServerStock;
                this.toolStripMenuItem_ConnectMarketServerStock.Text = GlobalFunctions.getTxtByKey("panel_connectmarketserverstock_text_label_connectmarketserverstock");
                this.toolStripMenuItem_ConnectMarketServerStock.Click += new EventHandler(OpenServerConnect);
                this.toolStripMenuItem_ConnectMarketServerStock.Visible = GlobalValues.CanUseStockHKAMFlag;
                //
                // toolStripMenuItem_DisconnectMarketServerFutures
                //
                this.toolStripMenuItem_DisconnectMarketServerFutures = new ToolStripMenuItem();
                this.toolStripMenuItem_DisconnectMarketServerFutures.Name = "toolStripMenuItem_DisconnectMarketServerFutures";
                this.toolStripMenuItem_DisconnectMarketServerFutures.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DisconnectMarketServerFutures.Tag = ServerType.MarketServerFutures;
                this.toolStripMenuItem_DisconnectMarketServerFutures.Text = GlobalFunctions.getTxtByKey("panel_disconnectmarketserverfutures_text_label_disconnectmarketserverfutures");
                this.toolStripMenuItem_DisconnectMarketServerFutures.Click += new EventHandler(DisconnectServerConnect);
                this.toolStripMenuItem_DisconnectMarketServerFutures.Visible = GlobalValues.CanUseFuturesOutFlag;
                //
                // toolStripMenuItem_ConnectMarketServerFutures
                //
                this.toolStripMenuItem_ConnectMarketServerFutures = new ToolStripMenuItem();
                this.toolStripMenuItem_ConnectMarketServerFutures.Name = "toolStripMenuItem_ConnectMarketServerFutures";
                this.toolStripMenuItem_ConnectMarketServerFutures.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_ConnectMarketServerFutures.Tag = ServerType.MarketServerFutures;
                this.toolStripMenuItem_ConnectMarketServerFutures.Text = GlobalFunctions.getTxtByKey("panel_connectmarketserverfutures_text_label_connectmarketserverfutures");
                this.toolStripMenuItem_ConnectMarketServerFutures.Click += new EventHandler(OpenServerConnect);
                this.toolStripMenuItem_ConnectMarketServerFutures.Visible = GlobalValues.CanUseFuturesOutFlag;

                MarketPopMenu.Items.AddRange(new ToolStripItem[]
                {
                    toolStripMenuItem_DisconnecTtradeServer,toolStripMenuItem_ConnectTradeServer,
                    toolStripMenuItem_DisconnecTmarketServerStock,toolStripMenuItem_ConnectMarketServerStock,
                    toolStripMenuItem_DisconnectMarketServerFutures,toolStripMenuItem_ConnectMarketServerFutures
                });
                // Reads the size that auto-sizing computed and keeps it 10 pixels narrower. For
                // example, a computed width of 130 becomes 120.
                var width = MarketPopMenu.Width - 10;
                MarketPopMenu.Width = width;
                var height = MarketPopMenu.Height;
                // AutoSize is turned off before the width and height are set again, so the menu
                // does not lay itself out back to the computed width.
                MarketPopMenu.AutoSize = false;
                MarketPopMenu.Width = width;
                MarketPopMenu.Height = height;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the left-click menu, one item per server, all using toolStripMenuItem2_Click.
        /// Init must run after this method, because it stores these items as each ServerConfig's
        /// ServerControl.
        /// </summary>
        private void InitContentMenuItemLeft()
        {
            try
            {
                this.menu_MouseButtonsLeft = new ZDMenuTrip.ZDContextMenuStrip();
                menu_MouseButtonsLeft.Renderer = render;
                menu_MouseButtonsLeft.ShowImageMargin = false;
                menu_MouseButtonsLeft.Name = "MarketPopMenu";

                //
                //toolStripMenuItem2
                //
                this.toolStripMenuItem2 = new ToolStripMenuItem();
                this.toolStripMenuItem2.Name = "toolStripMenuItem2";
                this.toolStripMenuItem2.Size = new System.Drawing.Size(184, 22);
                // This fixed text is replaced in Init by the localized "ServerType_" text for its
                // server.
                this.toolStripMenuItem2.Text = "行情服务器（股票）";
                this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
                this.toolStripMenuItem2.Visible = GlobalValues.CanUseStockHKAMFlag;

                toolStripMenuItem4 = new ToolStripMenuItem();
                this.toolStripMenuItem4.Name = "toolStripMenuItem4";
                this.toolStripMenuItem4.Size = new System.Drawing.Size(184, 22);
                this.toolStripMenuItem4.Text = "交易服务器";
                this.toolStripMenuItem4.TextImageRelation = TextImageRelation.TextBeforeImage;
                this.toolStripMenuItem4.Click += new EventHandler(this.toolStripMenuItem2_Click);

                //
                //toolStripMenuItem3
                //
                this.toolStripMenuItem3 = new ToolStripMenuItem();
                this.toolStripMenuItem3.Name = "toolStripMenuItem3";
                this.toolStripMenuItem3.Size = new System.Drawing.Size(184, 22);
                this.toolStripMenuItem3.Text = "行情服务器（期货）";
                this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem2_Click);
                this.toolStripMenuItem3.Visible = GlobalValues.CanUseFuturesOutFlag;

                //
                //menu - 鼠标左键
                //
                this.menu_MouseButtonsLeft.Items.AddRange(new ToolStripItem[] 
                {
                     toolStripMenuItem4 ,toolStripMenuItem2,this.toolStripMenuItem3
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Joins ZDBaseUserControl.InstanceList and subscribes to the static ServerManager event
        /// here, before Load. An event that arrives before Init is ignored because dic is still
        /// empty.
        /// </summary>
        public ZDServerMenu()
        {
            InitializeComponent();
            ZDBaseUserControl.InstanceList.Add(this);
            render = new ToolStripRendererEx();
            ServerManager.OnServerConnectChanged += ServerManager_OnServerConnectChanged;
        }

        /// <summary>
        /// The order matters: the left menu must exist before Init links its items into dic. The
        /// width is reduced to 30 once the setup is done.
        /// </summary>
        private void ZDServerMenu_Load(object sender, EventArgs e)
        {
            try
            {
                InitContentMenuItemLeft();
                InitContentMenuItem();
                Init();
                this.Width = 30;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Seeds each ServerConfig from the global connection flags and runs them through the
        /// change handler, so the icons are correct before any event arrives. Dictionary.Add throws
        /// on a repeated key, so this method is meant to run only once per control.
        /// </summary>
        private void Init()
        {
            try
            {
                toolStripMenuItem_ServerState.Text = GlobalFunctions.getTxtByKey("ServerType_State");
                toolStripMenuItem_ServerState.Text = "";
                dic.Add(ServerType.FrontServer, new ServerConfig(ServerType.FrontServer) { ServerControl = toolStripMenuItem4, IsConnected = GlobalValues.TradeServerConnectFlag });
                dic.Add(ServerType.MarketServerStock, new ServerConfig(ServerType.MarketServerStock) { ServerControl = toolStripMenuItem2, IsConnected = GlobalValues.StockServerConnectFlag });
                dic.Add(ServerType.MarketServerFutures, new ServerConfig(ServerType.MarketServerFutures) { ServerControl = toolStripMenuItem3, IsConnected = GlobalValues.FuturesServerConnectFlag });
                foreach (var item in dic.Values)
                {
                    // Passes the stored flag back through the handler. With all three flags true
                    // the summary icon ends as connected, and with any flag false it ends as
                    // disconnected.
                    ServerManager_OnServerConnectChanged(item.ServerType, item.IsConnected);
                    item.ServerControl.Text = GlobalFunctions.getTxtByKey("ServerType_" + item.ServerType.ToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变指定服务器的状态
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void ServerManager_OnServerConnectChanged(ServerType arg1, bool arg2)
        {
            try
            {
                // The connection threads raise the change; the images are set on the menu's own thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() => ServerManager_OnServerConnectChanged(arg1, arg2)));
                    return;
                }
                // A ServerType that is not among the three keys is ignored.
                if (!dic.ContainsKey(arg1))
                {
                    return;
                }
                dic[arg1].IsConnected = arg2;
                if (arg2)
                {
                    dic[arg1].ServerControl.Image = global::BaseLib.Properties.GlobalResources.connected;
                    // The summary icon turns to connected only when no entry is still
                    // disconnected. For example, if futures is false and stock reports true, the
                    // summary stays disconnected.
                    if (dic.Values.FirstOrDefault(x => !x.IsConnected) == null)
                    {
                        toolStripMenuItem_ServerState.Image = global::BaseLib.Properties.GlobalResources.connected;
                    }

                }
                else
                {
                    // A single disconnected server is enough to mark the summary as disconnected.
                    dic[arg1].ServerControl.Image = global::BaseLib.Properties.GlobalResources.disconnected;
                    toolStripMenuItem_ServerState.Image = global::BaseLib.Properties.GlobalResources.disconnected;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ZDServerMenu_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the label as wide as the control after any resize.
                this.toolStripMenuItem_ServerState.Width = this.Width;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击服务器项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // All three left-menu items share this handler. The clicked item is mapped back to
                // its ServerType by finding the dic entry whose ServerControl is the sender.
                ZDBaseUserControl.TriggerEvent(this, (int)MsgNotify.Msg_Open_Server_Connected, dic.Values.FirstOrDefault(x => x.ServerControl == sender).ServerType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void OpenServerConnect(object sender, EventArgs e)
        {
            try
            {
                // The Tag set in InitContentMenuItem supplies the server type as a nullable
                // ServerType.
                ZDBaseUserControl.TriggerEvent(this, (int)MsgNotify.Msg_Open_Server_Connected, (sender as ToolStripMenuItem).Tag as ServerType?);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DisconnectServerConnect(object sender, EventArgs e)
        {
            try
            {
                // Uses the same Tag lookup as OpenServerConnect but raises Msg_BreakLink instead.
                ZDBaseUserControl.TriggerEvent(this, (int)MsgNotify.Msg_BreakLink, (sender as ToolStripMenuItem).Tag as ServerType?);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ServerState_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    var p = this.PointToScreen(new Point(0, 0));
                    p.Y -= MarketPopMenu.Height;
                    MarketPopMenu.Show(p);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    var p = this.PointToScreen(new Point(0, 0));
                    p.Y -= menu_MouseButtonsLeft.Height;
                    menu_MouseButtonsLeft.Show(p);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ServerState_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                toolStripMenuItem_ServerState.BackColor = GlobalValues.MainSelectBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_ServerState_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores render.ItemColor, which RefreshStyle sets to the same gray as the
                // label's normal background.
                toolStripMenuItem_ServerState.BackColor = render.ItemColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses fixed colors instead of the values in colorConfig: a gray background with white
        /// text for the label, and gray for the renderer's items.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                render.colorconfig = new BaseLib.ZDMenuTrip.ColorConfig();
                render.ItemColor = Color.Gray;
                toolStripMenuItem_ServerState.ForeColor = Color.White;
                toolStripMenuItem_ServerState.BackColor = Color.Gray;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label fills the control and serves as the only surface that receives clicks; its
        /// image sits at the middle right, next to the centered text.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripMenuItem_ServerState = new Label();
            this.SuspendLayout();
            //
            // toolStripMenuItem_ServerState
            //
            this.toolStripMenuItem_ServerState.Dock = DockStyle.Fill;
            this.toolStripMenuItem_ServerState.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripMenuItem_ServerState.ImageAlign = ContentAlignment.MiddleRight;
            this.toolStripMenuItem_ServerState.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenuItem_ServerState.Name = "toolStripMenuItem_ServerState";
            this.toolStripMenuItem_ServerState.Size = new System.Drawing.Size(150, 30);
            this.toolStripMenuItem_ServerState.TabIndex = 0;
            this.toolStripMenuItem_ServerState.Text = "label1";
            this.toolStripMenuItem_ServerState.TextAlign = ContentAlignment.MiddleCenter;
            this.toolStripMenuItem_ServerState.MouseDown += new MouseEventHandler(this.toolStripMenuItem_ServerState_MouseDown);
            this.toolStripMenuItem_ServerState.MouseEnter += new EventHandler(this.toolStripMenuItem_ServerState_MouseEnter);
            this.toolStripMenuItem_ServerState.MouseLeave += new EventHandler(this.toolStripMenuItem_ServerState_MouseLeave);
            //
            // ZDServerMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripMenuItem_ServerState);
            this.Margin = new Padding(0);
            this.Name = "ZDServerMenu";
            this.Size = new System.Drawing.Size(150, 30);
            this.Load += new EventHandler(this.ZDServerMenu_Load);
            this.SizeChanged += new EventHandler(this.ZDServerMenu_SizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Renderer shared by both popup menus; it draws each item's status icon at the item's
        /// right edge instead of in the image margin.
        /// </summary>
        protected class ToolStripRendererEx : LoginMenuRender
        {
            public BaseLib.ZDMenuTrip.ColorConfig colorconfig;

            /// <summary>
            /// Does not call the base method, so the default image drawing is skipped and the image
            /// appears only where OnRenderItemText draws it.
            /// </summary>
            protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
            {
                try
                {
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (e.Item.Image != null)
                {
                    Image image = e.Item.Image;
                    var width = image.Width;
                    var height = image.Height;
                    // Places the image 10 pixels from the item's right edge and centers it
                    // vertically. For a 120×22 item with a 16×16 image, it is drawn at x 94, y 3,
                    // and then the base method draws the text.
                    e.Graphics.DrawImage(image, e.Item.Width - width - 10, (e.Item.Height - height) / 2, width, height);
                }
                base.OnRenderItemText(e);
            }
        }
    }
}
