/*
 * Builds the bottom status bar inside a panel with a left border only. Init adds right-docked
 * controls in this order: a help icon, one ZDLoginMenu per licensed trade type (plus an All menu
 * when there is more than one), and the server status menu. A fill display then takes the
 * remaining space. The non-All menus are all given the same width, which comes from their widest
 * text. RefreshStyle applies the bottom-menu background color.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Menu;
using BaseLib;
namespace BaseLib
{
    public class ZDStatusBar : ZDBaseUserControl
    {
        private IContainer components;
        private PanelWithCustomBorder panel_container;

        public ZDStatusBar()
        {
            InitializeComponent();
            ZDBaseUserControl.InstanceList.Add(this);
        }

        /// <summary>
        /// Right-docked controls are laid out in the order they are added. The help icon is
        /// outermost, and each later one sits to its left. The Fill control is added last and
        /// brought to the front so it takes only what remains.
        /// </summary>
        public void Init()
        {
            try
            {
                var pictureBox_Help = new PictureBox();
                panel_container.Controls.Add(pictureBox_Help);
                pictureBox_Help.Dock = DockStyle.Right;
                pictureBox_Help.Image = global::BaseLib.Properties.GlobalResources.wenhao;
                pictureBox_Help.Margin = new System.Windows.Forms.Padding(0);
                pictureBox_Help.Size = new System.Drawing.Size(21, 20);
                pictureBox_Help.SizeMode = PictureBoxSizeMode.Zoom;
                GlobalValues.ZDToolTip.SetDescribe(pictureBox_Help, "Msg_Content_100548", true);

                List<TradeType> types = new List<TradeType>();
                #region 种类菜单初始化
                if (GlobalValues.CanUseSpotFlag)
                {
                    types.Add(TradeType.Spot);
                }

                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    types.Add(TradeType.Futures);
                }

                // Inner futures is added only when it is licensed and InnerTradeFlag is not set.
                if (GlobalValues.CanUseFuturesInnerFlag && !GlobalValues.InnerTradeFlag)
                {
                    types.Add(TradeType.FuturesInner);
                }

                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    types.Add(TradeType.StockHA);
                }

                // The combined All menu appears only when two or more types were added. For
                // example, Spot plus Futures gives three menus.
                if (types.Count > 1)
                {
                    types.Add(TradeType.All);
                }
                foreach (TradeType t in types)
                {
                    ZDLoginMenu menu = new ZDLoginMenu(t);
                    menu.Dock = DockStyle.Right;
                    panel_container.Controls.Add(menu);
                }
                // With no market menu (the A-share start licenses none of these) the width is 0 and
                // the server indicator and fill area are still added.
                var maxWidth = ZDLoginMenu.LoginMenuList.Where(x => x.TradeType != TradeType.All).Select(x => GlobalFunctions.GetFontWidth(x.Text, x.Font)).DefaultIfEmpty().Max();
                // Every non-All menu gets the widest text plus 20. For example, text widths of 48
                // and 60 make each menu 80 wide.
                foreach (var item in ZDLoginMenu.LoginMenuList)
                {
                    if (item.TradeType != TradeType.All)
                    {
                        item.Width = maxWidth + 20;
                    }
                }
                var menuAll = ZDLoginMenu.LoginMenuList.Where(x => x.TradeType == TradeType.All).FirstOrDefault();
                if (menuAll != null)
                {
                    // The All menu is sized only to its own text plus 20 and does not take part in
                    // the shared width.
                    menuAll.Width = GlobalFunctions.GetFontWidth(menuAll.Text, menuAll.Font) + 20;
                }
                #endregion
                var serverControl = new ZDServerMenu();
                serverControl.Dock = DockStyle.Right;
                // The server menu's width is fixed and does not depend on its text.
                serverControl.Width = 139;
                panel_container.Controls.Add(serverControl);

                var funDisplay = new ZDFunDisplayOneControl();
                funDisplay.Dock = DockStyle.Fill;
                panel_container.Controls.Add(funDisplay);
                funDisplay.BringToFront();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only InvalidCastException is caught and logged here; any other exception reaches the
        /// caller.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                ZDLoginMenu.RefreshBaseStyle();
                this.BackColor = colorConfig.BottomMenuBackColor;
            }
            catch (InvalidCastException exCast)
            {
                GlobalFunctions.logException(exCast);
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

        private void InitializeComponent()
        {
            this.panel_container = new PanelWithCustomBorder();
            this.SuspendLayout();
            //
            // panel_container
            //
            this.panel_container.BorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.panel_container.BorderWidth = 1;
            this.panel_container.Dock = DockStyle.Fill;
            this.panel_container.DownBorderFlag = false;
            this.panel_container.LeftBorderFlag = true;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel_container.RightBorderFlag = false;
            this.panel_container.Size = new System.Drawing.Size(743, 24);
            this.panel_container.TabIndex = 0;
            this.panel_container.UpBorderFlag = false;
            //
            // ZDStatusBar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDStatusBar";
            this.Size = new System.Drawing.Size(743, 24);
            this.ResumeLayout(false);
        }
    }
}
