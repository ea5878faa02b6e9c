// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors: the editors over the Windows Forms
// text box, check box and panel), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress XtraEditors on plain Windows Forms controls. Each editor keeps its
    /// value in EditValue, turns it into shown text through FormatEditValue, and turns typed text
    /// back into a value through ParseText; a syncing flag stops the two directions from calling
    /// each other in a loop. Settings live in a repository item, whose PropertiesChanged event
    /// applies them to the control again. Popup editors build a new drop-down control each time
    /// they open and pass the chosen value back through ClosePopup. The real editors derive from
    /// BaseEdit and are drawn by skins, while these derive from TextBox, CheckBox and Control.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, TopCenter, MiddleLeft, MiddleCenter, MiddleRight, BottomCenter }
    public enum RadioGroupItemsLayout { Default, Flow }
    public enum RadioItemHorzAlignment { Default, Near, Far }
    public enum PopupFilterMode { Default, StartsWith }
    public enum NavigatorButtonsTextLocation { None }

    /// <summary>A text box editor: holds EditValue and Text, applies its Properties.</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItem properties;
        object editValue;
        bool syncing;
        public TextEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
        }
        private protected virtual RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)properties; } }
        private protected RepositoryItem PropertiesCore { get { return properties; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value) && (value != null || editValue == null)) { ShowEditValue(); return; }
                var ch = new ChangingEventArgs(value);
                EditValueChanging?.Invoke(this, ch);
                if (ch.Cancel) return;
                editValue = ch.NewValue;
                ShowEditValue();
                OnEditValueChanged();
            }
        }

        private protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The text that shows the current value.</summary>
        private protected virtual string FormatEditValue(object value) { return Properties.DisplayFormat.GetDisplayText(value); }
        /// <summary>The value that typed text stands for.</summary>
        private protected virtual object ParseText(string text) { return text; }

        private protected void ShowEditValue()
        {
            if (syncing) return;
            syncing = true;
            try { base.Text = FormatEditValue(editValue); }
            finally { syncing = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing)
            {
                syncing = true;
                try { EditValue = ParseText(base.Text); }
                finally { syncing = false; }
            }
            base.OnTextChanged(e);
        }

        /// <summary>Null is taken as empty; an unchanged text raises no change (Mono's text box raises one for null on an empty box).</summary>
        public override string Text { get { return base.Text; } set { if ((value ?? "") != base.Text) base.Text = value ?? ""; } }

        protected override void OnLeave(EventArgs e) { base.OnLeave(e); ShowEditValue(); }

        public override Font Font { get { return base.Font; } set { base.Font = value; } }


        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public UserLookAndFeel LookAndFeel { get { return properties.LookAndFeel; } }
        /// <summary>
        /// The tooltip text is only stored and is never shown, whereas a DevExpress editor shows it
        /// when the mouse rests over the control.
        /// </summary>
        public string ToolTip { get; set; }


        /// <summary>Applies the settings that Windows Forms can draw: appearance, read-only, password, border.</summary>
        private protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(this);
            var h = properties.Appearance.TextOptions.HAlignment;
            if (h != HorzAlignment.Default) TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            base.ReadOnly = properties.ReadOnly || IsTextLocked;
            if (IsTextLocked && !properties.ReadOnly && BackColor == SystemColors.Control) BackColor = SystemColors.Window;
            if (properties is RepositoryItemTextEdit t)
            {
                if (base.PasswordChar != t.PasswordChar) base.PasswordChar = t.PasswordChar;
                if (t.MaxLength > 0) base.MaxLength = t.MaxLength;
                base.CharacterCasing = t.CharacterCasing;
            }
            if (properties.ContextMenu != null) ContextMenu = properties.ContextMenu;
            if (properties.BorderStyle != BorderStyles.Default) BorderStyle = properties.BorderStyle;
            if (!properties.AutoHeight) AutoSize = false;
        }

        private protected virtual bool IsTextLocked { get { return false; } }

        /// <summary>
        /// A Numeric mask here only blocks typed characters other than digits, '.', '-' and ','.
        /// DevExpress applies the whole mask, including its format, as the user types.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && properties is RepositoryItemTextEdit t && t.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != ',')
                e.Handled = true;
        }

        public new bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
    }

    /// <summary>The buttons at the right of a button editor, drawn flat.</summary>
    internal class EditorButtonStrip : Control
    {
        readonly ButtonEdit owner;
        public EditorButtonStrip(ButtonEdit owner)
        {
            this.owner = owner;
            Dock = DockStyle.Right;
            Cursor = Cursors.Default;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
        internal System.Collections.Generic.List<EditorButton> Shown = new System.Collections.Generic.List<EditorButton>();
        const int W = 17;
        public void Rebuild()
        {
            Shown.Clear();
            foreach (EditorButton b in owner.Properties.Buttons) if (b.Visible) Shown.Add(b);
            int w = 0;
            foreach (var b in Shown) w += b.Width > 0 ? b.Width : W;
            Width = w;
            Visible = w > 0;
            Invalidate();
        }
        EditorButton At(int x)
        {
            int left = 0;
            foreach (var b in Shown) { int w = b.Width > 0 ? b.Width : W; if (x >= left && x < left + w) return b; left += w; }
            return null;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var b = At(e.X);
            if (b != null && b.Enabled && owner.Enabled) owner.PerformButtonClick(b, e.Y < Height / 2);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            int left = 0;
            foreach (var b in Shown)
            {
                int w = b.Width > 0 ? b.Width : W;
                var r = new Rectangle(left, 0, w - 1, Height - 1);
                ControlPaint.DrawButton(e.Graphics, r, ButtonState.Flat);
                if (owner is SpinEdit spin && owner.Properties.Buttons.IndexOf(b) == spin.Properties.SpinButtonIndex)
                {
                    ControlPaint.DrawScrollButton(e.Graphics, new Rectangle(r.X, r.Y, r.Width + 1, Height / 2), ScrollButton.Up, ButtonState.Flat);
                    ControlPaint.DrawScrollButton(e.Graphics, new Rectangle(r.X, Height / 2, r.Width + 1, Height - Height / 2), ScrollButton.Down, ButtonState.Flat);
                    left += w;
                    continue;
                }
                string glyph = b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown || b.Kind == ButtonPredefines.Down ? "▾"
                    : b.Kind == ButtonPredefines.Plus ? "+" : b.Kind == ButtonPredefines.Minus ? "-" : b.Kind == ButtonPredefines.Ellipsis ? "…"
                    : b.Kind == ButtonPredefines.Close || b.Kind == ButtonPredefines.Delete ? "×" : b.Caption;
                if (b.Image != null) e.Graphics.DrawImage(b.Image, r.X + (r.Width - b.Image.Width) / 2, r.Y + (r.Height - b.Image.Height) / 2);
                else TextRenderer.DrawText(e.Graphics, glyph, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                left += w;
            }
        }
    }

    /// <summary>A text editor with buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        internal readonly EditorButtonStrip strip;
        public ButtonEdit()
        {
            strip = new EditorButtonStrip(this);
            Controls.Add(strip);
            strip.Rebuild();
        }
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)PropertiesCore; } }
        public event ButtonPressedEventHandler ButtonClick;

        internal virtual void PerformButtonClick(EditorButton b, bool upperHalf)
        {
            var e = new ButtonPressedEventArgs(b);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        private protected override bool IsTextLocked { get { return Properties.TextEditStyle != TextEditStyles.Standard; } }

        private protected override void ApplyProperties()
        {
            base.ApplyProperties();
            strip?.Rebuild();
        }
    }

    /// <summary>A button editor that opens a drop-down below itself.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)PropertiesCore; } }
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp, QueryCloseUp;
        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }

        /// <summary>The control shown in the drop-down; null for none.</summary>
        private protected virtual Control CreatePopupControl() { return null; }

        public virtual void ShowPopup()
        {
            if (!Enabled || Properties.ReadOnly || IsPopupOpen) return;
            var q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            if (q.Cancel) return;
            var content = CreatePopupControl();
            if (content == null) return;
            Properties.AppearanceDropDown.ApplyTo(content);
            if (!Properties.AppearanceDropDown.Options.UseFont) content.Font = Font;
            int w = Math.Max(Math.Max(Width, Properties.PopupFormMinSize.Width), Properties.PopupFormSize.Width);
            content.Width = Math.Max(w, content.Width);
            dropDown?.Dispose();
            dropDown = new PopupDropDown { AutoSize = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            dropDown.Items.Add(host);
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
        }

        /// <summary>Closes the drop-down; with a value, that value is taken as the new EditValue.</summary>
        private protected void ClosePopup(object value, bool accept)
        {
            var q = new CancelEventArgs();
            QueryCloseUp?.Invoke(this, q);
            if (q.Cancel) return;
            if (dropDown != null && dropDown.Visible) dropDown.Close();
            if (accept) EditValue = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { dropDown?.Dispose(); dropDown = null; }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because accept is false, this closes the drop-down and drops the value chosen in it. In
        /// DevExpress, ClosePopup takes that value as the new EditValue, and CancelPopup is the
        /// call that drops it.
        /// </summary>
        public virtual void ClosePopup() { if (IsPopupOpen) ClosePopup(EditValue, false); }

        internal override void PerformButtonClick(EditorButton b, bool upperHalf)
        {
            base.PerformButtonClick(b, upperHalf);
            if (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))) { ShowPopup(); e.Handled = true; }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && e.Button == MouseButtons.Left) ShowPopup();
        }
    }

    /// <summary>
    /// A popup editor's drop-down. Mono hands the keys pressed while a drop-down is open to the drop-down itself,
    /// as menu keys: the arrow keys and Enter go on to the grid that it shows, which takes them on Windows.
    /// </summary>
    internal class PopupDropDown : ToolStripDropDown
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            var grid = Items.Count == 1 ? (Items[0] as ToolStripControlHost)?.Control as XtraGrid.GridControl : null;
            if (grid == null || (keyData != Keys.Up && keyData != Keys.Down && keyData != Keys.PageUp && keyData != Keys.PageDown && keyData != Keys.Enter)) return base.ProcessDialogKey(keyData);
            grid.TakeKey(new KeyEventArgs(keyData));
            return true;
        }
    }

    /// <summary>A list box in a drop-down that reports the chosen row.</summary>
    internal class PopupList : ListBox
    {
        public event EventHandler Chosen;
        public PopupList() { IntegralHeight = false; BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        protected override void OnMouseClick(MouseEventArgs e) { base.OnMouseClick(e); if (IndexFromPoint(e.Location) >= 0) Chosen?.Invoke(this, EventArgs.Empty); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (e.KeyCode == Keys.Enter && SelectedIndex >= 0) Chosen?.Invoke(this, EventArgs.Empty); }
        int fitRows;
        public void FitRows(int rows) { fitRows = rows; Height = Math.Max(1, Math.Min(Math.Max(rows, 1), Math.Max(Items.Count, 1))) * ItemHeight + 4; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (fitRows > 0) FitRows(fitRows); }
    }

    /// <summary>A combo box editor: EditValue is the chosen item, or the typed text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)PropertiesCore; } }
        public event EventHandler SelectedIndexChanged, SelectedValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem { get { return SelectedIndex >= 0 ? EditValue : null; } set { EditValue = value; } }

        private protected override object ParseText(string text)
        {
            foreach (var item in Properties.Items) if (Convert.ToString(item) == text) return item;
            return text;
        }
        private protected override string FormatEditValue(object value) { return value == null ? "" : Convert.ToString(value); }

        private protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // These events fire on every EditValue change, even when the index stays the same,
            // such as from one typed text to another, where both give -1. DevExpress raises
            // SelectedIndexChanged only when the index actually changes.
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private protected override Control CreatePopupControl()
        {
            var list = new PopupList();
            foreach (var item in Properties.Items) list.Items.Add(item);
            if (Properties.DropDownItemHeight > 0) list.ItemHeight = Properties.DropDownItemHeight;
            list.FitRows(Properties.DropDownRows);
            list.SelectedIndex = SelectedIndex;
            list.Chosen += (s, e) => ClosePopup(list.SelectedItem, true);
            return list;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || e.Alt || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down) { SelectedIndex = Math.Min(SelectedIndex + 1, Properties.Items.Count - 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up) { SelectedIndex = Math.Max(SelectedIndex - 1, 0); e.Handled = true; }
        }
    }

    /// <summary>Common part of lookup editors: EditValue is the value member of a data source row.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEditBase(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)PropertiesCore; } }

        private protected override string FormatEditValue(object value)
        {
            if (value == null || value is DBNull) return Properties.NullText;
            int i = Properties.GetIndexByKeyValue(value);
            return i < 0 ? Convert.ToString(value) : Properties.GetDisplayText(Properties.GetRows()[i]);
        }

        /// <summary>Typed text picks the row that it names; other text becomes the value where the editor accepts it, else leaves the value as it is.</summary>
        private protected override object ParseText(string text)
        {
            IList rows = Properties.GetRows();
            foreach (var row in rows) if (Properties.GetDisplayText(row) == text) return Properties.GetValue(row);
            if (string.IsNullOrEmpty(text)) return null;
            if (Properties.AcceptEditorTextAsNewValue == DefaultBoolean.True) return text;
            if (Properties.SearchMode != SearchMode.OnlyInPopup)
                foreach (var row in rows) if (Properties.GetDisplayText(row).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return Properties.GetValue(row);
            return EditValue;
        }

        /// <summary>Index of the row of the current value, or -1.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemIndex
        {
            get { return Properties.GetIndexByKeyValue(EditValue); }
            set { IList rows = Properties.GetRows(); EditValue = value >= 0 && value < rows.Count ? Properties.GetValue(rows[value]) : null; }
        }

        public object GetSelectedDataRow() { int i = ItemIndex; return i < 0 ? null : Properties.GetRows()[i]; }

        private protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ShowEditValue();
        }
    }

    /// <summary>A lookup editor whose drop-down lists the rows by their display member.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)PropertiesCore; } }

        public override object EditValue { get { return base.EditValue; } set { base.EditValue = value; } }

        private protected override Control CreatePopupControl()
        {
            IList rows = Properties.GetRows();
            var list = new PopupList();
            foreach (var row in rows) list.Items.Add(Properties.GetDisplayText(row));
            list.FitRows(Properties.DropDownRows);
            list.SelectedIndex = ItemIndex;
            list.Chosen += (s, e) => ClosePopup(list.SelectedIndex >= 0 ? Properties.GetValue(rows[list.SelectedIndex]) : null, true);
            return list;
        }
    }

    /// <summary>A lookup editor whose drop-down is a grid view of the rows.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)PropertiesCore; } }

        /// <summary>Text that the program gives and that names no row yet is kept as the value (its row shows once the list holds it); typed text only searches.</summary>
        private protected override object ParseText(string text)
        {
            foreach (var row in Properties.GetRows()) if (Properties.GetDisplayText(row) == text) return Properties.GetValue(row);
            return Focused || string.IsNullOrEmpty(text) ? base.ParseText(text) : text;
        }

        private protected override Control CreatePopupControl()
        {
            var view = Properties.View;
            var grid = new XtraGrid.GridControl { Height = Math.Max(120, Properties.PopupFormSize.Height) };
            grid.MainView = view;
            grid.DataSource = Properties.DataSource;
            int i = ItemIndex;
            if (i >= 0) view.FocusedRowHandle = view.GetRowHandle(i);
            view.RowCellClick -= Chosen;
            view.RowCellClick += Chosen;
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Chosen(null, null); };
            grid.Disposed += (s, e) => { if (view.GridControl == grid) view.GridControl = null; };
            return grid;
        }

        void Chosen(object sender, EventArgs e)
        {
            var view = Properties.View;
            view.RowCellClick -= Chosen;
            object row = view.GetFocusedRow();
            ClosePopup(row == null ? EditValue : Properties.GetValue(row), row != null);
        }
    }

    /// <summary>A number editor with spin buttons: EditValue is a decimal, or null when blank.</summary>
    public class SpinEdit : ButtonEdit
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)PropertiesCore; } }
        public event SpinEventHandler Spin;
        public event EventHandler ValueChanged;
        private protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }

        public override object EditValue { get { return base.EditValue; } set { base.EditValue = value is IConvertible && !(value is string) && !(value is DBNull) ? (object)Convert.ToDecimal(value) : value is string s ? ParseText(s) : value; } }
        public override string Text { get { return base.Text; } set { base.Text = value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Value
        {
            get { return EditValue is decimal d ? d : 0m; }
            set { EditValue = value; }
        }

        private protected override object ParseText(string text)
        {
            decimal d;
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) || decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                return Properties.IsFloatValue ? d : decimal.Truncate(d);
            return EditValue;
        }

        private protected override string FormatEditValue(object value)
        {
            if (!(value is decimal d)) return value == null ? "" : Convert.ToString(value);
            if (Properties.DisplayFormat.FormatType != FormatType.None) return Properties.DisplayFormat.GetDisplayText(d);
            if (Properties.Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(Properties.Mask.EditMask))
            {
                // "N" masks are shown without group separators, so the text parses back as typed.
                string mask = Properties.Mask.EditMask;
                if (mask.StartsWith("N")) mask = "F" + mask.Substring(1);
                try { return d.ToString(mask, CultureInfo.InvariantCulture); } catch (FormatException) { }
            }
            return (Properties.IsFloatValue ? d : decimal.Truncate(d)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Steps the value by the increment, within MinValue..MaxValue when they are set.</summary>
        internal void DoSpin(bool up)
        {
            var e = new SpinEventArgs(up);
            Spin?.Invoke(this, e);
            if (e.Handled || Properties.ReadOnly) return;
            decimal v = Value + (up ? Properties.Increment : -Properties.Increment);
            if (Properties.MaxValue != 0 || Properties.MinValue != 0) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
            EditValue = v;
        }

        internal override void PerformButtonClick(EditorButton b, bool upperHalf)
        {
            if (Properties.Buttons.IndexOf(b) == Properties.SpinButtonIndex) DoSpin(upperHalf);
            else base.PerformButtonClick(b, upperHalf);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Up) { DoSpin(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { DoSpin(false); e.Handled = true; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !(Properties.IsFloatValue && e.KeyChar == '.')) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>A date editor: EditValue is a DateTime, or null; the drop-down is a month calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)PropertiesCore; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private protected override string FormatEditValue(object value)
        {
            if (!(value is DateTime d)) return value == null ? "" : Convert.ToString(value);
            string f = Properties.DisplayFormat.FormatString;
            // With no format string, the date shows as yyyy-MM-dd in every culture. DevExpress
            // defaults to the current culture's short date pattern.
            return string.IsNullOrEmpty(f) ? d.ToString("yyyy-MM-dd") : Properties.DisplayFormat.GetDisplayText(d);
        }

        private protected override object ParseText(string text)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, out d) ? d : EditValue;
        }

        private protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) cal.SetDate(d);
            cal.DateSelected += (s, e) => ClosePopup(EditValue is DateTime old ? e.Start.Date + old.TimeOfDay : e.Start, true);
            return cal;
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; }
        private protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)PropertiesCore; } }
        private protected override void ApplyProperties()
        {
            base.ApplyProperties();
            ScrollBars = Properties.ScrollBars;
        }
    }

    /// <summary>A check box editor: EditValue is Checked.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.PropertiesChanged += (s, e) => ApplyProperties(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public event EventHandler EditValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object EditValue
        {
            get { return Checked; }
            // EditValue always reads as the bool Checked, and only a true bool checks the box. In
            // DevExpress, the value maps through ValueChecked and ValueUnchecked (true and false
            // by default), which a program may set to other values, and it can also stand for the
            // grayed state.
            set { Checked = value is bool b && b; }
        }

        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public override string Text { get { return base.Text; } set { base.Text = value; } }
        public override Font Font { get { return base.Font; } set { base.Font = value; } }
        public UserLookAndFeel LookAndFeel { get { return Properties.LookAndFeel; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            if (Properties.ReadOnly) return;
            base.OnClick(e);
        }

        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            if (Properties.Appearance.Options.UseTextOptions) TextAlign = Properties.Appearance.TextOptions.ToContentAlignment();
            if (Properties.Caption != null && Properties.Caption != base.Text) base.Text = Properties.Caption;
            AutoSize = Properties.AutoWidth;
            if (!Properties.AllowFocused) SetStyle(ControlStyles.Selectable, false);
        }
    }

    /// <summary>A group of radio buttons, one per item: EditValue is the chosen item's value. A plain
    /// control, not a panel, as the real one: walks of a form's panels don't reach its buttons.</summary>
    public class RadioGroup : Control
    {
        int selectedIndex = -1;
        public RadioGroup() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); Properties.PropertiesChanged += (s, e) => Rebuild(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        /// <summary>Sizing inside a DevExpress LayoutControl; nothing here lays it out, as outside one.</summary>
        public bool AutoSizeInLayoutControl { get; set; }
        public event EventHandler EditValueChanged, SelectedIndexChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object EditValue
        {
            get { return selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null; }
            set { SelectedIndex = Properties.Items.GetItemIndexByValue(value); }
        }

        void Rebuild()
        {
            Properties.Appearance.ApplyTo(this);
            SuspendLayout();
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                int index = i;
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, Checked = i == selectedIndex, AutoSize = Properties.ItemsLayout == RadioGroupItemsLayout.Flow, Tag = item };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            ResumeLayout();
            LayoutItems();
        }

        void LayoutItems()
        {
            int n = Controls.Count;
            if (n == 0) return;
            if (Properties.ItemsLayout == RadioGroupItemsLayout.Flow)
            {
                int x = 2;
                foreach (Control c in Controls) { c.Location = new Point(x, (Height - c.Height) / 2); x += c.Width + 4 + Properties.ColumnIndent; }
                return;
            }
            // no set number of columns: as many as the widest item lets the width hold
            int widest = 1;
            foreach (Control c in Controls) widest = Math.Max(widest, c.GetPreferredSize(Size.Empty).Width);
            int cols = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, Math.Min(n, (ClientSize.Width - 4) / widest));
            int rowsCount = (n + cols - 1) / cols;
            int w = Math.Max(1, (ClientSize.Width - 4) / cols), h = Math.Max(1, (ClientSize.Height - 4) / rowsCount);
            for (int i = 0; i < n; i++) Controls[i].Bounds = new Rectangle(2 + (i % cols) * w, 2 + (i / cols) * h, w, h);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutItems(); }
        public UserLookAndFeel LookAndFeel { get { return Properties.LookAndFeel; } }
        /// <summary>
        /// This setting is only stored and draws no border, whereas DevExpress draws the group with
        /// the chosen border style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
    }
}
