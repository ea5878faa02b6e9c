/*
 * Builds a read-only, single-line, centered text display from a RichTextBox held in a panel. It
 * colors the numbers that follow certain localized labels by their sign. Setting Text, Font,
 * ForeColor or BackColor on the user control copies the value into the inner box, then reruns
 * SetPLColor. The inner box drops keyboard, mouse-button and focus messages, so users cannot edit
 * or select in it. RstControl sizes the inner box slightly larger than the control on load and on
 * each resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    public class ZDMultiColorInput : UserControl
    {
        public class ZDHideCaretRTXBox : RichTextBox
        {
            public ZDHideCaretRTXBox()
            {
                ReadOnly = true;
                TabStop = false;
            }

            protected override void WndProc(ref Message m)
            {
                // Drops message 7 (WM_SETFOCUS), 513–518 (left and right button down, up and
                // double-click) and 256/257 (WM_KEYDOWN/WM_KEYUP) before the base sees them. Other
                // messages, such as paint and the mouse wheel, still pass through.
                if (m.Msg == 7 || m.Msg == 513 || m.Msg == 514 ||
                    m.Msg == 515 || m.Msg == 516 || m.Msg == 517 ||
                    m.Msg == 518 || m.Msg == 256 || m.Msg == 257)
                {
                    // 禁用了键盘和鼠标消息 
                    return;
                }

                base.WndProc(ref m);
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
                rtxBox.BackColor = value;
                // Reapplies the sign colors after the inner box takes the new color.
                SetPLColor();
            }
        }


        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
                rtxBox.ForeColor = value;
                SetPLColor();
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }

            set
            {
                base.Font = value;
                rtxBox.Font = value;
                // Selecting all and setting SelectionFont puts the font on every character already
                // in the box. The text stays selected until SetPLColor moves the selection.
                rtxBox.SelectAll();
                rtxBox.SelectionFont = value;
                SetPLColor();
            }
        }


        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
                // The inner box is rewritten only when its text differs. All of it is then reset
                // to the control's Font and ForeColor, the selection is collapsed and the sign
                // colors are applied fresh.
                if (rtxBox.Text != value)
                {
                    rtxBox.Text = value;
                    rtxBox.SelectAll();
                    rtxBox.SelectionFont = Font;
                    rtxBox.SelectionColor = ForeColor;
                    rtxBox.SelectionLength = 0;
                    SetPLColor();
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RstControl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RstControl();
        }

        public ZDHideCaretRTXBox MultiColorEditor { get { return rtxBox; } }

        /// <summary>
        /// The inner editor, exposed as MultiColorEditor and placed inside pnl.
        /// </summary>
        ZDHideCaretRTXBox rtxBox = new ZDHideCaretRTXBox();
        private Panel pnl = new Panel();

        public ZDMultiColorInput()
        {
            pnl.Controls.Add(rtxBox);
            pnl.Dock = DockStyle.Fill;
            Controls.Add(pnl);
            base.TabStop = false;
            // Repeats the nested class's constructor settings. The user control itself also leaves
            // the tab order and shows an arrow cursor.
            rtxBox.ReadOnly = true;
            rtxBox.TabStop = false;
            this.Cursor = Cursors.Arrow;
            rtxBox.Multiline = false;
            rtxBox.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void RstControl()
        {
            // The -2 offset and the extra 4 pixels push a 2-pixel strip on each side outside the
            // panel, which clips it.
            rtxBox.Top = -2;
            rtxBox.Left = -2;
            rtxBox.Width = this.Width + 4;
            rtxBox.Height = this.Height + 4;
        }


        /// <summary>
        /// Handles only the first occurrence of each of the four labels. The value runs from just
        /// after the label to the next space, or to the end, and is trimmed. E.g. for a label "L:"
        /// in "L:-3 X", idx is 2, the space is at 4, len is 2, and "-3" is colored with
        /// saleForeColor.
        /// </summary>
        private void SetPLColor()
        {
            string[] plpat = new string[] {
                GlobalFunctions.getTxtByKey("Common_Money_FloatingPL",null)
                ,GlobalFunctions.getTxtByKey("Common_Money_ClosePL",null)
                ,GlobalFunctions.getTxtByKey("Common_Money_OptionNetPL",null)
                ,GlobalFunctions.getTxtByKey("Common_Money_preFuYing",null)
            };

            foreach (string pat in plpat)
            {
                int idx = rtxBox.Text.IndexOf(pat);
                if (idx >= 0)
                {
                    idx = idx + pat.Length;
                    String s = String.Empty;
                    int max_len = rtxBox.Text.IndexOf(" ", idx);
                    int len = 0;
                    if (max_len > 0)
                    {
                        len = max_len - idx;
                        s = rtxBox.Text.Substring(idx, len).Trim();
                    }
                    else
                    {
                        len = rtxBox.Text.Length - idx;
                        s = rtxBox.Text.Substring(idx).Trim();
                    }
                    decimal v = 0m;
                    // Text that does not parse as a decimal in the current culture keeps its
                    // existing color.
                    if (decimal.TryParse(s, out v))
                    {
                        rtxBox.SelectionStart = idx;
                        rtxBox.SelectionLength = len;
                        // Positive values use buyForeColor, negative values saleForeColor, and
                        // zero the control's ForeColor. The colored range also covers any spaces
                        // that were trimmed from s.
                        if (v > 0)
                            rtxBox.SelectionColor = GlobalValues.buyForeColor;
                        else if (v < 0)
                            rtxBox.SelectionColor = GlobalValues.saleForeColor;
                        else
                            rtxBox.SelectionColor = ForeColor;
                    }
                }
            }
        }
    }
}
