/*
 * Shows a stock's name and code in a header strip, with optional trading-hours and last-trade-day
 * rows, and sizes its own height to the rows it shows. Each setter (Fold, ShowSwitchButton, and
 * CurrentStockInfo via SetMarketInfo) ends in LoadDataSource, which rebuilds label text, row
 * visibility and height from the current stock and flags. The left and right buttons raise event
 * 9001 through TriggerEvent, and the fold button toggles Fold. RefreshStyle repaints colors and
 * icons from the global color and image config. OnLoad clears the stock, sets fonts and starts the
 * control folded.
 */
using DevExpress.Utils.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
    public partial class MLBaseInfoControl : ZDBaseUserControl
    {
        /// <summary>
        /// Folded hides the trade-time and last-trade-day rows; the field starts false, but OnLoad
        /// sets Fold to true.
        /// </summary>
        private bool fold = false;
        public bool Fold
        {
            get { return fold; }
            set
            {
                fold = value;
                if (fold)
                {
                    button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
                }
                else
                {
                    button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
                }
                // Runs even when the value is unchanged, so assigning Fold always recomputes the
                // layout and height.
                LoadDataSource();
            }
        }
        private bool showSwitchButton = true;
        public bool ShowSwitchButton
        {
            get { return showSwitchButton; }
            set
            {
                showSwitchButton = value;
                // panel4 holds the name label and the left/right buttons; hiding it also drops its
                // height from the total computed in LoadDataSource.
                this.panel4.Visible = value;
                LoadDataSource();
            }
        }

        private StockInfo currentStockInfo;
        private StockInfo CurrentStockInfo
        {
            get
            {
                return currentStockInfo;
            }
            set
            {
                // When value == the current stock, nothing reloads, so changes inside the same
                // StockInfo object only appear after another setter calls LoadDataSource.
                if (currentStockInfo == value)
                    return;

                currentStockInfo = value;
                LoadDataSource();
            }
        }

        public MLBaseInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置行情信息
        /// </summary>
        /// <param name="stock"></param>
        public void SetMarketInfo(StockInfo stock)
        {
            CurrentStockInfo = stock;
        }
        /// <summary>
        /// 刷新UI样式
        /// </summary>
        public override void RefreshStyle(bool isTradeForm = false)
        {
            this.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
            this.label1.BackColor = this.BackColor;
            this.label2.BackColor = this.BackColor;
            this.panel4.BackColor = this.BackColor;
            this.button_left.Appearance.BackColor = this.BackColor;
            this.button_right.Appearance.BackColor = this.BackColor;
            this.zdLabelControl1.BackColor = this.BackColor;
            this.lbl_trade_time.BackColor = this.BackColor;

            this.label1.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;

            this.button_left.ImageOptions.Image = SystemImageConfig.GetObject("ml_left");
            this.button_right.ImageOptions.Image = SystemImageConfig.GetObject("ml_right");

            this.zdLabelControl1.Appearance.Image = SystemImageConfig.GetObject("ml_time");

            this.button_fold.Appearance.BackColor = this.BackColor;
            this.button_fold.Appearance.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            this.button_fold.AppearanceHovered.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;

            // Repeats the Fold setter's icon choice without calling LoadDataSource, so a style
            // change swaps the arrow image while leaving the layout as it is.
            if (fold)
            {
                button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_down");
            }
            else
            {
                button_fold.ImageOptions.Image = SystemImageConfig.GetObject("ml_up");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // Passing null empties both labels and hides the extra rows before any stock is
                // set.
                SetMarketInfo(null);
                this.label1.Font = ZDFontConfig.FontDefault.Font12;
                this.label2.Font = ZDFontConfig.FontTahoma.Font12;
                this.lbl_trade_time.Font = ZDFontConfig.FontTahoma.Font9;
                this.lbl_last_trade_day.Font = ZDFontConfig.FontDefault.Font9;
                // Starting folded also loads the matching arrow image and shrinks the height to
                // the header rows.
                Fold = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void button_left_Click(object sender, EventArgs e)
        {
            // Both buttons raise the same event id 9001; the argument "1" or "2" tells the handler
            // which button was pressed.
            TriggerEvent(this, 9001, "1");
        }

        private void button_right_Click(object sender, EventArgs e)
        {            
            TriggerEvent(this, 9001, "2");
        }

        private void button_fold_Click(object sender, EventArgs e)
        {
            Fold = !Fold;
        }
        private void LoadDataSource()
        {
            // When called from another thread, the method re-runs itself on the control's thread
            // through Invoke and returns, so labels and sizes are only changed there.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { LoadDataSource(); }));
                return;
            }
            // Base height is the header rows plus top and bottom padding; with the switch row
            // shown and the designer sizes, 26 + 22 + 3 + 1 = 52.
            int height = (ShowSwitchButton ? panel4.Height : 0) + panel1.Height+ Padding.Top+Padding.Bottom;
            if (currentStockInfo == null)
            {
                this.label1.Text = "";
                this.label2.Text = "";
                panel_trade_tiem.Visible = false;
                lbl_last_trade_day.Visible = false;
                this.Height = height;
                return;
            }

            this.label1.Text = currentStockInfo.name;
            this.label2.Text = currentStockInfo.code;
            List<string> TradeString = GlobalFunctions.GetTradeTimeString(currentStockInfo);
            // Trade hours appear only when unfolded and the list has entries; each entry is placed
            // on its own line.
            if (TradeString == null|| TradeString.Count==0 || fold)
            {
                panel_trade_tiem.Visible = false;
            }
            else
            {
                panel_trade_tiem.Visible = true;
                this.lbl_trade_time.Text = string.Join(Environment.NewLine, TradeString);
                height += panel_trade_tiem.Height;
            }

            // The last trade day appears only when unfolded, the trade type is in FuturesOut, and
            // FLastTradeDay is not null according to IsNull.
            if (!fold && (TradeType.FuturesOut.Contains(currentStockInfo.TradeType)) && !currentStockInfo.FLastTradeDay.IsNull())
            {
                lbl_last_trade_day.Visible = true;
                lbl_last_trade_day.Text = "ZDOption_LastTradeDate_MultiLevel".ResourceValue() + " " + currentStockInfo.FLastTradeDay;
                height += lbl_last_trade_day.Height;
            }
            else
            {
                lbl_last_trade_day.Visible = false;
            }
            // Unfolded with both extra rows shown, the height becomes 52 + 28 + 20 = 100.
            this.Height = height;
        }
    }
}
