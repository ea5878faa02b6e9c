/*
 * Checkbox that draws its own check image, taken from two images set by RefreshStyle, in place of
 * the standard glyph. It keeps its own Checked and Enabled values, which hide the base ones. A
 * mouse press flips the local Checked, copies it to the base control and repaints, and the Paint
 * handler picks the image from the local value. Disabling greys the text without disabling the
 * base control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// ZD的选择框
    /// 使用背景图进行选择样式的替换
    /// 内部重写了Checked和Enableded属性，用于控制样式的显示
    /// </summary>
    public class ZDCheckBox : CheckBox, IRefreshStyle
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        /// <summary>
        /// Backs the hiding Enabled property; the base control's Enabled is never changed by it.
        /// </summary>
        private bool enabled = true;

        /// <summary>
        /// 重写了Checked属性
        /// </summary>
        public new bool Checked { get; set; }
        /// <summary>
        /// 重写Enabled属性
        /// </summary>
        public new bool Enabled
        {
            get => enabled;
            set
            {
                // The equality check keeps a repeated false from overwriting the saved colour with
                // the greyed one.
                if (enabled != value)
                {
                    enabled = value;
                    if (enabled)
                    {
                        this.ForeColor = color;
                    }
                    else
                    {
                        // Saves the current text colour so that re-enabling restores it exactly.
                        color = this.ForeColor;
                        this.ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                    }
                    this.Invalidate();
                }

            }
        }

        public ZDCheckBox()
        {
            this.Paint += PaintHandler;
            // With AutoCheck off, the base control never toggles on click, so OnMouseDown is the
            // only toggle, and it toggles on press rather than on release.
            this.AutoCheck = false; //选中状态由OnMouseDown切换
        }
        /// <summary>
        /// 重绘主要用来显示选择框的
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pe"></param>
        private void PaintHandler(object sender, System.Windows.Forms.PaintEventArgs pe)
        {
            Point pt;
            pt = new Point(0, 0);

            //CheckBoxRenderer.GetGlyphSize获取到checkbox的大小
            Size chkSize = CheckBoxRenderer.GetGlyphSize(pe.Graphics, CheckBoxState.CheckedNormal);
            //根据选择框类型重置X Y吧

            if (this.CheckAlign == System.Drawing.ContentAlignment.BottomCenter)
            {
                // The offsets place a roughly 8 pixel image by hand; for a 100 by 20 control,
                // bottom centre gives X = 100/2 - 4 = 46 and Y = 20 - 11 = 9.
                pt.X = this.Width / 2 - 4;
                pt.Y = this.Height - 11;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.BottomLeft)
            {
                pt.X = 3;
                pt.Y = this.Height - 11;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.BottomRight)
            {
                pt.X = this.Width - 11;
                pt.Y = this.Height - 11;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.MiddleCenter)
            {
                pt.X = this.Width / 2 - 4;
                pt.Y = this.Height / 2 - 4;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.MiddleLeft)
            {
                pt.X = 0;
                // Only this case uses the glyph size: a 20 pixel high control with a 13 pixel
                // glyph gives Y = (20 - 13)/2 - 2 = 1.
                pt.Y = (this.Height - chkSize.Height) / 2 - 2;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.MiddleRight)
            {
                pt.X = this.Width - 11;
                pt.Y = this.Height / 2 - 4;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.TopCenter)
            {
                pt.X = this.Width / 2 - 4;
                pt.Y = 3;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.TopLeft)
            {
                pt.X = 3;
                pt.Y = 3;
            }

            if (this.CheckAlign == System.Drawing.ContentAlignment.TopRight)
            {
                pt.X = this.Width - 11;
                pt.Y = 3;
            }

            if (this.Checked)
            {
                DrawCheck(pe.Graphics, this.ImageChecked, pt); //选择框为选中则显示
            }
            else
            {
                DrawCheck(pe.Graphics, this.ImageUnchecked, pt); //未选中显示
            }

        }
        /// <summary>
        /// 绘制指定图片
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="pt"></param>
        public void DrawCheck(Graphics g, Image img, Point pt)
        {
            // Until RefreshStyle has set the images, nothing is drawn for the box.
            if (img == null)
            {
                return;
            }

            Size chkSize = CheckBoxRenderer.GetGlyphSize(g, CheckBoxState.CheckedNormal); //检查图片大小
            // The image is drawn at its own size, so its pixel size decides how large the box
            // appears.
            g.DrawImage(img, new Rectangle(pt, img.Size));
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Tests the hiding Enabled, because the base control stays enabled and would still
            // receive presses.
            if (!this.Enabled) return;
            base.OnMouseDown(e);
            // Only here is the local Checked copied to base.Checked and followed by a repaint;
            // setting Checked from code just stores it until the next repaint.
            this.Checked = !this.Checked; //切换选中状态
            base.Checked = this.Checked; ;
            this.Invalidate(); //刷新状态，使Paint能重新绘制
        }
        public bool UseCustomerStyle { get; set; }
        private Color color;

        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.ImageChecked = GlobalValues.Check_On;
                this.ImageUnchecked = GlobalValues.Check_Off;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
