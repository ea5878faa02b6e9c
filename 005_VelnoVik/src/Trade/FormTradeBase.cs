/*
 * Base form for trade windows that ties them to market click events raised through the shared
 * handler on the owning BaseForm. It subscribes on Load and unsubscribes on FormClosing, routing
 * both events to empty virtual hooks that subclasses override. A helper gives subclasses a
 * standard question-icon tooltip for trading-section labels.
 */
namespace VelnoVik.Trade
{
    using BaseLib;
    using BaseLib.Properties;
    using BaseLib.TelnoRio.Forms;
    using BaseLib.ZDTradeHandler;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormTradeBase : FormLayoutContentBase
    {
        private IContainer components;

        public FormTradeBase()
        {
            this.InitializeComponent();
        }

        private void FormTradeBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Wiring happens on Load, not in the constructor; any failure is only logged, so
                // the form still opens but receives no clicks.
                base.BaseForm.handler.OnMarketClick += new MarketClickEventHandler(this.OnMarketClick);
                base.BaseForm.handler.OnMarketLevelClick += new MarketLevelClickEventHandler(this.OnMarketLevelClick);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void FormTradeBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removing with new delegate instances works because removal matches target and
                // method; skipping it leaves the handler holding and calling a closed form.
                base.BaseForm.handler.OnMarketClick -= new MarketClickEventHandler(this.OnMarketClick);
                base.BaseForm.handler.OnMarketLevelClick -= new MarketLevelClickEventHandler(this.OnMarketLevelClick);
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x218, 0x1a0);
            base.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "FormTradeBase";
            this.Text = "FormTradeBase";
            base.FormClosing += new FormClosingEventHandler(this.FormTradeBase_FormClosing);
            base.Load += new EventHandler(this.FormTradeBase_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Empty hook; it runs for every market click while the form is loaded.
        /// </summary>
        protected virtual void OnMarketClick(object sender, MarketClickEventArgs e)
        {
        }

        protected virtual void OnMarketLevelClick(object sender, ZDMarketLevelClickEventArgs e)
        {
        }

        protected void SetTradingSectionToolTip(LabelControl control)
        {
            try
            {
                control.ToolTipIconType = ToolTipIconType.Question;
                // If any step throws, it is logged and later properties stay unset.
                control.ToolTip = TradeHandlerManager.StockNASD.TradingSectionToolTip;
                control.ToolTipTitle = "Msg_Title_200027".ResourceValue();
                control.ToolTipController = GlobalValues.ZDToolTipController;
                control.Appearance.Image = GlobalResources.warning;
                control.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
    }
}
