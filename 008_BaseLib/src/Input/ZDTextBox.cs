/*
 * Provides a bordered code-input control that wraps a text box and shows matching candidates in a
 * list placed on the host form. Typing runs OnTextChanged, then ShowCandidates, then Candidates.
 * Candidates filters either the custom keywords or a snapshot of one of the GlobalValues
 * instrument lists. Picking an item by click or Enter writes its "code：name" text and raises
 * ItemSelected, which the outer control re-raises as UserControlValueChanged. The selecting flag
 * stops that write from reopening the list, and getSelectedItemText gives callers the code part.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Input
{
    /// <summary>
    /// 代码输入框：圆角边框，输入时弹出匹配的合约（"代码：名称"），
    /// 选中后触发 UserControlValueChanged
    /// </summary>
    public class ZDTextBox : UserControl
    {
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public class TextChangeEventArgs : EventArgs
        {
            public TextChangeEventArgs(string message)
            {
                Message = message;
            }
            public string Message { get; }
        }

        private readonly ZDAutoCompleteTextBox inner = new ZDAutoCompleteTextBox();
        private readonly Label dropDownButton = new Label();
        private Color borderColor = Color.DarkGray;

        public ZDTextBox()
        {
            // ResizeRedraw makes OnPaint redraw the border on every resize. The padding keeps the
            // docked inner box off the one-pixel border.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.Padding = new Padding(4, 3, 4, 3);
            inner.BorderStyle = BorderStyle.None;
            inner.Dock = DockStyle.Fill;
            // The message is the inner text at that moment. After a list pick it is the full
            // "code：name"; after Enter with no open list it is whatever was typed.
            inner.ItemSelected += (s, e) => UserControlValueChanged?.Invoke(this, new TextChangeEventArgs(inner.Text));
            dropDownButton.Dock = DockStyle.Right;
            dropDownButton.Width = 16;
            dropDownButton.Text = "▼";
            dropDownButton.TextAlign = ContentAlignment.MiddleCenter;
            dropDownButton.Visible = false;
            // Focus moves to the box first, then all candidates are listed with the typed text
            // ignored, up to the 50-item cap.
            dropDownButton.Click += (s, e) => { inner.Focus(); inner.ShowCandidates(true); };
            this.Controls.Add(inner);
            // The Right-docked label is added last, so it is laid out first and the Fill box takes
            // the remaining width.
            this.Controls.Add(dropDownButton);
            this.Size = new Size(120, 22);
        }

        /// <summary>
        /// 内部输入框
        /// </summary>
        public ZDAutoCompleteTextBox textBox
        {
            get { return inner; }
        }

        public override string Text
        {
            get { return inner.Text; }
            set { inner.Text = value; }
        }

        public override bool Focused
        {
            // Focus is always forwarded to the inner box (see OnGotFocus), so that box's state is
            // the one reported.
            get { return inner.Focused; }
        }

        public bool needSelectAll
        {
            get { return inner.needSelectAll; }
            set { inner.needSelectAll = value; }
        }

        /// <summary>
        /// 候选列表宽度（0 表示与输入框同宽）
        /// </summary>
        public int PopupWidth
        {
            get { return inner.PopupWidth; }
            set { inner.PopupWidth = value; }
        }

        public Color SelectedItemBackColor
        {
            get { return inner.SelectedItemBackColor; }
            set { inner.SelectedItemBackColor = value; }
        }

        public Color SelectedItemForeColor
        {
            get { return inner.SelectedItemForeColor; }
            set { inner.SelectedItemForeColor = value; }
        }

        /// <summary>
        /// 是否显示下拉按钮（点击列出全部候选）
        /// </summary>
        public bool IsShowDropDownButton
        {
            get { return dropDownButton.Visible; }
            set { dropDownButton.Visible = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            // Invalidate makes the new border colour appear without waiting for another repaint.
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 候选范围：0 期货，1 港股，2 美股，3 A股，6 黄金，9 自定义关键字
        /// </summary>
        public void setType(int type)
        {
            inner.type = type;
        }

        public void setColor(Color fontColor, Color borderColor, Color backColor)
        {
            inner.ForeColor = fontColor;
            inner.BackColor = backColor;
            dropDownButton.ForeColor = fontColor;
            dropDownButton.BackColor = backColor;
            this.BackColor = backColor;
            this.BorderColor = borderColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            inner.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>
    /// 带候选列表的输入框
    /// </summary>
    public class ZDAutoCompleteTextBox : TextBoxBack
    {
        /// <summary>
        /// Caps the number of list rows filled. Matches beyond this are dropped, not scrolled to.
        /// </summary>
        private const int MaxCandidates = 50;
        /// <summary>
        /// 候选列表放在所在窗体上（下拉窗口在 Mono 下会夺走输入框的键盘）
        /// </summary>
        private readonly ListBox list = new ListBox();
        /// <summary>
        /// True only while SelectCurrent writes Text, so that OnTextChanged does not reopen the
        /// list it just closed.
        /// </summary>
        private bool selecting;

        /// <summary>
        /// 选中候选项
        /// </summary>
        public event EventHandler ItemSelected;

        /// <summary>
        /// 候选范围：0 期货，1 港股，2 美股，3 A股，6 黄金，9 自定义关键字
        /// </summary>
        public int type;
        /// <summary>
        /// 候选列表宽度与输入框相同
        /// </summary>
        public bool AutoPopupWidth;
        public bool IsSwitchToMinute;
        /// <summary>
        /// 自定义关键字（关键字 → 显示文字），type 为 9 时使用
        /// </summary>
        public ConcurrentDictionary<string, string> customKeyWordsDic = new ConcurrentDictionary<string, string>();
        public int PopupWidth;
        public Color SelectedItemBackColor = SystemColors.Highlight;
        public Color SelectedItemForeColor = SystemColors.HighlightText;

        public ZDAutoCompleteTextBox()
        {
            MouseWheelChangeValue = false;
            list.BorderStyle = BorderStyle.None;
            list.IntegralHeight = false;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += List_DrawItem;
            list.Visible = false;
            list.MouseClick += (s, e) => SelectCurrent();
            list.LostFocus += (s, e) => HideCandidatesUnlessFocused();
        }

        private void HideCandidatesUnlessFocused()
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(() => { if (!Focused && !list.Focused) list.Visible = false; }));
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            HideCandidatesUnlessFocused();
        }

        /// <summary>
        /// 当前选中候选的代码（"代码：名称"中的代码，调用方拿它查合约）；没有候选时为输入的文字
        /// </summary>
        public string getSelectedItemText()
        {
            var items = Candidates(Text).Take(1).ToList();
            // Priority: the highlighted item of a visible list, then the first candidate if
            // something was typed, then the typed text. Example: type 0, text "ab", list hidden,
            // first match "AB01：name" gives "AB01". Empty text returns "", because every
            // instrument would match.
            string itemText = list.SelectedItem != null && list.Visible ? list.SelectedItem.ToString()
                        : items.Count > 0 && !string.IsNullOrEmpty(Text) ? items[0] : Text;
            // Splits on the full-width colon used when building candidates. Text without it comes
            // back whole.
            return itemText.Split('：')[0];
        }

        /// <summary>
        /// 当前范围内与输入匹配的候选
        /// </summary>
        private IEnumerable<string> Candidates(string input)
        {
            input = (input ?? "").Trim();
            if (type == 9)
            {
                // Keywords match on key or display text, as a case-insensitive substring; empty
                // input lists them all. Only the display text is returned.
                return customKeyWordsDic.Where(p => input == "" || p.Key.IndexOf(input, StringComparison.OrdinalIgnoreCase) >= 0 || p.Value.IndexOf(input, StringComparison.OrdinalIgnoreCase) >= 0)
                                        .Select(p => p.Value);
            }
            // Types 1 and 3 share one list, and 3 narrows it to MarketType_StockCN below. Any
            // other type, such as 4, gives no candidates.
            List<StockInfo> source = type == 0 ? GlobalValues.AllMarketInfoListFutures
                                   : type == 1 || type == 3 ? GlobalValues.AllMarketInfoListStockHK
                                   : type == 2 ? GlobalValues.AllMarketInfoListStockAM
                                   : type == 6 ? GlobalValues.AllMarketInfoListSpotGold
                                   : null;
            if (source == null)
                return Enumerable.Empty<string>();
            StockInfo[] stocks;
            // Copying under the list's own lock lets the lazy query below run later on a stable
            // array while other threads change the list.
            lock (source) stocks = source.ToArray();
            // Matches by code prefix only, ignoring case; names are not searched. Null entries and
            // entries without a code are skipped.
            return stocks.Where(s => s != null && s.code != null && (type != 3 || s.MarketType == GlobalConstants.MarketType_StockCN) && (input == "" || s.code.StartsWith(input, StringComparison.OrdinalIgnoreCase)))
                         .Select(s => s.code + "：" + s.name);
        }

        /// <summary>
        /// 显示候选列表
        /// </summary>
        public void ShowCandidates(bool all)
        {
            var items = Candidates(all ? "" : Text).Take(MaxCandidates).ToArray();
            Form form = FindForm();
            // With no matches, or while the box is not yet on a form, the list is hidden instead
            // of shown empty.
            if (items.Length == 0 || form == null)
            {
                list.Visible = false;
                return;
            }
            list.Items.Clear();
            list.Items.AddRange(items);
            // The first item is preselected, so Enter picks it straight away.
            list.SelectedIndex = 0;
            // Auto width or a PopupWidth of 0 or less uses the parent's width, which is the
            // wrapping control when there is one, else the box's own width.
            int width = AutoPopupWidth || PopupWidth <= 0 ? Parent?.Width ?? Width : PopupWidth;
            // Shows at most 10 rows plus 2 pixels. For example, 25 items with ItemHeight 15 give
            // 10 × 15 + 2 = 152; the rest scroll. IntegralHeight is off, so this height is kept
            // exactly.
            list.Size = new Size(width, Math.Min(items.Length, 10) * list.ItemHeight + 2);
            if (list.Parent != form)
                form.Controls.Add(list);
            // In the box's own coordinates, x = -Left is the parent's left edge and Height + 2 is
            // just below the box. The point is taken to screen and then to form coordinates.
            list.Location = form.PointToClient(PointToScreen(new Point(-Left, Height + 2)));
            list.Visible = true;
            list.BringToFront();
            // Focus goes back to the box so typing continues while the list is open.
            Focus();
        }

        private void SelectCurrent()
        {
            if (list.SelectedItem == null)
                return;
            selecting = true;
            Text = list.SelectedItem.ToString();
            selecting = false;
            list.Visible = false;
            Focus();
            SelectionStart = Text.Length;
            // Raised after Text holds the chosen item, so handlers read the final text.
            ItemSelected?.Invoke(this, EventArgs.Empty);
        }

        private void List_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list has no items.
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (var b = new SolidBrush(selected ? SelectedItemBackColor : BackColor))
                e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, list.Items[e.Index].ToString(), Font, e.Bounds, selected ? SelectedItemForeColor : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only while focused, so Text set from code on an unfocused box does not pop the list
            // up.
            if (!selecting && Focused)
                ShowCandidates(false);
        }

        /// <summary>
        /// 候选列表打开时，上下键、回车、Esc 由输入框先处理（在窗体的按键预览之前）
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key, so the form's key preview and buttons never see it
            // while the list is open.
            if (list.Visible && list.Items.Count > 0)
            {
                if (keyData == Keys.Down || keyData == Keys.Up)
                {
                    int index = list.SelectedIndex + (keyData == Keys.Down ? 1 : -1);
                    // Clamped: Up on the first row stays there, and Down on the last row stays
                    // there.
                    list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, index));
                    return true;
                }
                if (keyData == Keys.Enter)
                {
                    SelectCurrent();
                    return true;
                }
                if (keyData == Keys.Escape)
                {
                    list.Visible = false;
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter reaches here only when ProcessCmdKey passed it on, that is, when the list is
            // hidden or empty. The typed text is then taken as the selection if it is not empty.
            if (e.KeyCode == Keys.Enter && Text.Length > 0)
            {
                ItemSelected?.Invoke(this, EventArgs.Empty);
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                list.Dispose();
            base.Dispose(disposing);
        }
    }
}
