/*
 * A numeric entry control that joins a text box and a spinner, keeping Value inside
 * MinValue..MaxValue. Typing, leaving the box, the mouse wheel and the spinner each work out a new
 * Value, clamp it and usually rewrite the text with NumberEx.ToText at Follow decimals. SetParams
 * should run first: until then Tick, MinValue, MaxValue and Follow all default to 0, so every
 * clamp yields 0 and every step does nothing.
 */
using System;
using System.Windows.Forms;
using CommonClassLib.Tools;
using BaseLib;

namespace VelnoVik.Tractor
{
    /// <summary>
    /// 可输入可上下调整的文本框
    /// </summary>
    public partial class UpDownText : UserControlBase
    {
        public UpDownText()
        {
            InitializeComponent();
            this.zdTextBox1.MouseWheel += zdTextBox1_MouseWheel;
            // MinValue and Follow are still 0 at this point, so the box starts showing 0 formatted
            // with no decimals.
            zdTextBox1.Text = NumberEx.ToText(MinValue, Follow, true);
            this.zdTextBox1.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(zdTextBox1_UserControlValueChanged);
            this.zdTextBox1.Leave += new EventHandler(zdTextBox1_Leave);
            this.zdTextBox1.KeyUp += zdTextBox1_KeyUp;
            this.zdNumericUpDown1.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(zdNumericUpDown1_NumericUpDownValueChanged);
            this.Load += UpDownText_Load;
        }

        /// <summary>
        /// 载入事件
        /// 设置 zdTextBox1 的位置
        /// </summary>
        void UpDownText_Load(object sender, EventArgs e)
        {
            // Lays out from the final width. With the designer's width of 90 and a spinner 14
            // wide, the text box becomes 90 - 14 - 5 = 71 wide and the spinner moves to x = 1 + 71
            // = 72.
            this.zdTextBox1.Width = this.Width - this.zdNumericUpDown1.Width - 5;
            //设置 zdNumericUpDown1 的位置
            this.zdNumericUpDown1.Location = new System.Drawing.Point(this.zdTextBox1.Location.X + this.zdTextBox1.Width, this.zdNumericUpDown1.Location.Y);
        }

        /// <summary>
        /// 文本控件失去焦点
        /// </summary>
        void zdTextBox1_Leave(object sender, EventArgs e)
        {
            decimal tempValue = 0.0m;
            // On leaving, the text is clamped both ways and reformatted. For example, with limits
            // 0..100, "150" becomes 100 and "-5" becomes 0. Text that cannot be parsed resets
            // Value and the text to 0, even when 0 lies outside the limits.
            if (decimal.TryParse(zdTextBox1.Text.Trim(), out tempValue))
            {
                if (tempValue > MaxValue)
                {
                    tempValue = MaxValue;
                }
                if (tempValue < MinValue)
                {
                    tempValue = MinValue;
                }
                Value = tempValue;
                zdTextBox1.Text = NumberEx.ToText(Value, Follow, true);
            }
            else
            {
                Value = 0;
                zdTextBox1.Text = "0";
            }
        }

        /// <summary>
        /// 文本控件键抬起
        /// 方向键以外的按键将光标移到末尾
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Digit keys on the main row (48–57) and on the numeric keypad (96–105) move the caret
            // to the end.
            if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
            {
                (sender as TextBox).SelectionStart = this.zdTextBox1.Text.Length;
            }
            // The arrow keys (37–40) are marked handled and keep the caret where it is; every
            // other key moves the caret to the end of the text.
            if (e.KeyValue == 37 || e.KeyValue == 38 || e.KeyValue == 39 || e.KeyValue == 40)
            {
                e.Handled = true;
            }
            else
            {
                (sender as TextBox).SelectionStart = this.zdTextBox1.Text.Length;
            }
        }

        /// <summary>
        /// 只能输入数字小数点的文本框
        /// </summary>
        /// <returns>不能输入返回True</returns>
        public static bool NumberDotTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Returns true to reject the key. Only the characters 0–9, backspace (8), '.' and '-'
            // pass this first check. Sender must be a TextBox, or the casts below throw.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                return true;
            }
            // A second '-' is rejected when the text already starts with one.
            if (e.KeyChar == '-' && ((TextBox)sender).Text.IndexOf('-') == 0)
            {
                return true;
            }
            // The checks below allow at most one '.', and a '.' cannot be the first character.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                return true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
            {
                return true;
            }
            // While the text is exactly "0", only backspace is accepted.
            if (e.KeyChar != 8 && ((TextBox)sender).Text == "0")
            {
                return true;
            }
            if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 文本控件内容改变事件
        /// </summary>
        void zdTextBox1_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            decimal tempValue = 0.0m;
            // Empty or blank input sets Value to 0 and leaves the text alone, so the box can be
            // cleared while typing.
            if (!string.IsNullOrWhiteSpace(e.Message))
            {

                // Both "-0" and "0-" collapse to a lone "-" with Value 0, so the user can go on
                // typing a negative number.
                if (e.Message == "-0" || e.Message == "0-")
                {
                    this.zdTextBox1.Text = "-";
                    Value = 0;
                    return;
                }
                if (decimal.TryParse(e.Message, out tempValue))
                {
                    // Input above MaxValue is clamped and the text is rewritten. For example, with
                    // MaxValue 100, typing 150 becomes 100. Input below MinValue keeps the typed
                    // text so more digits can follow; leaving the box clamps it.
                    if (tempValue > MaxValue)
                    {
                        tempValue = MaxValue;
                    }
                    if (tempValue < MinValue)
                    {
                        Value = MinValue;
                        return;
                    }
                    Value = tempValue;
                    zdTextBox1.Text = NumberEx.ToText(Value, Follow, true);
                }
                else
                {
                    // A lone "-" keeps the previous Value. Any other text that cannot be parsed
                    // sets Value to 0 but stays in the box until the box loses focus.
                    if (e.Message != "-")
                    {
                        Value = 0;
                    }
                }
            }
            else
            {
                Value = 0;
            }
        }

        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        void zdTextBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves Value by exactly one Tick, whatever the size of Delta. For
            // example, with Tick 0.5, Value 9.8 and MaxValue 10, scrolling up gives 10. A Delta of
            // 0 only reformats the text.
            decimal tempValue = Value;
            if (e.Delta > 0)
            {
                tempValue = tempValue + Tick;
                if (tempValue > MaxValue)
                {
                    tempValue = MaxValue;
                }
            }
            if (e.Delta < 0)
            {
                tempValue = tempValue - Tick;
                if (tempValue < MinValue)
                {
                    tempValue = MinValue;
                }
            }
            Value = tempValue;
            this.zdTextBox1.Text = NumberEx.ToText(Value, Follow, true);
        }

        /// <summary>
        /// 微调值改变事件
        /// </summary>
        void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            // Only the direction is taken from the spinner. If its Value is above the integer in
            // its Text, Value goes up by Tick; if below, it goes down; if equal, it does not
            // change. int.Parse throws when that text is not an integer.
            int tempValue = int.Parse(this.zdNumericUpDown1.Text);
            int currentValue = (int)this.zdNumericUpDown1.Value;
            decimal value = Value;
            if (currentValue > tempValue)
            {
                value = value + Tick;
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
            }
            if (tempValue > currentValue)
            {
                value = value - Tick;
                if (value < MinValue)
                {
                    value = MinValue;
                }
            }
            Value = value;
            this.zdTextBox1.Text = NumberEx.ToText(Value, Follow, true);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="tick"></param>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        /// <param name="value"></param>
        public void SetParams(decimal tick = 1.0m, decimal maxValue = Decimal.MaxValue, decimal minValue = 0.0m, decimal value = 0.0m, int follow = 0)
        {
            // Follow and the limits are set before Value so the text is formatted with the new
            // precision. The given value is stored as passed and is not clamped to the new limits.
            Tick = tick;
            MaxValue = maxValue;
            MinValue = minValue;
            Follow = follow;
            Value = value;
            zdTextBox1.Text = NumberEx.ToText(Value, Follow, true);
        }

        /// <summary>
        /// 步长
        /// </summary>
        private decimal Tick { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        private decimal MaxValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        private decimal MinValue { get; set; }

        /// <summary>
        /// 数值
        /// </summary>
        public decimal Value { get; private set; }

        /// <summary>
        /// 精度
        /// </summary>
        private int Follow { get; set; }


        /// <summary>
        /// 根据模板设置颜色
        /// </summary>
        public override void SetDisplayStyle()
        {
            this.zdTextBox1.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
            this.zdNumericUpDown1.setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
        }

        /// <summary>
        /// 文本控件大小改变事件
        /// </summary>
        private void zdTextBox1_SizeChanged(object sender, EventArgs e)
        {
            //设置 zdNumericUpDown1 的位置
            this.zdNumericUpDown1.Left = this.zdTextBox1.Left + this.zdTextBox1.Width;
            // The control's height tracks the spinner's bottom plus 1; with the designer's top of
            // 2 and height of 22, that is 25.
            this.Height = this.zdNumericUpDown1.Top + this.zdNumericUpDown1.Height + 1;
        }

        private void zdNumericUpDown1_SizeChanged(object sender, EventArgs e)
        {
            // The same height rule applies when the spinner itself is resized.
            this.Height = this.zdNumericUpDown1.Top + this.zdNumericUpDown1.Height + 1;
        }

    }
}
