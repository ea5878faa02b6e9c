/*
 * A rounded ZDButton variant that shows a price string in the upper part and the button Text
 * below, split by a dotted line. The PriceText, PriceForeColor and PriceFont setters each
 * invalidate the control, including its children, and then call ReDrawBtn. OnPaint is overridden
 * empty; the drawing is done in DrawRoundButton, which paints the border, a fill chosen by
 * mouse-over state, an optional dashed focus outline, the separator and both strings. Exceptions
 * in setColor and in drawing are logged, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace BaseLib
{
    public class ZDButtonPrice : ZDButton
    {

        private string priceText = "priceText";
        [Browsable(true)]
        public string PriceText
        {
            get {
                return priceText;
            }
            set {
                priceText = value;
                Invalidate(true);
                ReDrawBtn();
            }
        }

        private Color priceForeColor = Color.Silver;

        [Browsable(true)]
        public Color PriceForeColor
        {
            get
            {
                return priceForeColor;
            }
            set
            {
                // When the inherited alpha is not 255, the colour is rebuilt with that alpha; with
                // alpha 128, opaque Silver is stored at about half opacity.
                if (alpha != 255)
                {
                    priceForeColor = Color.FromArgb(alpha, value);
                }
                else
                {
                    priceForeColor = value;
                }
                Invalidate(true);
                ReDrawBtn();
            }
        }

        private Font priceFont = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point,
                    ((byte)(134)));
        [Browsable(true)]
        public Font PriceFont
        {
            get
            {
                return priceFont;
            }
            set
            {
                priceFont = value;
                Invalidate(true);
                ReDrawBtn();
            }
        }

        public void setColor(Color backColor, Color foreColor, Color priceForeColor, Color mouseEnterColor, Color borderColor)
        {
            try
            {
                this.BackColor = backColor;
                this.ForeColor = foreColor;
                this.PriceForeColor = priceForeColor;
                // BorderColor comes from GlobalValues.MainBackColor here, not from the borderColor
                // argument.
                this.BorderColor = GlobalValues.MainBackColor; ;
                mouseEnterBackColor = mouseEnterColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Left empty, so this override paints nothing and the base class OnPaint is not called.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        public override void DrawRoundButton(string Text, Graphics g, Rectangle rect, buttonStyle btnStyle)
        {
            try
            {
                // Arc is assigned 8 on every draw, before the rounded paths below are built from
                // arc.
                this.Arc = 8;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle irect = rect;
                Brush brush = new SolidBrush(BorderColor);

                System.Drawing.Drawing2D.GraphicsPath graphicspath = GlobalFunctions.GetRoundRectangle(irect, arc);
                g.DrawPath(new Pen(brush, penWidth), graphicspath);

                // The fill path is inset one pixel so the outer border drawn above stays visible
                // around it.
                irect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);

                graphicspath = GlobalFunctions.GetRoundRectangle(irect, arc);

                // Both mouse-over states use the hover colour, whatever the focus state.
                if (btnStyle == buttonStyle.ButtonMouseOver || btnStyle == buttonStyle.ButtonFocuseAndMouseOver)
                {
                    g.FillPath(new SolidBrush(mouseEnterBackColor), graphicspath);
                }
                else
                {
                    g.FillPath(new SolidBrush(BackColor), graphicspath);
                }

                if (btnStyle == buttonStyle.ButtonFocuse || btnStyle == buttonStyle.ButtonFocuseAndMouseOver)
                {
                    if (needDrawXuXian)
                    {
                        // When this focus outline is drawn, irect stays at the 2-pixel inset, so
                        // the separator and the text positions below use the smaller rectangle.
                        irect = new Rectangle(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4);

                        graphicspath = GlobalFunctions.GetRoundRectangle(irect, arc);
                        Pen pen = new Pen(BorderColor, 0.2f);
                        pen.DashStyle = DashStyle.Dash;

                        g.DrawPath(pen, graphicspath);

                    }

                }


                Pen backPen = new Pen(BorderColor, 0.2f);
                backPen.DashStyle = DashStyle.Dot;

                // The separator sits at 45% of irect's height; the price fills the upper 45% and
                // the Text fills the lower 55%.
                float height1 = irect.Height * 0.45f;
                float x1 = irect.X;
                float y1 = irect.Y + height1;

                float x2 = irect.X + irect.Width;
                float y2 = y1;

                g.DrawLine(backPen, x1 + 5f, y1, x2 - 5f, y2);


                int HasTextFontHeight;
                // Both strings are centred using the height of Font, not PriceFont, measured on a
                // temporary Graphics that is disposed straight after.
                using (Graphics fontGraphics = this.CreateGraphics())
                {
                    HasTextFontHeight = GlobalFunctions.GetFontHeight(fontGraphics, this.Font);
                }

                // Example with irect height 60 and font height 20: height1 is 27, so the Text box
                // starts (60 - 27 - 20) / 2 + 0.5 = 7 pixels below the separator.
                RectangleF des1RectFInTextRgn = new RectangleF(x1 + 1, y1 + (irect.Height - height1 - HasTextFontHeight) / 2f + 0.5f, irect.Width - 2, HasTextFontHeight + 2);

                StringFormat sf1 = new StringFormat();
                sf1.Alignment = StringAlignment.Center;
                sf1.LineAlignment = StringAlignment.Center;
                sf1.Trimming = StringTrimming.Character;


                g.DrawString(Text, this.Font, new SolidBrush(ForeColor), des1RectFInTextRgn, sf1);


                // With the same numbers, the price box starts (27 - 20) / 2 + 0.5 = 4 pixels below
                // the top of irect.
                RectangleF des1RectFInPriceRgn = new RectangleF(irect.X + 1, irect.Y + (height1 - HasTextFontHeight) / 2f + 0.5f, irect.Width - 2, HasTextFontHeight + 2);

                g.DrawString(PriceText, PriceFont, new SolidBrush(PriceForeColor), des1RectFInPriceRgn, sf1);


                backPen.Dispose();
                brush.Dispose();
                // Smoothing is reset to Default so later drawing on the same Graphics is not
                // anti-aliased.
                g.SmoothingMode = SmoothingMode.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
    }
}
