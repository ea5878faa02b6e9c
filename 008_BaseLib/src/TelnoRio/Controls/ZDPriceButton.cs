/*
 * Two-band button that paints a price line in a bold font above a divider and its label below. It
 * keeps its own label in a hiding Text property and empties the base text after localisation. The
 * base button therefore draws no caption, and OnPaint draws both bands itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDPriceButton : ZDButton
    {
        /// <summary>
        /// Button价格区域显示的文本
        /// </summary>
        [Browsable(true)]
        public string PriceText
        {
            get { return priceText; }
            set
            {
                priceText = value;
                // Repaints at once, child controls included; setting Text does not repaint.
                this.Invalidate(true);
            }
        }
        [Browsable(true)]
        public Font PriceFont
        {
            get { return priceFont; }
            set { priceFont = value; }
        }
        StringFormat format = new StringFormat(StringFormatFlags.NoWrap)
        {
            LineAlignment = StringAlignment.Center,
            Alignment = StringAlignment.Center
        };
        string priceText = "priceText";
        Font priceFont = new Font("微软雅黑", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

        string text = "ZDButton";
        public new string Text
        {
            get { return text; }
            set { text = value; }
        }
        public ZDPriceButton()
        {
            try
            {
                this.Width = 130;
                this.Height = 85;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // The divider sits at 40 percent of the height; at the default 85 pixels that is
                // 34, so the price fills 0 to 34 and the label fills 37 to 85.
                int pheight = (int)(this.Height * 0.4);
                e.Graphics.DrawLine(new Pen(this.ForeColor, 1), 5, pheight, this.Width - 5, pheight);

                e.Graphics.DrawString(PriceText, PriceFont
                    , new SolidBrush(this.ForeColor)
                    , new RectangleF(0, 0, this.Width, pheight)
                    , format);
                e.Graphics.DrawString(Text, this.Font
                    , new SolidBrush(this.ForeColor)
                    , new RectangleF(0, pheight + 3, this.Width, this.Height - pheight - 3)
                    , format);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public override void SetValue()
        {
            base.SetValue();
            if (!ZDExtensionMethods.IsNull(base.Text))
            {
                // Moves the localised caption into the hiding field and blanks the base text, so
                // the caption is not drawn a second time over the two bands.
                Text = base.Text;
                base.Text = "";
            }

        }
        public override void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                base.RefreshStyle(isTradeForm);
                // Sets the hover fill again so that untagged buttons outside trade forms, which
                // the base leaves alone, also keep one fill on hover.
                this.AppearanceHovered.BackColor = this.Appearance.BackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
